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

}
