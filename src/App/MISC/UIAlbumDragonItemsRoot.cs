/*
 * Supplies the dragon album scroll list with its rows. The root's CreateItem factory returns a new
 * UIAlbumDragonItem for each row, and that item's Initialize binds its public fields to named
 * children of the row object it is given: face icon, cursor, name, number, rank icon and date.
 */
using App;
using App.MasterEnum;
using App.MasterData;
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.Events;

namespace App.MISC
{
    public class UIAlbumDragonItemsRoot : UIScrollItemsRoot
    {
        protected override UIScrollItemBase CreateItem()
        {
            return new UIAlbumDragonItem();
        }
    }

    /// <summary>
    /// 龍図鑑に表示するリストアイテム
    /// </summary>
    public class UIAlbumDragonItem : UIScrollItemBase
    {
        public GameObject _root;
        public UIButton _button;
        public Image _faceIcon;
        public Image _cursor;
        public Text _name;
        public Text _number;
        public Image _rankIcon;
        public Text _date;

        /// <summary>
        /// Every Find path must exist under the row, or GetComponent is called on a null Transform
        /// and throws. Clearing the click listeners at the end leaves only the handlers that are
        /// attached later.
        /// </summary>
        public override void Initialize(UIScrollItemsRoot itemsRoot, GameObject gameObject)
        {
            this._root = gameObject;
            this._faceIcon = gameObject.transform.Find("FaceIcon").GetComponent<Image>();
            this._cursor = gameObject.transform.Find("Cursor").GetComponent<Image>();
            this._name = gameObject.transform.Find("Name").GetComponent<Text>();
            this._number = gameObject.transform.Find("Number").GetComponent<Text>();
            this._rankIcon = gameObject.transform.Find("RankIcon").GetComponent<Image>();
            this._date = gameObject.transform.Find("Date").GetComponent<Text>();
            this._button = gameObject.GetComponent<UIButton>();
            this._button.onClick.RemoveAllListeners();
        }
    }
}
