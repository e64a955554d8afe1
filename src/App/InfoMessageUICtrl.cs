using UnityEngine;
using UnityEngine.UI;

namespace App
{
	/// インフォメッセージのウィンドウ種別（Canvas下の同名のウィンドウ）
	public enum InfoMessageWindowType
	{
		Default,
		Battle,
		Story,
		Tutorial,
	}

	/// ナビゲーターの話者アイコン
	public enum InfoMessageSpeeker
	{
		Nav01,
		Nav02,
		Nav03,
		Nav04,
		Nav05,
	}

	/// <summary>
	/// 画面下のメッセージウィンドウ（全シーン共通）
	/// </summary>
	public class InfoMessageUICtrl : SingletoneMonoBehaviour<InfoMessageUICtrl>
	{
		class Window
		{
			public GameObject _root;
			public Text _text;
			public Image _speaker;
			public UIButton _nextButton;
		}

		Canvas _canvas;
		int _defaultSortOrder;
		/// <summary>
		/// One slot per InfoMessageWindowType value, indexed by the enum's int value, so the size
		/// must match the enum count.
		/// </summary>
		Window[] _windows = new Window[4];
		Window _current;

		protected override void Awake()
		{
			base.Awake();

			var canvasTrans = transform.Find("Canvas");
			_canvas = canvasTrans.GetComponent<Canvas>();
			_defaultSortOrder = _canvas.sortingOrder;
			for (var i = 0; i < _windows.Length; i++)
			{
				// Each window is found by the enum member name, so renaming a member requires
				// renaming its child object under Canvas.
				var root = canvasTrans.Find(((InfoMessageWindowType)i).ToString());
				_windows[i] = new Window
				{
					_root = root.gameObject,
					_text = root.Find("Text").GetComponent<Text>(),
					_speaker = root.Find("Speaker").GetComponent<Image>(),
					_nextButton = root.Find("NextButton").GetComponent<UIButton>(),
				};
				root.gameObject.SetActive(false);
			}
			_current = _windows[0];
		}

		public void Display(InfoMessageWindowType type, string message, InfoMessageSpeeker speaker)
		{
			// The sprite name is the lowercased enum name, e.g. Nav01 looks up "nav01".
			Display(type, message, SpriteManager.GetOrLoadAtlas(SpriteAtlasID.Speaker).GetSprite(speaker.ToString().ToLower()));
		}

		public void Display(InfoMessageWindowType type, string message, MasterEnum.Person speaker)
		{
			var mstPerson = MasterData.Person.Select(speaker);
			Display(type, message, mstPerson != null ? SpriteManager.GetOrLoadAtlas(SpriteAtlasID.Speaker).GetSprite(mstPerson.speakerIcon) : null);
		}

		void Display(InfoMessageWindowType type, string message, Sprite speaker)
		{
			// Switching type hides the previous window so only one window is shown at a time.
			if (_current != _windows[(int)type])
			{
				Hide();
			}
			_current = _windows[(int)type];
			_current._root.SetActive(true);
			_current._speaker.sprite = speaker;
			// A null sprite hides the icon rather than drawing an empty image.
			_current._speaker.enabled = speaker != null;
			UpdateText(message);
		}

		public void UpdateText(string message)
		{
			_current._text.text = message;
		}

		public void Hide()
		{
			_current._root.SetActive(false);
		}

		/// メッセージが全て表示されたか
		public bool IsCompletelyDisplayed()
		{
			return _current._root.activeSelf;
		}

		public UIButton GetNextButton()
		{
			return _current._nextButton;
		}

		public void SetSortOrder(int order)
		{
			_canvas.sortingOrder = order;
		}

		public void SetSortOrderToDefault()
		{
			// Restores the order captured in Awake.
			_canvas.sortingOrder = _defaultSortOrder;
		}
	}
}
