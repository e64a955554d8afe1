/*
 * Lists, for each achievement kind, the lowest level whose reward has not been received yet, and
 * lets the player claim rewards one at a time or all at once. MakeAchievementList builds that list
 * from master data and saved progress, and the infinite scroll draws it with one scroll item per
 * page of slots. _selectedItem indexes the same list and drives the cursor and the get button's
 * color. CoGetReward pays out, marks the level received, then either moves the entry to the next
 * level of its kind or removes it, so the list can shrink while open and the page count is then
 * recomputed. OnInitialize must run before OnOpen, because the page size comes from the scroll
 * template.
 */
using UnityEngine;
using UnityEngine.UI;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System;
using UnityEngine.EventSystems;

namespace App.Header {

	public class UIHeader_Achievement : UILayer {
		/// <summary>
		/// itemIndex of the selected slot, used directly as an index into _achievements, or -1 when
		/// nothing is selected.
		/// </summary>
		int _selectedItem = -1;
		bool _initialized = false;
		Text _pageIndexText = null;
		UIButton _leftArrowButton = null;
		UIButton _rightArrowButton = null;
		ButtonProxy _getButton = null;
		ButtonProxy _allGetButton = null;

		int _pageIndex = 0;
		int _pageNum = 0;
		/// <summary>
		/// Layer passed to ChangeUI on close; OnClose resets it to null, so a later opening does
		/// not reuse the old target.
		/// </summary>
		public static string _toBeBackLayer = null;
		List<Achievement> _achievements = null;

		InfiniteScroll _scroll = null;

		/// <summary>
		/// Slots per page, taken from the child count of the scroll's item template; page counts
		/// and page-to-list index math divide by it.
		/// </summary>
		int _uiItemNumInPage = 0;

		void SetInfoMessage(string msg) {
			SingletoneMonoBehaviour<InfoMessageUICtrl>.instance.Display(InfoMessageWindowType.Default, msg, InfoMessageSpeeker.Nav01);
		}

		// 外部から戻れる状態か
		public override bool CanChangeToDefault() {
			return true;
		}

		public override bool OnPushBackKey() {
			OnClickClose();
			return true;
		}

		/// <summary>
		/// Claims every receivable achievement with no window, following each kind up through
		/// successive levels, and returns the money gained. Example: money 1000 before and rewards
		/// of 300 and 200 claimed gives 500.
		/// </summary>
		public static long HeadlessAllGet() {

			long prevMoney = GameData.current.GetMoney();

			List<Achievement> achievements = MakeAchievementList();

			// Walks a copy because CoGetReward removes entries from achievements when a kind has
			// no next level, which would shift indices in the list being walked.
			var achievementArray = achievements.ToList();
			for (int i = 0; i < achievementArray.Count; ++i) {
				if (achievementArray[i].canReceive) {
					var a = achievementArray[i];
					var cor = CoGetReward(achievements, a, true, true, true);
					// With withoutDialog true the coroutine never yields, so draining MoveNext
					// runs its whole claim loop in this call.
					while (cor.MoveNext()) { }
				}
			}

			// 未受領のが無くなったら、トップバーのマークを消す.
			SingletoneMonoBehaviour<HeaderUICtrl>.instance.UpdateAchievementNewMark();
			SingletoneMonoBehaviour<FooterUICtrl>.instance.UpdateMoneyDisplay();
			return GameData.current.GetMoney() - prevMoney;
		}

		protected override void OnInitialize(GameObject root) {
			// Guards against adding a second page-change listener to the scroll on repeated
			// initialization.
			if (_initialized) {
				return;
			}
			_initialized = true;

			Transform winRoot = _rootTrans.FindRecursive("Win");
			_pageIndexText = winRoot.Find("PageIndex").GetComponent<Text>();
			var scrollRto = winRoot.GetComponentInChildren<ScrollRect>();
			_scroll = scrollRto.GetComponentInChildren<InfiniteScroll>();
			_scroll.Initialize(this.OnUpdateScrollItem);
			_scroll.onViewItemChange.AddListener((int scrollItemIndex) => {

				// Indices outside 0.._pageNum-1 leave the label and the arrows as they were.
				if (scrollItemIndex < 0 || scrollItemIndex >= _pageNum) {
					return;
				}

				_pageIndex = scrollItemIndex;
				// Example: _pageIndex 2 and _pageNum 5 show "3/5" with both arrows visible; on the
				// last page the right arrow is hidden.
				_pageIndexText.text = string.Format("{0}/{1}", _pageIndex + 1, Mathf.Max(1, _pageNum));
				_leftArrowButton.gameObject.SetActive(_pageIndex > 0);
				_rightArrowButton.gameObject.SetActive(_pageIndex < _pageNum - 1);
			});

			_uiItemNumInPage = _scroll.GetComponentInChildren<UIScrollItemsRoot>(true).transform.childCount;

			_leftArrowButton = _rootTrans.FindRecursive("LeftArrow").GetComponent<UIButton>();
			_leftArrowButton.onClick.SetListener(OnClickLeftArrow);
			_rightArrowButton = _rootTrans.FindRecursive("RightArrow").GetComponent<UIButton>();
			_rightArrowButton.onClick.SetListener(OnClickRightArrow);

			// ボタン
			UIButton closeButton = _rootTrans.FindRecursive("CloseButton").GetComponent<UIButton>();
			closeButton.onClick.SetListener(OnClickClose);

			_getButton = new ButtonProxy(_rootTrans.FindRecursive("GetButton"), OnClickGet);
			_getButton.SetText(LTX.AchievementUI_GetButton);

			_allGetButton = new ButtonProxy(_rootTrans.FindRecursive("AllGetButton"), OnClickAllGet);
			_allGetButton.SetText(LTX.AchievementUI_GetAllButton);
		}


		//--------------------------------

		class Achievement {
			/// <summary>
			/// Pairs one master level record with the saved progress for that record's id;
			/// SetMasterData swaps both when the entry advances a level.
			/// </summary>
			MasterData.Achievement _mstData;
			AchievementData.Progress _progressData;

			public int level {
				get { return _mstData.level; }
			}
			public string explain {
				get { return _mstData.explain; }
			}
			public int progressCurrent {
				get { return _progressData.progress; }
			}
			public int progressMax {
				get { return _progressData.progressMax; }
			}

			public int beforeLevelProgressMax {
				get { return _progressData.beforeLevelProgressMax; }
			}

			/// <summary>
			/// Fraction of the current level's span already covered. Example: previous threshold
			/// 100, this threshold 300, progress 200 gives 100/200 = 0.5.
			/// </summary>
			public float progressFillRate {
				get { return (float)(progressCurrent - beforeLevelProgressMax) / (progressMax - beforeLevelProgressMax); }
			}

			public int rewardMoney {
				get { return _mstData.reward; }
			}

			/// <summary>
			/// Does not look at the received flag; received levels are kept out by
			/// MakeAchievementList and advanced past by CoGetReward.
			/// </summary>
			public bool canReceive {
				get { return progressCurrent >= progressMax; }
			}

			public MasterEnum.AchievementKind kind {
				get { return _mstData.kind; }
			}

			public AchievementData.Progress progressData {
				get{ return _progressData; }
			}

			public void SetMasterData(MasterData.Achievement mstData) {
				_mstData = mstData;
				// Progress is keyed by the master record id, so each level of a kind has its own
				// progress record.
				_progressData = GameData.current.achievementData.GetProgress(mstData.id);
			}

			public void RecieveReward(bool withMoneyUIUpdate){
				GameData.current.AddMoney(rewardMoney, withMoneyUIUpdate);
				// MakeAchievementList skips levels flagged here when it rebuilds the list.
				_progressData.received = true;
			}

			public override string ToString() {
				return string.Format("{0}, {1}, {2}, {3}, {4}, {5}", _mstData.name, kind, level, progressCurrent, progressMax, rewardMoney);
			}
		}


		// 初期化後に呼ばれるソート済みマスタのリストで
		// まだ受け取っていない実績リストを作る
		static List<Achievement> MakeAchievementList() {
			// 実績を一気に複数レベル上げるようなことがあると、
			// 解放してるのにリストに残ってしまうことがあるのでここで再チェックしてリストを作る

			List<Achievement> result = new List<Achievement>();

			AchievementData achievementData = GameData.current.achievementData;
			// Kinds are taken in display order, which sets the order of the list and of the pages.
			foreach (var mstAchievementKind in MasterData.AchievementKind.displayOrderedRecords) {
				var kind = mstAchievementKind.id;
				if (kind == MasterEnum.AchievementKind.None) {
					continue;
				}

				var kinds = MasterData.Achievement.SelectByKind(kind);

                foreach(var mstAchievement in kinds) {

                    AchievementData.Progress progress = achievementData.GetProgress(mstAchievement.id);

                    if( progress.received ){
                        continue;
                    }

                    Achievement a = new Achievement();
                    result.Add(a);
                    a.SetMasterData(mstAchievement);
                    // Keeps only the first unreceived record of the kind. Example: levels 1, 2 and
                    // 3 with 1 and 2 received yields level 3; with all three received the kind is
                    // absent.
                    break;
                }
			}

			return result;
		}

		protected override void OnOpen(){
			StartCoroutine(CoOpen());
		}

		IEnumerator CoOpen() {
			SingletoneMonoBehaviour<HeaderUICtrl>.instance.SetMenuWinText(LTX.AchievementUI_Title);
			SingletoneMonoBehaviour<HeaderUICtrl>.instance.SetVisibilityButtons(false);
			
			// The list is rebuilt on every open, so it reflects progress made while the window was
			// closed.
			InitializeAchievements();

			if (SingletoneMonoBehaviour<StoryUICtrl>.instance.ShowTutorialIfNeverShow(MasterEnum.Tutorial.Tutorial_018)) {
				while (SingletoneMonoBehaviour<StoryUICtrl>.instance.showingTutorial) yield return null;
			}
			SetInfoMessage(LTX.AchievementUI_Help);
		}

		void InitializeAchievements() {
			_achievements = MakeAchievementList();
			// Example: 13 entries with 6 slots per page gives ceil(2.17) = 3 pages.
			_pageNum = Mathf.CeilToInt((float)_achievements.Count / _uiItemNumInPage);
			_scroll.SetMaxScrollItem(_pageNum);
			_scroll.SetViewItemIndex(0);

			SetSelectedItem(null);

			// The all-get button's color shows whether any listed entry can be claimed.
			_allGetButton.SetColor(_achievements.Any((x) => x.canReceive));
		}

		protected override void OnClose() {
			SingletoneMonoBehaviour<HeaderUICtrl>.instance.SetVisibilityButtons(true);

			// 開いてたら、開く直前にはここに到達してる
			GameData.current.achievementData.newMark = _achievements.Any((x) => x.canReceive);

			// Runs after newMark is stored so that the header mark follows the entries still
			// claimable at close.
			SingletoneMonoBehaviour<HeaderUICtrl>.instance.UpdateAchievementNewMark();

			_toBeBackLayer = null;
		}

		void OnUpdateScrollItem(int scrollItemIndex, GameObject scrollItemRoot) {
			// Each scroll item is a page. Page 2 with 6 slots shows entries 12 to 17, and slots
			// past the end of the list are hidden.
			int achievementIndex = scrollItemIndex * _uiItemNumInPage;

			var items = scrollItemRoot.GetComponentInChildren<UIScrollItemsRoot>().uiItems;
			for (int i = 0; i < items.Length; i++) {
				var uiItem = items[i] as UIAchievementItem;
				if (achievementIndex < _achievements.Count) {
					uiItem._root.SetActive(true);

					var achiecment = _achievements[achievementIndex];

					uiItem._levelText.text = achiecment.level.ToString();

					uiItem._explainText.text = achiecment.explain;

					// FastClear entries show a text line built from the current dragon instead of
					// a progress bar.
					if (achiecment.kind == MasterEnum.AchievementKind.FastClear) {
						uiItem._progressRoot.SetActive(false);
						uiItem._progress2Text.enabled = true;
						uiItem._progress2Text.text = Utility.MakeContractTurnProgressText(GameData.current.currentDragon);
					} else {
						uiItem._progressRoot.SetActive(true);
						uiItem.SetProgress(achiecment.progressCurrent, achiecment.progressMax, achiecment.progressFillRate);
						uiItem._progress2Text.enabled = false;
					}

					uiItem._clearMarkRoot.SetActive(achiecment.canReceive);

					uiItem._goldAmountText.text = Utility.MakeMoneyText(achiecment.rewardMoney);

					uiItem._cursor.enabled = (_selectedItem == uiItem.itemIndex);

					// The lambda captures this slot, so a click selects the slot that was clicked.
					uiItem._button.onClick.SetListener(() => {
						SetSelectedItem(uiItem);
					});

					achievementIndex++;
				} else {
					uiItem._root.SetActive(false);
				}
			}
		}

		void SetSelectedItem(UIAchievementItem uiItem) {
			if (_selectedItem >= 0) {
				// Hides the previous cursor on whichever page holds that index.
				_scroll.PerformItemInPages<UIAchievementItem>(_selectedItem, (a) => a._cursor.enabled = false);
			}
			if (uiItem != null) {
				// On an out-of-range index the old cursor is already hidden but _selectedItem
				// keeps its previous value.
				if (uiItem.itemIndex < 0 || uiItem.itemIndex >= _achievements.Count) {
					Debug.LogErrorFormat("Unexpected itemIndex:{0}, _achievements.Count:{1}", uiItem.itemIndex, _achievements.Count);
					// return し忘れてた事例あり
					return;
				}
				_selectedItem = uiItem.itemIndex;
				Achievement achievement = _achievements[_selectedItem];

				_scroll.PerformItemInPages<UIAchievementItem>(_selectedItem, (a) => a._cursor.enabled = true);

				_getButton.SetColor((achievement.canReceive));
			} else {
				_selectedItem = -1;

				_getButton.SetColor(false);
			}
		}

		void OnClickAllGet() {
			if (!_achievements.Any((x) => x.canReceive)) {
				SetInfoMessage(LTX.AchievementUI_NoAchieved);
				return;
			}

			StartCoroutine(CoClickAllGet());
		}

		/// <summary>
		/// Same claim loop as HeadlessAllGet, followed by one summary dialog for the total gained.
		/// </summary>
		IEnumerator CoClickAllGet() {
			// The count is captured to detect entries removed because a kind ran out of levels.
			int achievementCount = _achievements.Count;

			long prevMoney = GameData.current.GetMoney();

			var achievementArray = _achievements.ToList();
			for (int i = 0; i < achievementArray.Count; ++i) {
				if (achievementArray[i].canReceive) {
					var a = achievementArray[i];
					var cor = CoGetReward(_achievements, a, true, true, true);
					while (cor.MoveNext()) { }
				}
			}

			// 未受領のが無くなったら、トップバーのマークを消す.
			SingletoneMonoBehaviour<HeaderUICtrl>.instance.UpdateAchievementNewMark();
			SingletoneMonoBehaviour<FooterUICtrl>.instance.UpdateMoneyDisplay();

			long getMoney = GameData.current.GetMoney() - prevMoney;
			if (getMoney > 0) {
				yield return DialogWindow.CoOpenYesNo(string.Format(LTX.AchievementUI_GetRewardAtOnce, Utility.MakeMoneyText(getMoney)), LTX.Common_OK);
			}

			// Example: after removals leave 12 entries with 6 per page and _selectedItem 14, the
			// index clamps to 11 and the view moves to page 1. With no selection (-1) it clamps to
			// 0 and the view moves to page 0.
			if (achievementCount != _achievements.Count) {
				// 表示してない実績の受け取り条件を満たす場合もあることを考慮
				_pageNum = Mathf.CeilToInt((float)_achievements.Count / _uiItemNumInPage);
				_scroll.SetMaxScrollItem(_pageNum);
				_scroll.SetViewItemIndex(Mathf.Clamp(_selectedItem, 0, _achievements.Count - 1) / _uiItemNumInPage);
			} else {
				_scroll.SetViewItemIndex(_pageIndex);
			}

			SetSelectedItem(null);// カーソルを非表示に
		}

		void OnClickGet() {
			if (_selectedItem < 0) {
				SetInfoMessage(LTX.AchievementUI_Select);
				return;
			}

			// Safe to index because SetSelectedItem stores only indices that passed its range
			// check.
			Achievement achievement = _achievements[_selectedItem];

			if (!achievement.canReceive) {
				// 達成してない
				SetInfoMessage(LTX.AchievementUI_CantReceive);
				Debug.LogFormat("Dont achieve yet: {0}", achievement.ToString());
				return;
			}

			StartCoroutine(CoClickGet(achievement));
		}

		/// <summary>
		/// Claims a single level with its dialog; the entry then shows the kind's next level or is
		/// removed if none follows.
		/// </summary>
		IEnumerator CoClickGet(Achievement achievement) {
			int achievementCount = _achievements.Count;

			yield return CoGetReward(_achievements, achievement, false);

			if (achievementCount != _achievements.Count) {
				// 表示してない実績の受け取り条件を満たす場合もあることを考慮
				_pageNum = Mathf.CeilToInt((float)_achievements.Count / _uiItemNumInPage);
				_scroll.SetMaxScrollItem(_pageNum);
				_scroll.SetViewItemIndex(Mathf.Clamp(_selectedItem, 0, _achievements.Count - 1) / _uiItemNumInPage);
			} else {
				_scroll.SetViewItemIndex(_pageIndex);
			}

			SetSelectedItem(null);// カーソルを非表示に
		}

		/// <summary>
		/// Each pass claims the current level and then looks for the next level of the same kind.
		/// With recursively true it keeps going while each new level is already met. Example:
		/// levels 1 to 3 with progress meeting 1 and 2 claims both and leaves the entry at level 3;
		/// non-recursively it claims level 1 and stops at level 2.
		/// </summary>
		static IEnumerator CoGetReward(List<Achievement> achievements, Achievement achievement, bool recursively, bool withoutDialog = false, bool withoutMoneyUIUpdate = false) {
			while (achievement != null && achievement.canReceive) {
				achievement.RecieveReward(!withoutMoneyUIUpdate);

				// 再帰受け取りの場合は別パスでダイヤログ
				if (!withoutDialog) {
					// The dialog is built before SetMasterData, so it shows the level just
					// claimed.
					yield return DialogWindow.CoOpenYesNo(string.Format(LTX.AchievementUI_GetReward, achievement.explain, Utility.MakeMoneyText(achievement.rewardMoney)), LTX.Common_OK);
				}

				var mstAchievementList = MasterData.Achievement.SelectByKind(achievement.kind);
				MasterData.Achievement nextMstAchievement = null;
				for (int i = 0; i < mstAchievementList.Count; i++) {
					var mst = mstAchievementList[i];
					// The next level is found by locating the current level in the kind's list and
					// taking the record that follows it.
					if (mst.level == achievement.level) {
						int nextIndex = i + 1;

						if (nextIndex >= mstAchievementList.Count) break;

						nextMstAchievement = mstAchievementList[nextIndex];
						break;
					}
				}
				// No record follows, so the kind is finished and its entry leaves the list, which
				// is what changes the count checked by callers.
				if (nextMstAchievement == null) {
					achievements.Remove(achievement);
					achievement = null;
				} else {
					achievement.SetMasterData(nextMstAchievement);
					if (!recursively) {
						achievement = null;
					}
				}
			}
		}

		void OnClickClose() {
			ChangeUI(_toBeBackLayer);
		}

		void OnClickLeftArrow() {
			// The bounds checks keep the arrows from scrolling past the first or last page.
			if (_pageIndex > 0) {
				_scroll.SetViewItemIndex(_pageIndex - 1);
			}
		}
		void OnClickRightArrow() {
			if (_pageIndex < _pageNum - 1) {
				_scroll.SetViewItemIndex(_pageIndex + 1);
			}
		}
	}
}
