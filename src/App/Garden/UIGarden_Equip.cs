/*
 * Shows an equipment screen with two tabs: owned fishing rods and owned accessories, paged through
 * an InfiniteScroll. OnOpen builds Product wrappers from the current inventory and breeder data,
 * then selects the rod tab. Each scroll page is filled by OnUpdateScrollItem from
 * _currentTabProducts, and clicking a cell routes through SetSelectedItem. The equip buttons
 * change breeder data, save the game, and move the equip marks through the cached equipped
 * indices. OnClose asks the parent GardenCtrl to re-apply the breeder's rod and accessory. The
 * UI*Item and UI*ItemsRoot types at the end are the per-cell bindings and the factories that
 * create them for scroll lists.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Linq.Expressions;
using Message = App;
using App.MasterData;
using App.MasterEnum;
using UnityEngine;
using UnityEngine.UI;


namespace App.Garden
{
    class UIGarden_Equip : UILayer
    {
        /// <summary>
        /// Values are used as array indices into _tabToggles, _tabNewMarks and _newItemNumInPages,
        /// so Rod is 0 and Accessory is 1; MaxNum follows them and equals the tab count, 2.
        /// </summary>
        enum TabKind
        {
            Rod,
            Accessory,

            MaxNum,
        }

        Text _pageIndexText;
        UIButton _leftArrowButton, _rightArrowButton;
        ButtonProxy _equipButton, _boyButton, _girlButton;
        Toggle[] _tabToggles;
        GameObject[] _tabNewMarks;
        /// <summary>
        /// _pageIndex is the zero-based page shown by the scroll; _pageNum is the page count for
        /// the current tab.
        /// </summary>
        int _pageIndex, _pageNum;

        TabKind _tabKind = TabKind.Rod;
        /// <summary>
        /// Points at either _productRods or _productAcces, whichever tab is active; selection and
        /// equip indices are positions in this array.
        /// </summary>
        Product[] _currentTabProducts;
        Product[] _productRods, _productAcces;

        InfiniteScroll _scroll;
        /// <summary>
        /// Number of cells on one scroll page, read from the child count of the items root in
        /// OnInitialize.
        /// </summary>
        int _uiItemNumInPage;

        /// <summary>
        /// Index into _currentTabProducts of the highlighted product, or -1 when nothing is
        /// selected.
        /// </summary>
        int _selectedItem = -1;
        int _equipedRodIndex = -1;
        /// <summary>
        /// Both arrays have two slots: _equipedAcceIndices is indexed by the Sex value cast to int,
        /// and _newItemNumInPages by TabKind.
        /// </summary>
        int[] _equipedAcceIndices = new int[2];
        int[] _newItemNumInPages = new int[2];

        public UIGarden_Equip()
        {
        }

        /// <summary>
        /// Sets the enabled look of the equip buttons for the active tab: the single rod button, or
        /// both the boy and girl accessory buttons.
        /// </summary>
        void SetBuyButtonColor(bool canEquip)
        {
            switch (_tabKind)
            {
                case TabKind.Rod:
                    _equipButton.SetColor(canEquip);
                    break;


                case TabKind.Accessory:
                    _boyButton.SetColor(canEquip);
                    _girlButton.SetColor(canEquip);
                    break;
            }
        }

        void SetInfoMessage(string msg)
        {
            // Shows the message in the shared info window with the default window type and the
            // Nav01 speaker.
            SingletoneMonoBehaviour<InfoMessageUICtrl>.instance.Display(InfoMessageWindowType.Default, msg, InfoMessageSpeeker.Nav01);
        }

        #region UILayer
        public override bool CanChangeToDefault() { return true; }

        /// <summary>
        /// The back key behaves like the close button.
        /// </summary>
        public override bool OnPushBackKey()
        {
            OnClickClose();
            return true;
        }

        protected override void OnInitialize(GameObject root)
        {
            // Looks up child objects by name, so the prefab must keep the Mover/Win hierarchy and
            // the named children used below.
            var mover = _rootTrans.Find("Mover");
            Transform win = mover.Find("Win");

            _pageIndexText = win.Find("PageIndex").GetComponent<Text>();

            var scrollRect = win.GetComponentInChildren<ScrollRect>();
            _scroll = scrollRect.GetComponentInChildren<InfiniteScroll>();
            _scroll.Initialize(OnUpdateScrollItem);
            // Runs when the scroll lands on a page: updates the "current/total" label and hides
            // the arrow that has no page beyond it. With 0 products, _pageNum is 0 and the label
            // reads "1/1" because of Mathf.Max, while both arrows are hidden.
            _scroll.onViewItemChange.AddListener(
                (int itemNo) =>
                {
                    _pageIndex = itemNo;
                    _pageIndexText.text = string.Format("{0}/{1}", _pageIndex + 1, Mathf.Max(1, _pageNum));

                    _leftArrowButton.gameObject.SetActive(_pageIndex > 0);
                    _rightArrowButton.gameObject.SetActive(_pageIndex < _pageNum - 1);
                }
            );
            // Each scroll page holds this many cells; the true argument also finds the items root
            // when it is inactive.
            _uiItemNumInPage = _scroll.GetComponentInChildren<UIScrollItemsRoot>(true).transform.childCount;


            var tabNames = new string[] { Message.LTX.Garden_Equip_Tab1, Message.LTX.Garden_Equip_Tab2 };

            Transform tabs = _rootTrans.FindRecursive("Tabs");
            _tabNewMarks = new GameObject[tabs.childCount];
            _tabToggles = new Toggle[tabs.childCount];
            // Tab children are found by the names Tab0, Tab1 and so on, and index i is cast
            // straight to TabKind and used to pick a label from tabNames, so the child order must
            // match the enum. A missing TabN is skipped, leaving null in both arrays at that slot.
            for (int i = 0; i < tabs.childCount; i++)
            {
                Transform tab = tabs.Find("Tab" + i);

                if (tab == null)
                    continue;

                TabKind tabKind = (TabKind)i;

                tab.GetComponentInChildren<Text>().text = tabNames[i];

                var toggle = tab.GetComponent<Toggle>();
                toggle.onValueChanged.AddListener(
                    (bool stat) => {
                        // Only the toggle turning on reacts. The decide sound plays only when
                        // doneOpen is true; OnClickTab then switches the tab.
                        if (stat)
                        {
                            if (doneOpen)
                                SingletoneMonoBehaviour<AudioManager>.instance.PlaySE(MasterEnum.SoundEffect.Decide);
                            OnClickTab(tabKind);
                        }
                    }
                );
                _tabNewMarks[i] = tab.Find("NewMark").gameObject;

                _tabToggles[i] = toggle;
            }

            _leftArrowButton = mover.Find("LeftArrow").GetComponent<UIButton>();
            _leftArrowButton.onClick.SetListener(OnClickLeftArrow);
            _rightArrowButton = mover.Find("RightArrow").GetComponent<UIButton>();
            _rightArrowButton.onClick.SetListener(OnClickRightArrow);

            var closeButton = mover.Find("CloseButton").GetComponent<UIButton>();
            closeButton.onClick.SetListener(OnClickClose);

            // All three equip buttons start in the disabled colour until a product is selected.
            // The boy and girl buttons share OnClickEquipAcce and differ only in the Sex passed.
            _equipButton = new ButtonProxy(mover.Find("EquipButton"), OnClickEquipRod, Message.LTX.Garden_Equip_EquipButton);
            _equipButton.SetColor(false);

            _boyButton = new ButtonProxy(mover.Find("BoyButton"), () => OnClickEquipAcce(Sex.Male), null);
            _boyButton.SetColor(false);
            _girlButton = new ButtonProxy(mover.Find("GirlButton"), () => OnClickEquipAcce(Sex.Female), null);
            _girlButton.SetColor(false);
        }
        #endregion

        /// <summary>
        /// Rebuilds both product arrays from the current save data and recounts the new items per
        /// tab; it is called on every open, so changes made elsewhere since the last open are
        /// picked up.
        /// </summary>
        void InitializeProducts()
        {
            var inventory = GameData.current.inventory;
            var breederData = GameData.current.breederData;

            int rodNewItemNum = 0;
            List<ProductRod> lstProductRods = new List<ProductRod>(inventory._rodList.Count);
            for (int i = 0; i < inventory._rodList.Count; i++)
            {
                Inventory.Rod rod = inventory._rodList[i];

                if (rod.newMark)
                    rodNewItemNum++;

                lstProductRods.Add(new ProductRod(rod));

                // This index is relative to the unsorted inventory list; it is replaced after
                // sorting.
                if (breederData.equipRod.ID == rod.ID)
                    _equipedRodIndex = i;
            }
            // Rods are ordered by their master shopOrder, ascending.
            lstProductRods.Sort(ProductSortComp);
            _productRods = lstProductRods.ToArray();
            // The equipped rod index is found again in the sorted array, so it matches the
            // positions used by the scroll cells; it is -1 when no rod reports itself as equipped.
            _equipedRodIndex = Array.FindIndex(_productRods, x => x.equiped);

            // The tab's new mark is lit when at least one rod has its new flag, and the count
            // seeds the decrement done in SetSelectedItem.
            _tabNewMarks[(int)TabKind.Rod].SetActive(rodNewItemNum > 0);
            _newItemNumInPages[(int)TabKind.Rod] = rodNewItemNum;


            // Both accessory slots are reset before the scan, so an accessory unequipped since the
            // last open leaves its slot at -1.
            _equipedAcceIndices[(int)Sex.Male] = _equipedAcceIndices[(int)Sex.Female] = -1;

            int acceNewItemNum = 0;
            // Collects accessory items with a count above zero, maps each to its master item and
            // orders them by shopOrder. This ordering is the final one, so accessories are not
            // sorted again.
            App.MasterData.Item[] mstItems = inventory._itemDict.Values.Where(x => x.num > 0 && App.MasterData.Item.IsAccessoryID(x.ID)).Select(x => App.MasterData.Item.Select(x.ID)).OrderBy(x => x.shopOrder).ToArray();
            List<ProductAccessory> lstProductAcces = new List<ProductAccessory>(mstItems.Length);
            for (int i = 0; i < mstItems.Length; i++)
            {
                Inventory.Item item = inventory.GetItem(mstItems[i].id);

                if (item.newMark)
                    acceNewItemNum++;

                lstProductAcces.Add(new ProductAccessory(item));

                // A slot is filled only while it is still -1, and the else-if lets a single item
                // fill at most one slot per pass, checking the boy first. Equipping through
                // OnClickEquipAcce clears the other sex's slot when the same accessory moves, so
                // one item is not left recorded in both.
                if (breederData.boyEquipAcce != App.MasterEnum.Accessory.None && _equipedAcceIndices[(int)Sex.Male] < 0
                    && App.MasterData.Item.ConvertID(breederData.boyEquipAcce) == item.ID)
                {
                    _equipedAcceIndices[(int)Sex.Male] = i;
                }
                else if (breederData.girlEquipAcce != App.MasterEnum.Accessory.None && _equipedAcceIndices[(int)Sex.Female] < 0
                    && App.MasterData.Item.ConvertID(breederData.girlEquipAcce) == item.ID)
                {
                    _equipedAcceIndices[(int)Sex.Female] = i;
                }
            }
            _productAcces = lstProductAcces.ToArray();

            _tabNewMarks[(int)TabKind.Accessory].SetActive(acceNewItemNum > 0);
            _newItemNumInPages[(int)TabKind.Accessory] = acceNewItemNum;
        }

        /// <summary>
        /// Orders by ascending shopOrder by subtraction, e.g. shopOrder 3 against 5 returns -2, so
        /// the first one comes first.
        /// </summary>
        static int ProductSortComp(Product a, Product b)
        {
            return a.shopOrder - b.shopOrder;
        }

        protected override void OnOpen()
        {
            SingletoneMonoBehaviour<HeaderUICtrl>.instance.SetMenuWinText(Message.LTX.Garden_Equip_WinTitle);

            InitializeProducts();

            // The explicit ChangeTab call is needed because a Unity Toggle raises onValueChanged
            // only when its value changes, and OnClickTab ignores a tab that is already current;
            // without it, reopening on the rod tab would show stale products.
            TabKind tabKind = TabKind.Rod;
            _tabToggles[(int)tabKind].isOn = true;
            ChangeTab(tabKind);
        }

        protected override void OnClose()
        {
            // Lets the garden scene re-apply any rod or accessory changes made while this screen
            // was open.
            GetParentScene<GardenCtrl>().SetupBreederRod();
            GetParentScene<GardenCtrl>().SetupBreederAccessory();
        }

        /// <summary>
        /// Fills one scroll page: the page index times the cells per page gives the first product,
        /// e.g. page 2 with 4 cells starts at product 8 and covers 8 to 11. Cells past the end of
        /// the array are hidden.
        /// </summary>
        void OnUpdateScrollItem(int scrollItemIndex, GameObject scrollItemRoot)
        {
            SpriteAtlas spriteAtlas = SpriteManager.GetOrLoadAtlas(SpriteAtlasID.IconsP);

            int itemNo = scrollItemIndex * _uiItemNumInPage;
            UIScrollItemsRoot itemsRoot = scrollItemRoot.GetComponentInChildren<UIScrollItemsRoot>();
            for (int i = 0; i < itemsRoot.uiItems.Length; i++)
            {
                var uiItem = itemsRoot.uiItems[i] as UIEquipItem;

                if (itemNo < _currentTabProducts.Length)
                {
                    uiItem._root.SetActive(true);

                    Product product = _currentTabProducts[itemNo];

                    uiItem._icon.sprite = spriteAtlas.GetSprite(product.iconName);
                    product.AdjustIconTransform(uiItem._icon, uiItem._iconRectTrans);

                    uiItem._newMarkRoot.SetActive(product.newMark);
                    uiItem._equipMarkRoot.SetActive(product.equiped);
                    // The cursor is shown only on the cell whose product index equals
                    // _selectedItem, so the highlight stays correct as pages are recycled.
                    uiItem._cursor.enabled = _selectedItem == itemNo;

                    uiItem._button.onClick.AddListener(() => SetSelectedItem(uiItem));

                    itemNo++;
                }
                else
                {
                    uiItem._root.SetActive(false);
                }
            }
        }


        /// <summary>
        /// Switches the product source, clears the selection and greys the buttons, then recomputes
        /// the pages and jumps to the first one.
        /// </summary>
        void ChangeTab(TabKind tabKind)
        {
            _tabKind = tabKind;

            switch (_tabKind)
            {
                case TabKind.Rod:
                    _currentTabProducts = _productRods;
                    break;

                case TabKind.Accessory:
                    _currentTabProducts = _productAcces;
                    break;
            }

            SetSelectedItem(null);

            // Pages are rounded up, e.g. 7 products with 4 cells per page give 2 pages; an empty
            // tab gives 0.
            _pageNum = Mathf.CeilToInt((float)_currentTabProducts.Length / (float)_uiItemNumInPage);
            _scroll.SetMaxScrollItem(_pageNum);
            _scroll.SetViewItemIndex(0);

            // Only the buttons for the active tab are shown, along with that tab's help text in
            // the info window.
            switch (_tabKind)
            {
                case TabKind.Rod:
                    _equipButton.SetActive(true);
                    _boyButton.SetActive(false);
                    _girlButton.SetActive(false);
                    SetInfoMessage(Message.LTX.Garden_Equip_RodHelp);
                    break;

                case TabKind.Accessory:
                    _equipButton.SetActive(false);
                    _boyButton.SetActive(true);
                    _girlButton.SetActive(true);
                    SetInfoMessage(Message.LTX.Garden_Equip_AccessoryHelp);
                    break;
            }
        }

        /// <summary>
        /// Re-clicking the active tab does nothing, so the scroll position and selection are kept.
        /// </summary>
        void OnClickTab(TabKind tabKind)
        {
            if (_tabKind == tabKind)
                return;

            ChangeTab(tabKind);
        }

        /// <summary>
        /// Passing null clears the selection. Otherwise the cell's itemIndex is checked against
        /// _currentTabProducts; when it is out of range, an error is logged and the call returns
        /// after the old cursor is hidden, leaving _selectedItem unchanged.
        /// </summary>
        void SetSelectedItem(UIEquipItem uiItem)
        {
            if (_selectedItem >= 0)
            {
                // Hides the cursor on whatever visible cell shows the previously selected product
                // before the new one is highlighted.
                _scroll.PerformItemInPages<UIEquipItem>(_selectedItem, _ => _._cursor.enabled = false);
            }

            if (uiItem != null)
            {
                if (uiItem.itemIndex < 0 || uiItem.itemIndex >= _currentTabProducts.Length)
                {
                    Debug.LogErrorFormat("Unexpected itemIndex:{0}, productsNum:{1}", uiItem.itemIndex, _currentTabProducts.Length);
                    return;
                }

                _selectedItem = uiItem.itemIndex;

                Product product = _currentTabProducts[_selectedItem];

                // Selecting a new product clears its new flag in the inventory data and on its
                // cell, and decrements the tab's new count; the tab mark goes off once the count
                // reaches zero.
                if (product.newMark)
                {
                    product.newMark = false;
                    _scroll.PerformItemInPages<UIEquipItem>(_selectedItem, _ => _._newMarkRoot.SetActive(false));

                    _newItemNumInPages[(int)_tabKind]--;
                    if(_newItemNumInPages[(int)_tabKind] <= 0)
                    {
                        _tabNewMarks[(int)_tabKind].SetActive(false);
                    }
                }

                switch (_tabKind)
                {
                    case TabKind.Rod:
                        SingletoneMonoBehaviour<InfoMessageUICtrl>.instance.UpdateText(product.helpMsg);
                        break;

                    // For an accessory, the help text is followed by a line naming who wears it;
                    // the boy is checked first and the line is empty when it is not worn.
                    case TabKind.Accessory:
                        {
                            string equipInfo = string.Empty;
                            ProductAccessory acceProduct = product as ProductAccessory;

                            if (GameData.current.breederData.boyEquipAcce == acceProduct.acceID)
                            {
                                equipInfo = LTX.Garden_Equip_BoyEquiped;
                            }
                            else if (GameData.current.breederData.girlEquipAcce == acceProduct.acceID)
                            {
                                equipInfo = LTX.Garden_Equip_GirlEquiped;
                            }

                            SingletoneMonoBehaviour<InfoMessageUICtrl>.instance.UpdateText(string.Format("{0}\n{1}", product.helpMsg, equipInfo));
                        }
                        break;
                }

                _scroll.PerformItemInPages<UIEquipItem>(_selectedItem, _ => _._cursor.enabled = true);

                // The rod button looks enabled only for a rod that is not already equipped. The
                // accessory buttons always look enabled, because pressing one on an accessory
                // already worn by that sex takes it off.
                switch (_tabKind)
                {
                    case TabKind.Rod:
                        SetBuyButtonColor(!product.equiped);
                        break;

                    case TabKind.Accessory:
                        SetBuyButtonColor(true);
                        break;
                }
            }
            else
            {
                _selectedItem = -1;
                SetBuyButtonColor(false);
            }
        }



        /// <summary>
        /// Equips the selected rod. Pressing it on the rod already equipped only shows a message.
        /// Otherwise the mark moves from the old equipped cell to the new one, the breeder data is
        /// updated and the game is saved.
        /// </summary>
        void OnClickEquipRod()
        {
            if (_selectedItem < 0)
                return;

            Product product = _currentTabProducts[_selectedItem];

            if (product.equiped)
            {
                SingletoneMonoBehaviour<InfoMessageUICtrl>.instance.UpdateText(Message.LTX.Garden_Equip_NowEquiped);
                return;
            }

            _scroll.PerformItemInPages<UIEquipItem>(_equipedRodIndex, _ => _._equipMarkRoot.SetActive(false));

            _equipedRodIndex = _selectedItem;
            _scroll.PerformItemInPages<UIEquipItem>(_equipedRodIndex, _ => _._equipMarkRoot.SetActive(true));

            GameData.current.breederData.EquipRod((product as ProductRod).rodData);

            GameData.Save();

            SingletoneMonoBehaviour<AudioManager>.instance.PlaySE(MasterEnum.SoundEffect.ItemEquip);
            SingletoneMonoBehaviour<InfoMessageUICtrl>.instance.UpdateText(String.Format(Message.LTX.Garden_Equip_DoneEquip, product.name));
        }


        /// <summary>
        /// Toggles the selected accessory on the chosen sex. If that sex already wears it, it is
        /// taken off. Otherwise, if the other sex wears it, it is removed from them first, then it
        /// is put on the chosen sex. For example, an accessory worn by the girl and pressed with
        /// the boy button ends on the boy, with the girl's slot and mark cleared.
        /// </summary>
        void OnClickEquipAcce(Sex sex)
        {
            if (_selectedItem < 0)
                return;

            ProductAccessory product = _currentTabProducts[_selectedItem] as ProductAccessory;
            BreederData breederData = GameData.current.breederData;
            bool takeOff = false;


            var acceID = product.acceID;
            Debug.Log("OnClickEquipAcce:" + sex + ", boyEquip:" + breederData.boyEquipAcce + ", girlEquip:" + breederData.girlEquipAcce + ", product:" + acceID);

            if (sex == Sex.Male)
            {
                if (acceID == breederData.boyEquipAcce)
                {
                    breederData.EquipAcceBoy(App.MasterEnum.Accessory.None);
                    takeOff = true;
                }
                else
                {
                    if (acceID == breederData.girlEquipAcce)
                    {
                        breederData.EquipAcceGirl(App.MasterEnum.Accessory.None);
                        SetEquipedAcceIndices(Sex.Female, -1);
                    }

                    breederData.EquipAcceBoy(acceID);
                }
            }
            else
            {
                if (acceID == breederData.girlEquipAcce)
                {
                    breederData.EquipAcceGirl(App.MasterEnum.Accessory.None);
                    takeOff = true;
                }
                else
                {
                    if (acceID == breederData.boyEquipAcce)
                    {
                        breederData.EquipAcceBoy(App.MasterEnum.Accessory.None);
                        SetEquipedAcceIndices(Sex.Male, -1);
                    }

                    breederData.EquipAcceGirl(acceID);
                }
            }
            Debug.Log(" - boyEquip:" + breederData.boyEquipAcce + ", girlEquip:" + breederData.girlEquipAcce);

            // Moves the chosen sex's equip mark to the selected cell, or just clears it on a
            // take-off.
            SetEquipedAcceIndices(sex, takeOff ? -1 : _selectedItem);


            // The change is saved right away, before the sound and message.
            GameData.Save();
            
            SingletoneMonoBehaviour<AudioManager>.instance.PlaySE(MasterEnum.SoundEffect.ItemEquip);

            if (takeOff)
            {
                SingletoneMonoBehaviour<InfoMessageUICtrl>.instance.UpdateText(Message.LTX.Garden_Equip_TakeOff);
            }
            else
            {
                string msg = string.Format(Message.LTX.Garden_Equip_Equip, sex == Sex.Male ? Message.LTX.Common_Boy : Message.LTX.Common_Girl, product.name);
                SingletoneMonoBehaviour<InfoMessageUICtrl>.instance.UpdateText(msg);
            }
        }

        /// <summary>
        /// Keeps _equipedAcceIndices and the visible equip marks in step: it hides the mark at the
        /// old index when there is one, stores the new index, and shows the mark there unless the
        /// index is -1.
        /// </summary>
        void SetEquipedAcceIndices(Sex sex, int newEquipIndex)
        {
            if (_equipedAcceIndices[(int)sex] >= 0)
            {
                _scroll.PerformItemInPages<UIEquipItem>(_equipedAcceIndices[(int)sex], _ => _._equipMarkRoot.SetActive(false));
            }
            _equipedAcceIndices[(int)sex] = newEquipIndex;
            if (newEquipIndex >= 0)
            {
                _scroll.PerformItemInPages<UIEquipItem>(_equipedAcceIndices[(int)sex], _ => _._equipMarkRoot.SetActive(true));
            }
        }

        void OnClickClose()
        {
            ChangeUI("Default", false);
        }

        /// <summary>
        /// Both arrow handlers clamp to the page range, and the page label and arrows update
        /// through onViewItemChange once the scroll moves.
        /// </summary>
        void OnClickLeftArrow()
        {
            if (_pageIndex > 0)
                _scroll.SetViewItemIndex(_pageIndex - 1);
        }
        void OnClickRightArrow()
        {
            if (_pageIndex < _pageNum - 1)
                _scroll.SetViewItemIndex(_pageIndex + 1);
        }


        #region Products
        /// <summary>
        /// Common view of a rod or an accessory, so the scroll, selection and equip code can handle
        /// either tab through one array.
        /// </summary>
        abstract class Product
        {
            public abstract string name { get; }
            public abstract string helpMsg { get; }
            public abstract string iconName { get; }

            public abstract bool newMark { get; set; }
            public abstract bool equiped { get; }

            public abstract void AdjustIconTransform(Image icon, RectTransform iconTrans);
            public abstract int shopOrder { get; }
        }


        class ProductRod : Product
        {
            Inventory.Rod _rodData;

            public ProductRod(Inventory.Rod inventoryRod)
            {
                _rodData = inventoryRod;
            }

            public Inventory.Rod rodData { get { return _rodData; } }

            public override string name { get { return _rodData.mstRod.name; } }
            public override string helpMsg { get { return _rodData.helpText; } }
            public override string iconName { get { return _rodData.mstRod.iconName; } }
            public override bool newMark { get { return _rodData.newMark; } set { _rodData.newMark = value; } }
            /// <summary>
            /// A rod counts as equipped when the breeder's equipRod is this product's inventory
            /// rod.
            /// </summary>
            public override bool equiped { get { return GameData.current.breederData.equipRod == _rodData; } }
            public override void AdjustIconTransform(Image icon, RectTransform iconTrans)
            {
                icon.SetNativeSize();
                iconTrans.anchoredPosition = Vector2.zero;
            }
            public override int shopOrder { get { return _rodData.mstRod.shopOrder; } }
        }


        class ProductAccessory : Product
        {
            Inventory.Item _itemData;
            App.MasterData.Item _mstItem;

            public ProductAccessory(Inventory.Item itemData)
            {
                _itemData = itemData;
            }

            /// <summary>
            /// The accessory enum value is derived from the inventory item ID each time it is read,
            /// and is compared with the breeder's boy and girl slots.
            /// </summary>
            public App.MasterEnum.Accessory acceID { get { return App.MasterData.Item.ConvertToAcceID(_itemData.ID); } }

            public override string name { get { return mstItem.name; } }
            public override string helpMsg { get { return mstItem.help; } }
            public override string iconName { get { return mstItem.iconName; } }
            public override bool newMark { get { return _itemData.newMark; } set { _itemData.newMark = value; } }
            /// <summary>
            /// An accessory counts as equipped when either the girl or the boy wears it.
            /// </summary>
            public override bool equiped { get { return (GameData.current.breederData.girlEquipAcce == acceID) || (GameData.current.breederData.boyEquipAcce == acceID); } }
            public override void AdjustIconTransform(Image icon, RectTransform iconTrans)
            {
                icon.SetNativeSize();
                iconTrans.anchoredPosition = Vector2.zero;
            }
            /// <summary>
            /// Reads the cached field directly rather than through mstItem, so it relies on mstItem
            /// having been read at least once before.
            /// </summary>
            public override int shopOrder { get { return _mstItem.shopOrder; } }

            /// <summary>
            /// Looks up the master item on first use and caches it for later calls.
            /// </summary>
            App.MasterData.Item mstItem
            {
                get
                {
                    if (_mstItem == null)
                        _mstItem = App.MasterData.Item.Select(_itemData.ID);
                    return _mstItem;
                }
            }
        }
        #endregion Products
    }



    /// <summary>
    /// Lets the scroll create UIEquipItem cells for this list; the other items roots below do the
    /// same for inventory and shop cells.
    /// </summary>
    public class UIEquipItemsRoot : UIScrollItemsRoot
    {
        protected override UIScrollItemBase CreateItem()
        {
            return new UIEquipItem();
        }
    }

    public class UIEquipItem : UIScrollItemBase
    {
        public GameObject _root;
        public UIButton _button;
        public Image _icon;
        public RectTransform _iconRectTrans;
        public GameObject _newMarkRoot, _equipMarkRoot;
        public Image _cursor;

        public Graphic[] _graphics;

        /// <summary>
        /// Binds the cell's child objects by name (ItemIcon, NewMark, EMark, Select, Button), so
        /// the cell prefab must contain them. The graphics from the root and its children are
        /// gathered so SetColor can tint the whole cell.
        /// </summary>
        public override void Initialize(UIScrollItemsRoot itemsRoot, GameObject gameObject)
        {
            _root = gameObject;
            _icon = gameObject.transform.Find("ItemIcon").GetComponent<Image>();
            _iconRectTrans = _icon.GetComponent<RectTransform>();
            _newMarkRoot = gameObject.transform.Find("NewMark").gameObject;
            _equipMarkRoot = gameObject.transform.Find("EMark").gameObject;
            _cursor = gameObject.transform.Find("Select").GetComponent<Image>();

            var graphicList = new List<Graphic>();
            graphicList.AddRange(gameObject.GetComponents<Graphic>());
            graphicList.AddRange(gameObject.GetComponentsInChildren<Graphic>());
            _graphics = graphicList.ToArray();

            _button = gameObject.transform.Find("Button").GetComponent<UIButton>();
            // Clears listeners already on the button before OnUpdateScrollItem adds its selection
            // handler.
            _button.onClick.RemoveAllListeners();
        }

        /// <summary>
        /// Applies one colour to every collected graphic of the cell.
        /// </summary>
        public void SetColor(Color color)
        {
            for (int i = 0; i < _graphics.Length; i++)
                _graphics[i].color = color;
        }
    }

    public class UIInventoryItem : UIScrollItemBase
    {
        public GameObject _root;
        public UIButton _button;
        public Image _icon;
        public RectTransform _iconRectTrans;
        public UnityEngine.UI.Text _num;
        public GameObject _newMarkRoot;
        public Image _cursor;

        public Graphic[] _graphics;

        /// <summary>
        /// Same binding as the equip cell, but it has a Text child for the item count and no equip
        /// mark.
        /// </summary>
        public override void Initialize(UIScrollItemsRoot itemsRoot, GameObject gameObject)
        {
            _root = gameObject;
            _icon = gameObject.transform.Find("ItemIcon").GetComponent<Image>();
            _iconRectTrans = _icon.GetComponent<RectTransform>();
            _num = gameObject.transform.Find("Text").GetComponent<UnityEngine.UI.Text>();
            _newMarkRoot = gameObject.transform.Find("NewMark").gameObject;
            _cursor = gameObject.transform.Find("Select").GetComponent<Image>();

            var graphicList = new List<Graphic>();
            graphicList.AddRange(gameObject.GetComponents<Graphic>());
            graphicList.AddRange(gameObject.GetComponentsInChildren<Graphic>());
            _graphics = graphicList.ToArray();

            _button = gameObject.transform.Find("Button").GetComponent<UIButton>();
            _button.onClick.RemoveAllListeners();
        }

        public void SetColor(Color color)
        {
            for (int i = 0; i < _graphics.Length; i++)
                _graphics[i].color = color;
        }
    }
    public class UIShopItem : UIScrollItemBase
    {
        public GameObject _root;
        public UIButton _button;
        public Image _icon;
        public RectTransform _iconRectTrans;
        public UnityEngine.UI.Text _money;
        public GameObject _newMarkRoot;
        public Image _cursor;

        public Graphic[] _graphics;

        /// <summary>
        /// Like the inventory cell, but its Text child holds the price, and its button is taken
        /// from the cell root itself rather than from a child named Button.
        /// </summary>
        public override void Initialize(UIScrollItemsRoot itemsRoot, GameObject gameObject)
        {
            _root = gameObject;
            _icon = gameObject.transform.Find("ItemIcon").GetComponent<Image>();
            _iconRectTrans = _icon.GetComponent<RectTransform>();
            _money = gameObject.transform.Find("Text").GetComponent<UnityEngine.UI.Text>();
            _newMarkRoot = gameObject.transform.Find("NewMark").gameObject;
            _cursor = gameObject.transform.Find("Select").GetComponent<Image>();

            var graphicList = new List<Graphic>();
            graphicList.AddRange(gameObject.GetComponents<Graphic>());
            graphicList.AddRange(gameObject.GetComponentsInChildren<Graphic>());
            _graphics = graphicList.ToArray();

            _button = gameObject.GetComponent<UIButton>();
            _button.onClick.RemoveAllListeners();
        }

        public void SetColor(Color color)
        {
            for (int i = 0; i < _graphics.Length; i++)
                _graphics[i].color = color;
        }
    }

    public class UIInventoryItemsRoot : UIScrollItemsRoot
    {
        protected override UIScrollItemBase CreateItem()
        {
            return new UIInventoryItem();
        }
    }

    public class UIShopItemsRoot : UIScrollItemsRoot
    {
        protected override UIScrollItemBase CreateItem()
        {
            return new UIShopItem();
        }
    }
}
