/*
 * Shows six status growth gauges for a map. The constructor binds Item0 to Item5 once and gives
 * each its gauge sprite (index 0 uses st_gauge_bar_01) and its label text. Each label colour comes
 * from the current dragon's race status rates as read at construction. Setup runs on open and
 * tweens each gauge to its rate divided by ADVStatusGrowRateMax, clamped to 0..1, or sets it to 0
 * for a zero rate. It then writes the rate text.
 */
using System.Collections.Generic;
using DG.Tweening;
using UnityEngine;
using UnityEngine.Events;
using UnityEngine.UI;

namespace App.World.MapList
{
    // ーーーーーーーーーーーーーーーーーーー
    // 成長率リストパネル

    class DetailPanel_Status : DetailPanel
    {
        class Item
        {
            public GameObject _root;

            public Image _guage;
            public Text _label;
            public Text _value;
        }

        Item[] _items;

        public DetailPanel_Status(Transform rootTrans) : base(rootTrans)
        {
            var atlas = SpriteManager.GetOrLoadAtlas(SpriteAtlasID.Common);

            var items = new List<Item>();

            var dragonData = GameData.current.currentDragon;

            for (int i = 0; i < 6; i++)
            {
                var itemTrans = rootTrans.Find(string.Format("Item{0}", i));

                var item = new Item();
                item._root = itemTrans.gameObject;
                item._guage = itemTrans.Find("Guage").GetComponent<Image>();
                item._guage.fillAmount = 0f;
                item._guage.sprite = atlas.GetSprite(string.Format("st_gauge_bar_{0:D2}", i + 1));

                item._label = itemTrans.Find("Label").GetComponent<Text>();
                item._label.color = Utility.GetStatusColorByGrowRate((AppConst.StatusElement)i, dragonData.raceData.statusRates[i]);

                item._value = itemTrans.Find("Value").GetComponent<Text>();

                items.Add(item);

                item._label.text = AppConst.StatusLabelArray[i];
            }

            _items = items.ToArray();
        }

        protected override void OnOpen(IDetailPanelData data)
        {
            Setup(data.GetGrowRates());
        }

        void Setup(float[] growRates)
        {
            for (int i = 0; i < _items.Length; i++)
            {
                var item = _items[i];

                // DOKill runs first so that a tween from an earlier open cannot overwrite the new
                // fill.
                item._guage.DOKill();

                if (!Mathf.Approximately(0f, (growRates[i])))
                {
                    var val = Mathf.Clamp01(growRates[i] / AppConst.ADVStatusGrowRateMax);
                    item._guage.DOFillAmount(val, 0.3f).SetEase(Ease.OutExpo);
                }
                else
                {
                    // A zero rate is set directly instead of tweened, so the gauge empties at
                    // once.
                    item._guage.fillAmount = 0f;
                }
                item._value.text = Utility.MakeStatusGrowIndicateText(growRates[i]);
            }
        }
    }
}
