/*
 * Screen that imports a shared map from a URL. It is reached through a Select sub-window that
 * leads to a receive-history list or a direct-input field, or automatically when the app was
 * started through a URL scheme. Every load path ends in CoLoad. CoLoad decodes the URL, rejects
 * UIDs already on the inventory's blacklist, asks for confirmation and warns when the inventory is
 * full. It then adds the map, blacklists its UID and saves. History rows read
 * MapHistoryData.current, and only opening the List sub-window refreshes them.
 */
using System.Collections;
using UnityEngine;
using UnityEngine.UI;

namespace App.World
{
	/// <summary>
	/// シェアされたマップをURLから受け取る（受け取り履歴・直接入力・URLスキームでの起動）
	/// </summary>
	public class UIWorld_GetMap : UILayer
	{
		/// <summary>
		/// Cached handles of one history row, filled once in OnInitialize.
		/// </summary>
		class HistoryItem
		{
			public GameObject _root;
			public Text _text;
			public GameObject _newMarkRoot;
		}

		/// <summary>
		/// One row per history slot, sized by MapHistoryData.HistoryMaxNum. OnInitialize therefore
		/// expects children named List/Item0 up to one less than that count.
		/// </summary>
		HistoryItem[] _historyItems = new HistoryItem[MapHistoryData.HistoryMaxNum];
		InputField _inputField;

		public override bool CanChangeToDefault()
		{
			return true;
		}

		/// <summary>
		/// The back key behaves exactly like the close buttons.
		/// </summary>
		public override bool OnPushBackKey()
		{
			OnClickClose();
			return true;
		}

		protected override void OnInitialize(GameObject root)
		{
			// Both buttons only swap the visible sub-window and its navigator help text. No data
			// is loaded until a history row or the Load button is pressed.
			new ButtonProxy(_rootTrans.Find("Select/ListButton"), () => OpenSubWindow("List", LTX.World_GetMap_List), LTX.World_GetMap_ListSelectButton);
			new ButtonProxy(_rootTrans.Find("Select/InputButton"), () => OpenSubWindow("Input", LTX.World_GetMap_Input), LTX.World_GetMap_DirectInputButton);

			for (var i = 0; i < _historyItems.Length; i++) {
				var itemTrans = _rootTrans.Find("List/Item" + i);
				var item = new HistoryItem();
				item._root = itemTrans.gameObject;
				item._text = itemTrans.Find("Text").GetComponent<Text>();
				item._newMarkRoot = itemTrans.Find("NewMark").gameObject;
				// Each listener needs its own copy of the index. A C# for-loop variable is shared
				// by all iterations, so capturing i directly would make every row report the final
				// value.
				var index = i;
				itemTrans.GetComponent<UIButton>().onClick.SetListener(() => OnClickHistory(index));
				_historyItems[i] = item;
			}

			_inputField = _rootTrans.Find("Input/InputField").GetComponent<InputField>();
			// The input field's text is read when the button is clicked, not when the listener is
			// set.
			new ButtonProxy(_rootTrans.Find("Input/LoadButton"), () => StartCoroutine(CoLoad(_inputField.text)), LTX.World_GetMap_LoadButton);

			// All three sub-windows close the whole layer the same way.
			foreach (var name in new[]{ "Select", "List", "Input" }) {
				_rootTrans.Find(name + "/CloseButton").GetComponent<UIButton>().onClick.SetListener(OnClickClose);
			}
		}

		protected override void OnOpen()
		{
			SingletoneMonoBehaviour<HeaderUICtrl>.instance.SetMenuWinText(LTX.World_GetMap_WinTitle);

			// 外部からURLスキームで起動した
			var url = WorldCtrl.startParam._urlScheme;
			// Clearing right after reading means a later reopen of this layer does not load the
			// same URL again.
			WorldCtrl.startParam.Clear();
			// Select is shown even when a URL arrived. A failed or cancelled load therefore leaves
			// the player on Select, while a successful one leaves the layer.
			OpenSubWindow("Select", LTX.World_GetMap_Select);
			if (!StringExtension.IsNullOrWhiteSpace(url)) {
				StartCoroutine(CoLoad(url));
			}
		}

		/// <summary>
		/// Shows only the named child and sets the help message. History rows are rebuilt only for
		/// "List", so they reflect the saved history each time that window opens.
		/// </summary>
		void OpenSubWindow(string name, string help)
		{
			ActivateSubNodeExclusively(name);
			SingletoneMonoBehaviour<InfoMessageUICtrl>.instance.Display(InfoMessageWindowType.Default, help, InfoMessageSpeeker.Nav02);
			if (name != "List") { return; }

			// 新しい履歴を上に並べる
			var mapList = MapHistoryData.current._mapList;
			// _mapList keeps the newest entry last, so row i shows entry Count-1-i. With 3
			// entries, row 0 shows index 2, row 2 shows index 0, and rows 3 onward are hidden.
			// With more entries than rows, only the newest ones appear.
			for (var i = 0; i < _historyItems.Length; i++) {
				var item = _historyItems[i];
				item._root.SetActive(i < mapList.Count);
				if (i >= mapList.Count) { continue; }
				var map = mapList[mapList.Count - 1 - i];
				// First line is the receive time as yyyy/MM/dd HH:mm, second line is the URL.
				item._text.text = string.Format("{0:yyyy/MM/dd HH:mm}\n{1}", map._date, map._url);
				item._newMarkRoot.SetActive(map._newMark);
			}
		}

		/// <summary>
		/// Uses the same reverse mapping as OpenSubWindow, so index is a row number, not a list
		/// index. The new mark is cleared and saved before loading, so it stays off even if the
		/// load fails or is declined.
		/// </summary>
		void OnClickHistory(int index)
		{
			var mapList = MapHistoryData.current._mapList;
			var map = mapList[mapList.Count - 1 - index];
			map._newMark = false;
			_historyItems[index]._newMarkRoot.SetActive(false);
			MapHistoryData.Save();
			StartCoroutine(CoLoad(map._url));
		}

		/// <summary>
		/// Decode failure and an already-received UID each end with a single message. Otherwise the
		/// player confirms the map's name, time cost and money text. A full inventory asks a second
		/// question, and declining either question leaves everything unchanged.
		/// </summary>
		IEnumerator CoLoad(string url)
		{
			var mapData = URLSchemeUtil.Decode(url);
			if (mapData == null) {
				yield return DialogWindow.CoOpenYes(LTX.World_GetMap_URLError);
				yield break;
			}
			var inventory = GameData.current.inventory;
			// The blacklist check comes before the confirmation, so a map received once is refused
			// even after it has left the inventory.
			if (inventory.CheckMapBlackList(mapData.UID)) {
				yield return DialogWindow.CoOpenYes(LTX.World_GetMap_AlreadyReceived);
				yield break;
			}
			var mapItem = MapList.MapListItem.Create(mapData);
			yield return DialogWindow.CoOpenYesNo(string.Format(LTX.World_GetMap_MapDetail, mapItem.name, mapItem.timeCost, Utility.MakeMoneyText(mapItem.moneyCost)));
			if (DialogWindow.result != DialogWindow.Result.Yes) { yield break; }

			// 持てる数を超えると古いマップが消える
			if (inventory._mapList.Count >= AppConst.MapMaxNum) {
				yield return DialogWindow.CoOpenYesNo(LTX.World_GetMap_TooManyMap);
				if (DialogWindow.result != DialogWindow.Result.Yes) { yield break; }
			}

			// The map and its UID are recorded together and saved once, so a later load of the
			// same URL hits the blacklist check.
			inventory.AddMap(mapData);
			inventory.AddMapBlackList(mapData.UID);
			GameData.Save();
			yield return DialogWindow.CoOpenYes(string.Format(LTX.World_GetMap_GetMap, mapItem.name));
			// Only a completed import returns to the default UI. Every early exit keeps the
			// current sub-window open.
			ChangeUI("Default", false);
		}

		void OnClickClose()
		{
			ChangeUI("Default", false);
		}
	}
}
