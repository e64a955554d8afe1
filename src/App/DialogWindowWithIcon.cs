/*
 * Shows one shared yes/no dialog with an icon and lets a coroutine wait for the answer.
 * CoOpenYesNo fills and shows the window, then yields each frame until OnClickYes or OnClickNo
 * (the latter also reached through Escape) sets the result and hides it; the caller reads the
 * static result afterwards.
 */
using System.Collections;
using UnityEngine;
using UnityEngine.UI;

namespace App
{
	public class DialogWindowWithIcon : SingletoneMonoBehaviour<DialogWindowWithIcon>
	{
		public enum Result
		{
			None,
			Yes,
			No
		}

		private GameObject _root;

		private GameObject _backPlaneRoot;

		private UIAnimator _uiAnimator;

		private Image _icon;

		private RectTransform _iconTransform;

		private Text _text;

		private ButtonProxy _yesButton;

		private ButtonProxy _noButton;

		private Result _result;

		public static Result result
		{
			get
			{
				return SingletoneMonoBehaviour<DialogWindowWithIcon>.instance._result;
			}
		}

		protected override void Awake()
		{
			base.Awake();
			// Relies on the prefab's child names under Canvas; each path used below must exist.
			Transform transform = base.transform.Find("Canvas");
			_root = transform.gameObject;
			Transform obj = transform.Find("Win");
			_uiAnimator = obj.GetComponent<UIAnimator>();
			_icon = obj.Find("Base/Icon").GetComponent<Image>();
			_iconTransform = _icon.GetComponent<RectTransform>();
			_text = obj.Find("Text").GetComponent<Text>();
			_yesButton = new ButtonProxy(obj.Find("YesButton"), OnClickYes, null);
			_noButton = new ButtonProxy(obj.Find("NoButton"), OnClickNo, null);
			_backPlaneRoot = transform.Find("RawImage").gameObject;
			_backPlaneRoot.SetActive(false);
			_root.SetActive(false);
			// Registered at CommonDialog, so it gets the Escape key before scene-level handlers.
			BackKeyObserver.AddHandler(OnPushBackKey, BackKeyObserver.Priority.CommonDialog);
		}

		private bool OnPushBackKey()
		{
			// The back plane is active only while the dialog is open, so it serves as the open
			// flag; when closed the key is passed on.
			if (!_backPlaneRoot.activeSelf)
			{
				return false;
			}
			OnClickNo();
			return true;
		}

		public static IEnumerator CoOpenYesNo(string msg, Sprite iconSprite, Vector2 iconOffset)
		{
			SingletoneMonoBehaviour<DialogWindowWithIcon>.instance._root.SetActive(true);
			SingletoneMonoBehaviour<DialogWindowWithIcon>.instance._uiAnimator.Open();
			SingletoneMonoBehaviour<DialogWindowWithIcon>.instance._backPlaneRoot.SetActive(true);
			// Reset to None so the wait loop below blocks until a button or Escape chooses.
			SingletoneMonoBehaviour<DialogWindowWithIcon>.instance._result = Result.None;
			SingletoneMonoBehaviour<DialogWindowWithIcon>.instance._text.text = msg;
			SingletoneMonoBehaviour<DialogWindowWithIcon>.instance._yesButton.SetText(LTX.Common_Yes);
			SingletoneMonoBehaviour<DialogWindowWithIcon>.instance._noButton.SetText(LTX.Common_No);
			SingletoneMonoBehaviour<DialogWindowWithIcon>.instance._icon.sprite = iconSprite;
			SingletoneMonoBehaviour<DialogWindowWithIcon>.instance._icon.SetNativeSize();
			// Example: an offset of (0, 20) puts the icon 20 units above its anchor, after
			// SetNativeSize has sized it to the sprite.
			SingletoneMonoBehaviour<DialogWindowWithIcon>.instance._iconTransform.anchoredPosition = iconOffset;
			while (result == Result.None)
			{
				yield return null;
			}
		}

		private void Close()
		{
			_icon.sprite = null;
			_backPlaneRoot.SetActive(false);
			_root.SetActive(false);
		}

		private void OnClickYes()
		{
			_result = Result.Yes;
			Close();
		}

		private void OnClickNo()
		{
			_result = Result.No;
			Close();
		}
	}
}
