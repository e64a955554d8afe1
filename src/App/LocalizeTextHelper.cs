/*
 * Holds the one currently loaded LocalizeText asset and lets a TextID value fetch its string
 * through that value's integer. Load first unloads the previous asset, then loads the one for the
 * given language through ResourceLoader. Before any Load has run, Get returns an empty string.
 */
using App.Localize;
using UnityEngine;

namespace App
{
	/// <summary>
	/// ローカライズテキスト用拡張メソッドクラス.
	/// </summary>
	public static class LocalizeTextHelper
	{
		private static LocalizeText _asset = null;
		private static string _loadedPath = null;

		/// <summary>
		/// 指定の言語でローカライズされたテキストのロードパスを生成
		/// </summary>
		/// <param name="lang">ローカライズ言語</param>
		public static string MakeLoadPath(Language lang)
		{
			// Uses the enum member's name, e.g. a Language member X gives Text/LocalizeText_X.
			return string.Format("Text/LocalizeText_{0}", lang);
		}


		/// <summary>
		/// 多言語対応テキストを取得.
		/// </summary>
		/// <returns>多言語対応テキスト.</returns>
		public static string Get(this TextID This)
		{
            if (_asset == null)
            {
                return string.Empty;
            }
            return _asset.Get((int)This);
		}

		/// <summary>
		/// ロード.
		/// </summary>
		public static void Load(Language lang)
		{
            if (_loadedPath != null)
            {
                ResourceLoader.Unload(_loadedPath);
                _asset = null;
            }

            _loadedPath = MakeLoadPath(lang);
            _asset = ResourceLoader.Load<LocalizeText>(_loadedPath);
        }
	}
}
