/*
 * Shows the abilities a map can teach. The base is given 4, and OnOpen walks _items, reading
 * masterAbilities and learnables at the same index. Each item gets the ability's name and text, a
 * cleared cursor, and a tint for both icon and text based on whether it is learnable.
 */
using UnityEngine;

namespace App.World.MapList
{
    // ーーーーーーーーーーーーーーーーーーー
    // 能力リストパネル

    class DetailPanel_Ability : DetailPanel_ItemsBase
    {
        public DetailPanel_Ability(Transform rootTrans) : base(rootTrans, 4)
        {
        }

        protected override void OnOpen(IDetailPanelData data)
        {
            var masterAbilities = data.GetLearnAbilities();
            var learnables = data.GetLearnables();

            for (int i = 0; i < _items.Length; i++)
            {
                var item = _items[i];

                var masterAbility = masterAbilities[i];
                // Two master lookups are needed: the ability row supplies the name and text, and
                // its kind row supplies the icon name.
                var ability = MasterData.Ability.Select(masterAbility.ability);
                var abilityKind = MasterData.AbilityKind.Select(ability.kind);
                        
                item._icon.sprite = _spriteAtlas.GetSprite(abilityKind.iconName);
                item._text.text = ability.name;
                item._infoText = ability.text;

                item.SetCursor(false);
                
                item._icon.color = learnables[i] ? LearnableColor : NotLearnableColor;
                item._text.color = learnables[i] ? LearnableColor : NotLearnableColor;
            }
        }
    }
}
