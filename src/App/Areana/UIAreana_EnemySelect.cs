/*
 * Shows the list of opponents for one arena rank, or for the championship of the current dragon's
 * race category, and starts the chosen battle. The caller fills the static startParam before
 * opening. OnOpen builds one BattleInfo per master entry, splits them into pages of
 * _uiItemNumInPage slots, and hands the page count to an InfiniteScroll. The scroll then calls
 * OnUpdateScrollItem to fill each page as it comes into view. Picking an entry records its index
 * in _selectedItem. Next confirms the choice, copies the entry into Battle.BattleCtrl.startParam
 * and changes to the Battle scene.
 */
using System.Linq;
using UnityEngine;
using UnityEngine.UI;
using MasterData = App.MasterData;
using MasterEnum = App.MasterEnum;

namespace App.Areana
{
    /// <summary>対戦相手選択画面</summary>
    internal class UIAreana_EnemySelect : UILayer
    {
        /// <summary>
        /// Shared entry parameters. OnClose resets them, so whoever opens this layer must set
        /// championship or rank again before each open.
        /// </summary>
        public static StartParam startParam = new StartParam();
        /// <summary>
        /// Chooses the opponent list. If championship is true, rank is ignored; otherwise rank
        /// picks the arena list.
        /// </summary>
        public class StartParam
        {
            public bool championship;
            public AreanaRank rank;
            public StartParam()
            {
                Clear();
            }
            public void Clear()
            {
                championship = false;
                rank = AreanaRank.D;
            }
        }

        // ページインデックス（0origin、対応するアイテムのIDではありません）
        int _pageIndex = -1;
        Text _pageIndexText;
        Text _progressText;

        UIButton _leftArrowButton;
        UIButton _rightArrowButton;
        ButtonProxy _nextButton;

        /// <summary>
        /// One entry per opponent, in master-data order. A page's first entry is at pageIndex *
        /// _uiItemNumInPage.
        /// </summary>
        BattleInfo[] _battleInfoArray;

        /// <summary>
        /// Per-opponent display state: the master record wrapped for either mode, and whether its
        /// button is enabled and whether it shows as cleared.
        /// </summary>
        class BattleInfo
        {
            public Result.MatchMasterWrapper _mstWrapper;
            public bool _opened;
            public bool _cleared;
        }

        //-- uGUI側のページ数
        int _pageNum;

        InfiniteScroll _scroll;

        // １ページに表示するアイテム数
        int _uiItemNumInPage;

        // 選択アイテム
        int _selectedItem = -1;

        /// <summary>コンストラクタ</summary>
        public UIAreana_EnemySelect() { }
        /// <summary>情報下部分にメッセージを表示</summary>
        void SetInfoMessage(string msg)
        {
            InfoMessageUICtrl.instance.Display(InfoMessageWindowType.Default, msg, InfoMessageSpeeker.Nav04);
        }
        /// <summary>他レイヤーへ変更する時 TRUEを返す</summary>
        public override bool CanChangeToDefault() { return true; }
        /// <summary>バックキーが押された</summary>
        public override bool OnPushBackKey() { OnClickClose(); return true; }
        /// <summary>初期化・一度だけ呼ばれます</summary>
        protected override void OnInitialize(GameObject root)
        {
            // The scroll's view-change listener below reads the arrow buttons assigned further
            // down. It relies on those fields being set before the first view-change event
            // arrives.
            var winTrans = _rootTrans.Find("win");

            _pageIndexText = winTrans.Find("PageIndex").GetComponent<Text>();
            var scrollRect = winTrans.GetComponentInChildren<ScrollRect>();
            _scroll = scrollRect.GetComponentInChildren<InfiniteScroll>();
            _scroll.Initialize((scrollItemIndex, scrollItemRoot) => OnUpdateScrollItem(scrollItemIndex, scrollItemRoot));
            _scroll.onViewItemChange.AddListener(scrollItemIndex =>
            {
                // Ignores indices outside the page range. The label's denominator is kept at least
                // 1.
                if (scrollItemIndex < 0 || scrollItemIndex >= _pageNum) return;
                _pageIndex = scrollItemIndex;
                _pageIndexText.text = string.Format("{0}/{1}", _pageIndex + 1, Mathf.Max(1, _pageNum));
                _leftArrowButton.gameObject.SetActive(_pageIndex > 0);
                _rightArrowButton.gameObject.SetActive(_pageIndex < _pageNum - 1);
            });
            // The number of slots per page is the child count of the item root, counting inactive
            // children. For example, 3 slots and 7 opponents give ceil(7/3) = 3 pages in OnOpen.
            _uiItemNumInPage = _scroll.GetComponentInChildren<UIScrollItemsRoot>(true).transform.childCount;

            _leftArrowButton = winTrans.Find("LeftArrow").GetComponent<UIButton>();
            _leftArrowButton.onClick.AddListener(OnClickLeftArrow);
            _rightArrowButton = winTrans.Find("RightArrow").GetComponent<UIButton>();
            _rightArrowButton.onClick.AddListener(OnClickRightArrow);
            var closeButton = winTrans.Find("CloseButton").GetComponent<UIButton>();
            closeButton.onClick.AddListener(OnClickClose);

            _progressText = winTrans.Find("WinProgress/Text").GetComponent<Text>();

            _nextButton = new ButtonProxy(winTrans.Find("NextButton"), OnClickNext, null);
        }
        /// <summary>開いた時</summary>
        protected override void OnOpen()
        {
            // The race category of the current dragon selects both the header title and the
            // championship list.
            var category = (MasterEnum.DragonRaceCategory)GameData.current.currentDragon.raceData.category;

            // ヘッダ更新
            if (startParam.championship)
            {
                var mst = MasterData.DragonRaceCategory.Select(category);
                HeaderUICtrl.instance.SetMenuWinText(mst.championshipName);
            }
            else
            {
                HeaderUICtrl.instance.SetMenuWinText(AppConst.AreanaRankTitle[(int)startParam.rank]);
            }

            // リスト作成
            var infoList = new System.Collections.Generic.List<BattleInfo>();
            if (startParam.championship)
            {
                // チャンピオンシップ
                var mstList = MasterData.ChampionShip.SelectByCategory((int)category);
                infoList.Capacity = mstList.Count;
                for (int i = 0; i < mstList.Count; ++i)
                {
                    infoList.Add(new BattleInfo()
                    {
                        _mstWrapper = new Result.ChampionMatchMasterWrapper(mstList[i]),
                        _opened = true,
                        _cleared = GameData.current.championshipData.IsBattleCleared(mstList[i].id),
                    });
                }
            }
            else
            {
                // アリーナ
                var mstList = MasterData.Areana.SelectByRank((int)startParam.rank);
                infoList.Capacity = mstList.Count;
                for (int i = 0; i < mstList.Count; ++i)
                {
                    infoList.Add(new BattleInfo()
                    {
                        _mstWrapper = new Result.AreanaMatchMasterWrapper(mstList[i]),
                        _opened = true,
                        _cleared = GameData.current.areanaData.IsBattleCleared(mstList[i].id),
                    });
                }
            }

            // The array is rebuilt on every open, so cleared flags reflect the save data at that
            // moment.
            _battleInfoArray = infoList.ToArray();

            // Each scroll item is a whole page, not a single opponent, so the scroll's item count
            // is the page count.
            _pageNum = Mathf.CeilToInt((float)_battleInfoArray.Length / _uiItemNumInPage);
            _scroll.SetMaxScrollItem(_pageNum);
            _scroll.SetViewItemIndex(0);

            // 進捗
            int clearedNum = startParam.championship ?
                GameData.current.championshipData.GetCategory((int)category).GetClearedBattleNum() :
                GameData.current.areanaData.ranks[(int)startParam.rank].GetClearedBattleNum();
            _progressText.text = string.Format(LTX.Areana_EnemySelect_Progress, clearedNum, _battleInfoArray.Length);

            // メッセージ
            if (_pageNum > 1)
            {   // 複数ページ
                SetInfoMessage(LTX.Areana_EnemySelect_MultiPageHelp);
            }
            else
            {   // 単一ページ
                SetInfoMessage(LTX.Areana_EnemySelect_SinglePageHelp);
            }

            // Clears any selection left from a previous visit: it removes the old cursor, sets
            // _selectedItem to -1 and greys the Next button.
            SetSelectedItem(null);
        }
        /// <summary>閉じた時</summary>
        protected override void OnClose()
        {
            startParam.Clear();
        }
        /// <summary>
        /// Fills one page. Slot i of page p shows entry p * _uiItemNumInPage + i. Slots past the
        /// end of the array are hidden. For example, with 3 slots, page 2 of 7 entries shows entry
        /// 6 and hides the other two slots.
        /// </summary>
        void OnUpdateScrollItem(int scrollItemIndex, GameObject scrollItemRoot)
        {
            int dataIndex = scrollItemIndex * _uiItemNumInPage;
            var itemsRoot = scrollItemRoot.GetComponentInChildren<UIScrollItemsRoot>();
            // Every entry shown on a page with a person adds that person to the album, so merely
            // viewing a page records it.
            var albumData = GameData.current.albumData;
            for (int i = 0; i < itemsRoot.uiItems.Length; i++)
            {
                var uiItem = itemsRoot.uiItems[i] as UIEnemyItem;
                if (dataIndex < _battleInfoArray.Length)
                {
                    uiItem._root.SetActive(true);

                    var battleInfo = _battleInfoArray[dataIndex];
                    var mstWrapper = battleInfo._mstWrapper;
                    var cleared = battleInfo._cleared;

                    //-- アルバム追加
                    if (mstWrapper.person != MasterEnum.Person.None)
                    {
                        albumData.AddPerson(mstWrapper.person);
                    }

                    //-- ボタン表示
                    if (battleInfo._opened == false)
                    {
                        uiItem._button.interactable = false;
                        uiItem._nameText.text = LTX.Areana_EnemySelect_EnemyUnknown;
                        uiItem._roundText.text = LTX.Areana_EnemySelect_EnemyUnknownRound;
                        uiItem._faceIcon.sprite = null;
                        uiItem._completeIcon.enabled = false;

                        uiItem._labelReward.text = LTX.Areana_EnemySelect_EnemyFirstReward;
                        uiItem._rewards[0]._text.text = LTX.Areana_EnemySelect_EnemyUnknown;
                        uiItem._rewards[1]._root.SetActive(true);
                        uiItem._rewards[1]._text.text = LTX.Areana_EnemySelect_EnemyUnknown;
                    }
                    else
                    {
                        uiItem._button.interactable = true;
                        // SetListener is used here because pages are refilled as they scroll. The
                        // slot's click must be rebound to the current uiItem each time.
                        uiItem._button.onClick.SetListener(() => SetSelectedItem(uiItem));

                        uiItem._nameText.text = mstWrapper.name;
                        // Counts rounds only up to the first Enemy.None. For example, rounds [A,
                        // B, None, C] display as 2 rounds.
                        uiItem._roundText.text = string.Format(LTX.Areana_EnemySelect_EnemyRound, mstWrapper.rounds.TakeWhile(x => x != MasterEnum.Enemy.None).Count());

                        // アイコン
                        var spriteAtlas = SpriteManager.GetOrLoadAtlas(SpriteAtlasID.Areana);
                        uiItem._faceIcon.sprite = spriteAtlas.GetSprite(string.Format("icon_{0}", mstWrapper.chara));

                        // クリアフラグ
                        uiItem._completeIcon.enabled = cleared;

                        // 報酬
                        uiItem._labelReward.text = cleared ? LTX.Areana_EnemySelect_EnemyReward : LTX.Areana_EnemySelect_EnemyFirstReward;
                        // A cleared battle shows the repeat reward. An uncleared one shows the
                        // first-clear money and item.
                        uiItem._rewards[0]._text.text = Utility.MakeMoneyText(cleared ? mstWrapper.rewardMoney : mstWrapper.firstRwdMoney);

                        var itemId = cleared ? mstWrapper.rewardItem : mstWrapper.firstRwdItem;
                        // With no reward item, the second reward slot is hidden, leaving only the
                        // money.
                        if (itemId == MasterEnum.Item.None)
                        {
                            uiItem._rewards[1]._root.SetActive(false);
                        }
                        else
                        {
                            uiItem._rewards[1]._root.SetActive(true);

                            var mstRewardItem = MasterData.Item.Select(itemId);
                            uiItem._rewards[1]._icon.sprite = SpriteManager.GetOrLoadAtlas(SpriteAtlasID.IconsB).GetSprite(mstRewardItem.iconName);
                            uiItem._rewards[1]._text.text = mstRewardItem.name;
                        }

                        // チュートリアル時の▼表示
                        if (GameData.current.storyProgress == StoryProgress.SelectEnemy && i == 0)
                        {
                            // During the SelectEnemy story step, the first slot of each page built
                            // gets the tap arrow. The button is remembered so the arrow can be
                            // shown again after a cancelled confirmation.
                            uiItem._button.SetTapArrow();
                            _tutorialTapArrowButton = uiItem._button;
                        }
                    }
                    // The cursor follows _selectedItem when a page is rebuilt. This compares the
                    // slot's itemIndex, which the code treats as the index into _battleInfoArray.
                    uiItem._cursor.enabled = _selectedItem == uiItem.itemIndex;
                    dataIndex++;
                }
                else
                {
                    uiItem._root.SetActive(false);
                }
            }
        }
        /// <summary>
        /// Moves the selection cursor. A null argument clears the selection and greys Next. Cursors
        /// are toggled through the scroll by index, so slots on pages other than the visible one
        /// are updated too.
        /// </summary>
        void SetSelectedItem(UIEnemyItem uiItem)
        {
            if (_selectedItem >= 0)
            {
                _scroll.PerformItemInPages<UIEnemyItem>(_selectedItem, a => a._cursor.enabled = false);
            }

            if (uiItem != null)
            {
                _selectedItem = uiItem.itemIndex;

                _scroll.PerformItemInPages<UIEnemyItem>(_selectedItem, a => a._cursor.enabled = true);

                _nextButton.SetColor(true);

                // itemIndex is used directly as the data index, the same one OnClickNext reads
                // later.
                var battleInfo = _battleInfoArray[uiItem.itemIndex];
                SetInfoMessage(battleInfo._mstWrapper.helpText);

                // チュートリアル時の▼表示
                if (GameData.current.storyProgress == StoryProgress.SelectEnemy)
                {
                    // Once an opponent is picked during the tutorial, the tap arrow moves to Next.
                    _nextButton._button.SetTapArrow();
                    _tutorialTapArrowButton = _nextButton._button;
                }
            }
            else
            {
                _selectedItem = -1;
                _nextButton.SetColor(false);
            }
        }
        /// <summary>
        /// Handles Next in three cases. With nothing selected, or while an ADV is running, it only
        /// shows a notice dialog. Otherwise it asks for confirmation before starting the battle.
        /// </summary>
        void OnClickNext()
        {
            if (_selectedItem < 0)
            {
                DialogWindow.OpenYesNo(LTX.Areana_EnemySelect_NotSelectedError, LTX.Common_OK, null);
            }
            else if (GameData.current.advData.goingOn)
            {   // ADV進行中
                DialogWindow.OpenYesNo(LTX.Areana_EnemySelect_GoingADVError, LTX.Common_OK, null);
            }
            else
            {
                var mstWrapper = _battleInfoArray[_selectedItem]._mstWrapper;
                DialogWindow.OpenYesNo(string.Format(LTX.Areana_EnemySelect_BattleConfirm, mstWrapper.name), LTX.Common_Yes, LTX.Common_No,
                    () =>
                    {
                        // 本当に挑戦
                        var startParam = Battle.BattleCtrl.startParam;
                        startParam.SetPlayerByGameData();

                        startParam._enemyCharaID = mstWrapper.chara;
                        startParam._enemyRod = Inventory.Rod.Create(mstWrapper.rod);
                        // Every round slot is written, not only those before the first None. A
                        // None slot becomes null, and later non-None slots still get dragon data.
                        for (int i = 0; i < mstWrapper.rounds.Length; ++i)
                        {
                            var enemyID = mstWrapper.rounds[i];
                            if (enemyID == MasterEnum.Enemy.None)
                            {
                                startParam._enemyDragonDataArray[i] = null;
                            }
                            else
                            {
                                startParam._enemyDragonDataArray[i] = DragonData.CreateFromEnemy(enemyID);
                            }
                        }
                        startParam._mstWrapper = mstWrapper;
                        // Advances the story only from the SelectEnemy step, so battles outside
                        // the tutorial leave storyProgress untouched.
                        if (GameData.current.storyProgress == StoryProgress.SelectEnemy)
                        {
                            GameData.current.storyProgress = StoryProgress.PlayBattle;
                        }

                        SceneSystem.instance.ChangeScene(SceneName.Battle, true);
                    },
                    () =>
                    {
                        // やめて▼表示
                        if (GameData.current.storyProgress == StoryProgress.SelectEnemy)
                        {
                            // Choosing No during the tutorial shows the arrow again on the last
                            // button that received it: the Next button if an opponent was picked,
                            // otherwise a first slot.
                            _tutorialTapArrowButton.SetTapArrow();
                        }
                    },
                    false
                    );
            }
        }
        /// <summary>
        /// Returns to the screen this list came from: the default layer for a championship, the
        /// rank list for the arena.
        /// </summary>
        void OnClickClose()
        {
            if (startParam.championship)
            {
                ChangeUI("Default");
            }
            else
            {
                ChangeUI("RankSelect");
            }
        }
        /// <summary>
        /// The arrows only request a page change. _pageIndex and the arrow visibility are updated
        /// by the scroll's view-change listener set in OnInitialize.
        /// </summary>
        void OnClickLeftArrow()
        {
            if (_pageIndex > 0)
            {
                _scroll.SetViewItemIndex(_pageIndex - 1);
            }
        }
        void OnClickRightArrow()
        {
            if (_pageIndex < _pageNum - 1)
            {
                _scroll.SetViewItemIndex(_pageIndex + 1);
            }
        }
        UIButton _tutorialTapArrowButton;
    }
}
