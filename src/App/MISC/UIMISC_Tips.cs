/// <summary>
/// Tipsダイアログを表示するクラスです.
/// </summary>
namespace App.MISC
{
    using System.Collections.Generic;
    using UnityEngine;
    using UnityEngine.UI;
    using App.MasterData;

    /// <summary>
    /// Tips screen with five tabs. Four of them list Tips master records grouped by their kind. The
    /// Tutorial tab lists every tutorial and hides the titles of unread ones. A single
    /// InfiniteScroll pages through the current tab's items, and ChangeTab resets it. Selecting an
    /// item shows its text in the info message window. For a tutorial it instead shows a button
    /// that replays the tutorial.
    /// </summary>
    public class UIMISC_Tips : UILayer
    {
        private Text _pageIndexText;
        private InfiniteScroll _scroll;
        private UIButton _leftArrowButton;
        private UIButton _rightArrowButton;
        /// <summary>
        /// The number of items on one page, counted from the children of the first
        /// UIScrollItemsRoot under the scroll.
        /// </summary>
        private int _uiItemNumInPage;
        private int _pageIndex;
        private int _pageNum;

        private Toggle[] _tabToggles;
        private TabKind _tabKind;

        private ButtonProxy _showButton;

        /// <summary>
        /// Index of the selected item within the current tab's array, or -1 when nothing is
        /// selected.
        /// </summary>
        private int _selectedItem = -1;
        /// <summary>
        /// A jagged array indexed by TabKind. OnOpen rebuilds each inner array every time the
        /// screen opens.
        /// </summary>
        private Item[][] _items = new Item[(int)TabKind.MaxNum][];

        private void SetInfoMessage( string msg )
        {
            SingletoneMonoBehaviour<InfoMessageUICtrl>.instance.Display( InfoMessageWindowType.Default, msg, InfoMessageSpeeker.Nav01 );
        }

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
            // スクロール
            {
                var winRootTrans = _rootTrans.Find( "Mover/Win" );

                var uiScrollRect = winRootTrans.GetComponentInChildren<ScrollRect>();
                _scroll = uiScrollRect.GetComponentInChildren<InfiniteScroll>();
                _scroll.Initialize( OnUpdateScrollItem );

                // The arrows and page text are assigned below. This listener reads them only when
                // a page change fires, which first happens during OnOpen.
                _scroll.onViewItemChange.AddListener( delegate( int itemNo )
                {
                    _pageIndex = itemNo;
                    // With zero items the total is clamped to 1, so the text reads "1/1" and both
                    // arrows are hidden.
                    _pageIndexText.text = string.Format( "{0}/{1}", _pageIndex +1, Mathf.Max(1, _pageNum) );
                    _leftArrowButton.gameObject.SetActive( _pageIndex > 0 );
                    _rightArrowButton.gameObject.SetActive( _pageIndex < _pageNum -1 );
                });

                _uiItemNumInPage = _scroll.GetComponentInChildren<UIScrollItemsRoot>(true).transform.childCount;

                _pageIndexText = winRootTrans.Find( "PageIndex" ).GetComponent<Text>();
                _leftArrowButton = winRootTrans.FindRecursive( "LeftArrow" ).GetComponent<UIButton>();
                _leftArrowButton.onClick.SetListener( OnClickLeftArrow );
                _rightArrowButton = winRootTrans.FindRecursive( "RightArrow" ).GetComponent<UIButton>();
                _rightArrowButton.onClick.SetListener( OnClickRightArrow );
            }

            // The show button stays hidden until a tutorial item is selected.
            _showButton = new ButtonProxy( _rootTrans.FindRecursive( "SelectButton" ), OnClickShow, "显示" );
            _showButton.SetActive( false );

            // 閉じるボタン
            {
                var closeButton = _rootTrans.FindRecursive( "CloseButton" ).GetComponent<UIButton>();
                closeButton.onClick.SetListener( OnClickClose );
            }

            // タブ
            {
                // The five labels follow the TabKind order from Breeding to Tutorial, so at most
                // five Tab children are expected under Tabs.
                string[] tabTexts = new string[]{ LTX.MISC_Tips_Tab1, LTX.MISC_Tips_Tab2, LTX.MISC_Tips_Tab3, LTX.MISC_Tips_Tab4, LTX.MISC_Tips_Tab5 };
                Transform tabsRootTrans = _rootTrans.FindRecursive( "Tabs" );
                _tabToggles = new Toggle[tabsRootTrans.childCount];

                for( int i = 0; i < tabsRootTrans.childCount; i++ )
                {
                    var tabTrans = tabsRootTrans.Find( "Tab" + i );
                    if( tabTrans == null ) continue;

                    var tabKind = (TabKind)i;
                    
                    tabTrans.GetComponentInChildren<Text>().text = tabTexts[i];

                    var toggle = tabTrans.GetComponent<Toggle>();
                    toggle.onValueChanged.AddListener( delegate( bool stat )
                    {
                        // Only a toggle switching on for a different tab changes anything, and the
                        // sound plays only once doneOpen is true.
                        if( stat && _tabKind != tabKind )
                        {
                            if( doneOpen )
                            {
                                SingletoneMonoBehaviour<AudioManager>.instance.PlaySE( App.MasterEnum.SoundEffect.Decide );
                            }

                            ChangeTab( tabKind );
                        }
                    });

                    _tabToggles[i] = toggle;
                }
            }
        }

        protected override void OnOpen()
        {
            var itemLists = new List<Item>[(int)TabKind.MaxNum];
            // One list is created for each tab, so no kind index can land on a null list.
            for( int i = 0; i < itemLists.Length; i++ ) itemLists[i] = new List<Item>();

            // マスタデータを読み込む
            {
                for( int i = 0; i < Tips.recoards.Length; i++ )
                {
                    var rec = Tips.recoards[i];
                    if( rec.id == 0 ) continue; // index:0はなし
                    // The record's kind, cast to int, selects the tab list, so every kind must be
                    // below MaxNum. Tips whose kind is Tutorial are overwritten when the tutorial
                    // list replaces that slot below.
                    itemLists[(int)rec.kind].Add( new Item( rec ) );
                }
            }

            for( int i = 0; i < itemLists.Length; i++ ) _items[i] = itemLists[i].ToArray();

            // チュートリアルを読み込む
            // チュートリアルは種類別ではなく全件表示し、未読のものはタイトルを伏せる
            {
                var list = new List<Item>();

                for( int i = 0; i < Tutorial.recoards.Length; i++ )
                {
                    var rec = Tutorial.recoards[i];
                    if( rec.id == 0 ) continue; // index:0はなし
                    // Every tutorial except id 0 is added, whatever its read state.
                    list.Add( new Item( rec ) );
                }

                _items[(int)TabKind.Tutorial] = list.ToArray();
            }

            // On the first open _tabKind is still Breeding, its default, so the toggle listener
            // ignores this isOn change. The explicit ChangeTab is then what shows the list. When a
            // different tab was left active, the listener and this call both run ChangeTab with
            // Breeding.
            var tabKind = TabKind.Breeding;
            _tabToggles[(int)tabKind].isOn = true;
            ChangeTab( tabKind );
        }

        /// <summary>
        /// タブ変更
        /// </summary>
        private void ChangeTab( TabKind tabKind )
        {
            _tabKind = tabKind;

            // Example: a tab with 11 items and 5 slots per page gives ceil(2.2) = 3 pages. An
            // empty tab gives 0 pages.
            _pageNum = Mathf.CeilToInt( (float)_items[(int)_tabKind].Length / _uiItemNumInPage );
            _scroll.SetMaxScrollItem( _pageNum );
            _scroll.SetViewItemIndex( 0 );

            // The selection is reset after the scroll moves to page 0. This clears the cursor,
            // hides the show button and hides the info message, because an index from the previous
            // tab means nothing in the new one.
            SetSelectedItem( null );
        }

        /// <summary>
        /// リスト更新時のコールバック
        /// </summary>
        private void OnUpdateScrollItem( int scrollItemIndex, GameObject scrollItemRoot )
        {
            // scrollItemIndex is a page number, so the first item is page × items per page. Slots
            // past the end of the current tab's array are hidden.
            int itemIndex = scrollItemIndex * _uiItemNumInPage;
            var scrollItemsRoot = scrollItemRoot.GetComponentInChildren<UIScrollItemsRoot>();

            for( int uiItemIndex = 0; uiItemIndex < scrollItemsRoot.uiItems.Length; uiItemIndex++ )
            {
                var uiItem = scrollItemsRoot.uiItems[uiItemIndex] as UITipsItem;

                if( itemIndex < _items[(int)_tabKind].Length )
                {
                    uiItem._root.SetActive( true );

                    var item = _items[(int)_tabKind][itemIndex];
                    // For tutorials this is "?????" until the tutorial has been read.
                    uiItem._title.text = item.title;

                    uiItem._cursor.enabled = _selectedItem == itemIndex ? true : false;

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
        /// The previous cursor is cleared first. An out-of-range slot index is logged and the
        /// method returns, leaving _selectedItem unchanged.
        /// </summary>
        private void SetSelectedItem( UITipsItem uiItem )
        {
            // 前回の選択カーソルを消す
            if( _selectedItem >= 0 )
            {
                _scroll.PerformItemInPages<UITipsItem>( _selectedItem, delegate( UITipsItem a )
                {
                    a._cursor.enabled = false;
                });
            }

            if( uiItem != null )
            {
                var items = _items[(int)_tabKind];

                if( uiItem.itemIndex < 0 || uiItem.itemIndex >= items.Length )
                {
                    Debug.LogErrorFormat( "Unexpected itemIndex:{0}, itemNum:{1}", uiItem.itemIndex, items.Length );
                    return;
                }

                _selectedItem = uiItem.itemIndex;

                // カーソル表示
                uiItem._cursor.enabled = true;

                // メッセージ
                {
                    if( _tabKind == TabKind.Tutorial )
                    {
                        // 見せるボタン表示
                        if( !(_showButton.IsActive()) )
                        {
                            _showButton.SetActive( true );
                            SetInfoMessage( LTX.MISC_Tips_Tutorial );
                        }

                        var item = _items[(int)_tabKind][_selectedItem];
                        // The opened flag is passed to SetColor, so the button's look follows
                        // whether this tutorial has been read.
                        _showButton.SetColor( item.tutorialOpened );
                    }
                    else
                    {
                        // A Tips item with no text hides the info message instead. Tutorial items
                        // have no text, but they never reach this branch.
                        if( items[_selectedItem].text != null ) SetInfoMessage( items[_selectedItem].text );
                        else SingletoneMonoBehaviour<InfoMessageUICtrl>.instance.Hide();
                    }
                }
            }
            else
            {
                _selectedItem = -1;

                // With no selection the show button is hidden, so OnClickShow can only run while a
                // tutorial is selected.
                _showButton.SetActive( false );
                SingletoneMonoBehaviour<InfoMessageUICtrl>.instance.Hide();
            }
        }

        private void OnClickShow()
        {
            // This relies on the button being visible only on the Tutorial tab with a valid
            // selection. Otherwise _selectedItem could be -1.
            var item = _items[(int)_tabKind][_selectedItem];

            if( item.tutorialOpened )
            {
                // The tutorial is replayed by its id. When it finishes, the tutorial prompt is
                // shown again.
                SingletoneMonoBehaviour<StoryUICtrl>.instance.ShowTutorial( item._mstTuto.id, delegate()
                {
                    SetInfoMessage( LTX.MISC_Tips_Tutorial );
                });
            }
            else
            {
                // An unread tutorial cannot be replayed, and only a message is shown.
                SetInfoMessage( LTX.MISC_Tips_NotOpenedTutorial );
            }
        }

        private void OnClickLeftArrow()
        {
            if( _pageIndex <= 0 ) return;
            _scroll.SetViewItemIndex( _pageIndex -1 );
        }
        private void OnClickRightArrow()
        {
            if( _pageIndex >= _pageNum -1 ) return;
            _scroll.SetViewItemIndex( _pageIndex +1 );
        }

        private void OnClickClose()
        {
            ChangeUI( "Default", false);
        }

        /*
         * @brief Tips項目
         */
        private class Item
        {
            /// <summary>
            /// Only one of _mstTips and _mstTuto is set, depending on which constructor built the
            /// item.
            /// </summary>
            public App.MasterData.Tips _mstTips;
            public App.MasterData.Tutorial _mstTuto;

            public string title{ get; private set; }
            public string text{ get; private set; }

            /// <summary>
            /// Always false for Tips items. Captured once at construction, so it reflects the read
            /// state as of the last OnOpen.
            /// </summary>
            public bool tutorialOpened{ get; private set; }

            public Item( App.MasterData.Tips mstTips )
            {
                _mstTips = mstTips;
                this.title = mstTips.title;
                this.text = mstTips.text;
            }

            public Item( App.MasterData.Tutorial mstTuto )
            {
                _mstTuto = mstTuto;
                this.tutorialOpened = SystemFlagData.GetTutorialFlag( mstTuto.id );
                // Unread tutorials keep their real title hidden behind a placeholder.
                this.title = this.tutorialOpened ? mstTuto.title : "?????";
                // A null text lets SetSelectedItem tell tutorial items apart from Tips that have
                // text.
                this.text = null;
            }
        }

        /*
         * @brief タブ種別.
         */
        private enum TabKind
        {
            /// <summary>
            /// The order must match tabTexts, the Tab children and the kind values in the Tips
            /// master data.
            /// </summary>
            Breeding, // 様々なTipsと遊び方です.
            Adventure, // 冒険のコツです.
            Battle, // バトルのコツです.
            MISC,
            Tutorial, // Tutorial!
            /// <summary>
            /// The number of tabs, used to size _items and the per-kind lists.
            /// </summary>
            MaxNum,
        }
    }
}
