/*
 * Turns each child of a scroll page into an item object built by the subclass and numbers every
 * item globally from the page index. Items are built lazily on the first access to uiItems, and
 * setting index renumbers them.
 */
using App.MasterEnum;
using App.MasterData;
using UnityEngine;

namespace App
{
    public abstract class UIScrollItemBase
    {
        public abstract void Initialize(UIScrollItemsRoot itemsRoot, GameObject gameObject);
        protected int _itemIndex;
        public int itemIndex
        {
            get { return _itemIndex; }
            set { _itemIndex = value; }
        }
    }


    /// <summary>
    /// スクロールの1ページ分の項目のルート（子1つが項目1つ）
    /// </summary>
    public abstract class UIScrollItemsRoot : MonoBehaviour
    {
        private UIScrollItemBase[] _uiItems;
        private int _index;

        protected abstract UIScrollItemBase CreateItem();

        public UIScrollItemBase[] uiItems
        {
            get
            {
                if (_uiItems == null)
                {
                    Setup();
                }
                return _uiItems;
            }
        }

        /// ページ番号（項目のitemIndexは ページ番号 * 項目数 + 子の順番）
        public int index
        {
            get { return _index; }
            set
            {
                _index = value;
                for (var i = 0; i < uiItems.Length; i++)
                {
                    // With 4 children, page 2 gives items 8, 9, 10 and 11.
                    uiItems[i].itemIndex = value * uiItems.Length + i;
                }
            }
        }

        /// 子から項目を作る
        public void Setup()
        {
            _uiItems = new UIScrollItemBase[transform.childCount];
            for (var i = 0; i < _uiItems.Length; i++)
            {
                _uiItems[i] = CreateItem();
                _uiItems[i].Initialize(this, transform.GetChild(i).gameObject);
            }
            // Reapplies the stored page so the new items get their global numbers; calling Setup
            // again replaces every item object.
            index = _index;
        }
    }

}
