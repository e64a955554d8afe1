using UnityEngine;

namespace App.Localize
{
	/// <summary>
	/// ローカライズテキストのアセット (Resources/Text/LocalizeText_XX), TextID 順のテキスト
	/// </summary>
	public class LocalizeText : ScriptableObject
	{
		public string[] texts = new string[0];

		public string Get(int id)
		{
			return (id >= 0 && id < texts.Length) ? texts[id] : string.Empty;
		}
	}
}
