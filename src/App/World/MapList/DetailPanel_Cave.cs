/*
 * Fills a map detail panel that has two parts: up to three status growth rows and two selectable
 * item rows. The constructor binds the child objects once and hooks each item's SelectButton.
 * OnOpen passes the map's grow rates and learnable items to Setup. Setup assigns status rows in
 * order, only to statuses with a rate of at least 1, and animates their gauges. Clicking an item
 * row moves the single cursor to it and shows its help text in the info window.
 */
using System.Collections.Generic;
using DG.Tweening;
using UnityEngine;
using UnityEngine.Events;
using UnityEngine.UI;

namespace App.World.MapList
{
	// ーーーーーーーーーーーーーーーーーーー

	class DetailPanel_Cave : DetailPanel
	{
		// ステータス項目
		class StatusItem
		{
			public GameObject _root;

			public Image _guage;
			public Text _label;
			public Text _value;
		}

		// アイテム項目
		protected class ItemItem
		{
			public GameObject _root;

			public Image _icon;
			public Text _text;
			public Image _cursor;
			public string _infoText;

			public void SetCursor(bool select)
			{
				_cursor.enabled = select;
			}
		}

		StatusItem[] _statusItems;
		ItemItem[] _itemItems;
		
		public DetailPanel_Cave(Transform rootTrans) : base(rootTrans)
		{
			// ステータス成長系
			var statusRootTrans = rootTrans.Find("Status");

			var statusItems = new List<StatusItem>();
            // Three status rows are bound, which caps how many growing statuses can be shown at
            // once.
            for (int i = 0; i < 3; i++)
			{
				var itemTrans = statusRootTrans.Find(string.Format("Item{0}", i));

                var item = new StatusItem();
                item._root = itemTrans.gameObject;
                item._guage = itemTrans.Find("Guage").GetComponent<Image>();
                item._guage.fillAmount = 0f;
                item._label = itemTrans.Find("Label").GetComponent<Text>();
                item._value = itemTrans.Find("Value").GetComponent<Text>();

                statusItems.Add(item);
            }

            _statusItems = statusItems.ToArray();

            // アイテム系

            var itemRootTrans = rootTrans.Find("Item");

			_itemItems = new ItemItem[2];

			for (int i = 0; i < _itemItems.Length; i++)
			{
				var itemTrans = itemRootTrans.Find("Item" + i);

				var itemItem = new ItemItem();
				itemItem._root = itemTrans.gameObject;
				itemItem._icon = itemTrans.Find("Icon").GetComponent<Image>();
				itemItem._text = itemTrans.Find("Text").GetComponent<Text>();
				itemItem._cursor = itemTrans.Find("Cursor").GetComponent<Image>();

				_itemItems[i] = itemItem;

				var selectButton = itemTrans.Find("SelectButton").GetComponent<UIButton>();
				// itemItem is declared inside the loop, so each listener captures its own row.
				selectButton.onClick.AddListener(() => {
					OnClick(itemItem);
				});
			}
		}
	
		protected override void OnOpen(IDetailPanelData data)
		{
			Setup(data.GetGrowRates(), data.GetLearnItems());
		}

		void Setup(float[] growRates, MasterData.MapItem[] getItems)
		{
			var atlas = SpriteManager.GetOrLoadAtlas(SpriteAtlasID.Common);

			// ステータス成長

			int statusNum = 0;

			var dragonData = GameData.current.currentDragon;
			
			for (int i = 0; i < growRates.Length; i++)
			{
				var growRate = growRates[i];
				if (growRate < 1f) continue;	// ０％の成長場所は表示しない

				// A fourth qualifying status logs a warning and stops the loop, so the remaining
				// statuses are not shown.
				if (statusNum >= 3)
				{
					Debug.LogWarning("地图的有效能力值成长项目被设定了４个以上。请确认锻炼的地图的设定");
					break;
				}
                            	
				var item = _statusItems[statusNum++];

                item._label.text = AppConst.StatusLabelArray[i];
                item._label.color = Utility.GetStatusColorByGrowRate((AppConst.StatusElement)i, dragonData.raceData.statusRates[i]);

                item._guage.fillAmount = 0f;
                item._guage.sprite = atlas.GetSprite(AppConst.StatusGuageBarSpriteNames[i]);
                item._guage.DOKill();

                if (!Mathf.Approximately(0f, growRate))
                {
                    // The fill is the rate as a fraction of ADVStatusGrowRateMax, clamped to 0..1.
                    // It is tweened over 0.3 s after DOKill has stopped any earlier tween.
                    var val = Mathf.Clamp01(growRate / AppConst.ADVStatusGrowRateMax);
                    item._guage.DOFillAmount(val, 0.3f).SetEase(Ease.OutExpo);
                }
                item._value.text = Utility.MakeStatusGrowIndicateText(growRate);
            }

			// アイテム

			for (int i = 0; i < _itemItems.Length; i++)
			{
				var item = _itemItems[i];

				// getItems is read by the same index as the two item rows.
				var itemData = MasterData.Item.Select(getItems[i].item);
				item._icon.sprite = _spriteAtlas.GetSprite(itemData.iconName);
				item._icon.SetNativeSize();
				item._text.text = itemData.name;
				item._infoText = itemData.help;

				item.SetCursor(false);
			}
		}

		void OnClick(ItemItem item)
		{
			for (int i = 0; i < _itemItems.Length; i++)
			{
				// By reference comparison, only the clicked row keeps its cursor.
				_itemItems[i].SetCursor(_itemItems[i] == item);
			}
			
			SingletoneMonoBehaviour<InfoMessageUICtrl>.instance.Display(InfoMessageWindowType.Default, item._infoText, InfoMessageSpeeker.Nav02);
		}
	}
}
