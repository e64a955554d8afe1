/*
 * Shows a pause-time yes/no dialog that compares two combatants side by side. OpenYesNo stores the
 * names, button labels, callbacks, dragon data and rods, then OnOpen resets to the Status page and
 * shows or hides each rod panel. Arrow buttons and swipes cycle through the Status, Ability and
 * Special pages with wraparound, and each change reopens both halves with the stored dragon data.
 * A Yes or No press records the result once, Close clears the labels and callbacks, and then the
 * saved callback runs. Clicking a rod clears page and rod cursors before showing its own cursor
 * and help text.
 */
using App.UI.SideBySide;
using Lean.Touch;
using UnityEngine;
using UnityEngine.Events;
using UnityEngine.UI;

namespace App.Battle
{
	public class PauseDialogWindow : SingletoneMonoBehaviour<PauseDialogWindow>
	{
		public delegate void Callback();

		private enum WindowType {
			Status,
			Ability,
			Special,
			MaxNum,
		}

		public enum Result {
			None,
			Yes,
			No,
		}

		private GameObject _root;
		private Text _yesButtonText;
		private Text _noButtonText;
		private Callback _yesCallback;
		private Callback _noCallback;

		/// <summary>
		/// Holds one Page per WindowType value below MaxNum, indexed by that value and filled in
		/// OnSystemReady.
		/// </summary>
		private Page[] _pages = new Page[(int)WindowType.MaxNum];

		/// <summary>
		/// MaxNum stands for "no page shown", so the first ChangeWindow to a real page never takes
		/// the early return.
		/// </summary>
		private WindowType _currentWindow = WindowType.MaxNum;

		private RodWindow _leftRodWin;
		private RodWindow _rightRodWin;

		private Text _leftPlayerNameText;
		private Text _rightPlayerNameText;

		private DragonData _leftDragon;
		private DragonData _rightDragon;
		private Inventory.Rod _leftRod;
		private Inventory.Rod _rightRod;

		private Result _result;

		/// <summary>
		/// Stays None while the dialog is open; Yes or No set it before their callback runs, so
		/// callers can read it after Close.
		/// </summary>
		public static Result result { get { return instance._result; } }

		/// <summary>
		/// Indexes _pages by _currentWindow, so it relies on ChangeWindow having selected a real
		/// page.
		/// </summary>
		public void UnsetPagesCursor() {
			_pages[(int)_currentWindow].UnsetCursor();
		}

		public void UnsetRodCursor() {
			_leftRodWin.UnsetCursor();
			_rightRodWin.UnsetCursor();
		}

		/// <summary>
		/// Looks up every panel by child path under "Panel", so a renamed child fails here. The
		/// root is hidden at the end until OpenYesNo shows it.
		/// </summary>
		protected override void OnSystemReady()
		{
			var root = transform.Find("Panel");
			_root = root.gameObject;

			var yesButton = root.Find("YesButton").GetComponent<UIButton>();
			yesButton.onClick.AddListener(OnClickYes);
			_yesButtonText = yesButton.GetComponentInChildren<Text>(true);

			var noButton = root.Find("NoButton").GetComponent<UIButton>();
			noButton.onClick.AddListener(OnClickNo);
			_noButtonText = noButton.GetComponentInChildren<Text>(true);

			#region Status
			{
				var win = root.Find("Win0");
				var page = new Page();
				_pages[(int)WindowType.Status] = page;
				page._root = win.gameObject;
				page._left = new StatusWindow();
				page._left.Initialize(win.Find("Left"), page);
				page._right = new StatusWindow();
				page._right.Initialize(win.Find("Right"), page);

				var swipeScrollPanel = win.Find("SwipePanel").GetComponent<SwipeScrollPanel>();
				// A left swipe moves forward like the right arrow, and a right swipe moves back
				// like the left arrow.
				swipeScrollPanel.OnDetectSwipeLeft += (finger) => { OnClickRightArrow(); };
				swipeScrollPanel.OnDetectSwipeRight += (finger) => { OnClickLeftArrow(); };
			}
			#endregion
			#region Ability
			{
				var win = root.Find("Win1");
				var page = new Page();
				_pages[(int)WindowType.Ability] = page;
				page._root = win.gameObject;
				page._left = new AbilityWindow(InfoMessageWindowType.Battle);
				page._left.Initialize(win.Find("Left"), page);
				page._right = new AbilityWindow(InfoMessageWindowType.Battle);
				page._right.Initialize(win.Find("Right"), page);

				var swipeScrollPanel = win.Find("SwipePanel").GetComponent<SwipeScrollPanel>();
				swipeScrollPanel.OnDetectSwipeLeft += (finger) => { OnClickRightArrow(); };
				swipeScrollPanel.OnDetectSwipeRight += (finger) => { OnClickLeftArrow(); };
			}
			#endregion
			#region Special
			{
				var win = root.Find("Win2");
				var page = new Page();
				_pages[(int)WindowType.Special] = page;
				page._root = win.gameObject;
				page._left = new SpecialWindow(InfoMessageWindowType.Battle);
				page._left.Initialize(win.Find("Left"), page);
				page._right = new SpecialWindow(InfoMessageWindowType.Battle);
				page._right.Initialize(win.Find("Right"), page);

				var swipeScrollPanel = win.Find("SwipePanel").GetComponent<SwipeScrollPanel>();
				swipeScrollPanel.OnDetectSwipeLeft += (finger) => { OnClickRightArrow(); };
				swipeScrollPanel.OnDetectSwipeRight += (finger) => { OnClickLeftArrow(); };
			}
			#endregion

			_leftRodWin = new RodWindow();
			_leftRodWin.Initialize(root.Find("Rod/Left"));
			_rightRodWin = new RodWindow();
			_rightRodWin.Initialize(root.Find("Rod/Right"));
			// Each rod panel keeps a link to its counterpart on the other side.
			_leftRodWin.otherSide = _rightRodWin;
			_rightRodWin.otherSide = _leftRodWin;

			var leftArrowBtn = root.FindRecursive("LeftArrow").GetComponent<UIButton>();
			leftArrowBtn.onClick.AddListener(OnClickLeftArrow);
			var rightArrowBtn = root.FindRecursive("RightArrow").GetComponent<UIButton>();
			rightArrowBtn.onClick.AddListener(OnClickRightArrow);

			_leftPlayerNameText = root.Find("PlayerNames/Left").GetComponent<Text>();
			_rightPlayerNameText = root.Find("PlayerNames/Right").GetComponent<Text>();
			_root.SetActive(false);
		}

		/// <summary>
		/// Only dragonData is kept from each DragonCtrl. The callbacks are optional; with null, a
		/// button press just closes the dialog.
		/// </summary>
		public static void OpenYesNo(string leftPlayerName, string rightPlayerName, DragonCtrl leftDragon, DragonCtrl rightDragon, Inventory.Rod leftRod, Inventory.Rod rightRod, Callback yesCallback = null, Callback noCallback = null)
		{
			instance._leftPlayerNameText.text = string.Format("{0} / {1}", leftPlayerName, leftDragon.dragonData.name);
			instance._rightPlayerNameText.text = string.Format("{0} / {1}", rightPlayerName, rightDragon.dragonData.name);

			instance._yesButtonText.text = LTX.Battle_PauseDialog_Yes;
			instance._noButtonText.text = LTX.Battle_PauseDialog_No;
			instance._yesCallback = yesCallback;
			instance._noCallback = noCallback;

			instance._root.SetActive(true);

			// Resetting to None lets the next Yes or No press through, because both handlers
			// ignore clicks once a result is set.
			instance._result = Result.None;
			instance._leftDragon = leftDragon.dragonData;
			instance._rightDragon = rightDragon.dragonData;
			instance._leftRod = leftRod;
			instance._rightRod = rightRod;

			// Must come after the dragon and rod fields are stored, because ChangeWindow and
			// RodWindow.Open read them.
			instance.OnOpen();
		}

		public static void Close()
		{
			instance._yesButtonText.text = string.Empty;
			instance._noButtonText.text = string.Empty;
			instance._yesCallback = null;
			instance._noCallback = null;

			instance._root.SetActive(false);

			// Also hides any help message that a rod click may have shown.
			SingletoneMonoBehaviour<InfoMessageUICtrl>.instance.Hide();
		}

		private void OnOpen()
		{
			// Forcing MaxNum makes ChangeWindow(Status) refresh the Status page with the new
			// dragons, even if Status was the last page shown before closing.
			_currentWindow = WindowType.MaxNum;
			ChangeWindow(WindowType.Status);

			// A null rod hides that side's rod panel instead of opening it.
			if (_leftRod != null) {
				_leftRodWin.SetActive(true);
				_leftRodWin.Open(_leftRod);
			} else {
				_leftRodWin.SetActive(false);
			}

			if (_rightRod != null) {
				_rightRodWin.SetActive(true);
				_rightRodWin.Open(_rightRod);
			} else {
				_rightRodWin.SetActive(false);
			}
		}

		private void OnClickLeftArrow()
		{
			Debug.Log("OnClickLeftArrow:" + Time.frameCount);
			// Steps back with wraparound: Status (0) goes to Special (2), and Ability (1) goes to
			// Status (0).
			ChangeWindow((_currentWindow == WindowType.Status) ? WindowType.Special : (WindowType)((int)_currentWindow - 1));
		}

		private void OnClickRightArrow()
		{
			Debug.Log("OnClickRightArrow:" + Time.frameCount);
			// Steps forward with wraparound modulo MaxNum (3): Special (2) + 1 = 3 becomes 0,
			// which is Status.
			ChangeWindow((WindowType)(((int)_currentWindow + 1) % (int)WindowType.MaxNum));
		}

		private void ChangeWindow(WindowType winType)
		{
			// Selecting the page already shown does nothing, so its contents are not reopened.
			if(_currentWindow == winType) {
				return;
			}

			_currentWindow = winType;	

			// Hides every page except the target, then shows the target and opens both halves with
			// the stored dragon data.
			for (int i = 0; i < (int)WindowType.MaxNum; i++)
			{
				if (i == (int)winType) {
					continue;
				}
				_pages[i].SetActive(false);
			}
			_pages[(int)winType].SetActive(true);
			_pages[(int)winType]._left.Open(_leftDragon);
			_pages[(int)winType]._right.Open(_rightDragon);
		}

		private void OnClickYes()
		{
			// Ignores further presses after the first one until OpenYesNo resets the result.
			if(_result != Result.None) { return; }

			AudioManager.instance.PlaySE(MasterEnum.SoundEffect.Decide);
			_result = Result.Yes;
			// The callback is copied before Close nulls the fields. It runs after the dialog is
			// hidden, so it can reopen the dialog without Close clearing the new callbacks.
			var callback = _yesCallback;
			Close();
			if (callback != null)
			{
				callback();
			}
		}

		private void OnClickNo()
		{
			if (_result != Result.None) { return; }

			AudioManager.instance.PlaySE(MasterEnum.SoundEffect.Back);
			_result = Result.No;
			var callback = _noCallback;
			Close();
			if (callback != null)
			{
				callback();
			}
		}

		/// <summary>
		/// Clearing a page's cursor also clears both rod cursors.
		/// </summary>
		private class Page : App.UI.SideBySide.Page
		{
			public override void UnsetCursor() {
				base.UnsetCursor();
				PauseDialogWindow.instance.UnsetRodCursor();
			}
		}

		private class RodWindow
		{
			private GameObject _root;
			private Image _cursor;
			private Image _icon;
			private Text _label;

			private Inventory.Rod _rodData;


			public RodWindow otherSide { get; set; }
			public void SetActive(bool active) {
				_root.SetActive(active);
			}

			public void Initialize(Transform rootTrans) {
				_root = rootTrans.gameObject;
				_cursor = rootTrans.Find("Cursor").GetComponent<Image>();
				_icon = rootTrans.Find("Icon").GetComponent<Image>();
				_label = rootTrans.Find("Label").GetComponent<Text>();
				var btn = rootTrans.Find("Base").GetComponent<UIButton>();
				btn.onClick.SetListener(OnClick);
			}

			/// <summary>
			/// Hides the cursor on every open, takes the icon sprite by name from the IconsP atlas,
			/// sizes the image to that sprite and keeps the rod for its help text.
			/// </summary>
			public void Open(Inventory.Rod rodData) {
				_cursor.enabled = false;
				var atlas = SpriteManager.GetOrLoadAtlas(SpriteAtlasID.IconsP);
				_icon.sprite = atlas.GetSprite(rodData.mstRod.iconName);
				_icon.SetNativeSize();
				_label.text = rodData.mstRod.name;

				_rodData = rodData;
			}

			public void UnsetCursor() {
				_cursor.enabled = false;
			}

			/// <summary>
			/// Clears all page and rod cursors first, then shows this rod's help text in the battle
			/// info message and enables only this panel's cursor.
			/// </summary>
			private void OnClick() {

				instance.UnsetPagesCursor();
				instance.UnsetRodCursor();

				SingletoneMonoBehaviour<InfoMessageUICtrl>.instance.Display(InfoMessageWindowType.Battle, _rodData.helpText, InfoMessageSpeeker.Nav05);
				_cursor.enabled = true;
			}
		}
	}
}
