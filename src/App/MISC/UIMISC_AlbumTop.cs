/*
 * Shows the album's top screen, a two-tab view that pages through either the player's dragon
 * history or the list of people. Each tab owns a ScrollListStuff that wires an InfiniteScroll, a
 * page counter and left/right arrows. ChangeTab hides the other list, shows the chosen one and
 * reopens it, which resets its page, selection and page count. Pages are filled from album data in
 * GameData.current, and a selection is tracked as a flat item index across pages. Deciding on a
 * dragon hands it to AlbumView, while selecting a person shows their help text.
 */
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.Events;
using UnityEngine.EventSystems;
using System.Collections.Generic;
using App;
using App.MasterEnum;
using App.MasterData;
using Person = App.MasterData.Person;
using PersonHelp = App.MasterData.PersonHelp;

namespace App.MISC
{
    public class UIMISC_AlbumTop : UILayer
    {
        /// <summary>
        /// The tab value also indexes _listStuff, _tabToggles and _tabExclams and matches the
        /// Tab0/Tab1 child number. MaxNum sizes those arrays.
        /// </summary>
        enum TabKind
        {
            Dragon = 0,
            Person = 1,

            MaxNum = 2,
        }

        Toggle[] _tabToggles;
        Image[] _tabExclams;
        TabKind _tabKind;

        /// <summary>
        /// The list of the tab chosen by the last ChangeTab.
        /// </summary>
        ScrollListStuff currentListStuff
        {
            get { return _listStuff[(int)_tabKind]; }
        }

        ScrollListStuff[] _listStuff = new ScrollListStuff[(int)TabKind.MaxNum];

        public override bool CanChangeToDefault()
        {
            return true;
        }

        /// <summary>
        /// The back key acts like the close button and reports the key as handled.
        /// </summary>
        public override bool OnPushBackKey()
        {
            OnClickClose();
            return true;
        }

        protected override void OnInitialize(GameObject root)
        {
            Transform moverTrans = _rootTrans.Find("Mover");

            //Close
            UIButton closeButton = _rootTrans.FindRecursive("CloseButton").GetComponent<UIButton>();
            closeButton.onClick.SetListener(OnClickClose);

            {
                Transform winDragonTrans = moverTrans.Find("WinDragon");

                // Slot 0 and slot 1 must match TabKind.Dragon and TabKind.Person, because
                // ChangeTab indexes _listStuff by the tab value.
                _listStuff[0] = new DragonScrollListStuff();
                _listStuff[0].Initialize(this, winDragonTrans);
            }
            {
                Transform winPersonTrans = moverTrans.Find("WinPerson");

                _listStuff[1] = new PersonScrollListStuff();
                _listStuff[1].Initialize(this, winPersonTrans);
            }
            {
                var texts = new string[]
                {
                    LTX.MISC_Album_Top_Tab1,
                    LTX.MISC_Album_Top_Tab2
                };

                Transform tabsTrans = _rootTrans.FindRecursive("Tabs");

                // The arrays follow the child count of Tabs, while labels come from the two-entry
                // texts array by the same index, so tab i is Tab0 or Tab1. A missing TabN child
                // leaves its slots null.
                _tabToggles = new Toggle[tabsTrans.childCount];
                _tabExclams = new Image[tabsTrans.childCount];
                for (int i = 0; i < tabsTrans.childCount; i++)
                {
                    Transform tabTrans = tabsTrans.Find("Tab" + i);
                    if (tabTrans == null) continue;

                    // Copied per iteration so each listener captures its own tab.
                    TabKind tabKind = (TabKind)i;

                    var text = tabTrans.GetComponentInChildren<Text>();
                    text.text = texts[i];

                    var toggle = tabTrans.GetComponent<Toggle>();
                    toggle.onValueChanged.AddListener(stat =>
                    {
                        // Reacts only to a toggle turning on for a tab that is not already
                        // current, so the previous tab's off event and repeat clicks do nothing.
                        // The decide sound plays only once doneOpen is set.
                        if (stat && _tabKind != tabKind)
                        {
                            if (doneOpen) SingletoneMonoBehaviour<AudioManager>.instance.PlaySE(MasterEnum.SoundEffect.Decide);
                            ChangeTab(tabKind);
                        }
                    });
                    _tabToggles[i] = toggle;
                    _tabExclams[i] = tabTrans.Find("Exclam").GetComponent<Image>();
                }
            }
        }

        protected override void OnOpen()
        {
            SingletoneMonoBehaviour<HeaderUICtrl>.instance.SetMenuWinText(LTX.MISC_Album_Top_Title);

            for (int i = 0; i < (int)TabKind.MaxNum; i++)
            {
                // Only the Person tab can show the exclamation, and it follows the album's
                // newPerson flag.
                _tabExclams[i].enabled = (TabKind)i == TabKind.Person ? GameData.current.albumData.newPerson : false;
            }

            // Always reopens on the Dragon tab. The explicit ChangeTab makes sure the Dragon list
            // is opened even when its toggle was already on and the listener therefore did
            // nothing.
            TabKind tabKind = TabKind.Dragon;
            _tabToggles[(int)tabKind].isOn = true;
            ChangeTab(tabKind);
        }

        protected override void OnClose()
        {
            // Notifies every list, not only the visible one. The person list clears its text cache
            // here.
            for (int i = 0; i < (int)TabKind.MaxNum; i++)
            {
                _listStuff[i].OnCloseParent();
            }
        }

        void ChangeTab(TabKind tabKind)
        {
            _tabKind = tabKind;

            // Hides the other lists, then shows the chosen one and calls its OnOpen, so switching
            // tabs always resets page, selection and page count.
            for (int i = 0; i < (int)TabKind.MaxNum; i++)
            {
                if (i == (int)_tabKind) continue;
                _listStuff[i].SetActive(false);
            }

            _listStuff[(int)_tabKind].SetActive(true);
            _listStuff[(int)_tabKind].OnOpen();

            // Refreshes the chosen tab's mark, because a person selection may have cleared
            // newPerson since the screen opened.
            if (_tabKind == TabKind.Person)
            {
                _tabExclams[(int)_tabKind].enabled = GameData.current.albumData.newPerson;
            }
            else
            {
                _tabExclams[(int)_tabKind].enabled = false;
            }
        }

        void OnClickClose()
        {
            ChangeUI(MISCCtrl.UILayer_Default, false);
        }

        /// <summary>
        /// Shared paging logic for one tab. One scroll item is one page holding _uiItemNumInPage
        /// slots, _pageIndex is the page in view, and the subclass sets _pageNum in OnOpen.
        /// _selectedItem is a flat index across all pages, or -1 for none.
        /// </summary>
        abstract class ScrollListStuff
        {
            protected UIMISC_AlbumTop _owner;
            protected GameObject _root;
            Text _pageIndexText;
            protected InfiniteScroll _scroll;
            UIButton _leftArrowButton;
            UIButton _rightArrowButton;

            protected int _uiItemNumInPage;

            int _pageIndex;
            protected int _pageNum;

            protected int _selectedItem = -1;

            public void Initialize(UIMISC_AlbumTop owner, Transform rootTrans)
            {
                _owner = owner;
                _root = rootTrans.gameObject;

                //PageIndexText
                _pageIndexText = rootTrans.Find("PageIndex").GetComponent<Text>();

                //ItemScroll
                ScrollRect scroll = rootTrans.GetComponentInChildren<ScrollRect>();
                _scroll = scroll.GetComponentInChildren<InfiniteScroll>();
                // The scroll calls OnUpdateScrollItem with a page number and that page's root
                // whenever a page must be filled.
                _scroll.Initialize(OnUpdateScrollItem);
                _scroll.onViewItemChange.AddListener(itemNo =>
                {
                    // Runs when the page in view changes. The counter is 1-based and shows at
                    // least one page, so an empty list reads 1/1. With _pageNum 3, page 2 reads
                    // 3/3 and hides the right arrow.
                    _pageIndex = itemNo;
                    _pageIndexText.text = string.Format("{0}/{1}", _pageIndex + 1, Mathf.Max(1, _pageNum));
                    _leftArrowButton.gameObject.SetActive(_pageIndex > 0);
                    _rightArrowButton.gameObject.SetActive(_pageIndex < _pageNum - 1);

                });

                // Slots per page are counted from the children of the scroll's items root,
                // inactive ones included, so adding a slot to the page layout changes paging.
                _uiItemNumInPage = _scroll.GetComponentInChildren<UIScrollItemsRoot>(true).transform.childCount;

                //LeftArrowButton
                _leftArrowButton = rootTrans.FindRecursive("LeftArrow").GetComponent<UIButton>();
                _leftArrowButton.onClick.SetListener(OnClickLeftArrow);

                //RightArrowButton
                _rightArrowButton = rootTrans.FindRecursive("RightArrow").GetComponent<UIButton>();
                _rightArrowButton.onClick.SetListener(OnClickRightArrow);

                // The subclass hook runs last, once the scroll and arrows exist.
                OnInitialize(rootTrans);
            }

            protected abstract void OnUpdateScrollItem(int scrollItemIndex, GameObject scrollItemRoot);

            protected virtual void OnInitialize(Transform rootTrans)
            {
            }

            public virtual void OnOpen()
            {
                // Only resets the counter. Subclasses then set _pageNum and scroll back to page 0.
                _pageIndex = 0;
            }

            public virtual void OnCloseParent()
            {
            }

            public void SetActive(bool active)
            {
                _root.SetActive(active);
            }

            void OnClickLeftArrow()
            {
                // The arrows are hidden at the ends, but the bounds are checked again before
                // asking the scroll to move one page.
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
        }

        /// <summary>
        /// The Dragon tab lists AlbumData.dragonHistory in reverse order and lets the chosen entry
        /// be opened in AlbumView.
        /// </summary>
        class DragonScrollListStuff : ScrollListStuff
        {
            ButtonProxy _decideButton;

            protected override void OnInitialize(Transform rootTrans)
            {
                //決定
                _decideButton = new ButtonProxy(rootTrans.Find("DecideButton"), OnClickDecide, null);
                _decideButton.SetText(LTX.Common_Decide);
            }

            public override void OnOpen()
            {
                base.OnOpen();

                // Decide starts dimmed, and SetSelectedItem(null) clears any cursor left from the
                // last open.
                _decideButton.SetActive(true);
                _decideButton.SetColor(false);
                SetSelectedItem(null);

                var dragons = GameData.current.albumData.dragonHistory;
                // Pages round up: 13 dragons with 6 slots per page give 3 pages, the last holding
                // one entry.
                _pageNum = Mathf.CeilToInt((float)dragons.Count / (float)_uiItemNumInPage);
                _scroll.SetMaxScrollItem(_pageNum);
                _scroll.SetViewItemIndex(0);
            }

            protected override void OnUpdateScrollItem(int scrollItemIndex, GameObject scrollItemRoot)
            {
                var atlasIconB = SpriteManager.GetOrLoadAtlas(SpriteAtlasID.IconsB);
                var atlasFace = SpriteManager.GetOrLoadAtlas(SpriteAtlasID.IconsP);

                // offset is the flat index of the page's first slot, so page 2 with 6 slots starts
                // at 12. It advances once per filled slot.
                var offset = scrollItemIndex * _uiItemNumInPage;
                UIScrollItemsRoot scrollItemsRoot = scrollItemRoot.GetComponentInChildren<UIScrollItemsRoot>();
                List<AlbumData.DragonInfo> dragons = GameData.current.albumData.dragonHistory;
                for (int i = 0; i < scrollItemsRoot.uiItems.Length; i++)
                {
                    var uiItem = scrollItemsRoot.uiItems[i] as UIAlbumDragonItem;
                    // Slots past the end of the history are hidden, so a short final page shows
                    // only its remaining entries.
                    if (offset < dragons.Count)
                    {
                        uiItem._root.SetActive(true);

                        // Reads the history backwards, so flat index 0 is the last entry in the
                        // list. OnClickDecide uses the same mapping.
                        AlbumData.DragonInfo dragon = dragons[dragons.Count - uiItem.itemIndex - 1];
                        uiItem._faceIcon.sprite = atlasFace.GetSprite(string.Format("icon_dragon_{0}", dragon.data.IDStr));
                        uiItem._name.text = dragon.data.name;
                        // The shown number is the 1-based position in this reversed order, not a
                        // stored id.
                        uiItem._number.text = string.Format("No.{0}", offset + 1);
                        uiItem._rankIcon.sprite = atlasIconB.GetSprite(AppPath.RankIconName(dragon.data.rank));
                        uiItem._date.text = string.Format("{0} ～ {1}", dragon.data.contractDate.ToString("yyyy/MM/dd"), dragon.date.ToString("yyyy/MM/dd"));

                        // Restores the cursor when a page is refilled, so a selection survives
                        // scrolling away and back.
                        uiItem._cursor.enabled = _selectedItem == offset;

                        // Binds the slot to its current item each time the page is filled.
                        uiItem._button.onClick.SetListener(() =>
                        {
                            SetSelectedItem(uiItem);
                        });

                        offset++;
                    }
                    else
                    {
                        uiItem._root.SetActive(false);
                        continue;
                    }
                }
            }

            void SetSelectedItem(UIAlbumDragonItem uiItem)
            {
                // Asks the scroll to clear the cursor on the item with the previous flat index.
                if (_selectedItem >= 0)
                {
                    _scroll.PerformItemInPages<UIAlbumDragonItem>(_selectedItem, a => a._cursor.enabled = false);
                }

                if (uiItem != null)
                {
                    var dragons = GameData.current.albumData.dragonHistory;
                    // An out-of-range index is logged, and the method returns without changing
                    // _selectedItem or the decide button.
                    if (uiItem.itemIndex < 0 || uiItem.itemIndex >= dragons.Count)
                    {
                        Debug.LogErrorFormat("Unexpected itemIndex:{0}, dragonsNum:{1}", uiItem.itemIndex, dragons.Count);
                        return;
                    }

                    _selectedItem = uiItem.itemIndex;
                    uiItem._cursor.enabled = true;

                    // Decide is lit only while a valid entry is selected.
                    _decideButton.SetColor(true);
                }
                else
                {
                    _selectedItem = -1;
                    _decideButton.SetColor(false);
                }
            }

            void OnClickDecide()
            {
                // Nothing happens without a selection.
                if (_selectedItem < 0) return;

                var dragons = GameData.current.albumData.dragonHistory;
                // Uses the same reversal as the list: with 5 entries, selected index 0 passes
                // dragons[4]. The entry travels through the static startParam, so it is set before
                // the layer change.
                UIMISC_AlbumView.startParam.dragonInfo = dragons[dragons.Count - _selectedItem - 1];
                _owner.ChangeUI(MISCCtrl.UILayer_AlbumView, false);
            }
        }

        /// <summary>
        /// The Person tab shows one slot per master Person record except None. Records not yet
        /// opened in the album are drawn with a secret icon.
        /// </summary>
        class PersonScrollListStuff : ScrollListStuff
        {
            MasterData.Person[] _persons;

            Dictionary<int, string> _textByPerson = new Dictionary<int, string>();

            public override void OnOpen()
            {
                base.OnOpen();

                // Sized once to the record count minus one. This size and the i - 1 store below
                // rely on the None record being first in Person.recoards.
                if (_persons == null)
                {
                    _persons = new Person[Person.recoards.Length - 1];
                }
                AlbumData albumData = GameData.current.albumData;
                // Entries for records not open in the album are not written, so they stay null and
                // are drawn as secret.
                for (int i = 0; i < Person.recoards.Length; i++)
                {
                    Person person = Person.recoards[i];
                    if (person.id == MasterEnum.Person.None) continue;
                    if (albumData.IsOpen(person.id) == false) continue;

                    _persons[i - 1] = person;
                }

                SetSelectedItem(null);

                // The page count comes from every person slot, open or not, so locked people still
                // take a place.
                _pageNum = Mathf.CeilToInt((float)_persons.Length / (float)_uiItemNumInPage);
                _scroll.SetMaxScrollItem(_pageNum);
                _scroll.SetViewItemIndex(0);
            }

            public override void OnCloseParent()
            {
                base.OnCloseParent();

                // Drops cached help texts so the next open reads them again against the current
                // system flags.
                _textByPerson.Clear();
            }

            protected override void OnUpdateScrollItem(int scrollItemIndex, GameObject scrollItemRoot)
            {
                var atlas = SpriteManager.GetOrLoadAtlas(SpriteAtlasID.Person);

                var offset = scrollItemIndex * _uiItemNumInPage;
                UIScrollItemsRoot scrollItemsRoot = scrollItemRoot.GetComponentInChildren<UIScrollItemsRoot>();
                // Shared placeholder icon for people not yet open.
                Sprite secretSprite = SpriteManager.GetOrLoadAtlas(SpriteAtlasID.Common).GetSprite("icon_pict_book_05");
                AlbumData albumData = GameData.current.albumData;
                for (int i = 0; i < scrollItemsRoot.uiItems.Length; i++)
                {
                    var uiItem = scrollItemsRoot.uiItems[i] as UIAlbumPersonItem;
                    if (offset < _persons.Length)
                    {
                        uiItem._root.SetActive(true);

                        Person person = _persons[offset];
                        // A null entry is a locked person: it gets the placeholder icon and no new
                        // mark.
                        if (person == null)
                        {
                            uiItem._icon.sprite = secretSprite;
                            uiItem._icon.SetNativeSize();
                            uiItem._newMarkRoot.SetActive(false);
                        }
                        else
                        {
                            uiItem._icon.sprite = atlas.GetSprite(person.albumIcon);
                            uiItem._icon.SetNativeSize();
                            uiItem._newMarkRoot.SetActive(albumData.IsNew(person.id));
                        }
                        // Restores the cursor for the selected flat index when the page is
                        // refilled.
                        uiItem._cursor.enabled = _selectedItem == offset;

                        uiItem._button.onClick.SetListener(() =>
                        {
                            SetSelectedItem(uiItem);
                        });

                        offset++;
                    }
                    else
                    {
                        uiItem._root.SetActive(false);
                        continue;
                    }
                }
            }

            void SetSelectedItem(UIAlbumPersonItem uiItem)
            {
                if (_selectedItem >= 0)
                {
                    _scroll.PerformItemInPages<UIAlbumPersonItem>(_selectedItem, a => a._cursor.enabled = false);
                }

                if (uiItem != null)
                {
                    // Out-of-range indexes are logged and ignored.
                    if (uiItem.itemIndex < 0 || uiItem.itemIndex >= _persons.Length)
                    {
                        Debug.LogErrorFormat("Unexpected itemIndex:{0}, num:{1}", uiItem.itemIndex, _persons.Length);
                        return;
                    }

                    _selectedItem = uiItem.itemIndex;

                    Person person = _persons[_selectedItem];
                    // Locked people have no text, so any open info message is hidden instead.
                    if (person == null)
                    {
                        SingletoneMonoBehaviour<InfoMessageUICtrl>.instance.Hide();
                    }
                    else
                    {
                        SingletoneMonoBehaviour<InfoMessageUICtrl>.instance.Display(InfoMessageWindowType.Default, GetText(person), InfoMessageSpeeker.Nav01);

                        AlbumData albumData = GameData.current.albumData;
                        // When UnsetNew reports a change, the person had been marked new. The
                        // album flag and the tab mark then follow whether any marked person
                        // remains.
                        if (albumData.UnsetNew(person.id))
                        {
                            uiItem._newMarkRoot.SetActive(false);
                            albumData.newPerson = albumData.newMarkPersonByID.Count > 0;
                            _owner._tabExclams[(int)TabKind.Person].enabled = albumData.newPerson;
                        }
                    }

                    uiItem._cursor.enabled = true;
                }
                else
                {
                    _selectedItem = -1;
                }
            }

            /// <summary>
            /// Returns a person's help text, cached per id until the screen closes.
            /// </summary>
            string GetText(MasterData.Person mstPerson)
            {
                string text;
                if (_textByPerson.TryGetValue((int)mstPerson.id, out text))
                {
                    return text;
                }

                var personHelps = PersonHelp.Select(mstPerson.id);
                PersonHelp personHelpMatching = null;
                // Walks the person's help entries in order and keeps the last one reached before
                // the first entry whose system flag is off or whose releaseVer is above zero. For
                // example, with flags on, on, off, the second entry wins.
                for (int i = 0; i < personHelps.Count; i++)
                {
                    PersonHelp personHelp = personHelps[i];
                    if (SystemFlagData.GetFlag(personHelp.sysFlag) == false)
                    {
                        break;
                    }

                    if (0 < personHelp.releaseVer)
                    {
                        break;
                    }
                    personHelpMatching = personHelp;
                }

                if (personHelpMatching == null)
                {
                    // With no usable entry, an empty string is returned and nothing is cached, so
                    // the lookup runs again on the next selection.
                    Debug.LogWarning("未能找到PersonHelp。 ID:" + mstPerson.id);
                    return string.Empty;
                }

                text = personHelpMatching.text;

                _textByPerson.Add((int)mstPerson.id, text);

                return text;
            }

            void OnClickDecide()
            {
                _owner.ChangeUI(MISCCtrl.UILayer_AlbumView, false);
            }
        }
    }
}
