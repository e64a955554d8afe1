/*
 * Shows six stat gauges for a dragon. Initialize binds Item0 to Item5 and gives each its numbered
 * bar sprite and label. Open writes each value and any training bonus, then animates the bar's
 * fill.
 */
using DG.Tweening;
using UnityEngine;
using UnityEngine.UI;

namespace App.UI.SideBySide
{
	class StatusWindow : Window
	{
		class GuageItem
		{
			public Image _guageImage;
			public Text _valueText;
			public Text _addValueText;
			public Image _cursorImage;

			public void SetCursor(bool select)
			{
				_cursorImage.enabled = select;
			}
		}

		private GameObject _root;
		private GuageItem[] _guageItems = new GuageItem[6];

		public override GameObject rootObj { get { return _root; } }


		public override void Initialize(Transform rootTrans, Page ownerPage)
		{
			_root = rootTrans.gameObject;

			Transform tr = rootTrans;
			var iconsA = SpriteManager.GetOrLoadAtlas(SpriteAtlasID.Common);

			for (int i = 0; i < _guageItems.Length; ++i)
			{
				Transform item = tr.Find(string.Format("Item{0}", i));

				GuageItem guageItem = new GuageItem();
				guageItem._guageImage = item.Find("Guage").GetComponent<Image>();
				// D2 pads the one-based index, so i = 0 loads st_gauge_bar_01 and i = 5 loads
				// st_gauge_bar_06.
				guageItem._guageImage.sprite = iconsA.GetSprite(string.Format("st_gauge_bar_{0:D2}", i + 1));
				guageItem._valueText = item.Find("Value").GetComponent<Text>();
				guageItem._addValueText = item.Find("GrowValue").GetComponent<Text>();
				item.Find("Label").GetComponent<Text>().text = AppConst.StatusLabelArray[i];

				_guageItems[i] = guageItem;
			}
		}

		public override void Open(DragonData dragonData)
		{
			var statusVAlues = dragonData.GetStatusValues();
			var traningStatusVAlues = dragonData.GetAddedStatusValues();

			for (int i = 0; i < statusVAlues.Length; ++i)
			{
				GuageItem item = _guageItems[i];

				item._valueText.text = statusVAlues[i].ToString();

				//トレーニング上昇分を表示
				if( traningStatusVAlues[i] != 0 ){
					item._addValueText.enabled = true;
					// The section format puts a sign on the bonus, so 5 shows as (+5) and -3 as
					// (-3). Zero never reaches this line because the text is hidden instead.
					item._addValueText.text = string.Format("({0:+0;-#})", traningStatusVAlues[i] );
				}else{
					item._addValueText.enabled = false;
				}

				item._guageImage.fillAmount = 0;
				// Killing any running tween first lets a reopen start cleanly from zero.
				// SetUpdate(true) makes the 0.5 s fill ignore Time.timeScale. For example, a value
				// of 120 against a maximum of 200 fills to 0.6.
				item._guageImage.DOKill();
				item._guageImage.DOFillAmount((float)statusVAlues[i] / AppConst.StatusMaxValueArray[i], 0.5f).SetUpdate(true);
			}
		}

		/// <summary>
		/// This pane has no cursor, so there is nothing to clear.
		/// </summary>
		public override void UnsetCursor()
		{
		}
	}
}
