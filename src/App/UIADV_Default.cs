/*
 * Drives the screen shown while an ADV trip runs: a time gauge with clock hands, cancel and
 * pay-to-advance buttons, and a pop-up window of three boost items. OnInitialize finds the UI
 * nodes and wires the buttons once. OnOpen binds each item slot to the current destination record
 * from the parent ADVCtrl, registers Tick with the app ticker and hides the item window, and
 * OnClose removes that ticker entry. Remaining time arrives from outside through the public
 * UpdateTimeUI and FlashGuage. Using an item sets a flag on the destination record, removes one
 * from inventory, saves, and then refreshes the stats text and the item window.
 */
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;
using DG.Tweening;

namespace App
{
	namespace ADV
	{
		class UIADV_Default : UILayer
		{
			/// <summary>
			/// Item pop-up window holding three fixed slots found by the child names Item0 to
			/// Item2, plus a close button and the window's animator, which is initialized when the
			/// window is built.
			/// </summary>
			class ItemWin
			{
				/// <summary>
				/// One item slot. Each subclass maps isUsing onto its own flag of the destination
				/// record, so SetDestData must run before isUsing is read or written.
				/// </summary>
				abstract public class Item
				{
					public MasterEnum.Item _itemID;
					public GameObject _root;
					public Image _icon;
					public Text _numText;
					public GameObject _usedMarkRoot;
					public UIButton _button;
					/// <summary>
					/// Every Graphic collected here is tinted together by SetColor, so the icon,
					/// count text and frame dim as one.
					/// </summary>
					public Graphic[] _graphics;
					protected ADVData.Destination _destData;

					abstract public bool isUsing { get; set; }

					public Item(Transform rootTrans, MasterEnum.Item itemID)
					{
						_itemID = itemID;
						_root = rootTrans.gameObject;
						_icon = rootTrans.Find("Image").GetComponent<Image>();
						_numText = rootTrans.Find("Text").GetComponent<Text>();
						_usedMarkRoot = rootTrans.Find("UsedMark").gameObject;
						_button = rootTrans.GetComponent<UIButton>();
						_graphics = rootTrans.gameObject.GetComponentsInChildrenWithThis<Graphic>(true);
						var master = MasterData.Item.Select(_itemID);
						// The icon sprite comes from the IconsB atlas by the master record's
						// iconName, then gets its native size and a shared offset.
						_icon.sprite = SpriteManager.GetOrLoadAtlas(SpriteAtlasID.IconsB).GetSprite(master.iconName);
						_icon.SetNativeSize();
						_icon.rectTransform.anchoredPosition = AppConst.ItemIconOffset;
					}

					public void SetColor(bool enabled)
					{
						foreach(var g in _graphics)
						{
							// White leaves graphics untinted; gray dims the slot.
							// UpdateItemWinContents passes num > 0, so slots with none in
							// inventory show gray.
							g.color = (enabled) ? Color.white : Color.gray;
						}
					}

					public void SetDestData(ADVData.Destination destData)
					{
						_destData = destData;
					}
				} //Item

				public class ItemClickBooster1 : Item
				{
					public ItemClickBooster1(Transform rootTrans) : base(rootTrans, MasterEnum.Item.Item_0081) {}
					
					override public bool isUsing {
						get { return _destData.itemUseClickBooster1; }
						set { _destData.itemUseClickBooster1 = value; }
					}
				}

				public class ItemClickBooster2 : Item
				{
					public ItemClickBooster2(Transform rootTrans) : base(rootTrans, MasterEnum.Item.Item_0082) {}

					override public bool isUsing {
						get { return _destData.itemUseClickBooster2; }
						set { _destData.itemUseClickBooster2 = value; }
					}
				}

				public class ItemFastSpendner : Item
				{
					public ItemFastSpendner(Transform rootTrans) : base(rootTrans, MasterEnum.Item.Item_0091) {}

					override public bool isUsing {
						get { return _destData.itemUseFastSpendner; }
						// The setter acts only on a false-to-true change and goes through
						// UseFastSpender rather than writing the flag. Assigning false does
						// nothing, so this item cannot be switched back off here.
						set
						{
							if (value && !_destData.itemUseFastSpendner) {
								_destData.UseFastSpender();
							}
						}
					}
				}

				public GameObject _root;
				public Item[] _items;
				public UIButton _closeButton;
				public UIAnimator _uiAnimator;

				public ItemWin(Transform rootTrans)
				{
					_root = rootTrans.gameObject;
					_items = new Item[3];
					_items[0] = new ItemClickBooster1(rootTrans.Find("Item0"));
					_items[1] = new ItemClickBooster2(rootTrans.Find("Item1"));
					_items[2] = new ItemFastSpendner(rootTrans.Find("Item2"));
					_closeButton = rootTrans.Find("CloseButton").GetComponent<UIButton>();
					_uiAnimator = _root.GetComponent<UIAnimator>();
					_uiAnimator.Initialize();
				}
			}

			Image _guageImage;
			Image _guageFlashImage;
			Text _remainTimeText;
			Text _startTimeText;

			Text _infoText;

			Image _clockHandMin;
			Image _clockHandHour;

			ItemWin _itemWin;
			
			Text _itemUseStatsText;

			UIAnimator _statusUIAnimator;
			
			/// <summary>
			/// Handle returned by AppTicker.Add in OnOpen; OnClose passes it to Remove so Tick
			/// stops.
			/// </summary>
			int _tickerID;
			/// <summary>
			/// Kept so that a new flash can kill one that is still running.
			/// </summary>
			Tween _flashTween;

			/// <summary>
			/// Read from the parent scene on every access rather than cached, so it follows
			/// whatever destination ADVCtrl currently holds.
			/// </summary>
			ADVData.Destination destData
			{
				get { return GetParentScene<ADVCtrl>().destData; }
			}

			/// <summary>
			/// The alpha follows sin(πt)*0.8 over 0.25 s: 0 at the start, a peak of 0.8 at t=0.5
			/// (0.125 s), then back to 0. The previous tween is killed first so overlapping calls
			/// don't both drive the alpha.
			/// </summary>
			public void FlashGuage()
			{
				if (_flashTween != null) {
					_flashTween.Kill();
					_flashTween = null;
				}

				_flashTween = DOTween.To((t) => {
					_guageFlashImage.canvasRenderer.SetAlpha(Mathf.Sin(Mathf.PI * t) * 0.8f);
				}, 0f, 1f, 0.250f);
			}

			/// <summary>
			/// takeTime is in minutes, so max is the full trip in seconds. For takeTime 30, max is
			/// 1800, and 900 s remaining gives a fill of 0.5 on both the bar and its flash overlay.
			/// Clamp01 keeps the fill within 0..1.
			/// </summary>
			public void UpdateTimeUI(int intRemainSec)
			{
				_remainTimeText.text = Utility.MakeTimeStrFromSeconds(intRemainSec);
				var max = destData.takeTime * 60;
				var rate = Mathf.Clamp01((float)intRemainSec / (float)max);
				_guageImage.fillAmount = rate;
				_guageFlashImage.fillAmount = rate;
			}

			public override bool CanChangeToDefault()
			{
				return false;
			}

			/// <summary>
			/// The back key opens the app-quit dialog instead of leaving this screen.
			/// </summary>
			public override bool OnPushBackKey()
			{
				ShowAppQuitDialog();
				return true;
			}

			protected override void OnInitialize(GameObject root)
			{
				var win = _rootTrans.Find("win");
				_guageImage = win.Find("TimeGuage/time_gauge_bar").GetComponent<Image>();
				_guageFlashImage = win.Find("TimeGuage/time_gauge_bar/flash").GetComponent<Image>();
				_remainTimeText = win.Find("TimeGuage/RemainTime").GetComponent<Text>();
				_startTimeText = win.Find("TimeGuage/StartTime").GetComponent<Text>();

				// Each ButtonProxy is built only for its effect on the button; the instance is not
				// kept.
				new ButtonProxy(win.Find("CancelButton"), OnClickCancel, LTX.ADV_CancelButton);
				new ButtonProxy(win.Find("AdvanceButton"), OnClickTimeAdvance, LTX.ADV_AdvanceButton);
				new ButtonProxy(win.Find("ItemButton"), OnClickOpenItemWin, LTX.ADV_ItemButton);

				_clockHandMin = win.Find("TimeGuage/time_gauge/clock_hands/hand_m").GetComponent<Image>();
				_clockHandHour = win.Find("TimeGuage/time_gauge/clock_hands/hand_h").GetComponent<Image>();

				_itemWin = new ItemWin(_rootTrans.Find("ItemWin"));
				for(var i = 0; i < _itemWin._items.Length; i++) {
					// The slot is copied into a variable local to the loop body so that each
					// listener captures its own item. Capturing i would leave every listener
					// reading the final index.
					var item = _itemWin._items[i];
					item._button.onClick.SetListener(() => { OnClickUseItem(item); });
				}
				_itemWin._closeButton.onClick.SetListener(OnClickCloseItemWin);

				_infoText = _rootTrans.Find("info_win/Text").GetComponent<Text>();

				_itemUseStatsText = _rootTrans.Find("ItemStatusInfo").GetComponent<Text>();

				_statusUIAnimator = _rootTrans.Find("StatusButton").GetComponent<UIAnimator>();
				var statusButton = _statusUIAnimator.transform.GetComponentInChildren<UIButton>();
				// The status button switches this scene's UI to the Destination layer.
				statusButton.onClick.SetListener(() => { ChangeUI("Destination"); });
			}

			protected override void OnOpen()
			{
				SingletoneMonoBehaviour<HeaderUICtrl>.instance.SetVisibilityButtons(true);
				SetStatusButtonVisibility(true);
				for(var i = 0; i < _itemWin._items.Length; i++) {
					// Binding has to come first, because UpdateItemUseStatsText below and later
					// isUsing reads go through the destination record.
					_itemWin._items[i].SetDestData(destData);
				}
				_infoText.text = string.Format(LTX.ADV_Title, destData.GetADVName());
				// The start label shows the full trip duration, the same value UpdateTimeUI uses
				// as 100%.
				_startTimeText.text = Utility.MakeTimeStrFromSeconds(destData.takeTime * 60);
				_tickerID = SingletoneMonoBehaviour<AppTicker>.instance.Add(Tick);
				// The item window always starts hidden, whatever state it was in when the layer
				// last closed.
				_itemWin._root.SetActive(false);
				// The flash overlay stays invisible until FlashGuage animates it.
				_guageFlashImage.canvasRenderer.SetAlpha(0f);
				UpdateItemUseStatsText();

				if (GameData.current.storyProgress == StoryProgress.PlayAdv) {
					SingletoneMonoBehaviour<StoryUICtrl>.instance.ShowTutorialIfNeverShow(MasterEnum.Tutorial.Tutorial_004);
				}
			}

			/// <summary>
			/// Both click boosters add into a single tap-bonus line. If their effects were 10 and
			/// 20 with both active, one line would show 30. The fast-time bonus gets its own line.
			/// With nothing active, the text is empty.
			/// </summary>
			void UpdateItemUseStatsText()
			{
				var vParam = VarietyParam.instance;
				var sb = new System.Text.StringBuilder();

				var tapBoostAdd = 0;
				if (destData.itemUseClickBooster1) {
					tapBoostAdd += vParam.ADVClickBooster1Effect;
				}
				if (destData.itemUseClickBooster2) {
					tapBoostAdd += vParam.ADVClickBooster2Effect;
				}
				if (tapBoostAdd > 0) {
					sb.AppendLine(string.Format(LTX.ADV_TapBonus, tapBoostAdd));
				}

				if (destData.itemUseFastSpendner) {
					sb.AppendLine(string.Format(LTX.ADV_FastTimeBonus, vParam.ADVFastTimeSpendnerEffect));
				}

				if (sb.Length > 0) {
					_itemUseStatsText.text = sb.ToString();
				} else {
					_itemUseStatsText.text = string.Empty;
				}
			}

			protected override void OnClose()
			{
				// The ticker must be removed here, or Tick would keep rotating the hands after
				// this layer closes.
				SingletoneMonoBehaviour<AppTicker>.instance.Remove(_tickerID);
				DialogWindow.Close();
				SingletoneMonoBehaviour<HeaderUICtrl>.instance.SetVisibilityButtons(false);
			}

			/// <summary>
			/// The minute hand turns at 45 + 90×animationSpeedRate degrees per second, so a rate of
			/// 1 gives 135°/s. The value is negated so the hand moves clockwise on the z axis. The
			/// hour hand turns at 1/12 of that speed. Scaling by deltaTime keeps the speed
			/// independent of frame rate.
			/// </summary>
			void Tick()
			{
				var speedRate = 45f + 90f * GetParentScene<ADVCtrl>().animationSpeedRate;
				var mCalcBase = -1f * speedRate;
				_clockHandMin.transform.Rotate(0f, 0f, mCalcBase * Time.deltaTime);
				_clockHandHour.transform.Rotate(0f, 0f, (mCalcBase / 12f) * Time.deltaTime);
			}

			void OnClickCancel()
			{
				// While the story is at the PlayAdv tutorial step, cancel only shows a notice and
				// never cancels.
				if (GameData.current.storyProgress == StoryProgress.PlayAdv) {
					DialogWindow.OpenYes(LTX.ADV_CancelInTutorial);
					return;
				}

				DialogWindow.OpenYesNo(LTX.ADV_CancelConfirm, LTX.Common_Yes, LTX.Common_No,
				delegate()
				{
					Debug.Log("Click ADV Cancel");
					// The scene's cancel flag is set before the trip data is cancelled and saved,
					// then the scene changes to World.
					GetParentScene<ADVCtrl>()._cancelADV = true;
					GameData.current.advData.Cancel();
					GameData.Save();
					SingletoneMonoBehaviour<SceneSystem>.instance.ChangeScene(SceneName.World, true);
				});
			}

			void OnClickTimeAdvance()
			{
				// Nothing happens once no time remains.
				var remainSeconds = destData.CalcRemainSeconds(false);
				if (Mathf.Approximately(remainSeconds, 0f)) {
					return;
				}
				// Whole minutes are rounded up: 125 s remaining gives ceil(2.08) = 3 minutes times
				// the per-minute price.
				var payMoney = Mathf.CeilToInt(remainSeconds / 60f) * VarietyParam.instance.ADVSkipMoneyForMinute;
				DialogWindow.OpenYesNo(string.Format(LTX.ADV_TimeAdvance, payMoney), LTX.Common_Yes, LTX.Common_No,
				delegate()
				{
					if (!GameData.current.IsMoneyEnought(payMoney)) {
						DialogWindow.OpenYesNo(LTX.ADV_GoldNotEnough, LTX.Common_OK, null);
					} else {
						// Remaining time is read again in the callback because time passes while
						// the dialog is open; the price stays as quoted.
						remainSeconds = destData.CalcRemainSeconds(false);
						Debug.LogFormat("Click ADV Advance by money:{0}, remainSec:{1}", payMoney, remainSeconds);
						// Adding the remaining seconds to extraElapsedSec moves elapsed time to
						// the end of the trip. Money is consumed and the game saved before the
						// parent scene starts its advance.
						destData.extraElapsedSec += remainSeconds;
						GameData.current.ConsumeMoney(payMoney);
						GameData.Save();
						GetParentScene<ADVCtrl>().StartTimeAdvance();
					}
				});
			}

			void OnClickOpenItemWin()
			{
				// The item button toggles the window; a second press closes it.
				if (_itemWin._root.activeSelf) {
					OnClickCloseItemWin();
				} else {
					_itemWin._root.SetActive(true);
					_itemWin._uiAnimator.Open();
					UpdateItemWinContents();
					// The header buttons and status button are hidden while the window is open and
					// restored by OnClickCloseItemWin.
					SingletoneMonoBehaviour<HeaderUICtrl>.instance.SetVisibilityButtons(false);
					SetStatusButtonVisibility(false);
				}
			}

			void UpdateItemWinContents()
			{
				foreach(var i in _itemWin._items) {
					var num = GameData.current.inventory.GetItemNum(i._itemID);
					i._numText.text = string.Format("x{0}", num);
					i.SetColor(num > 0);
					i._usedMarkRoot.SetActive(i.isUsing);
				}
			}

			void OnClickCloseItemWin()
			{
				SingletoneMonoBehaviour<HeaderUICtrl>.instance.SetVisibilityButtons(true);
				SetStatusButtonVisibility(true);
				_itemWin._root.SetActive(false);
			}

			/// <summary>
			/// Clicks are ignored when the item is already active on this destination or none is
			/// owned.
			/// </summary>
			void OnClickUseItem(ItemWin.Item item)
			{
				if (item.isUsing) {
					return;
				}
				var num = GameData.current.inventory.GetItemNum(item._itemID);
				if (num == 0) {
					return;
				}

				Debug.LogFormat("Use ADV Item: " + item.GetType().Name);
				item.isUsing = true;
				item._usedMarkRoot.SetActive(true);

				// One item is removed and the game saved at once, so the use persists even if the
				// trip ends early.
				GameData.current.inventory.AddItem(item._itemID, -1);
				GameData.Save();

				SingletoneMonoBehaviour<EffectManager>.instance.Play(MasterEnum.Effect.GardenItemUse,
				SingletoneMonoBehaviour<ADVDragonCtrl>.instance.GetEffectPlayPos());
				SingletoneMonoBehaviour<AudioManager>.instance.PlaySE(MasterEnum.SoundEffect.UseADVItem);

				// Both refreshes run after the state change so the bonus text and the used mark
				// and count match the new flag.
				UpdateItemUseStatsText();
				UpdateItemWinContents();
			}

			/// <summary>
			/// Showing the button reactivates it and replays its open animation; hiding only
			/// deactivates it.
			/// </summary>
			public void SetStatusButtonVisibility(bool visible)
			{
				if (visible) {
					_statusUIAnimator.gameObject.SetActive(true);
					_statusUIAnimator.Open();
				} else {
					_statusUIAnimator.gameObject.SetActive(false);
				}
			}
		}
	}
}
