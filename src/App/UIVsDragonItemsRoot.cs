/*
 * Scroll view root that gives its base class a new UIVsDragonItem each time an item is created.
 */
using UnityEngine;
using DG.Tweening;

namespace App
{
    /// <summary>
    /// スクロールビューのルートコンポーネント
    /// </summary>
    public class UIVsDragonItemsRoot : UIScrollItemsRoot
    {
        protected override UIScrollItemBase CreateItem()
        {
            return new UIVsDragonItem();
        }
    }
}
