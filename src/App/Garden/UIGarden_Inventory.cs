/*
 * Shows the garden inventory as a paged, tabbed grid of owned items. On open it sorts every item
 * with a count above zero into food, ability, special and contract lists, and an infinite scroll
 * draws one page of slots per scroll item. Selecting a slot moves the cursor, clears the item's
 * new mark and sets the use button's look from whether the product can be used. Pressing use
 * either places a contract item at once or opens the nested use dialog, which picks an amount with
 * two digit spinners and hands the item to the matching use screen through that screen's static
 * start parameter. startParam must be filled before opening; closing clears it and the product
 * lists.
 */
using System;
using System.Linq;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;
using DG.Tweening;
using MasterData = App.MasterData;

namespace App.Garden
{
	internal class UIGarden_Inventory : UILayer
	{
		/// <summary>
		/// Read once in OnOpen to pick the first tab and page; OnClose sets it to null, so an open
		/// without a fresh value falls back to a new StartParam (first tab, masterID 0).
		/// </summary>
		public static StartParam startParam = new StartParam();

		public class StartParam
		{
			public TabKind tabKind;
			/// <summary>
			/// When nonzero, ChangeTab scrolls to the page holding the product with this master ID;
			/// 0 means start on the first page.
			/// </summary>
			public int masterID;
		}

		/// <summary>
		/// Values double as indexes into _productsArray, _newItemNumInPages, _tabToggles and
		/// _tabNewMarks, and as the number N of the "TabN" child nodes, so their order must match
		/// all of these.
		/// </summary>
		public enum TabKind
		{
			Food = 0,	// エサ
			Ability,	// アビリティ
			Special,	// スペシャル
			Contract,	// 契約書
			/// <summary>
			/// Count of real tabs, used to size the per-tab arrays.
			/// </summary>
			MaxNum,
		}

		private Text _pageIndexText;
		private UIButton _leftArrowButton;
		private UIButton _rightArrowButton;
		private ButtonProxy _useButton;
		private UseDialog _useDialog;
		private Toggle[] _tabToggles;
		private GameObject[] _tabNewMarks;

		/// <summary>
		/// Current page, written only by the scroll's onViewItemChange listener; the arrow buttons
		/// read it but never set it.
		/// </summary>
		private int _pageIndex = 0;
		/// <summary>
		/// Page count for the current tab, ceil(products / slots per page); 0 for an empty tab.
		/// </summary>
		private int _pageNum;
		private TabKind _tabKind;
		private Product[] _currentTabProducts;
		private Product[][] _productsArray;
		private InfiniteScroll _scroll;
		/// <summary>
		/// Slots per page, taken from the child count of the scroll's item root template.
		/// </summary>
		private int _uiItemNumInPage;
		/// <summary>
		/// Absolute index into _currentTabProducts (not a slot number), or -1 when nothing is
		/// selected.
		/// </summary>
		private int _selectedItem = -1;
		/// <summary>
		/// Per-tab count of products still showing a new mark; a tab's mark is hidden once its
		/// count drops to 0.
		/// </summary>
		private int[] _newItemNumInPages = new int[(int)TabKind.MaxNum];
		/// <summary>
		/// Set when a contract item is placed, so that OnClose tells the garden scene to refresh
		/// once instead of on every placement.
		/// </summary>
		private bool _needUpdatePutContractItem;

		private GameObject _foodLimitInfoRoot;
		private UIItemFoodLimit[] _uiItemFoodLimits;

		/// <summary>
		/// Common view of an inventory entry used by the grid, the selection logic and the use
		/// dialog.
		/// </summary>
		private abstract class Product
		{
			public abstract int masterID { get; }
			public abstract int shopOrder { get; }
			public abstract string name { get; }
			public abstract string helpMsg { get; }
			public abstract string iconName { get; }
			public abstract int num { get; set; }
			public abstract bool newMark { get; set; }

			public abstract bool canUse { get; }
			public abstract string GetCannotUseReason();
		}
		/// <summary>
		/// Wraps a live inventory entry, so setting num or newMark writes through to the inventory;
		/// display data comes from the master item.
		/// </summary>
		private class ProductItem : Product
		{
			public MasterData.Item _mstItem;
			protected Inventory.Item _inventoryItem;

			public ProductItem(Inventory.Item inventoryItem, MasterData.Item mstItem)
			{
				_inventoryItem = inventoryItem;
				_mstItem = mstItem;
			}
			public override int masterID { get { return (int)_mstItem.id; } }
			public override int shopOrder { get { return _mstItem.shopOrder; } }
			public override string name { get { return _mstItem.name; } }
			public override string helpMsg { get { return _mstItem.help; } }
			public override int num
			{
				get { return _inventoryItem.num; }
				set { _inventoryItem.num = value; }
			}
			public override string iconName { get { return _mstItem.iconName; } }
			public override bool newMark
			{
				get { return _inventoryItem.newMark; }
				set { _inventoryItem.newMark = value; }
			}
			/// <summary>
			/// The checks run in the same order as in GetCannotUseReason, so the reason shown names
			/// the first check that fails.
			/// </summary>
			public override bool canUse
			{
				get
				{
					if (num <= 0) return false;
					if (GameData.current.advData.goingOn) return false;

					// Items of this subcategory are never usable from this screen.
					if (_mstItem.subCategory == MasterEnum.ItemSubCategory.ADVFood) return false;

					// 制限中は使用することが出来ない
					if (!isUsableFoodItem(_mstItem)) return false;

					// 一致度上昇量増加アイテムは契約期間70以上だったら使用することが出来ない
					if (!IsUsableTurnAddItem()) return false;

					return true;
				}
			}
			public override string GetCannotUseReason()
			{
				if (num == 0) return LTX.Garden_Item_CannotUseReason_UsedAll;
				if (GameData.current.advData.goingOn) return LTX.Garden_Item_CannotUseReason_NowADV;
				if (_mstItem.subCategory == MasterEnum.ItemSubCategory.ADVFood) return LTX.Garden_Item_CannotUseReason_UseADV;
				if (!isUsableFoodItem(_mstItem)) return LTX.Garden_Inventory_FoodLimitCantUse;
				if (!IsUsableTurnAddItem()) return LTX.Garden_Inventory_TurnAddCantUse;
				return string.Empty;
			}

			/// <summary>
			/// Items with no turn bonus always pass. Otherwise the result is true exactly when
			/// contractPeriod is below 70: with contractPeriod 65 and turnAdd 3, length is 5 and
			/// ceil(5/3) = 2 &gt; 0; at 70 or above length is clamped to 0 and the ceiling is 0.
			/// </summary>
			bool IsUsableTurnAddItem()
			{
				if (_mstItem.turnAdd <= 0) return true;

				int length = Mathf.Max(0, 70 - GameData.current.currentDragon.contractPeriod);
				return Mathf.CeilToInt(((float)length / _mstItem.turnAdd)) > 0;
			}
		}
		private class ProductItemAbility : ProductItem
		{
			private MasterData.Ability _mstAbility;
			public ProductItemAbility(Inventory.Item inventoryItem, MasterData.Item mstItem) : base(inventoryItem, mstItem) { }
			/// <summary>
			/// Resolved lazily and cached: the ability index is the item ID minus the first ID of
			/// the ability item category, so with idStart 100 an item with ID 103 maps to ability
			/// 3.
			/// </summary>
			public MasterData.Ability mstAbility
			{
				get
				{
					if (_mstAbility == null)
					{
						int mstIndex = (int)_inventoryItem.ID - MasterData.ItemCategory.Select(MasterEnum.ItemCategory.ItemCategory_Ability).idStart;
						_mstAbility = MasterData.Ability.Select((MasterEnum.Ability)mstIndex);
					}
					return _mstAbility;
				}
			}
		}
		private class ProductItemSpecial : ProductItem
		{
			private MasterData.Special _mstSpecial;
			public ProductItemSpecial(Inventory.Item inventoryItem, MasterData.Item mstItem) : base(inventoryItem, mstItem) { }
			/// <summary>
			/// Same lazy lookup as the ability case, offset from the special category's first item
			/// ID.
			/// </summary>
			public MasterData.Special mstSpecial
			{
				get
				{
					if (_mstSpecial == null)
					{
						int mstIndex = (int)_inventoryItem.ID - MasterData.ItemCategory.Select(MasterEnum.ItemCategory.ItemCategory_Special).idStart;
						_mstSpecial = MasterData.Special.Select((MasterEnum.Special)mstIndex);
					}
					return _mstSpecial;
				}
			}
		}
		private class ProductItemContract : ProductItem
		{
			public ProductItemContract(Inventory.Item inventoryItem, MasterData.Item mstItem)
				: base(inventoryItem, mstItem) { }

			/// <summary>
			/// Usable while at least one is owned and this contract item has not already been
			/// placed.
			/// </summary>
			public override bool canUse
			{
				get { return num > 0 && !GameData.current.inventory.IsPutContractItem(_mstItem.id); }
			}
			/// <summary>
			/// Returns the already-set text in every case, including when none are owned.
			/// </summary>
			public override string GetCannotUseReason()
			{
				return LTX.Garden_Item_CannotUseReason_AlreadySet;
			}
		}


		/// <summary>
		/// One row of the food limit panel: a fixed label for its limit level and a status line
		/// showing how many uses remain at that level.
		/// </summary>
		private class UIItemFoodLimit
		{
			private int _limitLv;
			private Text _label;
			public Text _status;


			public void Initialize(Transform rootTrans, int limitLv)
			{
				_limitLv = limitLv;
				_label = rootTrans.Find("Base/Text").GetComponent<Text>();
				_status = rootTrans.Find("Text").GetComponent<Text>();

				// Levels 1 and 2 get their own label; any other level uses the level 3 text.
				if (_limitLv == 1)
				{
					_label.text = LTX.Garden_Inventory_FoodLimitLv1;
				}
				else if (_limitLv == 2)
				{
					_label.text = LTX.Garden_Inventory_FoodLimitLv2;
				}
				else
				{
					_label.text = LTX.Garden_Inventory_FoodLimitLv3;
				}
			}

			/// <summary>
			/// Reads the remaining count fresh each call, so it reflects uses made since the panel
			/// was last refreshed.
			/// </summary>
			public void Update()
			{
				int n = GameData.current.foodConsumeData.GetUsableNum(_limitLv);
				if (n > 0)
				{
					_status.text = string.Format(LTX.Garden_Inventory_FoodLimitUsableRemain, n);
				}
				else
				{
					_status.text = LTX.Garden_Inventory_FoodLimitUsableNone;
				}
			}
		}

		/// <summary>
		/// A foodLimitLv of 0 means the item has no limit; otherwise it is usable only while its
		/// level has uses left.
		/// </summary>
		static bool isUsableFoodItem(MasterData.Item mstItem)
		{
			return (mstItem.foodLimitLv == 0) || (GameData.current.foodConsumeData.GetUsableNum(mstItem.foodLimitLv) > 0);
		}

		private class UseDialog
		{
			private const int FigureMax = 2;

			private UIGarden_Inventory _ownerUI;
			private GameObject _root;
			private Text _title;
			private Image _icon;
			private RectTransform _iconRectTrans;
			private ButtonProxy _yesButton;
			private Image _bgSingle;
			private Image _bgMulti;
			private Figure[] _figures;

			private Product _product;
			/// <summary>
			/// Amount currently chosen with the spinners; only the food path passes it on.
			/// </summary>
			private int _totalAmount = 1;

			private Text _possesionNumText;
			/// <summary>
			/// Upper bound for the chosen amount: 1 for single-use items, otherwise the owned
			/// count, lowered further by foodUsableNum when that is positive.
			/// </summary>
			int _numOfCanUse;

			private UIAnimator _uiAnimator;

			private Text _foodLimitText;

			/// <summary>
			/// One decimal digit of the amount with its up and down buttons; figure 0 is the ones
			/// digit, figure 1 the tens.
			/// </summary>
			private class Figure
			{
				private int _figure;
				private int _num;
				private Text _numText;
				private System.Action<int, int> _onAmountChanged;

				private GameObject _upButtonRoot;
				private GameObject _downButtonRoot;
				
				public Figure(
					int figure,
					Transform rootTrans,
					Text numText,
					System.Action<int, int> onAmountChanged)
				{
					_num = 0;
					_figure = figure;
					_numText = numText;
					_numText.text = _num.ToString();
					_onAmountChanged = onAmountChanged;

					{
						UIButton button = rootTrans.Find("UpButton").GetComponent<UIButton>();
						button.onClick.SetListener(() => { this.OnClickChangeNum(+1); });
						_upButtonRoot = button.gameObject;
					}

					{
						UIButton button = rootTrans.Find("DownButton").GetComponent<UIButton>();
						button.onClick.SetListener(() => { this.OnClickChangeNum(-1); });
						_downButtonRoot = button.gameObject;
					}
				}
				public int num
				{
					get { return _num; }
					set { _num = value; }
				}
				public void UpdateNumText()
				{
					_numText.text = _num.ToString();
				}

				/// <summary>
				/// Wraps within 0–9: 9 plus one gives 0 and 0 minus one gives 9 (the +10 keeps the
				/// operand non-negative for %). The new digit is only proposed; the owner's
				/// callback decides whether to keep it.
				/// </summary>
				private void OnClickChangeNum(int add)
				{
					int num = 0;
					if (add > 0)
					{
						num = (_num + add) % 10;
					}
					else
					{
						num = (_num + 10 + add) % 10;
					}

					_onAmountChanged(num, _figure);
				}

				/// <summary>
				/// With onlyButtons true the digit text stays visible and only the arrows hide,
				/// which is how single-use items show a fixed "1".
				/// </summary>
				public void SetEnable(bool enable, bool onlyButtons=false)
				{
					if (!onlyButtons)
					{
						_numText.gameObject.SetActive(enable);
					}
					_upButtonRoot.SetActive(enable);
					_downButtonRoot.SetActive(enable);
				}
			}

			public UseDialog()
			{
			}
			/// <summary>
			/// Must run once before Open; it finds all child nodes and builds the FigureMax digit
			/// spinners, pairing "AmountN" text with "ItemN" buttons.
			/// </summary>
			public void Initialize(UIGarden_Inventory ownerUI, Transform rootTrans)
			{
				_ownerUI = ownerUI;
				_root = rootTrans.gameObject;
				{
					Transform trans = rootTrans.Find("Mover");
					_title = trans.Find("Title").GetComponentInChildren<Text>();
					_icon = trans.Find("Base/ItemIcon").GetComponent<Image>();
					_iconRectTrans = _icon.GetComponent<RectTransform>();
					_possesionNumText = trans.Find("InfoWin/Possesion").GetComponent<Text>();
					_yesButton = new ButtonProxy(trans.Find("YesButton"), this.OnClickBuyDialogYes);
					_yesButton.SetText(LTX.Common_Use);
					{
						UIButton button = trans.Find("NoButton").GetComponent<UIButton>();
						button.onClick.SetListener(this.OnClickBuyDialogNo);
						button.GetComponentInChildren<Text>().text = LTX.Common_Cancel2;
					}
					{
						Transform amountWinTrans = trans.Find("AmountWin");
						Transform figuresTrans = trans.Find("Figures");
						_figures = new Figure[FigureMax];
						for (int i = 0; i < _figures.Length; i++)
						{
							Text numText = amountWinTrans.Find("Amount" + i).GetComponent<Text>();
							_figures[i] = new Figure(i, figuresTrans.Find("Item" + i), numText, this.OnAmountChangedWithCheck);
						}

						_bgSingle = amountWinTrans.Find("BGSingle").GetComponent<Image>();
						_bgMulti = amountWinTrans.Find("BGMulti").GetComponent<Image>();
					}

					_foodLimitText = trans.Find("FoodLimit").GetComponent<Text>();
					_uiAnimator = trans.GetComponent<UIAnimator>();
					_uiAnimator.Initialize();
				}
			}
			/// <summary>
			/// Starts every open at amount 1 (ones digit 1, tens 0). SetTotalAmount(1) runs before
			/// the foodUsableNum cap, which is safe because a positive cap and a usable item's
			/// count are both at least 1.
			/// </summary>
			public void Open(Product product, int foodUsableNum)
			{
				_product = product;
				_root.SetActive(true);
				BackKeyObserver.AddHandler(this.OnPushBackKey, BackKeyObserver.Priority.SceneUIDialog);

				_title.text = product.name;
				_icon.sprite = SpriteManager.GetOrLoadAtlas(SpriteAtlasID.IconsB).GetSprite(product.iconName);
				_icon.SetNativeSize();
				_iconRectTrans.anchoredPosition = AppConst.ItemIconOffset;
				for (int i = 0; i < FigureMax; i++)
				{
					_figures[i].num = ((i == 0) ? 1 : 0);
					_figures[i].UpdateNumText();
				}

				bool isSingleUse = false;

				// Ability and special items, and the listed food subcategories, are used one at a
				// time: the spinners lock and the limit becomes 1.
				if (product is ProductItem)
				{
					if (product is ProductItemAbility
						|| product is ProductItemSpecial)
					{
						isSingleUse = true;
					}
					else
					{
						var productItem = product as ProductItem;
						switch (productItem._mstItem.subCategory)
						{
							case MasterEnum.ItemSubCategory.SkillResetFood:
							case MasterEnum.ItemSubCategory.ABILvUpFood:
							case MasterEnum.ItemSubCategory.AllABILvUpFood:
							case MasterEnum.ItemSubCategory.SPLvUpFood:
							case MasterEnum.ItemSubCategory.AllSPLvUpFood:
								isSingleUse = true;
								break;
							default:
								break;
						}
					}
				}

				if (isSingleUse)
				{
					for (int i = 0; i < _figures.Length; i++)
					{
						_figures[i].SetEnable(false, i == 0);
					}
					_bgSingle.enabled = true;
					_bgMulti.enabled = false;
				}
				else
				{
					for (int i = 0; i < _figures.Length; i++)
					{
						_figures[i].SetEnable(true);
					}
					_bgSingle.enabled = false;
					_bgMulti.enabled = true;
				}

				// The owned count is read again from the inventory by master ID rather than taken
				// from the product.
				int itemNum = GameData.current.inventory.GetItemNum((MasterEnum.Item)product.masterID);
				_numOfCanUse = isSingleUse ? 1 : itemNum; //本当はデータ上は何個あっても良いけど、プレイヤビリティが低下するので適当な値に抑える。
				Debug.LogFormat("_numOfCanBuy:{0}", _numOfCanUse);
				
				_possesionNumText.text = itemNum.ToString();
				
				this.SetTotalAmount(1);

				// 満腹ゲージ上限を超えている場合は注意書きを表示
				if (foodUsableNum > 0)
				{
					_foodLimitText.enabled = true;
					_foodLimitText.text = string.Format(LTX.Garden_Inventory_FoodLimitUsableRemain, foodUsableNum);

					// 契約書上限も考慮した上で使用出来る数を算出
					_numOfCanUse = Mathf.Min(foodUsableNum, _numOfCanUse);
					Debug.LogFormat("fix _numOfCanBuy:{0}", _numOfCanUse);
				}
				else
				{
					_foodLimitText.enabled = false;
				}

				_uiAnimator.Open();
			}
			/// <summary>
			/// Every Open adds a back-key handler and every close path goes through here to remove
			/// it.
			/// </summary>
			public void Close()
			{
				BackKeyObserver.RemoveHandler(this.OnPushBackKey);
				_product = null;
				_root.SetActive(false);
			}
			public bool OnPushBackKey()
			{
				this.Close();
				return true;
			}

			/// <summary>
			/// Routes by product type to the matching use screen through its static startParam;
			/// only the food path carries the chosen amount, and the dialog closes after the
			/// switch.
			/// </summary>
			private void OnClickBuyDialogYes()
			{
				if (_product is ProductItemAbility)
				{
					UIGarden_UseItemAbility.startParam._mstItem = (_product as ProductItemAbility)._mstItem;
					UIGarden_UseItemAbility.startParam._mstAbility = (_product as ProductItemAbility).mstAbility;
					_ownerUI.ChangeUI("UseItemAbility", false);
				}
				else if (_product is ProductItemSpecial)
				{
					UIGarden_UseItemSpecial.startParam._mstItem = (_product as ProductItemSpecial)._mstItem;
					UIGarden_UseItemSpecial.startParam._mstSpecial = (_product as ProductItemSpecial).mstSpecial;
					_ownerUI.ChangeUI("UseItemSpecial", false);
				}
				else
				{
					UIGarden_UseItemFood.startParam._mstItem = (_product as ProductItem)._mstItem;
					UIGarden_UseItemFood.startParam._num = _totalAmount;
					_ownerUI.ChangeUI("UseItemFood", false);
				}
				this.Close();
			}
			private void OnClickBuyDialogNo()
			{
				this.Close();
			}

			private void OnAmountChangedWithCheck(int num, int figure)
			{
				this.OnAmountChanged(num, figure, true);
			}
			/// <summary>
			/// Applies a proposed digit. If the total would exceed _numOfCanUse, the digits are
			/// rewritten, highest first, from the limit itself with checking turned off so the
			/// rewrite cannot recurse further. Example: limit 15, ones 5, tens raised to 2 gives
			/// 25; the clamp sets tens to 15/10 % 10 = 1 and ones to 15 % 10 = 5, for a total of
			/// 15.
			/// </summary>
			private void OnAmountChanged(int num, int figure, bool withCheck)
			{
				int prev = _figures[figure].num;
				_figures[figure].num = num;

				int amount = CalcAmount(_figures);
				if (withCheck && amount > _numOfCanUse)
				{
					amount = _numOfCanUse;
					for (int i = _figures.Length - 1; i >= 0; i--)
					{
						num = ((i == 0) ? _numOfCanUse : (int)_numOfCanUse / (10 * i)) % 10;
						this.OnAmountChanged(num, i, false);
					}
				}
				else
				{
					_figures[figure].UpdateNumText();
					this.SetTotalAmount(amount);
				}                
			}
			/// <summary>
			/// Ones digit first: digits {3, 2} give 3 + 2*10 = 23.
			/// </summary>
			private static int CalcAmount(Figure[] figures)
			{
				int beki = 1;
				int result = 0;
				for (int i = 0; i < figures.Length; i++)
				{
					result += (figures[i].num * beki);
					beki *= 10;
				}
				return result;
			}
			/// <summary>
			/// The Yes button works only for amounts from 1 up to _numOfCanUse; a total of 0
			/// reached by spinning digits disables it.
			/// </summary>
			private void SetTotalAmount(int amount)
			{
				_totalAmount = amount;

				bool enable = !(_totalAmount > _numOfCanUse || _totalAmount == 0);
				_yesButton._button.interactable = enable;
			}
		}



		public override bool CanChangeToDefault()
		{
			return true;
		}

		public override bool OnPushBackKey()
		{
			this.OnClickClose();
			return true;
		}

		/// <summary>
		/// Refreshes every food limit row from current consumption data; ChangeTab calls it
		/// whenever the food tab is shown.
		/// </summary>
		private void UpdateFoodLimitInfo()
		{
			for (int i = 0; i < _uiItemFoodLimits.Length; i++)
			{
				_uiItemFoodLimits[i].Update();
			}
		}

		/// <summary>
		/// Runs once to locate UI nodes and wire listeners; OnOpen later indexes _tabToggles and
		/// _tabNewMarks by TabKind, so the Tabs node needs a "TabN" child for each tab.
		/// </summary>
		protected override void OnInitialize(GameObject root)
		{
			Transform mover = _rootTrans.Find("Mover");
			Transform winRoot = mover.Find("Win");
			_pageIndexText = winRoot.Find("PageIndex").GetComponent<Text>();
			ScrollRect scrollRect = winRoot.GetComponentInChildren<ScrollRect>();
			_scroll = scrollRect.GetComponentInChildren<InfiniteScroll>();
			_scroll.Initialize(this.OnUpdateScrollItem);
			// The scroll reports the page now in view; the text never shows "/0", because an empty
			// tab counts as one page, and each arrow is shown only when a page exists in its
			// direction.
			_scroll.onViewItemChange.AddListener((itemNo) => {
				this._pageIndex = itemNo;
				this._pageIndexText.text = string.Format("{0}/{1}", (_pageIndex + 1), Mathf.Max(1, _pageNum));
				this._leftArrowButton.gameObject.SetActive(this._pageIndex > 0);
				this._rightArrowButton.gameObject.SetActive(this._pageIndex < (this._pageNum - 1));
			});
			_uiItemNumInPage = _scroll.GetComponentInChildren<UIScrollItemsRoot>(true).transform.childCount;

			string[] tabNames = {
				LTX.Garden_Item_Tab1,
				LTX.Garden_Item_Tab2,
				LTX.Garden_Item_Tab3,
				LTX.Garden_Item_Tab4,
			};
			Transform toggleGroup = mover.Find("Tabs");
			_tabNewMarks = new GameObject[toggleGroup.childCount];
			_tabToggles = new Toggle[toggleGroup.childCount];
			for (int i = 0; i < toggleGroup.childCount; i++)
			{
				Transform tab = toggleGroup.Find("Tab" + i);
				if (tab == null) continue;
				TabKind tabKind = (TabKind)i;
				tab.GetComponentInChildren<Text>().text = tabNames[i];
				var toggle = tab.GetComponent<Toggle>();
				// Only the toggle being switched on reacts; the sound plays only once doneOpen is
				// set, while the tab change itself always runs.
				toggle.onValueChanged.AddListener((stat) => { if(stat) {
					if(doneOpen) AudioManager.instance.PlaySE(MasterEnum.SoundEffect.Decide);
					this.OnClickTab(tabKind); 
				} });
				_tabNewMarks[i] = tab.Find("NewMark").gameObject;
				_tabToggles[i] = toggle;
			}
			_useDialog = new UseDialog();
			_useDialog.Initialize(this, mover.Find("UseDialog"));
			// Keeps the dialog hidden until a use request opens it.
			_useDialog.Close();
			_leftArrowButton = mover.Find("LeftArrow").GetComponent<UIButton>();
			_leftArrowButton.onClick.SetListener(this.OnClickLeftArrow);
			_rightArrowButton = mover.Find("RightArrow").GetComponent<UIButton>();
			_rightArrowButton.onClick.SetListener(this.OnClickRightArrow);
			{
				UIButton button = mover.Find("CloseButton").GetComponent<UIButton>();
				button.onClick.SetListener(this.OnClickClose);
			}
			_useButton = new ButtonProxy(mover.Find("BuyButton"), this.OnClickUse);
			// The use button starts in its unusable look until a usable product is selected.
			SetUseButtonColor(false);

			// 満腹ゲージ関連
			{
				Transform t = mover.Find("FoodLimit");

				_foodLimitInfoRoot = t.gameObject;

				_uiItemFoodLimits = new UIItemFoodLimit[t.childCount];
				for (int i = 0; i < _uiItemFoodLimits.Length; i++)
				{
					_uiItemFoodLimits[i] = new UIItemFoodLimit();

					// Child "ItemN" shows limit level N+1.
					_uiItemFoodLimits[i].Initialize(t.Find("Item" + i), i + 1);
				}
			}
		}

		private void SetUseButtonColor(bool canBuy)
		{
			_useButton.SetColor(canBuy);
		}

		private void SetInfoMessage(string msg)
		{
			SingletoneMonoBehaviour<InfoMessageUICtrl>.instance.Display(InfoMessageWindowType.Default, msg, InfoMessageSpeeker.Nav01);
		}

		/// <summary>
		/// Rebuilds the per-tab lists and new-mark counts from the inventory. Only entries with a
		/// count above zero are kept, in ascending ID order; ability and special lists are then
		/// reordered by shop order, and items in other categories are left out.
		/// </summary>
		private void InitializeProducts()
		{
			for (int i = 0; i < _newItemNumInPages.Length; i++)
			{
				_newItemNumInPages[i] = 0;
			}
			Inventory inventory = GameData.current.inventory;
			Inventory.Item[] result = inventory._itemDict.Values
				.Where(x => x.num > 0)
				.OrderBy(x => x.ID)
				.ToArray();

			var foodProductList = new List<ProductItem>();
			var abilityProductList = new List<ProductItem>();
			var specialProductList = new List<ProductItem>();
			var contractProductList = new List<ProductItem>();
			for (int i = 0; i < result.Length; i++)
			{
				Inventory.Item inventoryItem = result[i];
				MasterData.Item mstItem = MasterData.Item.Select(inventoryItem.ID);
				switch (mstItem.category)
				{
					case MasterEnum.ItemCategory.ItemCategory_Food:
						foodProductList.Add(new ProductItem(inventoryItem, mstItem));
						if (inventoryItem.newMark) _newItemNumInPages[(int)TabKind.Food]++;
						break;
					case MasterEnum.ItemCategory.ItemCategory_Ability:
						abilityProductList.Add(new ProductItemAbility(inventoryItem, mstItem));
						if (inventoryItem.newMark) _newItemNumInPages[(int)TabKind.Ability]++;
						break;
					case MasterEnum.ItemCategory.ItemCategory_Special:
						specialProductList.Add(new ProductItemSpecial(inventoryItem, mstItem));
						if (inventoryItem.newMark) _newItemNumInPages[(int)TabKind.Special]++;
						break;
					case MasterEnum.ItemCategory.ItemCategory_Contract:
						contractProductList.Add(new ProductItemContract(inventoryItem, mstItem));
						if (inventoryItem.newMark) _newItemNumInPages[(int)TabKind.Contract]++;
						break;
					default:
						break;
				}
			}
			abilityProductList.Sort(ProductSortComp);
			specialProductList.Sort(ProductSortComp);

			// Order must follow TabKind so _productsArray[(int)tabKind] picks the right list.
			_productsArray = new Product[][]{
				foodProductList.ToArray(),
				abilityProductList.ToArray(),
				specialProductList.ToArray(),
				contractProductList.ToArray(),
			};
		}

		/// <summary>
		/// Ascending shopOrder.
		/// </summary>
		private static int ProductSortComp(Product a, Product b)
		{
			return a.shopOrder - b.shopOrder;
		}

		/// <summary>
		/// Rebuilds the products on every open so counts and new marks are current. Setting the
		/// toggle can already trigger OnClickTab; the explicit ChangeTab afterwards makes sure
		/// masterID is applied to find the starting page.
		/// </summary>
		protected override void OnOpen()
		{
			if (startParam == null) startParam = new StartParam();
			SingletoneMonoBehaviour<HeaderUICtrl>.instance.SetMenuWinText(LTX.Garden_Item_WinTitle);
			this.InitializeProducts();
			_needUpdatePutContractItem = false;
			for (int i = 0; i < _newItemNumInPages.Length; i++)
			{
				_tabNewMarks[i].SetActive(_newItemNumInPages[i] > 0);
			}
			TabKind tabKind = startParam.tabKind;
			_tabToggles[(int)tabKind].isOn = true;
			ChangeTab(tabKind, startParam.masterID);
		}

		/// <summary>
		/// The garden scene refresh is deferred to here, and only happens if a contract item was
		/// placed while the screen was open.
		/// </summary>
		protected override void OnClose()
		{
			if (_needUpdatePutContractItem)
			{
				this.GetParentScene<GardenCtrl>().UpdatePutContractItem();
			}
			_productsArray = null;
			startParam = null;
		}

		/// <summary>
		/// Fills one page: scrollItemIndex is the page number, so its first product is page × slots
		/// per page. Example: with 6 slots, page 2 starts at product 12; slots past the end of the
		/// list are hidden.
		/// </summary>
		private void OnUpdateScrollItem(int scrollItemIndex, GameObject scrollItemRoot)
		{
			SpriteAtlas atlas = SpriteManager.GetOrLoadAtlas(SpriteAtlasID.IconsB);
			int itemIndex = scrollItemIndex * _uiItemNumInPage;
			UIScrollItemsRoot itemsRoot = scrollItemRoot.GetComponentInChildren<UIScrollItemsRoot>();
			for (int i = 0; i < itemsRoot.uiItems.Length; i++)
			{
				UIInventoryItem uiItem = itemsRoot.uiItems[i] as UIInventoryItem;
				if (itemIndex < _currentTabProducts.Length)
				{
					uiItem._root.SetActive(true);
					Product product = _currentTabProducts[itemIndex];
					uiItem._icon.sprite = atlas.GetSprite(product.iconName);
					uiItem._icon.SetNativeSize();
					uiItem._iconRectTrans.anchoredPosition = AppConst.ItemIconOffset;
					uiItem._newMarkRoot.SetActive(product.newMark);
					uiItem._num.text = "x" + product.num;
					uiItem.SetColor(Color.white);
					// The cursor follows the absolute selected index, so it is correct again after
					// the page scrolls back into view.
					uiItem._cursor.enabled = _selectedItem == itemIndex;
					uiItem._button.onClick.AddListener(() =>
					{
						SetSelectedItem(uiItem);
					});
					itemIndex++;
				}
				else
				{
					uiItem._root.SetActive(false);
				}
			}
		}

		/// <summary>
		/// Switching tabs always clears the selection. Example: 13 products at 6 per page give 3
		/// pages; a matching masterID at index 7 opens page floor(7/6) = 1, and a masterID that is
		/// not found opens page 0.
		/// </summary>
		private void ChangeTab(TabKind tabKind, int specificMasterID=0)
		{
			_tabKind = tabKind;
			_currentTabProducts = _productsArray[(int)tabKind];
			SetSelectedItem(null);
			_pageNum = Mathf.CeilToInt((float)_currentTabProducts.Length / _uiItemNumInPage);
			_scroll.SetMaxScrollItem(_pageNum);
			if (specificMasterID == 0)
			{
				_scroll.SetViewItemIndex(0);
			}
			else
			{
				int pageIndex = 0;
				for (int i = 0; i < _currentTabProducts.Length; i++)
				{
					if(_currentTabProducts[i].masterID == specificMasterID)
					{
						pageIndex = Mathf.FloorToInt((float)i / _uiItemNumInPage);
						break;
					}
				}
				_scroll.SetViewItemIndex(pageIndex);
			}

			// 契約書の使用時だけテキストを変える
			if (tabKind == TabKind.Contract)
			{
				_useButton.SetText(LTX.Garden_Item_Set);
			}
			else
			{
				_useButton.SetText(LTX.Common_Use);
			}

			// エサなら満腹ゲージの情報を表示
			_foodLimitInfoRoot.SetActive(tabKind == TabKind.Food);
			if (tabKind == TabKind.Food)
			{
				UpdateFoodLimitInfo();
			}

			// Clears any help text left from the previous tab's selection.
			SingletoneMonoBehaviour<InfoMessageUICtrl>.instance.Hide();
        }

		private void AfterBuy()
		{
			SetSelectedItem(null);
		}

		private void OnClickTab(TabKind tabKind)
		{
			if (_tabKind == tabKind) return;
			this.ChangeTab(tabKind);
		}

		/// <summary>
		/// Moves the cursor from the old selection to the new one. Selecting an item also clears
		/// its new mark in the inventory and lowers the tab's new count, then shows the help text
		/// and sets the use button's look. Passing null clears the selection. An index outside the
		/// current list is logged and ignored, leaving the old selection index in place.
		/// </summary>
		private void SetSelectedItem(UIInventoryItem uiItem)
		{
			if (_selectedItem >= 0)
			{
				_scroll.PerformItemInPages<UIInventoryItem>(_selectedItem, (a) => { a._cursor.enabled = false; });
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
				if (product.newMark)
				{
					product.newMark = false;
					_scroll.PerformItemInPages<UIInventoryItem>(_selectedItem, (a) => { a._newMarkRoot.SetActive(false); });
					_newItemNumInPages[(int)_tabKind]--;
					if (_newItemNumInPages[(int)_tabKind] <= 0)
					{
						_tabNewMarks[(int)_tabKind].SetActive(false);
					}
				}
				SetInfoMessage(product.helpMsg);
				_scroll.PerformItemInPages<UIInventoryItem>(_selectedItem, (a) => { a._cursor.enabled = true; });
				SetUseButtonColor(product.canUse);
			}
			else
			{
				_selectedItem = -1;
				SetUseButtonColor(false);
			}
		}

		/// <summary>
		/// The use button stays clickable even when shown as unusable, so the canUse check is
		/// repeated here and a reason is shown instead.
		/// </summary>
		private void OnClickUse()
		{
			if (_selectedItem < 0) return;
			Product product = _currentTabProducts[_selectedItem];
			if (!product.canUse)
			{
				string msg = product.GetCannotUseReason();
				if (!string.IsNullOrEmpty(msg))
				{
					SetInfoMessage(msg);
				}
				return;
			}
			// Contract items skip the dialog: they are placed at once, the game is saved, and the
			// garden refresh is deferred to OnClose.
			if (product is ProductItemContract)
			{
				GameData.current.inventory.PutContractItem((MasterEnum.Item)product.masterID);
				GameData.Save();
				SetInfoMessage(LTX.Garden_Item_ReportSet);
				_needUpdatePutContractItem = true;

				AudioManager.instance.PlaySE(MasterEnum.SoundEffect.ItemEquip);
			}
			else
			{
				// foodUsableNum stays 0 outside the food tab. For a food item it is either the
				// remaining uses at its limit level or, for turn-bonus items, ceil((70 -
				// contractPeriod) / turnAdd); with contractPeriod 64 and turnAdd 4 that is
				// ceil(6/4) = 2.
				int foodUsableNum = 0;
				if (_tabKind == TabKind.Food)
				{
					if (((ProductItem)product)._mstItem.foodLimitLv > 0)
					{
						foodUsableNum = GameData.current.foodConsumeData.GetUsableNum(((ProductItem)product)._mstItem.foodLimitLv);
					}
					else if(((ProductItem)product)._mstItem.turnAdd > 0){ 
						int length = Mathf.Max(0, 70 - GameData.current.currentDragon.contractPeriod);
						foodUsableNum = Mathf.CeilToInt(((float)length / (((ProductItem)product)._mstItem.turnAdd)));
						}
				}

				_useDialog.Open(product, foodUsableNum);
			}
		}

		private void OnClickClose()
		{
			this.ChangeUI("Default", false);
		}

		/// <summary>
		/// Only asks the scroll to move; _pageIndex changes when the scroll reports the new page.
		/// </summary>
		private void OnClickLeftArrow()
		{
			if (_pageIndex > 0)
			{
				_scroll.SetViewItemIndex(_pageIndex - 1);
			}
		}

		private void OnClickRightArrow()
		{
			if (_pageIndex < (_pageNum - 1))
			{
				_scroll.SetViewItemIndex(_pageIndex + 1);
			}
		}
	}
}
