/*
 * Makes each row of the tips scroll list a new UITipsItem.
 */
using App;
using App.MasterEnum;
using App.MasterData;
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.Events;

namespace App.MISC
{
    public class UITipsItemsRoot : UIScrollItemsRoot
    {
        protected override UIScrollItemBase CreateItem()
        {
            return new UITipsItem();
        }
    }
}
