using System.Collections;
using UnityEngine;
using UnityEngine.UI;

namespace App
{
	/// <summary>
	/// 一定時間だけ文字を表示する全シーン共通UI（Canvas/Root/Text）
	/// </summary>
	public abstract class AppearUICtrl<T> : SingletoneMonoBehaviour<T> where T : AppearUICtrl<T>
	{
		GameObject _root;
		Text _text;

		/// <summary>
		/// The object needs a Canvas/Root/Text hierarchy. Root starts hidden.
		/// </summary>
		protected override void Awake()
		{
			base.Awake();
			_root = transform.Find("Canvas/Root").gameObject;
			_text = _root.transform.Find("Text").GetComponent<Text>();
			_root.SetActive(false);
		}

		/// delay秒後にtextをduration秒表示する
		protected void Appear(string text, float delay, float duration)
		{
			// A new call cancels the pending one. Text that is already showing stays visible until
			// the new delay ends.
			StopAllCoroutines();
			StartCoroutine(CoAppear(text, delay, duration));
		}

		IEnumerator CoAppear(string text, float delay, float duration)
		{
			yield return new WaitForSeconds(delay);
			_text.text = text;
			_root.SetActive(true);
			yield return new WaitForSeconds(duration);
			_root.SetActive(false);
		}
	}
}
