/*
 * Scroll-list item that caches a dragon entry's widgets: a button on the item root, face and rank
 * icons, a cursor and a current-contract mark.
 */
using UnityEngine;
using UnityEngine.UI;

namespace App
{
    /// <summary>
    /// ドラゴン登録のスクロールアイテム制御クラス。
    /// </summary>
    public class UIVsDragonItem : UIScrollItemBase
    {
        public GameObject _root;
        public UIButton _button;
        public Image _faceIcon;
        public Image _rankIcon;
        public Image _cursor;
        public GameObject _nowMarkRoot;

        //==================================================================
        //
        // UIScrollItemBase
        //
        //==================================================================
        public override void Initialize(
            UIScrollItemsRoot itemsRoot,
            GameObject gameObject
            )
        {
            _root = gameObject;
            var root = _root.transform;

            // The button is taken from the item's own root object, while the other widgets are
            // named children.
            _button = root.gameObject.GetComponent<UIButton>();
            _faceIcon = root.Find("Icon").GetComponent<Image>();
            _rankIcon = root.Find("Rank").GetComponent<Image>();
            _cursor = root.Find("Cursor").GetComponent<Image>();
            _nowMarkRoot = root.Find("Now").gameObject;

            var nowMarkText = _nowMarkRoot.GetComponentInChildren<Text>();
            // The mark's label is set once here, since every item shows the same wording.
            nowMarkText.text = "契约中";

            // The mark starts hidden on every newly initialized item.
            _nowMarkRoot.SetActive(false);
        }
    }
}
