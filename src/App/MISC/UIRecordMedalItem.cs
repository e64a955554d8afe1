/*
 * Binds one medal record row in a scroll list: Initialize stores the row object, finds its Icon,
 * Cursor and NewMark children, and clears the row button's click listeners.
 */
using App;
using App.MasterEnum;
using App.MasterData;
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.Events;

namespace App.MISC
{
    public class UIRecordMedalItem : UIScrollItemBase
    {
        public GameObject _root;
        public UIButton _button;
        public Image _icon;
        public Image _cursor;
        public GameObject _newMarkRoot;

        /// <summary>
        /// All three named children must exist under the row, or the lookup on a null Transform
        /// throws.
        /// </summary>
        public override void Initialize(UIScrollItemsRoot itemsRoot, GameObject gameObject)
        {
            this._root = gameObject;
            this._icon = gameObject.transform.Find("Icon").GetComponent<Image>();
            this._cursor = gameObject.transform.Find("Cursor").GetComponent<Image>();
            this._newMarkRoot = gameObject.transform.Find("NewMark").gameObject;

            this._button = gameObject.GetComponent<UIButton>();
            this._button.onClick.RemoveAllListeners();
        }
    }
}
