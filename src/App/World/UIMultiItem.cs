/*
 * A list row for the request-accept dialog that shows either a map icon or a course block with
 * location icon, name and level. UIMultiItemsRoot creates these rows.
 */
using UnityEngine;
using UnityEngine.UI;

namespace App.World
{
	/// <summary>
	/// 依頼受注ダイアログのリスト項目（UIADV_Destination.UIItem と同じ構成）
	/// </summary>
	public class UIMultiItem : UIScrollItemBase
	{
		public GameObject _root;
		public GameObject _newMarkRoot;
		public Image _cursor;
		public UIButton _button;
		public Text _numberText;
		GameObject _mapRoot;
		Image _mapIcon;
		GameObject _courseRoot;
		Image _courseIcon;
		Text _courseNameText;
		GameObject _courseLvRoot;
		Text _courseLvText;

		/// <summary>
		/// Binds the row's children by fixed path names, so the prefab must contain NewMark,
		/// Cursor, Number, Map/Icon, Course/Icon and Course/Lv. If one is missing, Find returns
		/// null and the call chained onto it throws.
		/// </summary>
		public override void Initialize(UIScrollItemsRoot itemsRoot, GameObject gameObject)
		{
			var rootTrans = gameObject.transform;
			_root = gameObject;
			_newMarkRoot = rootTrans.Find("NewMark").gameObject;
			_cursor = rootTrans.Find("Cursor").GetComponent<Image>();
			_button = rootTrans.GetComponent<UIButton>();
			_numberText = rootTrans.Find("Number").GetComponent<Text>();
			_mapRoot = rootTrans.Find("Map").gameObject;
			_mapIcon = rootTrans.Find("Map/Icon").GetComponent<Image>();
			_courseRoot = rootTrans.Find("Course").gameObject;
			_courseIcon = rootTrans.Find("Course/Icon").GetComponent<Image>();
			// The name label is the first Text found on or under the course icon, not a child with
			// its own path.
			_courseNameText = _courseIcon.GetComponentInChildren<Text>();
			_courseLvRoot = rootTrans.Find("Course/Lv").gameObject;
			_courseLvText = _courseLvRoot.GetComponentInChildren<Text>();
		}

		/// <summary>
		/// The map and course blocks are exclusive: each setup method turns one on and the other
		/// off, so the last call decides what the row shows.
		/// </summary>
		public void SetupForMap(MapList.MapListItem mapItem)
		{
			_mapRoot.SetActive(true);
			_courseRoot.SetActive(false);
			_mapIcon.sprite = SpriteManager.GetOrLoadAtlas(SpriteAtlasID.IconsB).GetSprite(mapItem.iconName);
		}

		public void SetupForCourse(MasterData.ADV mstADV)
		{
			_mapRoot.SetActive(false);
			_courseRoot.SetActive(true);

			var mstLocation = MasterData.ADVLocation.Select(mstADV.location);
			_courseIcon.sprite = SpriteManager.GetOrLoadAtlas(SpriteAtlasID.IconsB).GetSprite(mstLocation.iconName);
			_courseNameText.text = mstLocation.name;
			// Levels below 1 hide the Lv block, but its text is still written. For example, level
			// 0 hides it and level 3 shows "Lv.3".
			_courseLvRoot.SetActive(mstADV.level >= 1);
			_courseLvText.text = string.Format("Lv.{0}", mstADV.level);
		}
	}

	/// <summary>
	/// 依頼受注ダイアログの1ページ分の項目
	/// </summary>
	public class UIMultiItemsRoot : UIScrollItemsRoot
	{
		/// <summary>
		/// Returns a row not yet bound to any GameObject. Initialize must run before either setup
		/// method, because both use the fields it fills.
		/// </summary>
		protected override UIScrollItemBase CreateItem()
		{
			return new UIMultiItem();
		}
	}
}
