/*
 * Runs a modal dragon picker for memory battles and PvP. Open stores the mode and starts a
 * coroutine that registers the back-key handler and resets the result. It then builds the list,
 * with the current dragon first and then one stored dragon per race, sizes the paged scroll and
 * shows the list pane. ChangeMover shows one of two animated panes, the list or the status view.
 * Decide or cancel writes result, and Close hides the canvas and unregisters the back key, so
 * callers read result and selectedDragon after that.
 */
using System.Collections;
using System.Collections.Generic;
using DG.Tweening;
using UnityEngine;
using UnityEngine.UI;
using App.MasterData;

namespace App
{
	public class UIDragonSelect : SingletoneMonoBehaviour<UIDragonSelect>
	{
		public enum Mode
		{
			Unknown = 0,
			MemoryBattle,
			PvP,
		}

		public enum Result
		{
			None = 0,
			Decide,
			Cancel,
		}

		enum MoverIndex
		{
			SelectList = 0,
			Status,

			MaxNum
		}

		private Result m_Result;
		public Result result
		{
			get { return m_Result; }
		}
		private PvPMember.DragonInfo m_SelectedDragon;
		public PvPMember.DragonInfo selectedDragon
		{
			get { return m_SelectedDragon; } 
		}

		private Mode _mode;
	
		//	ドラゴン一覧
		private MoverIndex _currentFront = MoverIndex.SelectList;
		private UIAnimator[] _uiMovers = new UIAnimator[(int)MoverIndex.MaxNum];
		private GameObject _root;
		private Text _pageIndexText;
		private InfiniteScroll _scroll;
		private UIButton _leftArrowButton;
		private UIButton _rightArrowButton;
		private int _uiItemNumInPage;
		private int _pageIndex;
		private int _pageNum;

		//	選択リスト
		private PvPMember.DragonInfo[] _dragons;
		/// <summary>
		/// -1 means nothing is selected; any other value is an index into _dragons.
		/// </summary>
		private int _selectedItem = -1;

		//	ステータス
		private ButtonProxy _decideButton;
		private ButtonProxy _detailButton;
		private UIModule_StatusView _uiStatusView = new UIModule_StatusView();
		
		public void ClearCache()
		{
			_dragons = null;
		}
		
		private void SetInfoMessage(string msg)
		{
			InfoMessageUICtrl.instance.Display(InfoMessageWindowType.Default, msg, InfoMessageSpeeker.Nav04);
		}
		
		protected override void Awake()
		{
			Transform root = transform.Find("Canvas");
			_root = root.gameObject;

			InitializeSelectList(root);

			InitializeStatus(root);

			_root.SetActive(false);
		}

		private void InitializeSelectList(Transform rootTrans)
		{
			//	Mover
			Transform moverTrans = rootTrans.Find("Mover");
			// Slot 0 is the list pane, matching MoverIndex.SelectList; InitializeStatus fills slot
			// 1.
			_uiMovers[0] = moverTrans.GetComponent<UIAnimator>();

			//	Window0 (一覧)
			const string W0 = "Mover/Win0";
			Transform w0 = rootTrans.Find(W0);
			_pageIndexText = w0.Find("PageIndex").GetComponent<Text>();

			var scrollRect = w0.GetComponentInChildren<ScrollRect>();//good.
			_scroll = scrollRect.GetComponentInChildren<InfiniteScroll>();//bad...
			_scroll.Initialize(OnUpdateScrollItem);
			// Each view change stores the page and refreshes the label and arrows. With 3 pages,
			// page 0 shows 1/3 with only the right arrow, and page 2 shows 3/3 with only the left
			// arrow.
			_scroll.onViewItemChange.AddListener((int itemNo) => {
				_pageIndex = itemNo;
				_pageIndexText.text = string.Format("{0}/{1}", _pageIndex+1, Mathf.Max(1, _pageNum));//0ページを表示しない為
				_leftArrowButton.gameObject.SetActive(_pageIndex > 0);
				_rightArrowButton.gameObject.SetActive(_pageIndex < _pageNum - 1);
			});
			var rItemRoot = _scroll.GetComponentInChildren<UIScrollItemsRoot>(true);//good
			// The number of item children under one page's root sets how many dragons fit on a
			// page.
			_uiItemNumInPage = rItemRoot.transform.childCount;//bad...


			_leftArrowButton = w0.FindRecursive("LeftArrow").GetComponent<UIButton>();
			_leftArrowButton.onClick.SetListener(OnClickLeftArrow);
			_rightArrowButton = w0.FindRecursive("RightArrow").GetComponent<UIButton>();
			_rightArrowButton.onClick.SetListener(OnClickRightArrow);

			_decideButton = new ButtonProxy(w0.Find("NextButton"), OnClickDecide);
			_decideButton.SetText(LTX.Common_Decide);
			_detailButton = new ButtonProxy(w0.Find("DetailButton"), OnClickDetail);
			_detailButton.SetText(LTX.Common_Detail);

			w0.Find("CloseButton").GetComponent<UIButton>().onClick.SetListener(OnClickClose);
		}

		private void InitializeStatus(Transform rootTrans)
		{
			//	Mover
			Transform moverTrans = rootTrans.Find("MoverST");
			_uiMovers[1] = moverTrans.GetComponent<UIAnimator>();

			//	STパネル
			_uiStatusView.OnInitialize(moverTrans, UIModule_StatusView.Mode.Album);

            // The status pane's decide button shares OnClickDecide, so it decides whichever list
            // entry is selected.
            var decideButton = new ButtonProxy(moverTrans.Find("NextButton"), OnClickDecide);
            decideButton.SetText(LTX.Common_Decide);

            var closeButton = moverTrans.Find("CloseButton").GetComponent<UIButton>();
			closeButton.onClick.SetListener(() => {
				ChangeMover(MoverIndex.SelectList);
				SetSelectListMessage();
			});
		}

		private void SetSelectListMessage()
		{
			switch (_mode)
			{
				case Mode.Unknown:
				case Mode.MemoryBattle:
					SetInfoMessage(LTX.Event_Battle_ChoseDragon);
					break;
				case Mode.PvP:
					SetInfoMessage(LTX.Areana_PvP_DragonSelect_Help);
					break;
			}
		}

		/// <summary>
		/// Consumes the back key only while the canvas is visible. From the status pane it returns
		/// to the list; from the list it cancels the picker.
		/// </summary>
		private bool OnPushBackKey()
		{
			Debug.Log("UIDragonSelect.OnPushBackKey");
			if (!_root.activeSelf) return false;
			if (_currentFront == MoverIndex.Status)
			{
				ChangeMover(MoverIndex.SelectList);
			}
			else
			{
				OnClickClose();
			}
			return true;
		}
	

		public void Open(Mode mode)
		{
			// The mode must be set before the coroutine runs, because SetSelectListMessage and the
			// PvP info text read it.
			_mode = mode;
			StartCoroutine(CoOpen());
		}

		IEnumerator CoOpen()
		{
			BackKeyObserver.AddHandler(OnPushBackKey, BackKeyObserver.Priority.SceneUIDialog);
			
			m_Result = Result.None;
			m_SelectedDragon = null;
			
			var mstRaces = MasterData.DragonRace.recoards;
			var pvpMemberData = GameData.current.pvpMemberData;

			//姫を除外しないように対応
			//所有数だけトレーニング済みのドラゴン情報をリストにする
			var dragonList = new List<PvPMember.DragonInfo>(pvpMemberData.dragonByRace.Count+1);
		
			{
				// The current dragon always sits at index 0, which is why the list gets one extra
				// slot of capacity. It is stamped with the game clock and gets the stored PvP
				// result only when one exists.
				var currentDragonInfo = new PvPMember.DragonInfo();
				currentDragonInfo.data = GameData.current.currentDragon;
				currentDragonInfo.date = GameClock.Now;

				if( GameData.current.currentDragonPvPBattleResult != null )
					currentDragonInfo.battleResult = GameData.current.currentDragonPvPBattleResult;

				//一位に無条件ならトレーニング中も表示。
				dragonList.Add(currentDragonInfo);
			}

			foreach (var mstRace in mstRaces)
			{
				if (mstRace.id == MasterEnum.DragonRace.None) continue;

				PvPMember.DragonInfo dragon = pvpMemberData.Get(mstRace.id);

				if (dragon == null) continue;


				dragonList.Add(dragon);
			}

			_dragons = dragonList.ToArray();

			// For example, 7 dragons at 3 per page give ceil(7 / 3.0) = 3 pages.
			_pageNum = Mathf.CeilToInt(_dragons.Length / (float)_uiItemNumInPage);
			_scroll.SetMaxScrollItem(_pageNum);
			_scroll.SetViewItemIndex(0);

			SetSelectedItem(null);
			SetSelectListMessage();
			
			yield return new WaitForEndOfFrame();
			
			_root.SetActive(true);
			ChangeMover(MoverIndex.SelectList);
		}

		public void Close()
		{
			InfoMessageUICtrl.instance.Hide();
			_root.SetActive(false);

			BackKeyObserver.RemoveHandler(OnPushBackKey);
			_dragons = null;
		}

		private void ChangeMover(MoverIndex moverIndex)
		{
			_currentFront = moverIndex;

			for (int i = 0; i < (int)MoverIndex.MaxNum; ++i)
			{
				if (i == (int)moverIndex) continue;

				_uiMovers[i].gameObject.SetActive(false);
			}
			_uiMovers[(int)moverIndex].gameObject.SetActive(true);
			_uiMovers[(int)moverIndex].Open();
		}

		protected void OnUpdateScrollItem(int scrollItemIndex, GameObject scrollItemRoot)
		{
			SpriteAtlas iconsB = SpriteManager.GetOrLoadAtlas(SpriteAtlasID.IconsB);
			SpriteAtlas iconsP = SpriteManager.GetOrLoadAtlas(SpriteAtlasID.IconsP);

			// scrollItemIndex is a page number, so the page's first dragon is at page times the
			// per-page count. Page 2 at 3 per page starts at 6; with 7 dragons, slot 0 shows
			// dragon 6 and slots 1 and 2 are hidden.
			int dragonIndex = scrollItemIndex * _uiItemNumInPage;

			var uiItemRoot = scrollItemRoot.GetComponentInChildren<UIScrollItemsRoot>(true);
			DragonData CurrentDragon = GameData.current.currentDragon;

			for (int i = 0; i < uiItemRoot.uiItems.Length; ++i)
			{
				UIVsDragonItem uiItem = uiItemRoot.uiItems[i] as UIVsDragonItem;

				if (dragonIndex < _dragons.Length)
				{
					uiItem._root.SetActive(true);

					var dragon = _dragons[dragonIndex];
					uiItem._faceIcon.sprite = iconsP.GetSprite(string.Format("icon_dragon_{0}", dragon.data.IDStr));
					uiItem._rankIcon.sprite = iconsB.GetSprite(AppPath.RankIconName(dragon.data.rank));

					uiItem._cursor.enabled = _selectedItem == dragonIndex;
					// SetSelectedItem uses the item's own itemIndex, which equals this dragonIndex
					// when the item root's index is the page number.
					uiItem._button.onClick.SetListener(() => SetSelectedItem(uiItem));

					// Marks the entry whose data is the current dragon, which includes the entry
					// at index 0.
					uiItem._nowMarkRoot.SetActive(dragon.data == CurrentDragon);

					dragonIndex++;
				}
				else
				{
					uiItem._root.SetActive(false);
				}
			}
		}

		private void SetSelectedItem(UIVsDragonItem uiItem)
		{
			// Hides the previous selection's cursor through the scroll before the new one is
			// placed.
			if (_selectedItem >= 0)
			{
				_scroll.PerformItemInPages<UIVsDragonItem>(_selectedItem, selectedItem => selectedItem._cursor.enabled = false);
			}

			if (uiItem != null)
			{
				// An index outside _dragons is logged and ignored. By then the old cursor is
				// already hidden, and _selectedItem keeps its previous value.
				if (uiItem.itemIndex < 0 || uiItem.itemIndex >= _dragons.Length)
				{
					Debug.LogErrorFormat("Unexpected itemIndex:{0}, dragonsNum:{1}", uiItem.itemIndex, _dragons.Length);
					return;
				}
				
				_selectedItem = uiItem.itemIndex;
				uiItem._cursor.enabled = true;

				_decideButton.SetInteractive(true);
				_detailButton.SetInteractive(true);

				// In PvP the info window shows the selected dragon's total battles and wins.
				if (_mode == Mode.PvP)
				{
					PvPMember.DragonInfo dragon = _dragons[_selectedItem];
					SetInfoMessage(string.Format(LTX.Areana_PvP_DragonSelect_Info,
						dragon.battleResult.totalBattle, dragon.battleResult.totalWin));
				}
			}
			else
			{
				_selectedItem = -1;

				_decideButton.SetInteractive(false);
				_detailButton.SetInteractive(false);
			}
		}

		private void OnClickDecide()
		{
			if (_selectedItem < 0) return;

			var dragon = _dragons[_selectedItem];
			m_SelectedDragon = dragon;

			m_Result = Result.Decide;
			Close();
		}

		private void OnClickDetail()
		{
			if (_selectedItem < 0) return;

			PvPMember.DragonInfo dragon = _dragons[_selectedItem];
			// Detail also stores the dragon, so after a later cancel selectedDragon can be
			// non-null while result is Cancel.
			m_SelectedDragon = dragon;

			ChangeMover(MoverIndex.Status);
			_uiStatusView.OnOpen(m_SelectedDragon.data);
		}

		private void OnClickLeftArrow()
		{
			// The arrows only request a new view; _pageIndex changes when the scroll reports the
			// change to the listener set up in InitializeSelectList.
			if (_pageIndex > 0)
			{
				_scroll.SetViewItemIndex(_pageIndex - 1);
			}
		}

		private void OnClickRightArrow()
		{
			if (_pageIndex < _pageNum - 1)
			{
				_scroll.SetViewItemIndex(_pageIndex + 1);
			}
		}
		
		private void OnClickClose()
		{
			m_Result = Result.Cancel;
			Close();
		}
	}

}
