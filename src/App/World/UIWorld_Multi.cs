/*
 * Lets the player reserve up to six adventures, or fewer when the current dragon has fewer
 * remaining turns. Choices come from two tabs: opened basic courses from master ADV data, and map
 * items from the inventory. OnInitialize wires the widgets once, and each OnOpen clears the
 * reservations, rebuilds both tabs and shows the Basic tab. The infinite scroll calls
 * OnUpdateScrollItem per page, slicing the current tab's array by _uiItemNumInPage. Selection,
 * pickup and cancel share _selectedItem, _pickupItemList and each item's pickupNumberList, which
 * holds 1-based positions in that list. Decide turns the reservations into destinations, pays,
 * saves and moves to the ADV scene.
 */
using System;
using System.Collections.Generic;
using System.Text;
using UnityEngine;
using UnityEngine.UI;
using App.MasterEnum;
using App.MasterData;
using App.World.MapList;
namespace App.World
{
	/// <summary>
	/// 依頼受注ダイアログのUI制御
	/// </summary>
	public class UIWorld_Multi : UILayer {
		// １回の依頼で受注できる冒険の最大数
		private const int MaxPickupNum = 6;
		// 現在選択されている冒険の項目index. -1は未選択.
		private int _selectedItem = -1;
		// 新規項目の数. タブ並びで.
		private int[] _newItemNumInPages = new int[(int)TabKind.MaxNum];
		// １ページあたりのUIアイテムの数
		private int _uiItemNumInPage;
		// ページ送りの表示テキスト
		private Text _pageIndexText;
		// ページ送りの戻りボタン
		private UIButton _leftArrowButton;
		// ページ送りの進むボタン
		private UIButton _rightArrowButton;
		// ページ送りの最大数
		private int _pageNum;
		// 現在のページ番号
		private int _pageIndex;
		// タブごとの項目. 受注項目一覧.
		private IListItem[][] _listItems = new IListItem[(int)TabKind.MaxNum][];
		// 決定・選択・取消ボタン
		private ButtonProxy _decideButton;
		private ButtonProxy _pickupButton;
		private ButtonProxy _cancelButton;
		// 表示中のタブ
		private TabKind _tabKind;
		// 項目リストの無限スクロールビュー
		private InfiniteScroll _scroll;
		// 詳細表示用パネル
		private MapList.DetailPanel[] _detailPanels = new MapList.DetailPanel[(int)DetailCategory.MaxNum];
		// 受注予約リスト
		private List<IListItem> _pickupItemList;
		/// <summary>
		/// Per-tab toggles and NEW badges, indexed by TabKind value and sized by the child count of
		/// the Tabs object.
		/// </summary>
		private Toggle[] _tabToggles;
		private GameObject[] _tabNewMarks;
		/// <summary>
		/// Recreated on every open and marked by ChangeTab.
		/// </summary>
		private bool[] _visitedTabs;

		/// <summary>
		/// Shows the text in the default info window with the Nav02 speaker.
		/// </summary>
		private void SetInfoMessage(string msg) {
			SingletoneMonoBehaviour<InfoMessageUICtrl>.instance.Display(InfoMessageWindowType.Default, msg, InfoMessageSpeeker.Nav02);
		}

		public override bool CanChangeToDefault() {
			return true;
		}
		/// <summary>
		/// The back key behaves like the close button and reports the key as handled.
		/// </summary>
		public override bool OnPushBackKey() {
			OnClickClose();
			return true;
		}

		protected override void OnInitialize(GameObject root) {
			// Later lookups are relative either to this Win node or to the whole layer root.
			var rootTrans = _rootTrans.FindRecursive("Win");

			// ページ送り表示
			_pageIndexText = rootTrans.Find("PageIndex").GetComponent<Text>();

			// スクロールビュー初期化
			var scrollView = rootTrans.GetComponentInChildren<ScrollRect>();
			_scroll = scrollView.GetComponentInChildren<InfiniteScroll>();
			_scroll.Initialize(OnUpdateScrollItem);
			_scroll.onViewItemChange.AddListener((scrollItemIndex) => {
				// Keeps the page label and arrows in step with the visible page and ignores
				// indices outside 0 to _pageNum-1; e.g. with 3 pages and index 2 the label reads
				// "3/3", the left arrow shows and the right arrow hides.
				if((scrollItemIndex < 0) || (scrollItemIndex >= _pageNum)) { return; }
				_pageIndex = scrollItemIndex;
				_pageIndexText.text = string.Format("{0}/{1}", _pageIndex + 1, Mathf.Max(1, _pageNum));
				_leftArrowButton.gameObject.SetActive(_pageIndex > 0);
				_rightArrowButton.gameObject.SetActive(_pageIndex < _pageNum - 1);
			});
			// Page size is the number of item slots under the page template, inactive ones
			// included; OnUpdateScrollItem and ChangeTab both divide the list by it.
			_uiItemNumInPage = _scroll.GetComponentInChildren<UIScrollItemsRoot>(true).transform.childCount;

			// 項目詳細初期化
			_detailPanels[(int)DetailCategory.Status] = new DetailPanel_Status(rootTrans.Find("BG/Status"));
			// SetDetailPanel picks a slot by casting an item's MapCategory to int, so these
			// DetailCategory slots must line up with those values; slots left null are skipped
			// there.
			_detailPanels[(int)DetailCategory.Cave] = new DetailPanel_Cave(rootTrans.Find("BG/Cave"));
			_detailPanels[(int)DetailCategory.Special] = new DetailPanel_Special(rootTrans.Find("BG/Special"));
			_detailPanels[(int)DetailCategory.Ability] = new DetailPanel_Ability(rootTrans.Find("BG/Ability"));

			// ページ送りボタン
			_leftArrowButton = _rootTrans.FindRecursive("LeftArrow").GetComponent<UIButton>();
			_leftArrowButton.onClick.SetListener(OnClickLeftArrow);
			_rightArrowButton = _rootTrans.FindRecursive("RightArrow").GetComponent<UIButton>();
			_rightArrowButton.onClick.SetListener(OnClickRightArrow);

			// １つ前に戻る
			var closeButton = _rootTrans.FindRecursive("CloseButton").GetComponent<UIButton>();
			closeButton.onClick.SetListener(OnClickClose);

			// 決定
			_decideButton = new ButtonProxy(_rootTrans.FindRecursive("DecideButton"), OnClickDecide);
			_decideButton.SetText(LTX.Common_Decide);
			// 選択
			_pickupButton = new ButtonProxy(_rootTrans.FindRecursive("SelectButton"), OnClickPickup);
			_pickupButton.SetText(LTX.Common_Select);
			// 取消
			_cancelButton = new ButtonProxy(_rootTrans.FindRecursive("CancelButton"), OnClickCancel);
			_cancelButton.SetText(LTX.Common_Cancel);

			// タブ
			var tabTex = new string[]{
				LTX.World_Multi_Tab1,
				LTX.World_Multi_Tab2,
			};
			// Tabs are found by the names Tab0, Tab1 and so on, so child i maps to TabKind i and
			// to tabTex[i]; a missing child leaves null entries in both arrays.
			var tabsTrans = _rootTrans.FindRecursive("Tabs");
			_tabNewMarks = new GameObject[tabsTrans.childCount];
			_tabToggles = new Toggle[tabsTrans.childCount];
			for(var i = 0; i < tabsTrans.childCount; i++) {
				var tabRoot = tabsTrans.Find("Tab" + i);
				if(tabRoot == null) { continue; }
				// Copied per iteration so each listener captures its own tab.
				var tabKind = (TabKind)i;
				tabRoot.GetComponentInChildren<Text>().text = tabTex[i];
				var t = tabRoot.GetComponent<Toggle>();
				t.onValueChanged.AddListener((stat) => {
					if(stat) {
						// Only the toggle that turns on acts, and the click sound is skipped while
						// doneOpen is false.
						if(doneOpen) {
							SingletoneMonoBehaviour<AudioManager>.instance.PlaySE(MasterEnum.SoundEffect.Decide);
						}
						OnClickTab(tabKind);
					}
				});
				_tabNewMarks[i] = tabRoot.Find("NewMark").gameObject;
				_tabToggles[i] = t;
			}
		}
		/// <summary>
		/// Rebuilds both tab arrays from current game data and counts their NEW items, which drive
		/// the tab badges until selection lowers the counts.
		/// </summary>
		private void InitializeItems() {
			var newItemNumInTab1 = 0;

			// 探索項目作成
			var inventory = GameData.current.inventory;
			var listItems = new List<MultiMapListItem>(inventory._mapList.Count);
			for(var i = 0; i < inventory._mapList.Count; i++) {
				var mapData = inventory._mapList[i];
				var mapListItem = MapListItem.Create(mapData);
				// Map entries for which MapListItem.Create returns null are left out of the tab.
				if(mapListItem == null) { continue; }
				listItems.Add(new MultiMapListItem(mapListItem));
				if(mapListItem.newMark) {
					newItemNumInTab1++;
				}
			}
			// Reversed so the last entry of the inventory map list is shown first.
			listItems.Reverse();
			_listItems[(int)TabKind.Map] = listItems.ToArray();
			_tabNewMarks[(int)TabKind.Map].SetActive(newItemNumInTab1 > 0);
			_newItemNumInPages[(int)TabKind.Map] = newItemNumInTab1;

			// 基本依頼項目作成
			var newItemNumInTab0 = 0;
			var courseList = new List<CourseListItem>();
			var advOpenData = GameData.current.advOpenData;
			// Basic courses keep master order; id 0, tutorial courses and courses not opened in
			// advOpenData are left out.
			for(var i = 0; i < MasterData.ADV.recoards.Length; i++) {
				var mstADV = MasterData.ADV.recoards[i];
				if(mstADV.id == 0) { continue; }
				// チュートリアルクエストは除外
				if(mstADV.location == MasterEnum.ADVLocation.Tutorial) { continue; }
				// ひとつも開放されていない
				if(!advOpenData.IsOpened(mstADV.id)) { continue; }
				var item = new CourseListItem(mstADV);
				courseList.Add(item);
				if(item.newMark) { newItemNumInTab0++; }
			}
			_listItems[(int)TabKind.Basic] = courseList.ToArray();
			_tabNewMarks[(int)TabKind.Basic].SetActive(newItemNumInTab0 > 0);
			_newItemNumInPages[(int)TabKind.Basic] = newItemNumInTab0;
		}
		/// <summary>
		/// State is rebuilt on every open, so reservations never carry over between openings.
		/// </summary>
		protected override void OnOpen() {
			SingletoneMonoBehaviour<HeaderUICtrl>.instance.SetMenuWinText(LTX.World_Multi_WinTitle);

			_pickupItemList = new List<IListItem>();
			_visitedTabs = new bool[(int)TabKind.MaxNum];
			_selectedItem = -1;
			_tabKind = TabKind.Basic; // 基本依頼項目を先に表示する
			InitializeItems();

			SetInfoMessage(LTX.World_Multi_Welcome);
			_decideButton.SetInteractive(false);
			var tabKind = TabKind.Basic;
			// Turning the toggle on reaches OnClickTab, which returns because _tabKind is already
			// Basic, so ChangeTab is called directly to lay out the pages.
			_tabToggles[(int)tabKind].isOn = true;
			ChangeTab(tabKind);
		}
		/// <summary>
		/// Fills one page: page p shows list indices from p*_uiItemNumInPage onward; e.g. with 6
		/// slots, page 2 shows items 12 to 17, and slots past the end of the list are hidden.
		/// </summary>
		private void OnUpdateScrollItem(int scrollItemIndex, GameObject scrollItemRoot) {
			var baseListIndex = scrollItemIndex * _uiItemNumInPage;
			var uiScrollItemsRoot = scrollItemRoot.GetComponentInChildren<UIScrollItemsRoot>();
			var listItems = _listItems[(int)_tabKind];
			for(var i = 0; i < uiScrollItemsRoot.uiItems.Length; i++) {
				var uiItem = uiScrollItemsRoot.uiItems[i] as UIMultiItem;
				if(baseListIndex < listItems.Length) {
					uiItem._root.SetActive(true);
					var listItem = listItems[baseListIndex];
					// The casts rely on the Basic array holding CourseListItem and the Map array
					// holding MultiMapListItem, as InitializeItems builds them.
					switch(_tabKind) {
						case TabKind.Basic:
							uiItem.SetupForCourse((listItem as CourseListItem)._mstADV);
							break;
						case TabKind.Map:
							uiItem.SetupForMap((listItem as MultiMapListItem)._mapItem);
							break;
					}
					uiItem._newMarkRoot.SetActive(listItem.newMark);
					uiItem._cursor.enabled = ((_selectedItem == baseListIndex));
					// Slots are reused across pages, so the click handler is rebound on every
					// fill.
					uiItem._button.onClick.SetListener(() => {
						SetSelectedItem(uiItem);
					});

					// Shows every reservation position of the item separated by spaces; e.g. an
					// item picked first and third shows "1 3".
					if(listItem.pickupNumberList.Count == 0) {
						uiItem._numberText.enabled = false;
					} else {
						uiItem._numberText.enabled = true;
						var sb = new StringBuilder();
						for(var j = 0; j < listItem.pickupNumberList.Count; j++) {
							if(j != 0) {
								sb.Append(' ');
							}
							sb.Append(listItem.pickupNumberList[j]);
						}
						uiItem._numberText.text = sb.ToString();
					}
					baseListIndex++;
				} else {
					uiItem._root.SetActive(false);
				}
			}
		}

		private void OnClickTab(TabKind tabKind) {
			// Re-clicking the shown tab keeps the current selection and page.
			if(_tabKind == tabKind) { return; }
			ChangeTab(tabKind);
		}
		/// <summary>
		/// Clears the selection and recomputes pages as the ceiling of items over page size; e.g.
		/// 13 items at 6 per page give 3 pages and 0 items give 0, then the view jumps to page 0.
		/// </summary>
		private void ChangeTab(TabKind tabKind) {
			_tabKind = tabKind;
			_visitedTabs[(int)tabKind] = true;
			SetSelectedItem(null);

			_pageNum = Mathf.CeilToInt((float)_listItems[(int)_tabKind].Length / _uiItemNumInPage);
			_scroll.SetMaxScrollItem(_pageNum);
			_scroll.SetViewItemIndex(0);
		}
		/// <summary>
		/// Passing null clears the selection; otherwise the old cursor is removed through the
		/// visible slot of its list index before the new item gets the cursor, help text, button
		/// states and detail panel.
		/// </summary>
		private void SetSelectedItem(UIMultiItem uiItem) {
			if(_selectedItem >= 0) {
				// 古い枠を外す
				_scroll.PerformItemInPages<UIMultiItem>(_selectedItem, (a) => {
					a._cursor.enabled = false;
				});
			}
			if(uiItem != null) {
				var listItems = _listItems[(int)_tabKind];
				if((uiItem.itemIndex < 0) || (uiItem.itemIndex >= listItems.Length)) {
					Debug.LogErrorFormat("Unexpected itemIndex:{0}, itemsNum:{1}", uiItem.itemIndex, listItems.Length);
					return;
				}
				_selectedItem = uiItem.itemIndex;
				// 選択された項目を新規EV状態、強調枠では無くす
				var listItem = listItems[_selectedItem];
				// Clearing NEW lowers the tab's count, and the tab badge hides once it reaches
				// zero.
				if(listItem.newMark) {
					listItem.newMark = false;
					_scroll.PerformItemInPages<UIMultiItem>(_selectedItem, (a) => {
						a._newMarkRoot.SetActive(false);
					});
					_newItemNumInPages[(int)_tabKind]--;
					if(_newItemNumInPages[(int)_tabKind] <= 0) {
						_tabNewMarks[(int)_tabKind].SetActive(false);
					}
				}
				// 説明文表示
				SetInfoMessage(listItem.helpText);
				// 枠を置く
				_scroll.PerformItemInPages<UIMultiItem>(_selectedItem, (a) => {
					a._cursor.enabled = true;
				});
				// 選択できる条件を満たしているか
				var flag = ((IsFullPickup() == false) && (listItem.canUse == true));
				_pickupButton.SetInteractive(flag);
				// 取り消しできる状態か
				_cancelButton.SetInteractive(listItem.pickupNumberList.Count > 0);
				// 詳細表示
				SetDetailPanel(listItem);
			} else {
				_selectedItem = -1;
				// 選択できない
				_pickupButton.SetInteractive(false);
				// 取り消せない
				_cancelButton.SetInteractive(false);
				// 詳細を隠す
				SetDetailPanel(null);
			}
		}

		/// <summary>
		/// A null item hides every panel; otherwise only the panel whose slot index equals the
		/// item's detailCategory is shown and opened with it.
		/// </summary>
		private void SetDetailPanel(IListItem listItem) {
			if(listItem == null) {
				for(var i = 0; i < _detailPanels.Length; i++) {
					if(_detailPanels[i] == null) { continue; }
					_detailPanels[i].SetActive(false);
				}
				return;
			}
			for(var i = 0; i < _detailPanels.Length; i++) {
				if(_detailPanels[i] == null) { continue; }
				if(i == (int)listItem.detailCategory) {
					_detailPanels[i].SetActive(true);
					_detailPanels[i].Open(listItem);
				} else {
					_detailPanels[i].SetActive(false);
				}
			}
		}

		private bool IsFullPickup() {
			// Capacity is the smaller of 6 and the dragon's remaining turns; e.g. with 4 turns
			// left the list is full at 4 picks, and with 0 turns it counts as full while empty.
			var maxPickupNum = Mathf.Min(MaxPickupNum, GameData.current.currentDragon.GetRemainTurn());
			return _pickupItemList.Count == maxPickupNum;
		}

		/// <summary>
		/// No reservation shows general help; one shows its name and several show their count,
		/// followed by total time and cost, with the cost in red when IsMoneyEnought fails.
		/// </summary>
		private void UpdateInfoMessage() {
			// 選択していない
			if(_pickupItemList.Count == 0) {
				SetInfoMessage(LTX.World_Multi_Help);
				return;
			}
			// 1つ以上選択している
			var title = string.Empty;
			int time;
			int money;
			CalcPickupedCosts(out time, out money);
			if(_pickupItemList.Count == 1) {
				title = _pickupItemList[0].name;
			} else {
				title = string.Format(LTX.World_Multi_SelectStatus1, _pickupItemList.Count);
			}
			var moneyText = string.Empty;
			if(GameData.current.IsMoneyEnought(money)) {
				moneyText = Utility.MoneyFormatString(money);
			} else {
				moneyText = string.Format("<color=red>{0}</color>", Utility.MoneyFormatString(money));
			}
			SetInfoMessage(string.Format(LTX.World_Multi_SelectStatus2, title, time, moneyText));
		}
		/// <summary>
		/// An item reserved twice adds its costs twice.
		/// </summary>
		private void CalcPickupedCosts(out int timeCost, out int moneyCost) {
			timeCost = 0;
			moneyCost = 0;
			for(var i = 0; i < _pickupItemList.Count; i++) {
				var listItem = _pickupItemList[i];
				timeCost += listItem.timeCost;
				moneyCost += listItem.moneyCost;
			}
		}

		private void OnClickDecide() {
			// 予約が0なら、決定できない
			if(_pickupItemList.Count <= 0) { return; }
			// 確認
			int timeCost;
			int moneyCost;
			CalcPickupedCosts(out timeCost, out moneyCost);
			// お金が足りない
			if(moneyCost > GameData.current.GetMoney()) {
				DialogWindow.OpenYes(LTX.World_Multi_GoldNotEnough);
				return;
			}
			var confirmTex = string.Format(LTX.World_Multi_Confirm, Utility.MakeMoneyText(moneyCost), timeCost);
			// Destinations follow reservation order, and only the first gets the current start
			// time and Going status; money is spent and the game saved before the scene change.
			DialogWindow.OpenYesNo(confirmTex, () => {
				// 依頼開始
				var dests = new ADVData.Destination[_pickupItemList.Count];
				for(var i = 0; i < _pickupItemList.Count; i++) {
					var destData = new ADVData.Destination();
					var listItem = _pickupItemList[i];
					listItem.SetupDesitination(destData);
					if(i == 0) {
						destData.startTime = GameClock.Now;
						destData.status = ADVData.DestStatus.Going;
					}
					dests[i] = destData;
				}
				GameData.current.advData.StartADV(dests);
				// お金を消費してセーブしておく
				if(moneyCost > 0) {
					GameData.current.ConsumeMoney(moneyCost);
				}
				GameData.Save();
				SingletoneMonoBehaviour<SceneSystem>.instance.ChangeScene(SceneName.ADV, true);
			});
		}
		/// <summary>
		/// Appends the selected item to the reservations and records its 1-based position, so one
		/// item can be reserved several times; e.g. picking A, B, A gives A [1,3] and B [2].
		/// </summary>
		private void OnClickPickup() {
			// 何も選択していないので何もできない
			if(_selectedItem < 0) { return; }
			var selectedItem = _listItems[(int)_tabKind][_selectedItem];
			if(_tabKind == TabKind.Map) {
				var multiMapListItem = selectedItem as MultiMapListItem;
				// A map item that is not usable shows its reason, when there is one, and is not
				// reserved.
				if(multiMapListItem.canUse == false) {
					var msg = multiMapListItem._mapItem.GetCannotUseReasonText();
					if(msg != null) {
						DialogWindow.OpenYesNo(msg, LTX.Common_OK, null);
					}
					return;
				}
				// Map items are capped at their data's usableCount reservations.
				if(selectedItem.pickupNumberList.Count >= multiMapListItem._mapItem._data.usableCount) {
					return;
				}
			}
			_pickupItemList.Add(selectedItem);
			selectedItem.pickupNumberList.Add(_pickupItemList.Count);

			// もう選ぶものがないので、選択できないようにする
			if(IsFullPickup()) {
				_pickupButton.SetInteractive(false);
			}
			_cancelButton.SetInteractive(true);

			// 決定できる
			_decideButton.SetInteractive(_pickupItemList.Count > 0);

			// Redraws the visible pages so the new number appears.
			_scroll.RefreshScrollItem();
			UpdateInfoMessage();
		}
		/// <summary>
		/// Removes the selected item's latest reservation and shifts later positions down; e.g.
		/// with [A,B,A], A [1,3] and B [2], cancelling B removes 2, turns A's 3 into 2 and leaves
		/// [A,A] with A [1,2].
		/// </summary>
		private void OnClickCancel() {
			if(_selectedItem < 0) { return; }
			var selectedItem = _listItems[(int)_tabKind][_selectedItem];
			// 取消が出来ない状態ならクリックできない
			if(selectedItem.pickupNumberList.Count == 0) {
				return;
			}
			var pickupNumber = selectedItem.pickupNumberList[selectedItem.pickupNumberList.Count - 1];
			// 対象を取り消したことで、以降の受注項目のpickNumberを-1する
			selectedItem.pickupNumberList.RemoveAt(selectedItem.pickupNumberList.Count - 1);
			// Runs before RemoveAt, so index j still reaches each later entry, whose stored number
			// is j+1.
			for(var j = pickupNumber; j < _pickupItemList.Count; j++) {
				var numberList = _pickupItemList[j].pickupNumberList;
				for(var k = 0; k < numberList.Count; k++) {
					if(numberList[k] == j + 1) {
						numberList[k]--;
					}
				}
			}
			_pickupItemList.RemoveAt(pickupNumber - 1);

			// 受注できる状態にする
			if(!IsFullPickup()) {
				_pickupButton.SetInteractive(true);
			}
			// 1つも受注していない場合はキャンセル、決定ボタンを使えなくする
			if(_pickupItemList.Count == 0) {
				_cancelButton.SetInteractive(false);
				_decideButton.SetInteractive(false);
			}
			_scroll.RefreshScrollItem();
			UpdateInfoMessage();
		}
		private void OnClickClose() {
			// Returns to the Default UI layer.
			ChangeUI("Default", false);
		}
		private void OnClickLeftArrow() {
			// Arrows step one page within bounds; the label and arrow visibility update through
			// onViewItemChange.
			if(_pageIndex > 0) {
				_scroll.SetViewItemIndex(_pageIndex - 1);
			}
		}

		private void OnClickRightArrow() {
			if(_pageIndex < _pageNum - 1) {
				_scroll.SetViewItemIndex(_pageIndex + 1);
			}
		}

		/// <summary>
		/// 一覧表示の種類
		/// </summary>
		private enum TabKind {
			/// <summary>
			/// Values index every per-tab array and match the tab children Tab0 and Tab1; MaxNum is
			/// the tab count.
			/// </summary>
			Basic = 0,		// 基本依頼表
			Map,			// 所持エリア表
			MaxNum,
		}

		/// <summary>
		/// リスト項目インタフェース
		/// </summary>
		private interface IListItem : IDetailPanelData {
			/// <summary>
			/// 新着フラグ
			/// </summary>
			/// <value><c>true</c> if new mark; otherwise, <c>false</c>.</value>
			bool newMark { get; set; }
			/// <summary>
			/// リストに表示する名前
			/// </summary>
			string name { get; }
			/// <summary>
			/// 受注時間
			/// </summary>
			/// <value>The time cost.</value>
			int timeCost { get; }
			/// <summary>
			/// 受注費用
			/// </summary>
			/// <value>The money cost.</value>
			int moneyCost { get; }
			/// <summary>
			/// ヘルプテキスト
			/// </summary>
			/// <value>The help text.</value>
			string helpText { get; }
			/// <summary>
			/// 使用出来る状態か
			/// </summary>
			bool canUse { get; }
			/// <summary>
			/// 詳細種別
			/// </summary>
			MasterEnum.MapCategory detailCategory { get; }
			/// <summary>
			/// 受注リストの中で何番目に受注したか
			/// </summary>
			/// <value>The pickup number.</value>
			List<int> pickupNumberList { get; }
			/// <summary>
			/// 冒険目的地のデータを設定する
			/// </summary>
			/// <param name="destData">Destination data.</param>
			void SetupDesitination(ADVData.Destination destData);
		}

		/// <summary>
		/// Map tab entry that forwards list data and detail-panel data to the wrapped MapListItem.
		/// </summary>
		private class MultiMapListItem : IListItem {
			/// <summary>
			/// マップ表の項目
			/// </summary>
			public MapListItem _mapItem;
			public MultiMapListItem(MapListItem mapItem) {
				_mapItem = mapItem;
				this.pickupNumberList = new List<int>();
			}
			public float[] GetGrowRates() {
				return _mapItem.GetGrowRates();
			}
			public MasterData.MapSpecial[] GetLearnSpecials() {
				return _mapItem.GetLearnSpecials();
			}
			public MasterData.MapAbility[] GetLearnAbilities() {
				return _mapItem.GetLearnAbilities();

			}
			public MasterData.MapItem[] GetLearnItems() {
				return _mapItem.GetLearnItems();
			}
			public bool[] GetLearnables() {
				return _mapItem.GetLearnables();
			}

			#region IListItem implementation
			public bool newMark {
				get {
					return _mapItem.newMark;
				}
				set {
					_mapItem.newMark = value;
				}
			}
			public string name {
				get {
					return _mapItem.name;
				}
			}
			public int timeCost {
				get {
					return _mapItem.timeCost;
				}
			}
			public int moneyCost {
				get {
					return _mapItem.moneyCost;
				}
			}

			public string helpText {
				get {
					return _mapItem.helpText;
				}
			}
			public bool canUse {
				get {
					var cannotUseReason = _mapItem.GetCannotUseReason();
					// Usable when there is no blocker or the only blocker is money.
					if((cannotUseReason == MapCannotUseReason.None) || (cannotUseReason == MapCannotUseReason.Money)) {
						return true;
					} else {
						return false;
					}
				}
			}
			public MasterEnum.MapCategory detailCategory {
				get {
					return _mapItem._data.category;
				}
			}
			public List<int> pickupNumberList { get; set; }
			/// <summary>
			/// Points the destination at the map's UID and uses the map item's time cost for both
			/// take time and balloon setup.
			/// </summary>
			public void SetupDesitination(ADVData.Destination destData) {
				destData.mapUID = _mapItem._data.UID;
				destData.takeTime = _mapItem.timeCost;
				destData.InitializeBalloon(_mapItem.timeCost, _mapItem._data);
			}
			#endregion
		}

		/// <summary>
		/// 基本依頼項目
		/// </summary>
		private class CourseListItem : IListItem {
			/// <summary>
			/// Basic course entry backed by a master ADV record; it has no learn lists, so those
			/// getters return null and growth comes from AdjustRates.
			/// </summary>
			public MasterData.ADV _mstADV;
			private string _helpText;
			public CourseListItem(MasterData.ADV mstADV) {
				_mstADV = mstADV;
				this.pickupNumberList = new List<int>();
			}
			public float[] GetGrowRates() {
				return _mstADV.AdjustRates;
			}
			public MasterData.MapSpecial[] GetLearnSpecials() {
				return null;
			}
			public MasterData.MapAbility[] GetLearnAbilities() {
				return null;

			}
			public MasterData.MapItem[] GetLearnItems() {
				return null;
			}
			public bool[] GetLearnables() {
				return null;
			}

			#region IListItem implementation
			public bool newMark {
				get {
					// NEW comes from the status stored under this course id in advOpenData.
					return (GameData.current.advOpenData.statusOfADVs[(int)_mstADV.id] == ADVOpenData.Status.NewMark);
					}
				set {
					// The assigned value is ignored: setting marks both the course and its
					// location as Open, which also clears the location's NEW status.
					GameData.current.advOpenData.statusOfADVs[(int)_mstADV.id] = ADVOpenData.Status.Open;
					GameData.current.advOpenData.statusOfLocations[(int)_mstADV.location] = ADVOpenData.Status.Open;
				}
			}
			public string name {
				get {
					return _mstADV.name;
				}
			}
			public int timeCost {
				get {
					return _mstADV.takeTime;
				}
			}
			public int moneyCost {
				get {
					return _mstADV.cost;
				}
			}
			public string helpText {
				get {
					// Built once on first use and then cached.
					if(_helpText == null) {
						_helpText = string.Format(LTX.World_Multi_DestDetail, name, timeCost, Utility.MoneyFormatString(moneyCost));
					}
					return _helpText;
				}
			}
			public bool canUse {
				get {
					return true;
				}
			}
			public MasterEnum.MapCategory detailCategory {
				get {
					// Courses report None, so SetDetailPanel shows whichever slot has that index.
					return MasterEnum.MapCategory.None;
				}
			}
			public List<int> pickupNumberList { get; set; }
			/// <summary>
			/// Fills the destination with the course id, its take time and balloon data from the
			/// master record.
			/// </summary>
			public void SetupDesitination(ADVData.Destination destData) {
				destData.advID = _mstADV.id;
				destData.takeTime = _mstADV.takeTime;
				destData.InitializeBalloon(_mstADV);
			}
			#endregion
		}
	}
}
