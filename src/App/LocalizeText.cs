/*
 * Serialized text table: Get returns the entry at an index, or an empty string when the index is
 * past the end.
 */
using UnityEngine;

namespace App
{
    /// <summary>
    /// 翻訳文を格納するScriptableObject.
    /// </summary>
    public class LocalizeText : ScriptableObject
    {
        [SerializeField]
        private string[] _texts;

        public string Get(int index)
        {
            return index < _texts.Length ? _texts[index] : string.Empty;
        }
    }
}
