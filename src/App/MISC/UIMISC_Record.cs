/// <summary>
/// Recordダイアログを表示するクラスです.
/// </summary>
namespace App.MISC
{
    using System.Collections.Generic;
    using UnityEngine;
    using UnityEngine.Events;
    using UnityEngine.UI;
    using App.SpriteAnim;
    using App.MasterData;

    /// <summary>
    /// Record screen with two tabs, one for play-record counters and one for the medal collection.
    /// Each tab is an IWindow that OnInitialize creates and binds to its Win0 or Win1 node.
    /// ChangeTab hides every other window and calls Open on the chosen one each time it is shown,
    /// so its contents are rebuilt from current game data on every switch. The medal window writes
    /// back into this screen's tab badge when new-medal marks are cleared.
    /// </summary>
    public class UIMISC_Record : UILayer
    {
        /// <summary>
        /// These are indexed by TabKind: slot 0 is Record and slot 1 is Medal. ChangeTab depends on
        /// that order.
        /// </summary>
        private IWindow[] _windows;
        private Toggle[] _tabToggles;
        /// <summary>
        /// Holds the "!" badge image of each tab. The medal window switches slot 1 off once no new
        /// marks remain.
        /// </summary>
        private Image[] _tabExclams;
        /// <summary>
        /// The tab currently shown. The toggle listeners compare against it so that selecting the
        /// active tab again does nothing.
        /// </summary>
        private TabKind _tabKind;

        public override bool CanChangeToDefault()
        {
            return true;
        }

        public override bool OnPushBackKey()
        {
            OnClickClose();
            return true;
        }

        protected override void OnInitialize( GameObject root )
        {
            // ウインドウの生成と初期化
            {
                // The size 2 matches TabKind.MaxNum, which ChangeTab loops up to.
                _windows = new IWindow[2];

                _windows[0] = new RecordWindow();
                _windows[0].Initialize( _rootTrans.Find( "Mover/Win0" ), this );

                _windows[1] = new MedalWindow();
                _windows[1].Initialize( _rootTrans.Find( "Mover/Win1" ), this );
            }

            // 閉じるボタンの監視対象追加
            {
                var closeButton = _rootTrans.FindRecursive( "CloseButton" ).GetComponent<UIButton>();
                closeButton.onClick.SetListener( OnClickClose );
            }

            // タブの監視対象を追加
            {
                string[] tabTexts = new string[]{ LTX.MISC_Record_Tab1, LTX.MISC_Record_Tab2 };
                Transform tabsRootTrans = _rootTrans.FindRecursive( "Tabs" );
                // Both arrays are sized by the number of children under Tabs. A child missing
                // under the name "Tab"+i leaves its slot null. tabTexts has two entries, so at
                // most two Tab children are expected.
                _tabToggles = new Toggle[tabsRootTrans.childCount];
                _tabExclams = new Image[tabsRootTrans.childCount];

                for( int i = 0; i < tabsRootTrans.childCount; i++ )
                {
                    var tabTrans = tabsRootTrans.Find( "Tab" + i );
                    if( tabTrans == null ) continue;

                    // A separate tabKind is captured on each pass, so each listener compares
                    // against its own tab.
                    var tabKind = (TabKind)i;
                    
                    tabTrans.GetComponentInChildren<Text>().text = tabTexts[i];

                    var toggle = tabTrans.GetComponent<Toggle>();
                    toggle.onValueChanged.AddListener( delegate( bool stat )
                    {
                        // Only a toggle switching on for a tab other than the current one does
                        // anything. Off events and a repeat selection of the current tab are
                        // ignored.
                        if( stat && _tabKind != tabKind )
                        {
                            // The decide sound depends on the layer's doneOpen flag. While it is
                            // false, the tab still changes but without the sound.
                            if( doneOpen )
                            {
                                SingletoneMonoBehaviour<AudioManager>.instance.PlaySE( App.MasterEnum.SoundEffect.Decide );
                            }

                            ChangeTab( tabKind );
                        }
                    });

                    _tabToggles[i] = toggle;
                    _tabExclams[i] = tabTrans.Find( "Exclam" ).GetComponent<Image>();
                }
            }
        }

        protected override void OnOpen()
        {
            SingletoneMonoBehaviour<HeaderUICtrl>.instance.SetMenuWinText( LTX.MISC_Record_Title );

            _tabExclams[0].enabled = false; // レコードタブのエクスクラメーションは常にオフ
            // The medal badge follows gotNewMedal at open. While the screen stays open,
            // MedalWindow.SetSelectedItem updates it.
            _tabExclams[1].enabled = GameData.current.medalData.gotNewMedal;

            var tabKind = TabKind.Record;
            // On the first open _tabKind still has its default value, Record, so the listener
            // returns early. The explicit ChangeTab below is then what opens the Record window.
            // When another tab was left active, the listener switches too, and ChangeTab runs
            // twice for Record.
            _tabToggles[(int)tabKind].isOn = true;
            ChangeTab( tabKind );
        }

        /// <summary>
        /// タブ変更
        /// </summary>
        private void ChangeTab( TabKind tabKind )
        {
            _tabKind = tabKind;

            // Every window except the chosen one is deactivated. The chosen one is then activated
            // and reopened.
            for( int i = 0; i < (int)TabKind.MaxNum; i++ )
            {
                if( i == (int)_tabKind ) continue;
                _windows[i].SetActive( false );
            }

            var win = _windows[(int)_tabKind];
            win.SetActive( true );
            win.Open();
        }

        private void OnClickClose()
        {
            // Closing always returns to the "Default" layer.
            ChangeUI( "Default", false);
        }

        //------------------------------------------------------
        // ウインドウ.
        //------------------------------------------------------

        interface IWindow
        {
            /// <summary>
            /// Called once from OnInitialize with the window's own root and the owning screen.
            /// </summary>
            void Initialize( Transform rootTrans, UIMISC_Record owner );
            void SetActive( bool active );
            /// <summary>
            /// Called on every switch to this tab. It refills the window from the current game
            /// data.
            /// </summary>
            void Open();
        }

        /// <summary>
        /// レコードウインドウ
        /// </summary>
        private class RecordWindow : IWindow
        {
            private GameObject _root;
            private Line[] _lines;

            public void Initialize( Transform rootTrans, UIMISC_Record owner )
            {
                _root = rootTrans.gameObject;

                var lines = new List<Line>();
                // Lines are collected from the Left column first and then the Right column, in
                // Item0, Item1 and later order. Open therefore fills the left column before the
                // right. The count on each side comes from LabelItems, and ValueItems must hold
                // items with the same names.
                var sides = new string[]{ "Left", "Right" };
                for( int i = 0; i < sides.Length; i++ )
                {
                    Transform labelItemsRootTrans = rootTrans.Find( sides[i] +"/LabelItems" );
                    Transform valueItemsRootTrans = rootTrans.Find( sides[i] +"/ValueItems" );
                    
                    for( int j = 0; j < labelItemsRootTrans.childCount; j++ )
                    {
                        lines.Add( new Line(){
                            _label = labelItemsRootTrans.Find( "Item"+ j ).GetComponent<Text>(),
                            _value = valueItemsRootTrans.Find( "Item"+ j ).GetComponent<Text>()
                        } );
                    }
                }

                _lines = lines.ToArray();
            }

            public void Open()
            {
                // Fifteen counters are always written, in a fixed order, and a sixteenth only when
                // championTurn is positive. The window therefore needs at least 15 lines, or 16
                // when a champion turn exists. Example: with 16 lines and championTurn 0, the
                // final while loop hides the last line.
                var rd = GameData.current.recordData;

                int i = 0;
                _lines[i++].Set( LTX.MISC_Record_BredNum, rd.bredNum, LTX.MISC_Record_BredNumUnit );
                _lines[i++].Set( LTX.MISC_Record_AdvNum, rd.adventureNum, LTX.MISC_Record_NumUnit );
                _lines[i++].Set( LTX.MISC_Record_MapUseNum, rd.mapUseNum, LTX.MISC_Record_NumUnit );
                _lines[i++].Set( LTX.MISC_Record_MapGetNum, rd.mapGetNum, LTX.MISC_Record_NumUnit );
                _lines[i++].Set( LTX.MISC_Record_MapShareNum, rd.mapShareNum, LTX.MISC_Record_NumUnit );
                _lines[i++].Set( LTX.MISC_Record_AdvTapNum, rd.advTapNum, LTX.MISC_Record_NumUnit );
                _lines[i++].Set( LTX.MISC_Record_AppearBalloonNum, rd.appearBalloonNum, LTX.MISC_Record_NumUnit );
                _lines[i++].Set( LTX.MISC_Record_AppearRareBalloonNum, rd.appearRareBalloonNum, LTX.MISC_Record_NumUnit );
                _lines[i++].Set( LTX.MISC_Record_EarnMoney, rd.earnMoney, LTX.MISC_Record_EarnMoneyUnit );
                _lines[i++].Set( LTX.MISC_Record_AchievedNum, rd.achievedNum, LTX.MISC_Record_NumUnit );
                _lines[i++].Set( LTX.MISC_Record_MaxGaveDamage, rd.maxGaveDamage, LTX.MISC_Record_BattlePointUnit );
                _lines[i++].Set( LTX.MISC_Record_BattleNum, rd.battleNum, LTX.MISC_Record_NumUnit );
                _lines[i++].Set( LTX.MISC_Record_WinNum, rd.winNum, LTX.MISC_Record_NumUnit );
                _lines[i++].Set( LTX.MISC_Record_PvPNum, rd.PvPNum, LTX.MISC_Record_NumUnit );
                _lines[i++].Set( LTX.MISC_Record_BattlePoint, rd.battlePoint, LTX.MISC_Record_BattlePointUnit );
                if( rd.championTurn > 0 ) _lines[i++].Set( LTX.MISC_Record_ChampionTurn, rd.championTurn, LTX.MISC_Record_TurnUnit );

                while( i < _lines.Length ) _lines[i++].SetActive( false );
            }

            public void SetActive( bool active )
            {
                _root.SetActive( active );
            }
            
            private class Line
            {
                public Text _label;
                public Text _value;

                /// <summary>
                /// Set enables the line again first, because an earlier Open may have hidden it.
                /// The label gets ":" appended. "{0:#,0}" adds digit grouping, so 1234567 with its
                /// unit is shown as "1,234,567 unit", with the separator taken from the current
                /// culture.
                /// </summary>
                public void Set( string label, int value, string unit )
                {
                    SetActive( true );
                    _label.text = label +":";
                    _value.text = string.Format( "{0:#,0} {1}", value, unit );
                }

                public void SetActive( bool active )
                {
                    // Only the two Text components are toggled, and the line's objects stay
                    // active.
                    _label.enabled = active;
                    _value.enabled = active;
                }
            }
        }

        /// <summary>
        /// メダルウインドウ
        /// </summary>
        private class MedalWindow : IWindow
        {
            private GameObject _root;
            private Text _pageIndexText;
            private InfiniteScroll _scroll;
            private UIButton _leftArrowButton;
            private UIButton _rightArrowButton;
            /// <summary>
            /// The number of medal slots on one page, counted from the children of the first
            /// UIScrollItemsRoot under the scroll. Inactive objects are included in that search.
            /// </summary>
            private int _uiItemNumInPage;
            /// <summary>
            /// The page currently in view, zero-based. It is updated only by the scroll's
            /// onViewItemChange listener.
            /// </summary>
            private int _pageIndex;
            private int _pageNum;

            /// <summary>
            /// Index into _items of the selected medal, or -1 when nothing is selected.
            /// </summary>
            private int _selectedItem = -1;
            private Item[] _items;

            /// <summary>
            /// Kept so the window can reach the owner's medal-tab badge.
            /// </summary>
            private UIMISC_Record _owner;

            private void SetInfoMessage( string msg )
            {
                SingletoneMonoBehaviour<InfoMessageUICtrl>.instance.Display( InfoMessageWindowType.Default, msg, InfoMessageSpeeker.Nav01 );
            }

            public void Initialize( Transform rootTrans, UIMISC_Record owner )
            {
                _owner = owner;
                _root = rootTrans.gameObject;
                _pageIndexText = rootTrans.Find( "PageIndex" ).GetComponent<Text>();

                // スクロール
                {
                    var uiScrollRect = rootTrans.GetComponentInChildren<ScrollRect>();
                    _scroll = uiScrollRect.GetComponentInChildren<InfiniteScroll>();
                    // Each time the scroll needs a page filled, it calls OnUpdateScrollItem with
                    // that page's number and root object.
                    _scroll.Initialize( OnUpdateScrollItem );

                    // The page text is 1-based and shows a total of at least 1, so an empty list
                    // reads "1/1". Each arrow is hidden at its end of the range. With _pageNum 0,
                    // both arrows are hidden.
                    _scroll.onViewItemChange.AddListener( delegate( int itemNo )
                    {
                        _pageIndex = itemNo;
                        _pageIndexText.text = string.Format( "{0}/{1}", _pageIndex +1, Mathf.Max(1, _pageNum) );
                        _leftArrowButton.gameObject.SetActive( _pageIndex > 0 );
                        _rightArrowButton.gameObject.SetActive( _pageIndex < _pageNum -1 );
                    });
                }

                _uiItemNumInPage = _scroll.GetComponentInChildren<UIScrollItemsRoot>(true).transform.childCount;

                // 左右の矢印ボタン
                _leftArrowButton = rootTrans.FindRecursive( "LeftArrow" ).GetComponent<UIButton>();
                _leftArrowButton.onClick.SetListener( OnClickLeftArrow );

                _rightArrowButton = rootTrans.FindRecursive( "RightArrow" ).GetComponent<UIButton>();
                _rightArrowButton.onClick.SetListener( OnClickRightArrow );
            }

            public void SetActive( bool active )
            {
                _root.SetActive( active );
            }

            public void Open()
            {
                var items = new List<Item>();
                {
                    var mstRecs = Medal.recoards;
                    for( int i = 0; i < mstRecs.Length; i++ )
                    {
                        var mstRec = mstRecs[i];
                        // Master records with id 0 are skipped. The obtained flag of every other
                        // medal is read once here, when the tab opens.
                        if( mstRec.id == 0 ) continue; // index:0はなし
                        items.Add( new Item(){ _mstData = mstRec, _status = GameData.current.medalData.GetStatus(mstRec.id) } );
                    }
                }

                _items = items.ToArray();
                // The old selection is cleared before the page count is recomputed.
                // SetSelectedItem(null) removes any old cursor and resets the index to -1.
                SetSelectedItem( null );

                // The page count is the number of medals divided by the slots per page, rounded
                // up. Example: 23 medals at 8 per page gives ceil(2.875) = 3 pages. The last page
                // then shows 7 medals and one hidden slot.
                _pageNum = Mathf.CeilToInt( (float)_items.Length / _uiItemNumInPage );
                _scroll.SetMaxScrollItem( _pageNum );
                _scroll.SetViewItemIndex( 0 );

                // The medal tutorial is shown only if it has never been shown before.
                SingletoneMonoBehaviour<StoryUICtrl>.instance.ShowTutorialIfNeverShow( App.MasterEnum.Tutorial.Tutorial_022 );
            }

            /// <summary>
            /// scrollItemIndex is a page number, so the first medal on it is page × slots per page.
            /// Example: page 2 with 8 slots covers medals 16 to 23. Slots beyond the last medal are
            /// hidden.
            /// </summary>
            protected void OnUpdateScrollItem( int scrollItemIndex, GameObject scrollItemRoot )
            {
                var iconsBAtlas = SpriteManager.GetOrLoadAtlas( SpriteAtlasID.IconsB );
                int itemIndex = scrollItemIndex * _uiItemNumInPage;
                var scrollItemsRoot = scrollItemRoot.GetComponentInChildren<UIScrollItemsRoot>();
                var qMarkSprite = SpriteManager.GetOrLoadAtlas( SpriteAtlasID.Common ).GetSprite( "icon_pict_book_05" );
                var medalData = GameData.current.medalData;

                for( int uiItemIndex = 0; uiItemIndex < scrollItemsRoot.uiItems.Length; uiItemIndex++ )
                {
                    var uiItem = scrollItemsRoot.uiItems[uiItemIndex] as UIRecordMedalItem;

                    if( itemIndex < _items.Length )
                    {
                        uiItem._root.SetActive( true );

                        var item = _items[itemIndex];
                        // A medal not yet obtained shows the question-mark sprite instead of its
                        // own icon.
                        if( item._status ) uiItem._icon.sprite = iconsBAtlas.GetSprite( item._mstData.iconName );
                        else uiItem._icon.sprite = qMarkSprite;
                        uiItem._icon.SetNativeSize();

                        // A page that is redrawn gets its cursor back if it holds the selected
                        // medal.
                        uiItem._cursor.enabled = _selectedItem == itemIndex ? true : false;
                        uiItem._newMarkRoot.SetActive( medalData.GetNewMark( item._mstData.id ) );

                        // The click handler passes the slot itself. SetSelectedItem reads the
                        // medal's index from that slot's itemIndex.
                        uiItem._button.onClick.SetListener( delegate()
                        {
                            SetSelectedItem( uiItem );
                        });

                        itemIndex++;
                    }
                    else
                    {
                        uiItem._root.SetActive( false );
                    }
                }

            }

            /// <summary>
            /// The previous cursor is cleared first, on whichever page slot shows _selectedItem. An
            /// out-of-range itemIndex is logged and the method returns. In that case the old cursor
            /// is gone but _selectedItem keeps its old value.
            /// </summary>
            private void SetSelectedItem( UIRecordMedalItem uiItem )
            {
                // 前回の選択カーソルを消す
                if( _selectedItem >= 0 )
                {
                    _scroll.PerformItemInPages<UIRecordMedalItem>( _selectedItem, delegate( UIRecordMedalItem a )
                    {
                        a._cursor.enabled = false;
                    });
                }

                if( uiItem != null )
                {
                    if( uiItem.itemIndex < 0 || uiItem.itemIndex >= _items.Length )
                    {
                        Debug.LogErrorFormat( "Unexpected itemIndex:{0}, itemNum:{1}", uiItem.itemIndex, _items.Length );
                        return;
                    }

                    _selectedItem = uiItem.itemIndex;

                    var item = _items[_selectedItem];
                    var medalData = GameData.current.medalData;
                    // UnsetNewMark returns true only when a mark was actually removed. gotNewMedal
                    // is then recomputed from the marks that remain, and the tab badge copies it.
                    // Example: clearing the last new medal leaves the count at 0 and turns the
                    // badge off.
                    if( medalData.UnsetNewMark( item._mstData.id ) )
                    {
                        // NEWマーク解除された
                        uiItem._newMarkRoot.SetActive( false );
                        medalData.gotNewMedal = medalData.newMarkByID.Count > 0;
                        _owner._tabExclams[1].enabled = medalData.gotNewMedal;
                    }

                    // カーソル表示
                    uiItem._cursor.enabled = true;

                    // メッセージ
                    SetInfoMessage( item._mstData.text );
                }
                else
                {
                    // A null slot means the selection is cleared, with no message shown.
                    _selectedItem = -1;
                }
            }

            private void OnClickLeftArrow()
            {
                // This guard keeps the scroll from being asked for a page before the first one.
                if( _pageIndex <= 0 ) return;
                _scroll.SetViewItemIndex( _pageIndex -1 );
            }
            private void OnClickRightArrow()
            {
                // This guard keeps the scroll from being asked for a page past the last one. With
                // _pageNum 0 the check is 0 >= -1, so nothing moves.
                if( _pageIndex >= _pageNum -1 ) return;
                _scroll.SetViewItemIndex( _pageIndex +1 );
            }

            private class Item
            {
                public App.MasterData.Medal _mstData;
                /// <summary>
                /// True once the medal is obtained. Only then is its real icon shown.
                /// </summary>
                public bool _status;
            }
        }

        /*
         * @brief タブ種別.
         */
        private enum TabKind
        {
            /// <summary>
            /// The order matters: each value indexes _windows and matches the Tab0 or Tab1 child
            /// and the tab labels.
            /// </summary>
            Record, // プレイ記録
            Medal, // メダル
            /// <summary>
            /// The number of tabs, used as the loop bound in ChangeTab.
            /// </summary>
            MaxNum,
        }
    }
}
