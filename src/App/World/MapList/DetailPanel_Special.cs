/*
 * Shows the special traits a map can grant. The base is given 3, and OnOpen fills each item from
 * the master Special row at the same index, taking the icon, name and help directly from it. It
 * clears the cursor and tints each item by the learnables flag at that index.
 */
using UnityEngine;

namespace App.World.MapList
{
    // ーーーーーーーーーーーーーーーーーーー
    // 特性リストパネル

    class DetailPanel_Special : DetailPanel_ItemsBase
    {
        public DetailPanel_Special(Transform rootTrans) : base(rootTrans, 3)
        {
        }

        protected override void OnOpen(IDetailPanelData data)
        {
            var masterSpecials = data.GetLearnSpecials();
            var learnables = data.GetLearnables();

            for (int i = 0; i < _items.Length; i++)
            {
                var item = _items[i];

                var masterSpecial = masterSpecials[i];
                var special = MasterData.Special.Select(masterSpecial.special);

                item._icon.sprite = _spriteAtlas.GetSprite(special.iconName);
                item._text.text = special.name;
                item._infoText = special.help;

                item.SetCursor(false);

                item._icon.color = learnables[i] ? LearnableColor : NotLearnableColor;
                item._text.color = learnables[i] ? LearnableColor : NotLearnableColor;
            }
        }
    }
}
