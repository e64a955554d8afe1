/*
 * Lists the player's maps newest first, six per page, and shows a detail panel for the selected
 * map's category. Depending on the static startParam.forShare, the decide button either uses the
 * map or shares it. Using starts an adventure and switches scenes. Sharing encodes the map to a
 * URL, posts it through TwitterWork and marks it shared. Selection is tracked as an index into
 * _listItems, which OnOpen rebuilds from the inventory. ChangePage and SetSelectedItem keep the
 * cursor, the detail panels and the decide button in step with it.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;
using App.World.MapList;

namespace App.World
{
	/// <summary>
	/// 所持マップを使う・シェアする（URLにして投稿する）
	/// </summary>
	public class UIWorld_UseMap : UILayer
	{
		/// <summary>
		/// Set before the layer opens and never reset here, so the mode persists until something
		/// changes it. It is read both in OnOpen for the button label and in OnClickDecide for the
		/// action.
		/// </summary>
		public class StartParam
		{
			public bool forShare;
		}
		public static StartParam startParam = new StartParam();

		// 1ページあたりの項目数
		const int ItemNumInPage = 6;

		/// <summary>
		/// Cached handles of one page slot.
		/// </summary>
		class UIItem
		{
			public GameObject _root;
			public Image _icon;
			public Text _text;
			public GameObject _newMarkRoot;
			public Image _cursor;
		}

		/// <summary>
		/// One entry per visible slot, reused for every page.
		/// </summary>
		UIItem[] _uiItems = new UIItem[ItemNumInPage];
		/// <summary>
		/// Indexed by DetailCategory. Only Cave, Special and Ability get panels, and
		/// SetSelectedItem skips the null entries.
		/// </summary>
		DetailPanel[] _detailPanels = new DetailPanel[(int)DetailCategory.MaxNum];
		Text _pageIndexText;
		ButtonProxy _decideButton;
		/// <summary>
		/// Built in OnOpen. It can be shorter than the inventory list, because entries for which
		/// MapListItem.Create returns null are left out.
		/// </summary>
		List<MapListItem> _listItems;
		/// <summary>
		/// Zero-based page, always kept within range by ChangePage.
		/// </summary>
		int _pageIndex;
		/// <summary>
		/// Index into _listItems, not a slot number. -1 means nothing is selected.
		/// </summary>
		int _selectedItem;

		public override bool CanChangeToDefault()
		{
			return true;
		}

		public override bool OnPushBackKey()
		{
			OnClickClose();
			return true;
		}

		protected override void OnInitialize(GameObject root)
		{
			var winTrans = _rootTrans.Find("Win");
			for (var i = 0; i < _uiItems.Length; i++) {
				var itemTrans = winTrans.Find("Items/Item" + i);
				var uiItem = new UIItem();
				uiItem._root = itemTrans.gameObject;
				uiItem._icon = itemTrans.Find("Icon").GetComponent<Image>();
				uiItem._text = itemTrans.Find("Text").GetComponent<Text>();
				uiItem._newMarkRoot = itemTrans.Find("NewMark").gameObject;
				uiItem._cursor = itemTrans.Find("Cursor").GetComponent<Image>();
				var index = i;
				// Converts the slot to a list index using the page at click time. For example,
				// page 2 slot 3 gives 2*6+3 = 15.
				itemTrans.GetComponent<UIButton>().onClick.SetListener(() => SetSelectedItem(_pageIndex * ItemNumInPage + index));
				_uiItems[i] = uiItem;
			}

			_detailPanels[(int)DetailCategory.Cave] = new DetailPanel_Cave(winTrans.Find("BG/Cave"));
			_detailPanels[(int)DetailCategory.Special] = new DetailPanel_Special(winTrans.Find("BG/Special"));
			_detailPanels[(int)DetailCategory.Ability] = new DetailPanel_Ability(winTrans.Find("BG/Ability"));

			_pageIndexText = winTrans.Find("PageIndex").GetComponent<Text>();
			// The arrows pass indexes that may be out of range, and ChangePage clamps them. On the
			// first page the left arrow simply redraws page 0.
			winTrans.Find("LeftArrow").GetComponent<UIButton>().onClick.SetListener(() => ChangePage(_pageIndex - 1));
			winTrans.Find("RightArrow").GetComponent<UIButton>().onClick.SetListener(() => ChangePage(_pageIndex + 1));
			winTrans.Find("CloseButton").GetComponent<UIButton>().onClick.SetListener(OnClickClose);
			// The decide button starts each selection disabled. SetSelectedItem enables it only
			// once a map is chosen.
			_decideButton = new ButtonProxy(winTrans.Find("DecideButton"), OnClickDecide);
		}

		protected override void OnOpen()
		{
			SingletoneMonoBehaviour<HeaderUICtrl>.instance.SetMenuWinText(LTX.World_UseMap_WinTitle);
			// The button label is chosen from the mode, so startParam must be set before the layer
			// opens.
			_decideButton.SetText(startParam.forShare ? LTX.World_UseMap_ShareButton : LTX.World_UseMap_UseButton);

			// 新しいマップを先に並べる
			_listItems = new List<MapListItem>();
			var mapList = GameData.current.inventory._mapList;
			// Walking the inventory backwards puts the newest map first, assuming the inventory
			// appends new maps at the end.
			for (var i = mapList.Count - 1; i >= 0; i--) {
				var mapItem = MapListItem.Create(mapList[i]);
				// Skipped entries shift the indexes, so _listItems positions do not match
				// inventory positions.
				if (mapItem != null) { _listItems.Add(mapItem); }
			}
			ChangePage(0);
		}

		void ChangePage(int pageIndex)
		{
			// Page count is the ceiling of items/6, but never below 1, so an empty list shows
			// "1/1" and the clamp range stays valid. For example, 13 items give ceil(2.17) = 3
			// pages, and 0 items give 1.
			var pageNum = Mathf.Max(1, Mathf.CeilToInt((float)_listItems.Count / ItemNumInPage));
			// With 3 pages, -1 becomes 0 and 3 becomes 2.
			_pageIndex = Mathf.Clamp(pageIndex, 0, pageNum - 1);
			_pageIndexText.text = string.Format("{0}/{1}", _pageIndex + 1, pageNum);
			for (var i = 0; i < _uiItems.Length; i++) {
				var listIndex = _pageIndex * ItemNumInPage + i;
				var uiItem = _uiItems[i];
				// Slots past the end of the list are hidden. On the last page of 13 items, only
				// slot 0 stays visible.
				uiItem._root.SetActive(listIndex < _listItems.Count);
				if (listIndex >= _listItems.Count) { continue; }
				var mapItem = _listItems[listIndex];
				uiItem._icon.sprite = SpriteManager.GetOrLoadAtlas(SpriteAtlasID.IconsB).GetSprite(mapItem.iconName);
				uiItem._text.text = mapItem.name;
				uiItem._newMarkRoot.SetActive(mapItem.newMark);
			}
			// Changing page always clears the selection, so the decide button is disabled again.
			SetSelectedItem(-1);
		}

		void SetSelectedItem(int listIndex)
		{
			_selectedItem = listIndex;
			for (var i = 0; i < _uiItems.Length; i++) {
				// Only the slot whose list index equals the selection shows a cursor. -1, or a
				// selection on another page, lights none.
				_uiItems[i]._cursor.enabled = (_pageIndex * ItemNumInPage + i == listIndex);
			}
			_decideButton.SetInteractive(listIndex >= 0);
			// A valid index is assumed for non-negative input. Callers pass indexes only from
			// visible slots or -1.
			var mapItem = (listIndex >= 0) ? _listItems[listIndex] : null;
			for (var i = 0; i < _detailPanels.Length; i++) {
				if (_detailPanels[i] == null) { continue; }
				// Exactly one panel, the one matching the map's category, is activated and filled.
				// All others are hidden. A category with no panel shows none.
				var active = mapItem != null && i == (int)mapItem._data.category;
				_detailPanels[i].SetActive(active);
				if (active) { _detailPanels[i].Open(mapItem); }
			}
			if (mapItem == null) {
				SetInfoMessage(LTX.World_UseMap_Help);
				return;
			}
			// The new mark is cleared on the list entry and on its slot, found as listIndex % 6.
			// No save is made here.
			mapItem.newMark = false;
			_uiItems[listIndex % ItemNumInPage]._newMarkRoot.SetActive(false);
			SetInfoMessage(mapItem.helpText);
		}

		void SetInfoMessage(string msg)
		{
			SingletoneMonoBehaviour<InfoMessageUICtrl>.instance.Display(InfoMessageWindowType.Default, msg, InfoMessageSpeeker.Nav02);
		}

		void OnClickDecide()
		{
			// Guards a click that arrives with nothing selected.
			if (_selectedItem < 0) { return; }
			var mapItem = _listItems[_selectedItem];
			if (startParam.forShare) {
				StartCoroutine(CoShare(mapItem));
			} else {
				StartCoroutine(CoUse(mapItem));
			}
		}

		/// <summary>
		/// Shows the reason text and stops when MapListItem reports one. Otherwise it asks for
		/// confirmation, starts a single-destination adventure with the map's UID and time cost,
		/// charges the money cost if positive, saves, and switches to the ADV scene.
		/// </summary>
		IEnumerator CoUse(MapListItem mapItem)
		{
			var reasonText = mapItem.GetCannotUseReasonText();
			if (reasonText != null) {
				yield return DialogWindow.CoOpenYes(reasonText);
				yield break;
			}
			yield return DialogWindow.CoOpenYesNo(string.Format(LTX.World_UseMap_UseConfirm, mapItem.name, mapItem.timeCost, Utility.MakeMoneyText(mapItem.moneyCost)));
			if (DialogWindow.result != DialogWindow.Result.Yes) { yield break; }

			var dest = new ADVData.Destination();
			dest.mapUID = mapItem._data.UID;
			dest.takeTime = mapItem.timeCost;
			dest.InitializeBalloon(mapItem.timeCost, mapItem._data);
			// The start time comes from GameClock.Now and the status is set to Going before
			// StartADV receives the one-element array.
			dest.startTime = GameClock.Now;
			dest.status = ADVData.DestStatus.Going;
			GameData.current.advData.StartADV(new ADVData.Destination[]{ dest });
			// A zero cost skips ConsumeMoney entirely.
			if (mapItem.moneyCost > 0) {
				GameData.current.ConsumeMoney(mapItem.moneyCost);
			}
			// The save happens before the scene change, so the new adventure and the payment are
			// stored before this layer is left.
			GameData.Save();
			SingletoneMonoBehaviour<SceneSystem>.instance.ChangeScene(SceneName.ADV, true);
		}

		/// <summary>
		/// A map already shared, or one with the given mark, is refused with a matching message.
		/// Otherwise it asks for confirmation, encodes the map and posts the message with the URL.
		/// Only a post whose result is OK sets shared, saves and refreshes the help text. Any other
		/// result ends without a message and leaves the map unshared.
		/// </summary>
		IEnumerator CoShare(MapListItem mapItem)
		{
			if (mapItem.shareMark || mapItem.givenMark) {
				// shareMark is checked first, so a map with both marks gets the already-shared
				// message.
				yield return DialogWindow.CoOpenYes(mapItem.shareMark ? LTX.World_UseMap_CannotShareReason_Shared : LTX.World_UseMap_CannotShareReason_Limit);
				yield break;
			}
			yield return DialogWindow.CoOpenYesNo(string.Format(LTX.World_UseMap_ShareConfirm, mapItem.name));
			if (DialogWindow.result != DialogWindow.Result.Yes) { yield break; }

			var url = URLSchemeUtil.Encode(mapItem._data);
			// A null URL means encoding failed. Nothing is posted and the map stays unshared.
			if (url == null) {
				yield return DialogWindow.CoOpenYes(LTX.World_UseMap_EncodeError);
				yield break;
			}
			Debug.Log("Share map URL: " + url);

			var twitter = new TwitterWork();
			yield return twitter.CoUpdate(string.Format(LTX.World_UseMap_PostMsg, mapItem.name, url), null, null);
			if (twitter._lastResult != TwitterWork.Result.OK) { yield break; }

			// The shared flag is set on the underlying map data, not on the list entry, and is
			// saved straight away.
			mapItem._data.shared = true;
			GameData.Save();
			yield return DialogWindow.CoOpenYes(LTX.World_UseMap_DonePost);
			// The help text is rebuilt rather than reused, because helpText was taken before the
			// map became shared.
			SetInfoMessage(mapItem.MakeHelpText());
		}

		void OnClickClose()
		{
			ChangeUI("Default", false);
		}
	}
}
