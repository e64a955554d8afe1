/*
 * Builds random identifier strings from a fixed alphabet using Unity's global random generator.
 */
using System.Text;
using UnityEngine;

namespace App
{
    public static class RandomIDGenerator
    {
        private static char[] _base62chars = "0123456789ABCDEFGHIJKLMNOPQRSTUVWXYZabcdefghijklmnopqrstuvwxyz".ToCharArray();
        /// <summary>
        /// Random.Range with int arguments excludes the upper bound, so indices run 0..61 across
        /// the whole alphabet. A length of 0 gives an empty string.
        /// </summary>
        public static string GetBase62(int length)
        {
            var sb = new StringBuilder(length);
            for (var i = 0; i < length; i++)
                sb.Append(_base62chars[Random.Range(0, 62)]);
            return sb.ToString();
        }

        /// <summary>
        /// Draws only from the first 36 characters, which are the digits and uppercase letters.
        /// </summary>
        public static string GetBase36(int length)
        {
            var sb = new StringBuilder(length);
            for (var i = 0; i < length; i++)
                sb.Append(_base62chars[Random.Range(0, 36)]);
            return sb.ToString();
        }
    }
}
