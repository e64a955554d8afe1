/*
 * Runs the garden shop screen, a UI layer that sells rods and items. Each time it opens, it
 * rebuilds four product lists from the saved shop open data. Rods the player already owns are left
 * out, and each list is sorted by shopOrder. The chosen tab's list is shown in pages through an
 * infinite scroll. Picking a slot records its index in _selectedItem, clears its new mark and
 * shows its help text. Buying opens BuyDialog, which adds the goods, spends money, saves and hands
 * back to AfterBuy; AfterBuy needs _selectedItem to still point at the bought product.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using DG.Tweening;
using UnityEngine.UI;
using UnityEngine.Events;
using App.MasterData;
using App.MasterEnum;

namespace App.Garden {
	/// <summary>
	/// ショップUI
	/// </summary>
	class UIGarden_Shop : UILayer {
#region Define
		/// <summary>
		/// Values double as array indexes for _tabToggles, _tabNewMarks and _newItemNumInPages, and
		/// tab child "Tab"+i maps to value i; MaxNum sizes the counter array.
		/// </summary>
		private enum TabKind {
			Rod = 0,
			Food,
			Ability,
			Special,

			MaxNum,
		}

		/// <summary>
		/// Gives the list, the buy dialog and the buy checks one view over a rod or item master row
		/// plus its OpenProduct record, so they never branch on the master type except for atlas
		/// and rod-only steps.
		/// </summary>
		private abstract class Product {
			public abstract int masterID { get; }
			public abstract int shopOrder { get; }
			public abstract string name { get; }
			public abstract int price { get; }
			public abstract string helpMsg { get; }
			public abstract string iconName { get; }
			public abstract bool newMark { get; set; }
			public abstract Vector2 iconOffset { get; }
			public abstract bool canBuy { get; }

			public abstract void AddToInventory(int num);
			public abstract string GetCannotBuyReason();
		}

		/// <summary>
		/// The master row is looked up by casting openProduct.masterID to the Rod enum; iconOffset
		/// stays zero.
		/// </summary>
		private class ProductRod : Product {
			public App.MasterData.Rod _mstRod;

			ShopOpenData.OpenProduct _openProduct;
			Vector2 _iconOffset = Vector2.zero;

			public ProductRod(ShopOpenData.OpenProduct openProduct) {
				_mstRod = App.MasterData.Rod.Select((App.MasterEnum.Rod)openProduct.masterID);
				_openProduct = openProduct;
			}

			public override int masterID { get { return (int)_mstRod.id; } }
			public override int shopOrder { get { return _mstRod.shopOrder; } }
			public override string name { get { return _mstRod.name; } }
			public override int price { get { return _mstRod.price; } }
			public override string helpMsg { get { return _mstRod.helpText; } }
			public override string iconName { get { return _mstRod.iconName; } }
			/// <summary>
			/// The setter writes into the stored OpenProduct, the record taken from GameData's shop
			/// open data lists.
			/// </summary>
			public override bool newMark { get { return _openProduct.newMark; } set { _openProduct.newMark = value; } }
			public override Vector2 iconOffset { get { return _iconOffset; } }
			public override bool canBuy {
				get {
					// A rod is buyable only when money covers the price and the inventory does not
					// already hold it.
					return GameData.current.IsMoneyEnought(this.price) &&
						!GameData.current.inventory.ExistsRodForShop(_mstRod.id);
				}
			}

			public override void AddToInventory(int num) {
				// 釣竿は複数もてないので num は考慮しない
				GameData.current.inventory.AddRod(_mstRod.id);
			}

			/// <summary>
			/// Checks run in the same order as canBuy, so a rod that is both too dear and already
			/// owned reports the gold reason; null means it can be bought.
			/// </summary>
			public override string GetCannotBuyReason() {
				if(!GameData.current.IsMoneyEnought(price)) {
					return LTX.Garden_Shop_CannotBuyReason_Gold;
				} else if(GameData.current.inventory.ExistsRodForShop(_mstRod.id)) {
					return LTX.Garden_Shop_CannotBuyReason_Soldout;
				} else {
					return null;
				}
			}
		}

		private class ProductItem : Product {
			public App.MasterData.Item _mstItem;

			string _helpMsg = null;
			ShopOpenData.OpenProduct _openProduct;

			public ProductItem(ShopOpenData.OpenProduct openProduct) {
				_mstItem = App.MasterData.Item.Select((App.MasterEnum.Item)openProduct.masterID);
				_openProduct = openProduct;
			}

			public override int masterID { get { return (int)_mstItem.id; } }
			public override int shopOrder { get { return _mstItem.shopOrder; } }
			public override string name { get { return _mstItem.name; } }
			public override int price { get { return _mstItem.price; } }
			/// <summary>
			/// Built once from the help text and the held count, then cached; AddToInventory clears
			/// the cache so the next read shows the new count.
			/// </summary>
			public override string helpMsg {
				get {
					if(_helpMsg == null)
						_helpMsg = string.Format(LTX.Garden_Shop_ItemHelpMsg, _mstItem.help, GameData.current.inventory.GetItemNum(_mstItem.id));
					return _helpMsg;
				}
			}
			public override string iconName { get { return _mstItem.iconName; } }
			public override bool newMark { get { return _openProduct.newMark; } set { _openProduct.newMark = value; } }
			public override Vector2 iconOffset { get { return AppConst.ItemIconOffset; } }
			public override bool canBuy {
				get {
					// Items stop being buyable at 999 held; at 998 one more can still be bought.
					return GameData.current.IsMoneyEnought(this.price) &&
						GameData.current.inventory.GetItemNum(_mstItem.id) < 999;
				}
			}

			public override void AddToInventory(int num) {
				GameData.current.inventory.AddItem(_mstItem.id, num);
				_helpMsg = null; // 所持アイテムが変わったので再作成が必要
			}

			public override string GetCannotBuyReason() {
				if(!GameData.current.IsMoneyEnought(price)) {
					return LTX.Garden_Shop_CannotBuyReason_Gold;
				} else if(GameData.current.inventory.GetItemNum(_mstItem.id) >= 999) {
					return LTX.Garden_Shop_CannotBuyReason_TooMany;
				} else {
					return null;
				}
			}
		}

		// 個数選択ダイアログ
		private class BuyDialog {
			/// <summary>
			/// Two digits, so the dialog amount ranges from 0 to 99.
			/// </summary>
			private const int FigureMax = 2;

			/// <summary>
			/// Figure 0 is the ones digit and figure 1 the tens digit. The arrow buttons never
			/// store a digit themselves; they pass the proposed digit to the callback, which
			/// decides what is kept.
			/// </summary>
			private class Figure {
				int _figure;
				int _num;

				Text _numText;
				System.Action<int, int> _onAmountChanged;
				GameObject _upButtonRoot;
				GameObject _downButtonRoot;

				public Figure(int figure, Transform rootTrans, Text numText, System.Action<int, int> onAmountChanged) {
					_num = 0;

					_figure = figure;
					_numText = numText;
					_numText.text = _num.ToString();
					_onAmountChanged = onAmountChanged;

					var upButton = rootTrans.Find("UpButton").GetComponent<UIButton>();
					upButton.onClick.SetListener(() => {
						this.OnClickChangeNum(1);
					});
					_upButtonRoot = upButton.gameObject;

					var downButton = rootTrans.Find("DownButton").GetComponent<UIButton>();
					downButton.onClick.SetListener(() => {
						this.OnClickChangeNum(-1);
					});
					_downButtonRoot = downButton.gameObject;
				}

				public int num {
					get { return _num; }
					set { _num = value; }
				}

				public void UpdateNumText() {
					_numText.text = _num.ToString();
				}

				void OnClickChangeNum(int add) {
					int newNum = 0;
					if(add > 0) {
						// Digits wrap: 9 plus 1 gives 0, and for 0 minus 1 the +10 gives
						// (0+10-1)%10 = 9 instead of a negative number.
						newNum = (_num + add) % 10;
					} else {
						newNum = (_num + 10 + add) % 10;
					}
					_onAmountChanged(newNum, _figure);
				}

				/// <summary>
				/// With onlyButtons set, the digit text keeps its state and only the arrows are
				/// toggled; rods use this to show a fixed 1 without arrows.
				/// </summary>
				public void SetEnable(bool enable, bool onlyButtons = false) {
					if(!onlyButtons)
						_numText.gameObject.SetActive(enable);
					_upButtonRoot.SetActive(enable);
					_downButtonRoot.SetActive(enable);
				}
			}

			UIGarden_Shop _shopUI;
			GameObject _root;
			Text _title;
			Image _icon;
			RectTransform _iconRectTrans;
			ButtonProxy _yesButton;
			Text _buyMoney;
			Image _bgSingle;
			Image _bgMulti;
			Figure[] _figures;
			/// <summary>
			/// Last amount passed to UpdateBuyMoneyText; the purchase coroutine charges and adds
			/// exactly this many.
			/// </summary>
			int _totalAmount = 1;
			Product _product;
			Text _possesionNumText;
			/// <summary>
			/// Upper limit on the amount: 1 for rods; for items, the smaller of affordable count
			/// and room left below 999.
			/// </summary>
			int _numOfCanBuy;
			UIAnimator _uiAnimator;

			/// <summary>
			/// Figure i pairs text "Amount"+i under AmountWin with buttons "Item"+i under Figures.
			/// </summary>
			public BuyDialog(UIGarden_Shop shopUI, Transform rootTrans) {
				_shopUI = shopUI;

				var t = rootTrans;
				_root = t.gameObject;
				_title = t.FindRecursive("Title").GetComponentInChildren<Text>();
				_icon = t.FindRecursive("Base/ItemIcon").GetComponent<Image>();
				_iconRectTrans = _icon.GetComponent<RectTransform>();
				_buyMoney = t.FindRecursive("InfoWin/Money").GetComponent<Text>();
				_possesionNumText = t.FindRecursive("InfoWin/Possesion").GetComponent<Text>();

				_yesButton = new ButtonProxy(t.FindRecursive("YesButton"), OnClickBuyDialogYes);
				_yesButton.SetText(LTX.Common_Buy);
				var noButton = t.FindRecursive("NoButton").GetComponent<UIButton>();
				noButton.onClick.SetListener(OnClickBuyDialogNo);
				noButton.GetComponentInChildren<Text>().text = LTX.Common_Cancel2;

				var amountTextParent = rootTrans.FindRecursive("AmountWin");
				var figureObjParent = rootTrans.FindRecursive("Figures");

				_figures = new Figure[FigureMax];
				for(int i = 0; i < _figures.Length; i++) {
					var numText = amountTextParent.Find("Amount" + i).GetComponent<Text>();
					_figures[i] = new Figure(i, figureObjParent.Find("Item" + i), numText, OnAmountChangedWithCheck);
				}

				_bgSingle = amountTextParent.Find("BGSingle").GetComponent<Image>();
				_bgMulti = amountTextParent.Find("BGMulti").GetComponent<Image>();

				_uiAnimator = rootTrans.GetComponentInChildren<UIAnimator>();
				_uiAnimator.Initialize();
			}

			// 開く
			public void Open(Product product) {
				_product = product;
				_root.SetActive(true);

				// Registered at dialog priority so the back key closes this dialog; Close removes
				// the handler.
				BackKeyObserver.AddHandler(this.OnPushBackKey, BackKeyObserver.Priority.SceneUIDialog);

				_title.text = product.name;
				var atlasId = _product is ProductRod ? SpriteAtlasID.Rod : SpriteAtlasID.UI_Item;
				_icon.sprite = SpriteManager.GetOrLoadAtlas(atlasId).GetSprite(product.iconName);
				_iconRectTrans.anchoredPosition = product.iconOffset;
				_icon.SetNativeSize();

				for(int i = 0; i < FigureMax; i++) {
					// Digits reset to tens 0, ones 1, so each open starts at amount 1.
					_figures[i].num = (i == 0 ? 1 : 0);
					_figures[i].UpdateNumText();
				}

				if(_product is ProductRod) {
					// For a rod, the tens digit is hidden completely while the ones digit keeps
					// its text but loses its arrows, fixing the amount at 1.
					for(int i = 0; i < _figures.Length; i++) _figures[i].SetEnable(false, i == 0);
					_bgSingle.enabled = true;
					_bgMulti.enabled = false;
					_numOfCanBuy = 1;
					_possesionNumText.text = "0";
				} else {
					for(int i = 0; i < _figures.Length; i++) _figures[i].SetEnable(true);
					_bgSingle.enabled = false;
					_bgMulti.enabled = true;
					
					// 買えるアイテムの個数を算出
					_numOfCanBuy = (int)(GameData.current.GetMoney() / product.price);
					int possesionNum = GameData.current.inventory.GetItemNum((App.MasterEnum.Item)product.masterID);
					_numOfCanBuy = Mathf.Min(999 - possesionNum, _numOfCanBuy);
					Debug.LogFormat("_numOfCanBuy:{0}", _numOfCanBuy);

					_possesionNumText.text = possesionNum.ToString();
				}

				// Sets _totalAmount to 1 and enables Yes only if at least one can be bought.
				UpdateBuyMoneyText(1);

				_uiAnimator.Open();
			}

			// 閉じる
			public void Close() {
				// Clears _product and hides the root; this runs on cancel, on the back key and
				// after a purchase.
				BackKeyObserver.RemoveHandler(this.OnPushBackKey);
				_product = null;
				_root.SetActive(false);
			}

			bool OnPushBackKey() {
				this.Close();
				return true;
			}

			void OnClickBuyDialogYes() {
				// Disabled so a second tap cannot start another purchase while the coroutine
				// waits; UpdateBuyMoneyText in the next Open enables it again.
				_yesButton._button.interactable = false;
				_shopUI.StartCoroutine(this.CoClickBuyDialogYes());
			}

			/// <summary>
			/// Goods are added first, then a rod's medal check is awaited, then money is spent and
			/// the game saved. Close runs only after that, and AfterBuy comes last, which relies on
			/// _selectedItem still indexing the bought product.
			/// </summary>
			IEnumerator CoClickBuyDialogYes() {
				SingletoneMonoBehaviour<AudioManager>.instance.PlaySE(MasterEnum.SoundEffect.BuyItem);

				// Computed before Close nulls _product; for example price 120 with amount 3
				// charges 360.
				int payMoney = _product.price * _totalAmount;
				Debug.LogFormat("Buy Amount:{0}, Money:{1}", _totalAmount, payMoney);

				_product.AddToInventory(_totalAmount);
				if(_product is ProductRod) {
					// 釣竿の場合は個別アチーブ達成
					yield return GameData.current.medalData.CoCheckAchieveRod();
				}

				// お金を消費
				GameData.current.ConsumeMoney(payMoney);

				GameData.Save();
				this.Close();

				_shopUI.AfterBuy();
			}

			void OnClickBuyDialogNo() {
				this.Close();
			}

			void OnAmountChangedWithCheck(int num, int figure) {
				OnAmountChanged(num, figure, true);
			}

			/// <summary>
			/// Commits the digit, then recomputes the whole amount. If the amount is over the
			/// limit, every digit is rewritten from the limit with the check turned off, so the
			/// inner calls cannot clamp again. Example with limit 23: ones 5 and tens raised to 3
			/// gives 35. Tens becomes 2 (shows 25), then ones becomes 3, and the last call leaves
			/// the text and money at 23.
			/// </summary>
			void OnAmountChanged(int num, int figure, bool withCheck) {
				// 入力前の数字を保持
				int beforeNum = _figures[figure].num;
				_figures[figure].num = num;

				// 今の数字から現在の個数を算出
				int amount = CalcAmount(_figures);

				// 買える数より多かったら、買える数に変更
				if(withCheck && amount > _numOfCanBuy) {
					amount = _numOfCanBuy;

					// 個数設定を購入できるものにする
					for(int i = _figures.Length - 1; i >= 0; i--) {
						// For i 0 this is limit%10; for i 1 it is limit/10%10; 23 gives 3 and 2.
						num = ( i == 0 ? _numOfCanBuy : _numOfCanBuy / (10 * i) ) % 10;
						OnAmountChanged(num, i, false);
					}
					return;
				}

				// 数字をテキストに反映
				_figures[figure].UpdateNumText();

				UpdateBuyMoneyText(amount);
			}

			/// <summary>
			/// Digit i is weighted 10^i: ones 3 and tens 2 give 3 + 20 = 23.
			/// </summary>
			static int CalcAmount(Figure[] figures) {
				int keta = 1;
				int amount = 0;
				for(int i = 0; i < figures.Length; i++) {
					amount += (figures[i].num * keta);
					keta *= 10;
				}
				return amount;
			}

			/// <summary>
			/// Yes is enabled only for amounts from 1 up to _numOfCanBuy; the label shows price
			/// times amount.
			/// </summary>
			void UpdateBuyMoneyText(int totalAmount) {
				_totalAmount = totalAmount;

				_buyMoney.text = Utility.MoneyFormatString(_product.price * _totalAmount);

				bool interactable = !(_totalAmount > _numOfCanBuy ||
					_totalAmount == 0);
				_yesButton._button.interactable = interactable;
			}
		}
#endregion Define

		UnityEngine.UI.Text _pageIndexText;
		UIButton _leftArrowButton;
		UIButton _rightArrowButton;
		UIButton _buyButton;
		UnityEngine.UI.Graphic[] _buyButtonGraphics;
		BuyDialog _buyDialog;
		Toggle[] _tabToggles;
		GameObject[] _tabNewMarks;
		/// <summary>
		/// One scroll item is a page holding _uiItemNumInPage product slots.
		/// </summary>
		int _pageIndex, _pageNum;
		TabKind _tabKind;
		/// <summary>
		/// Points at one of the four tab lists; _selectedItem indexes into it, and -1 means nothing
		/// is selected.
		/// </summary>
		IList<Product> _currentTabProducts;
		List<Product> _productRods, _productFoods, _productAbilities, _productSpecials;
		InfiniteScroll _scroll;
		int _uiItemNumInPage;
		int _selectedItem = -1;
		/// <summary>
		/// Count per tab of products still showing a new mark; when it reaches zero, the tab mark
		/// is hidden and that tab's marks are cleared in the open data.
		/// </summary>
		int[] _newItemNumInPages = new int[(int)TabKind.MaxNum];

		string ShopMasterDefaultText { get { return LTX.Garden_Shop_WelcomeDefault; } }
		string ShopMasterWelcomeWithNewText { get { return LTX.Garden_Shop_WelcomeNewItem; } }
		string ShopMasterAfterBuyText { get { return LTX.Garden_Shop_ThankYou; } }
		/// <summary>
		/// Only tints the button; it stays clickable, and OnClickBuy checks canBuy again.
		/// </summary>
		void SetBuyButtonColor(bool canBuy) {
			Color color = canBuy ? Color.white : Color.gray;
			_buyButton.targetGraphic.color = color;
			for(int i = 0; i < _buyButtonGraphics.Length; i++) {
				_buyButtonGraphics[i].color = color;
			}
		}

		void SetInfoMessage(string msg) {
			SingletoneMonoBehaviour<InfoMessageUICtrl>.instance.Display(InfoMessageWindowType.Default, msg, InfoMessageSpeeker.Nav03);
		}

		public override bool CanChangeToDefault() {
			return true;
		}

		public override bool OnPushBackKey() {
			// UIダイアログ中は OnPushBackKey を観測しない
			this.OnClickClose();
			return true;
		}

		protected override void OnInitialize(GameObject root) {
			var t = _rootTrans.FindRecursive("Win");
			_pageIndexText = t.Find("PageIndex").GetComponent<Text>();

			var scrollRect = t.GetComponentInChildren<ScrollRect>();
			_scroll = scrollRect.GetComponentInChildren<InfiniteScroll>();
			_scroll.Initialize(OnUpdateScrollItem);
			// Fires when the viewed page changes. Max(1, ...) makes an empty tab read "1/1", and
			// each arrow is hidden at its end of the range.
			_scroll.onViewItemChange.AddListener((int itemNo) => {
				_pageIndex = itemNo;
				_pageIndexText.text = string.Format("{0}/{1}", _pageIndex + 1, Mathf.Max(1, _pageNum));
				_leftArrowButton.gameObject.SetActive(_pageIndex > 0);
				_rightArrowButton.gameObject.SetActive(_pageIndex < _pageNum - 1);
			});
			// Slots per page equal the child count of the page template, inactive children
			// included.
			_uiItemNumInPage = _scroll.GetComponentInChildren<UIScrollItemsRoot>(true).transform.childCount;

			var tabTexts = new string[] {
				LTX.Garden_Shop_Tab1,
				LTX.Garden_Shop_Tab2,
				LTX.Garden_Shop_Tab3,
				LTX.Garden_Shop_Tab4,
			};
			var tabsTrans = _rootTrans.FindRecursive("Tabs");
			_tabNewMarks = new GameObject[tabsTrans.childCount];
			_tabToggles = new Toggle[tabsTrans.childCount];
			// A missing "Tab"+i child is skipped, leaving null entries in both arrays at that
			// index.
			for(int i = 0; i < tabsTrans.childCount; i++) {
				var tabTrans = tabsTrans.Find("Tab" + i);
				if(tabTrans == null) continue;

				var tabKind = (TabKind)i;
				tabTrans.GetComponentInChildren<Text>().text = tabTexts[i];
				var toggle = tabTrans.GetComponent<Toggle>();
				// Only the switch-on event acts; the decide sound plays only once doneOpen is set.
				toggle.onValueChanged.AddListener(stat => {
					if(stat) {
						if(doneOpen)
							SingletoneMonoBehaviour<AudioManager>.instance.PlaySE(MasterEnum.SoundEffect.Decide);
						OnClickTab(tabKind);
					}
				});
				_tabNewMarks[i] = tabTrans.Find("NewMark").gameObject;
				_tabToggles[i] = toggle;
			}

			_buyDialog = new BuyDialog(this, _rootTrans.FindRecursive("BuyDialog"));
			// Starts hidden; Close also drops any back-key handler.
			_buyDialog.Close();

			_leftArrowButton = _rootTrans.FindRecursive("LeftArrow").GetComponent<UIButton>();
			_leftArrowButton.onClick.SetListener(OnClickLeftArrow);
			_rightArrowButton = _rootTrans.FindRecursive("RightArrow").GetComponent<UIButton>();
			_rightArrowButton.onClick.SetListener(OnClickRightArrow);

			var closeButton = _rootTrans.FindRecursive("CloseButton").GetComponent<UIButton>();
			closeButton.onClick.SetListener(OnClickClose);

			var buyButton = _rootTrans.FindRecursive("BuyButton").GetComponent<UIButton>();
			buyButton.onClick.SetListener(OnClickBuy);
			_buyButton = buyButton;
			_buyButtonGraphics = _buyButton.GetComponentsInChildren<Graphic>();
			// Starts gray because no product is selected yet.
			this.SetBuyButtonColor(false);
		}

		/// <summary>
		/// New-mark counters are zeroed before being counted again, since this runs on every open.
		/// </summary>
		private void InitializeProducts() {
			// リセット
			for(int i = 0; i < _newItemNumInPages.Length; i++) {
				_newItemNumInPages[i] = 0;
			}

			var openData = GameData.current.shopOpenData;
			var inventory = GameData.current.inventory;

			// 竿
			var rodList = openData.openedRodList;
			_productRods = new List<Product>(rodList.Count);
			for(int i = 0; i < rodList.Count; i++) {
				var openProduct = rodList[i];
				if(inventory.ExistsRodForShop((App.MasterEnum.Rod)openProduct.masterID)) {
					// 所有中の竿は除外
					continue;
				}

				_productRods.Add(new ProductRod(openProduct));
				if(openProduct.newMark) _newItemNumInPages[(int)TabKind.Rod]++;
			}
			// Owned rods were skipped above, so the rod tab lists only rods not yet held.
			_productRods.Sort(ProductSortComp);

			// えさ
			_productFoods = SetupItemProductList(openData.openedFoodList, TabKind.Food);
			// 能力
			_productAbilities = SetupItemProductList(openData.openedAbilityList, TabKind.Ability);
			// 特別
			_productSpecials = SetupItemProductList(openData.openedSpecialList, TabKind.Special);
		}

		List<Product> SetupItemProductList(List<ShopOpenData.OpenProduct> openProductList, TabKind tabKind) {
			var product = new List<Product>(openProductList.Count);
			for(int i = 0; i < openProductList.Count; i++) {
				var openProduct = openProductList[i];
				product.Add(new ProductItem(openProduct));
				if(openProduct.newMark) _newItemNumInPages[(int)tabKind]++;
			}
			product.Sort(ProductSortComp);
			return product;
		}

		/// <summary>
		/// Ascending shopOrder, by subtracting the two values.
		/// </summary>
		static int ProductSortComp(Product a, Product b) {
			return a.shopOrder - b.shopOrder;
		}

		protected override void OnOpen() {
			SingletoneMonoBehaviour<HeaderUICtrl>.instance.SetMenuWinText(LTX.Garden_Shop_WinTitle);

			this.InitializeProducts();

			var openData = GameData.current.shopOpenData;
			bool[] newMarkStats = new bool[] {
				openData.existsAnyNewRod,
				openData.existsAnyNewFood,
				openData.existsAnyNewAbility,
				openData.existsAnyNewSpecial,
			};
			for(int i = 0; i < newMarkStats.Length; i++) {
				_tabNewMarks[i].SetActive(newMarkStats[i]);
			}

			// Opens on the rod tab unless every rod is owned; in that case it opens on the food
			// tab.
			TabKind tabKind = (TabKind)(_productRods.Count > 0 ? 0 : 1);
			_tabToggles[(int)tabKind].isOn = true;
			// Called directly because the toggle's OnClickTab returns early when _tabKind already
			// equals this tab from an earlier visit, which would leave the freshly built lists
			// unshown.
			this.ChangeTab(tabKind);

			this.SetInfoMessage(openData.existsAnyNewProduct ?
				this.ShopMasterWelcomeWithNewText : this.ShopMasterDefaultText);
		}

		/// <summary>
		/// Fills one page: with 6 slots, page 2 shows products 12 to 17. Slots past the end of the
		/// list are hidden, and sold-out or unaffordable products are tinted gray.
		/// </summary>
		void OnUpdateScrollItem(int scrollItemIndex, GameObject scrollItemRoot) {
			var atlasId = _tabKind == TabKind.Rod ?
				SpriteAtlasID.Rod : SpriteAtlasID.UI_Item;
			var atlas = SpriteManager.GetOrLoadAtlas(atlasId);

			int itemIndex = scrollItemIndex * _uiItemNumInPage;
			var scrollItems = scrollItemRoot.GetComponentInChildren<UIScrollItemsRoot>();
			for(int i = 0; i < scrollItems.uiItems.Length; i++) {
				var ui = scrollItems.uiItems[i] as UIShopItem;
				if(itemIndex < this._currentTabProducts.Count) {
					ui._root.SetActive(true);

					var product = this._currentTabProducts[itemIndex];
					ui._icon.sprite = atlas.GetSprite(product.iconName);
					ui._iconRectTrans.anchoredPosition = product.iconOffset;
					ui._icon.SetNativeSize();
					ui._money.text = Utility.MoneyFormatString(product.price);
					ui._newMarkRoot.SetActive(product.newMark);
					ui.SetColor(product.canBuy ? Color.white : Color.gray);
					ui._cursor.enabled = _selectedItem == itemIndex;

					// The listener passes the slot itself; SetSelectedItem reads the slot's
					// itemIndex.
					ui._button.onClick.SetListener(() => SetSelectedItem(ui));
					itemIndex++;
				} else {
					ui._root.SetActive(false);
				}
			}
		}

		// タブを変える
		void ChangeTab(TabKind tabKind) {
			_tabKind = tabKind;
			if(_tabKind == TabKind.Rod) {
				_currentTabProducts = _productRods;
			} else if(_tabKind == TabKind.Food) {
				_currentTabProducts = _productFoods;
			} else if(_tabKind == TabKind.Ability) {
				_currentTabProducts = _productAbilities;
			} else if(_tabKind == TabKind.Special) {
				_currentTabProducts = _productSpecials;
			}
			// 選択中のアイテムを元に戻す
			SetSelectedItem(null);
			// For example, 13 products with 6 slots need ceil(2.17) = 3 pages; an empty tab gives
			// 0 pages.
			_pageNum = Mathf.CeilToInt((float)_currentTabProducts.Count / _uiItemNumInPage);
			_scroll.SetMaxScrollItem(_pageNum);
			_scroll.SetViewItemIndex(0);

			// When the rod tab is empty, a sold-out message is shown; otherwise the info message
			// is hidden.
			if(_tabKind == TabKind.Rod && _productRods.Count == 0) {
				SetInfoMessage(LTX.Garden_Shop_RodSoldout);
			} else {
				SingletoneMonoBehaviour<InfoMessageUICtrl>.instance.Hide();
			}
		}

		// 購入後に呼ばれる
		void AfterBuy() {
			// Read before SetSelectedItem(null) at the end resets the index to -1.
			var boughtProduct = _currentTabProducts[_selectedItem];

			// ボタン色変更
			_scroll.PerformPages((sciIndex, sci) => {
				if(sciIndex < 0 || sciIndex >= _pageNum) return;

				var sciItemsRoot = sci.GetComponentInChildren<UIScrollItemsRoot>();
				int itemIndex = sciItemsRoot.index * _uiItemNumInPage;
				for(int j = 0; j < sciItemsRoot.uiItems.Length; j++) {
					if(itemIndex >= this._currentTabProducts.Count) break;
					var ui = sciItemsRoot.uiItems[j] as UIShopItem;

					var product = this._currentTabProducts[itemIndex];
					ui.SetColor(product.canBuy ? Color.white : Color.gray);
					itemIndex++;
				}
			});

			// The rod list is not rebuilt, so the bought rod stays listed and turns gray, because
			// its canBuy now fails on ownership.
			if(_tabKind == TabKind.Rod) {
				// 釣竿の場合はその場で装着するか聞く
				DialogWindow.OpenYesNo(LTX.Garden_Shop_EquipNow, () => {
					var boughtRod = boughtProduct as ProductRod;
					GameData.current.breederData.EquipRod(GameData.current.inventory.GetRodForShop(boughtRod._mstRod.id));
					SingletoneMonoBehaviour<AudioManager>.instance.PlaySE(MasterEnum.SoundEffect.ItemEquip);

					var gardenCtrl = this.GetParentScene<GardenCtrl>();
					gardenCtrl.SetupBreederRod();

					GameData.Save();
				}, null);
			}

			this.SetSelectedItem(null);
			this.SetInfoMessage(this.ShopMasterAfterBuyText);
		}

		void OnClickTab(TabKind tabKind) {
			if(_tabKind == tabKind) return;
			this.ChangeTab(tabKind);
		}

		/// <summary>
		/// Removes the old cursor, then either selects the given slot or, for null, deselects and
		/// grays the buy button. An out-of-range index logs an error and leaves nothing selected.
		/// </summary>
		void SetSelectedItem(UIShopItem uiShopItem) {
			if(_selectedItem >= 0) {
				_scroll.PerformItemInPages<UIShopItem>(_selectedItem, (a) => {
					a._cursor.enabled = false;
				});
			}

			if(uiShopItem != null) {
				if(uiShopItem.itemIndex < 0 || uiShopItem.itemIndex >= _currentTabProducts.Count) {
					Debug.LogErrorFormat("Unexpected itemIndex:{0}, productsNum:{1}", uiShopItem.itemIndex, _currentTabProducts.Count);
					return;
				}

				_selectedItem = uiShopItem.itemIndex;
				var selectedProduct = _currentTabProducts[_selectedItem];
				// A product's new mark is cleared the first time it is selected, both on the
				// product and on its visible slot.
				if(selectedProduct.newMark) {
					selectedProduct.newMark = false;
					// New　マークを非表示
					_scroll.PerformItemInPages<UIShopItem>(_selectedItem, (a) => {
						a._newMarkRoot.SetActive(false);
					});

					_newItemNumInPages[(int)_tabKind]--;
					// When the tab has no new products left, its tab mark is hidden and its marks
					// are cleared in the open data.
					if(_newItemNumInPages[(int)_tabKind] <= 0) {
						_tabNewMarks[(int)_tabKind].SetActive(false);

						// 次回入店時に NEW マークを付けない
						var openData = GameData.current.shopOpenData;
						if(_tabKind == TabKind.Rod) {
							openData.RemoveRodNewMarks();
						} else if(_tabKind == TabKind.Food) {
							openData.RemoveFoodNewMarks();
						} else if(_tabKind == TabKind.Ability) {
							openData.RemoveAbilityNewMarks();
						} else if(_tabKind == TabKind.Special) {
							openData.RemoveSpecialNewMarks();
						}
					}
				}

				this.SetInfoMessage(selectedProduct.helpMsg);
				_scroll.PerformItemInPages<UIShopItem>(_selectedItem, (a) => {
					a._cursor.enabled = true;
				});

				// The buy button color follows the selected product's current canBuy.
				SetBuyButtonColor(selectedProduct.canBuy);
			} else {
				_selectedItem = -1;
				SetBuyButtonColor(false);
			}
		}

		void OnClickBuy() {
			if(_selectedItem < 0) return;

			var product = _currentTabProducts[_selectedItem];
			// 買えない場合は理由をメッセージ表示
			if(!product.canBuy) {
				SetInfoMessage(product.GetCannotBuyReason());
				return;
			}

			_buyDialog.Open(product);
		}

		void OnClickClose() {
			// Leaves the shop for the "Default" UI; the back key uses this path too.
			this.ChangeUI("Default", false);
		}

		void OnClickLeftArrow() {
			if(_pageIndex > 0) {
				// Only moves the scroll; _pageIndex and the arrows update through the
				// onViewItemChange listener.
				_scroll.SetViewItemIndex(_pageIndex - 1);
			}
			
		}

		void OnClickRightArrow() {
			// Stops at the last page, _pageNum - 1.
			if(_pageIndex < _pageNum - 1) {
				_scroll.SetViewItemIndex(_pageIndex + 1);
			}
		}
	}
}
