/*
 * Animates the growth of a dragon's six status values. Initialize binds rows Item0 to Item5, each
 * with a gauge, label, value and growth text. CoUpdate adds growStatusValues to the base values,
 * then tweens each gauge and growth number in turn and waits for the next button. Only after that
 * press does it write the new values back and check the all-status-max medal. Initialize has to
 * run before SetActive or CoUpdate.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;
using DG.Tweening;

namespace App
{
	public class UIModule_StatusGrowUP
	{
		//-------------------------------------------------
		//	メンバ変数
		//-------------------------------------------------

		private GameObject _root;
		private Item[] _items;
		private UIButton _nextButton;

		private UIAnimator _uiAnimator;

		//-------------------------------------------------
		//	プロパティ
		//-------------------------------------------------

		public UIButton nextButton { get { return _nextButton; } }

		//-------------------------------------------------
		//	メソッド
		//-------------------------------------------------

		public void SetActive(bool active)
		{
			_root.SetActive(active);

			if (active) _uiAnimator.Open();
		}
		public void Initialize(Transform rootTrans)
		{
			var spriteCommon = SpriteManager.GetOrLoadAtlas(SpriteAtlasID.Common);
			var itemList = new List<Item>();
			for (int i = 0; i < 6; i++)
			{
				var itemTrans = rootTrans.Find(string.Format("Item{0}", i));
				var item = new Item();

				item._root       = itemTrans.gameObject;
				item._guage      = itemTrans.Find("Guage"     ).GetComponent<Image>();
				// Each row gets its own gauge sprite, numbered by index plus one and zero-padded:
				// row 0 uses st_gauge_bar_01 and row 5 uses st_gauge_bar_06.
				item._guage.sprite = spriteCommon.GetSprite(string.Format("st_gauge_bar_{0:D2}", i + 1));
				item._label      = itemTrans.Find("Label"     ).GetComponent<Text>();
				item._value      = itemTrans.Find("Value"     ).GetComponent<Text>();
				item._growValue = itemTrans.Find("GrowValue").GetComponent<Text>();

				item._label.text = AppConst.StatusLabelArray[i];

				itemList.Add(item);
			}

			_root       = rootTrans.gameObject;
			_items      = itemList.ToArray();
			_nextButton = rootTrans.Find("NextButton").GetComponent<UIButton>();
			_nextButton.GetComponentInChildren<Text>().text = LTX.Common_Next;
			_uiAnimator = rootTrans.GetComponent<UIAnimator>();
		}
		/// <summary>
		/// growStatusValues is indexed for all six rows, so it needs at least six entries; negative
		/// entries are shown in red as a decrease.
		/// </summary>
		public IEnumerator CoUpdate(int[] growStatusValues)
		{
			yield return new WaitForEndOfFrame();
			SetActive(true);

			DragonData dragonData           = GameData.current.currentDragon;
			int[]      baseStatusValues     = dragonData.GetBaseStatusValues();
			int[]      finalStatusValues    = Utility.CalculateFinalStatusValues(baseStatusValues, growStatusValues);
			var        varietyParam         = VarietyParam.instance;
			int[]      growRates            = dragonData.raceData.statusRates;
			for (int i = 0; i < _items.Length; i++)
			{
				var item          = _items[i];
				// Gauges start empty so the tween below always fills from zero rather than from
				// the last shown value.
				item._guage.fillAmount	= 0.0f;
				item._label.text        = AppConst.StatusLabelArray[i];
				item._value.text        = finalStatusValues[i].ToString();
				item._growValue.text    = string.Empty;
				
				// Label and value share a colour derived from the race's growth rate for that
				// status, not from this growth.
				Color c = Utility.GetStatusColorByGrowRate((AppConst.StatusElement)i, growRates[i]);
				Text lbl = item._label;
				item._value.color = c;
				lbl.color = c;
			}

			const float Duration = 0.3f;

			SingletoneMonoBehaviour<AudioManager>.instance.PlaySE(MasterEnum.SoundEffect.CountDown);

			for (int i = 0; i < _items.Length; i++)
			{
				var  item             = _items[i];
				int  growStatusValue  = growStatusValues[i];
				int  finalStatusValue = finalStatusValues[i];
				int  maxStatusValue   = AppConst.StatusMaxValueArray[i];

				// Fill is the final value over the status maximum, e.g. 150 of 300 gives 0.5,
				// eased out over Duration.
				item._guage.DOFillAmount((float)finalStatusValue / (float)AppConst.StatusMaxValueArray[i], Duration)
						   .SetEase(Ease.OutExpo);

				// Zero growth leaves the text empty, and reaching exactly the maximum shows MAX!
				// in green. Otherwise the number counts from 0 to the growth over Duration,
				// truncated to whole steps, with a plus sign only when positive; e.g. growth -5
				// shows 0, -1 ... -5.
				if (growStatusValue == 0)
				{
					// 無し
				}
				else if (finalStatusValue == maxStatusValue)
				{
					// 達している場合
					item._growValue.text  = "MAX!";
					item._growValue.color = Color.green;
				}
				else
				{
					bool plus             = (growStatusValue > 0);
					item._growValue.color = (plus) ? Color.green : Color.red;

					DOTween.To((t) =>
					{
						if( plus )
						{
							item._growValue.text = "+" + ((int)t).ToString();
						}
						else
						{
							item._growValue.text = ((int)t).ToString();
						}
					}, 0.0f, growStatusValue, Duration);
				}

				// Rows start a quarter second apart, so their animations overlap and the countdown
				// sound plays until the last row has started.
				yield return new WaitForSeconds(0.25f);
			}

			SingletoneMonoBehaviour<AudioManager>.instance.StopSE(MasterEnum.SoundEffect.CountDown);

			yield return new WaitForClickButton(_nextButton);

			// The new values are stored only after the next button is pressed, so leaving the
			// coroutine earlier keeps the old base values.
			dragonData.SetBaseStatusValues(finalStatusValues);

			// The medal condition holds only when all six final values are at least their maximum.
			yield return GameData.current.medalData.CoCheckAchieve(MasterEnum.Medal.Medal_StatusMax, () => {
				for (int i = 0; i < 6; ++i) {
					if (finalStatusValues[i] < AppConst.StatusMaxValueArray[i])
					{
						return false;
					}
				}
				return true;
			});
		}

		//-------------------------------------------------
		//	内部クラス
		//-------------------------------------------------

		private class Item
		{
            public GameObject _root;
			public Image      _guage;
			public Text       _label;
			public Text       _value;
			public Text  _growValue;
		}
	}
}
