/*
 * Adds a string extension that returns true when the value is null or the empty string.
 */
using System;

//=====================================================
// String / 文字列モジュール

namespace App
{
	public static class StringExtension
	{
		public static bool IsNullOrWhiteSpace(this string This)
		{
			if (This == String.Empty)
				return true;
			if (string.IsNullOrEmpty(This))
				return true;
			return false;
		}
	}
}
