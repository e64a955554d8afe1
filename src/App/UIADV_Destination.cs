/*
 * Lists the ADV destinations with a detail pane for the selected one. OnInitialize builds one
 * UIItem per child of the "Items" node, plus four detail panels. OnOpen wraps each destination in
 * an IListItem: a MapDestItem when it carries map data, otherwise a CourseDestItem. It then fills
 * the matching slots, hides the leftover ones and selects the current destination. Selecting a
 * slot moves the cursor, shows that item's help text in the info message window, and opens the
 * panel whose index equals the item's detailCategory. The close button and the back key return to
 * the Default layer.
 */
using UnityEngine;
using UnityEngine.UI;

namespace App
{
	namespace ADV
	{
		public class UIADV_Destination : UILayer
		{
			/// <summary>
			/// One list slot that shows either its Map view or its Course view, switched by
			/// SetupForMap and SetupForCourse.
			/// </summary>
			class UIItem
			{
				class Map
				{
					public GameObject _root;
					public Image _icon;

					public Map(Transform rootTrans)
					{
						_root = rootTrans.gameObject;
						_icon = rootTrans.Find("Icon").GetComponent<Image>();
					}

					public void SetActive(bool active)
					{
						_root.SetActive(active);
					}
				}

				class Course
				{
					public GameObject _root;
					public Image _icon;
					public Text _nameText;
					public GameObject _lvRoot;
					public Text _lvText;

					public Course(Transform rootTrans)
					{
						_root = rootTrans.gameObject;
						_icon = rootTrans.Find("Icon").GetComponent<Image>();
						_nameText = _icon.GetComponentInChildren<Text>();
						_lvRoot = rootTrans.Find("Lv").gameObject;
						_lvText = _lvRoot.GetComponentInChildren<Text>();
					}

					public void SetActive(bool active)
					{
						_root.SetActive(active);
					}
				}

				/// <summary>
				/// Equals the slot's position in _uiItems and is also the index into _listItems for
				/// the destination it shows.
				/// </summary>
				public int itemIndex;
				public GameObject _root;
				public Image _cursor;
				public GameObject _doneMark;
				public GameObject _nowMark;
				public UIButton _button;
				Map _map;
				Course _course;

				public void Initialize(Transform rootTrans)
				{
					_root = rootTrans.gameObject;
					_cursor = rootTrans.Find("Select").GetComponent<Image>();
					_doneMark = rootTrans.Find("DoneMark").gameObject;
					_nowMark = rootTrans.Find("NowMark").gameObject;
					_map = new Map(rootTrans.Find("Map"));
					_course = new Course(rootTrans.Find("Course"));
					_button = rootTrans.GetComponent<UIButton>();
				}

				public void SetActive(bool active)
				{
					_root.SetActive(active);
				}

				public void SetupForMap(World.MapList.MapListItem mapItem)
				{
					_map.SetActive(true);
					_course.SetActive(false);
					_map._icon.sprite = SpriteManager.GetOrLoadAtlas(SpriteAtlasID.IconsB).GetSprite(mapItem.iconName);
				}

				public void SetupForCourse(MasterData.ADV mstADV)
				{
					_map.SetActive(false);
					_course.SetActive(true);

					// The icon and name come from the location record referenced by the ADV entry,
					// not from the ADV entry itself.
					var mstLocation = MasterData.ADVLocation.Select(mstADV.location);
					_course._icon.sprite = SpriteManager.GetOrLoadAtlas(SpriteAtlasID.IconsB).GetSprite(mstLocation.iconName);
					_course._nameText.text = mstLocation.name;

					// A level below 1 hides the Lv row entirely.
					if (mstADV.level >= 1) {
						_course._lvRoot.SetActive(true);
						_course._lvText.text = string.Format("Lv.{0}", mstADV.level);
					} else {
						_course._lvRoot.SetActive(false);
					}
				}
			}

			UIItem[] _uiItems;

			/// <summary>
			/// Adds help text, category and title to the detail-panel data, so that map and course
			/// destinations feed the same panels and title.
			/// </summary>
			interface IListItem : World.MapList.IDetailPanelData
			{
				string helpText { get; }
				MasterEnum.MapCategory detailCategory { get; }
				string detailTitle { get; }
			}

			/// <summary>
			/// Wraps a destination that has map data; every member forwards to a MapListItem
			/// created from that data.
			/// </summary>
			class MapDestItem : IListItem
			{
				World.MapList.MapListItem _mapItem;

				public MapDestItem(ADVData.Destination destData)
				{
					_mapItem = World.MapList.MapListItem.Create(destData.mapData);
				}

				public World.MapList.MapListItem mapItem
				{ get { return _mapItem; } }

				public float[] GetGrowRates()
				{
					return _mapItem.GetGrowRates();
				}

				public MasterData.MapSpecial[] GetLearnSpecials()
				{
					return _mapItem.GetLearnSpecials();
				}

				public MasterData.MapAbility[] GetLearnAbilities()
				{
					return _mapItem.GetLearnAbilities();
				}

				public MasterData.MapItem[] GetLearnItems()
				{
					return _mapItem.GetLearnItems();
				}

				public bool[] GetLearnables()
				{
					return _mapItem.GetLearnables();
				}

				public string helpText
				{
					get { return _mapItem.helpText; }
				}

				public MasterEnum.MapCategory detailCategory
				{
					get { return _mapItem._data.category; }
				}

				public string detailTitle
				{
					get { return _mapItem.detailTitle; }
				}
			}

			/// <summary>
			/// Wraps a course destination. Only the grow rates come from the master ADV record;
			/// each learn list returns null.
			/// </summary>
			class CourseDestItem : IListItem
			{
				MasterData.ADV _mstADV;
				string _helpText;

				public CourseDestItem(ADVData.Destination destData)
				{
					_mstADV = MasterData.ADV.Select(destData.advID);
				}

				public MasterData.ADV mstADV
				{ get { return _mstADV; } }

				public float[] GetGrowRates()
				{
					return _mstADV.AdjustRates;
				}

				public MasterData.MapSpecial[] GetLearnSpecials()
				{
					return null;
				}

				public MasterData.MapAbility[] GetLearnAbilities()
				{
					return null;
				}

				public MasterData.MapItem[] GetLearnItems()
				{
					return null;
				}

				public bool[] GetLearnables()
				{
					return null;
				}

				public string helpText
				{
					get
					{
						// Built on the first read and then cached, because the master record it
						// formats from does not change.
						if (_helpText == null) {
							_helpText = string.Format(LTX.ADV_DestWin_CourseHelp,
							_mstADV.name, _mstADV.takeTime, Utility.MakeMoneyText(_mstADV.cost));
						}
						return _helpText;
					}
				}

				public MasterEnum.MapCategory detailCategory
				{
					// The panel shown for courses is the one whose index equals the integer value
					// of None.
					get { return MasterEnum.MapCategory.None; }
				}

				public string detailTitle
				{
					get { return LTX.ADV_DestWin_CourseDetailTitle; }
				}
			}

			GameObject _titleRoot;
			Text _titleText;

			/// <summary>
			/// Panel positions are matched against the integer value of detailCategory in
			/// SetDetailPanel. Null entries are skipped there.
			/// </summary>
			World.MapList.DetailPanel[] _detailPanels = new App.World.MapList.DetailPanel[4];

			/// <summary>
			/// -1 means no slot is selected.
			/// </summary>
			int _selectedItem = -1;

			IListItem[] _listItems;

			public UIADV_Destination()
			{}

			void SetInfoMessage(string msg)
			{
				SingletoneMonoBehaviour<InfoMessageUICtrl>.instance.Display(InfoMessageWindowType.Default,
				msg, InfoMessageSpeeker.Nav02);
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

			protected override void OnInitialize(GameObject root)
			{
				var win = _rootTrans.FindRecursive("Win");
				_detailPanels[0] = new World.MapList.DetailPanel_Status(win.Find("BG/Status"));
				_detailPanels[1] = new World.MapList.DetailPanel_Cave(win.Find("BG/Cave"));
				_detailPanels[2] = new World.MapList.DetailPanel_Special(win.Find("BG/Special"));
				_detailPanels[3] = new World.MapList.DetailPanel_Ability(win.Find("BG/Ability"));

				_titleRoot = win.Find("Title").gameObject;
				_titleText = _titleRoot.GetComponentInChildren<Text>();

				var itemsTrans = win.Find("Items");
				// The slot count is fixed by the children in the scene. OnOpen indexes a slot for
				// every destination, so destinations must not outnumber these slots.
				_uiItems = new UIItem[itemsTrans.childCount];
				for(var i = 0; i < itemsTrans.childCount; i++) {
					var uiItem = new UIItem();
					var item = itemsTrans.GetChild(i);
					// uiItem is declared inside the loop body, so each delegate captures its own
					// slot.
					uiItem.Initialize(item);
					uiItem.itemIndex = i;
					uiItem._button.onClick.SetListener(
					delegate()
					{
						SetSelectedItem(uiItem);
					});
					_uiItems[i] = uiItem;
				}

				var closeButton = _rootTrans.FindRecursive("CloseButton").GetComponent<UIButton>();
				closeButton.onClick.SetListener(OnClickClose);
			}

			protected override void OnOpen()
			{
				_selectedItem = -1;

				// Falls back to the first slot when no destination matches the current one.
				var selectIndex = 0;
				var destinations = GameData.current.advData.destinations;
				var nowDestID = GameData.current.advData.GetCurrentDest();
				_listItems = new IListItem[destinations.Length];
				var findSelect = true;

				//加工先の場所一覧を生成＆選択済み場所マークなど更新
				for(var i = 0; i < destinations.Length; i++) {
					var dest = destinations[i];

					//リストアイテムを生成
					IListItem listItem = null;
					if (dest.mapData != null) {
						listItem = new MapDestItem(dest);
					} else {
						listItem = new CourseDestItem(dest);
					}
					_listItems[i] = listItem;

					// Only the first match counts as the selection.
					if (findSelect && dest == nowDestID) {
						selectIndex = i;
						findSelect = false;
					}

					var uiItem = _uiItems[i];
					uiItem.SetActive(true);
					uiItem._cursor.enabled = false;
					uiItem._nowMark.SetActive(dest == nowDestID);
					// The done mark is set while no match has been found yet, so only slots before
					// the current one get it. If the current destination is at index 2, slots 0
					// and 1 are marked done, slot 2 gets the now mark, and later slots get
					// neither. With no match, every slot is marked done.
					uiItem._doneMark.SetActive(findSelect);

					if (listItem is MapDestItem) {
						uiItem.SetupForMap((listItem as MapDestItem).mapItem);
					} else {
						uiItem.SetupForCourse((listItem as CourseDestItem).mstADV);
					}
				}
				// Slots beyond the destination count are hidden.
				for(var i = destinations.Length; i < _uiItems.Length; i++) {
					_uiItems[i].SetActive(false);
				}

				SetSelectedItem(_uiItems[selectIndex]);
			}

			/// <summary>
			/// Cursors are cleared only when a previous selection exists. Passing null clears the
			/// selection and hides every panel and the title.
			/// </summary>
			void SetSelectedItem(UIItem uiItem)
			{
				if (_selectedItem >= 0) {
					for(var i = 0; i < _uiItems.Length; i++) {
						_uiItems[i]._cursor.enabled = false;
					}
				}
				if (uiItem != null) {
					_selectedItem = uiItem.itemIndex;
					var listItem = _listItems[_selectedItem];
					SetInfoMessage(listItem.helpText);
					uiItem._cursor.enabled = true;
					SetDetailPanel(listItem);
				} else {
					_selectedItem = -1;
					SetDetailPanel(null);
				}
			}

			void SetDetailPanel(IListItem listItem)
			{
				if (listItem == null) {
					for(var i = 0; i < _detailPanels.Length; i++) {
						if (_detailPanels[i] == null) {
							continue;
						}
						_detailPanels[i].SetActive(false);
					}
					_titleRoot.gameObject.SetActive(false);
				} else {
					for(var i = 0; i < _detailPanels.Length; i++) {
						if (_detailPanels[i] == null) {
							continue;
						}
						// Exactly one panel opens with the item's data; the others are hidden.
						if (i == (int)listItem.detailCategory) {
							_detailPanels[i].SetActive(true);
							_detailPanels[i].Open(listItem);
						} else {
							_detailPanels[i].SetActive(false);
						}
					}
					_titleRoot.gameObject.SetActive(true);
					_titleText.text = listItem.detailTitle;
				}
			}

			void OnClickClose()
			{
				ChangeUI("Default");
			}
		}
	}
}
