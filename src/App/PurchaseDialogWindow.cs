/*
 * PurchaseDialogWindow is a singleton dialog with a single Yes button. Awake finds the canvas,
 * window, text and button and hides them. Open shows the backdrop, sets the message and label, and
 * plays the open animation, and Yes hides the canvas. IAPManager uses it to report gold granted
 * outside the purchase screen.
 */
using UnityEngine;
using UnityEngine.UI;

namespace App
{
	// 簡易ダイアログ（Yesボタンのみ）
	public class PurchaseDialogWindow : SingletoneMonoBehaviour<PurchaseDialogWindow>
	{
		private GameObject _root;
		private GameObject _backPlaneRoot;
		private UIAnimator _uiAnimator;
		private Text _text;
		private ButtonProxy _yesButton;
		//--------------------------------
		// スタンドアロンシングルトンの初期化
		protected override void Awake()
		{
			base.Awake();

			// The prefab needs Canvas/Win/Text, Canvas/Win/YesButton and Canvas/RawImage, or the
			// lookups throw.
			Transform canvas = transform.Find("Canvas");
			_root = canvas.gameObject;
			Transform winTransform = canvas.Find("Win");
			_uiAnimator = winTransform.GetComponent<UIAnimator>();
			_text = winTransform.Find("Text").GetComponent<Text>();

			// Yesボタン
			_yesButton = new ButtonProxy(winTransform.Find("YesButton"), OnClickYes);
			// 背景黒塗りRawImage
			_backPlaneRoot = canvas.Find("RawImage").gameObject;

			_backPlaneRoot.SetActive(false);
			// The dialog stays hidden until Open is called.
			_root.SetActive(false);
		}

		//--------------------------------
		// Yesボタンのみのダイアログ表示を開始する
		public static void Open(string msg)
		{
			// Open uses the singleton instance, so Awake must already have run.
			instance._backPlaneRoot.SetActive(true);
			instance._text.text = msg;
			instance._yesButton.SetText(LTX.Common_Yes);
			instance._root.SetActive(true);
			instance._uiAnimator.Open();
		}

		//--------------------------------
		// ダイアログを閉じる
		void Close()
		{
			// The backdrop is a child of the canvas, so hiding _root hides it too.
			_root.SetActive(false);
		}

		//--------------------------------
		// [コールバック]「Yes」
		void OnClickYes()
		{
			Close();
		}
	}
}
