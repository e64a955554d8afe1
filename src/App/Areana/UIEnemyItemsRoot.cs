/*
 * Scroll list root that gives its base class a new UIEnemyItem for each item.
 */
using UnityEngine;
using DG.Tweening;

namespace App.Areana
{
    public class UIEnemyItemsRoot : UIScrollItemsRoot
    {
        protected override UIScrollItemBase CreateItem()
        {
            return new UIEnemyItem();
        }
    }
}
