/*
 * Makes each row of the medal record scroll list a new UIRecordMedalItem.
 */
using App;
using App.MasterEnum;
using App.MasterData;
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.Events;

namespace App.MISC
{
    public class UIRecordMedalItemsRoot : UIScrollItemsRoot
    {
        protected override UIScrollItemBase CreateItem()
        {
            return new UIRecordMedalItem();
        }
    }
}
