/*
 * Binds one tips row in a scroll list: Initialize takes the title from the Text child and the
 * cursor image, then clears the row button's click listeners.
 */
using App;
using App.MasterEnum;
using App.MasterData;
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.Events;

namespace App.MISC
{
    public class UITipsItem : UIScrollItemBase
    {
        public GameObject _root;
        public UIButton _button;
        public Text _title;
        public Image _cursor;

        /// <summary>
        /// The title is read from a child named Text, and that child must exist.
        /// </summary>
        public override void Initialize(UIScrollItemsRoot itemsRoot, GameObject gameObject)
        {
            this._root = gameObject;
            this._title = gameObject.transform.Find("Text").GetComponent<Text>();
            this._cursor = gameObject.transform.Find("Cursor").GetComponent<Image>();

            this._button = gameObject.GetComponent<UIButton>();
            this._button.onClick.RemoveAllListeners();
        }
    }
}
