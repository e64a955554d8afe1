/*
 * Drives the footer bar with four mode buttons and the breeder level, money and contract-turn
 * readouts, all read from GameData.current. Awake finds child objects by fixed paths, wires each
 * button to a click handler and hides the footer. OnSystemReady then fills the three readouts, and
 * the public Update methods refresh them when values change. Methods that act on several buttons
 * take FooterMenu flags, where bit 1<<index selects button index in the handler order garden,
 * adventure, battle, MISC. Each click handler either resets the current scene's UI to its default
 * layer or asks SceneSystem to switch scenes.
 */
namespace App
{
    using App.MasterData;
    using DG.Tweening;
    using System.Collections;
    using UnityEngine;
    using UnityEngine.Events;
    using UnityEngine.UI;

    public class FooterUICtrl : SingletoneMonoBehaviour<FooterUICtrl>
    {
        private Text _breederLevelText;
        private Image _breederLevelGuage;
        private Text _moneyText;
        private Text _turnText;
        /// <summary>
        /// Running money count-up tween. It is killed before a new one starts so that two tweens
        /// never write the label at the same time.
        /// </summary>
        private Tween _moneyTween;
        /// <summary>
        /// Looping fade sequence that alternates the turn label between _turnTextStr1 and
        /// _turnTextStr2. UpdateTurnDisplay rebuilds it on every call.
        /// </summary>
        private Sequence _turnTextSeq;
        private string _turnTextStr1;
        private string _turnTextStr2;
        [SerializeField]
        private Sprite[] _activeSceneButtonSprites;
        private UIAnimator _uiAnimator;
        private ButtonProxy[] _menuButtons = new ButtonProxy[4];
        private Image[] _menuExlamMarks = new Image[4];
        /// <summary>
        /// Each button's starting sprite, captured in Awake and restored whenever that button is
        /// not the active scene.
        /// </summary>
        private Sprite[] _nonActiveSceneButtonSprites = new Sprite[4];

        protected override void Awake()
        {
            base.Awake();
            Transform mover = this.transform.Find("UIRoot/Canvas/Mover");
            this._uiAnimator = mover.GetComponent<UIAnimator>();
            this._breederLevelText = mover.Find("BLevel/lv_base/value").GetComponent<Text>();
            this._breederLevelGuage = mover.Find("BLevel/lv_base/guage/front").GetComponent<Image>();
            this._moneyText = mover.Find("Gold/value").GetComponent<Text>();
            this._turnText = mover.Find("Turn/value").GetComponent<Text>();
            // Handlers and labels share positions with the children ui_mode_button_01..04, so
            // index 0 is garden and index 3 is MISC, matching the FooterMenu bit order.
            UnityAction[] onClicks = new UnityAction[4]
            {
                this.OnClickGardenButton,
                this.OnClickAdventureButton,
                this.OnClickBattleButton,
                this.OnClickMISCButton
            };
            string[] texts = new string[4]
            {
                LTX.Footer_Garden,
                LTX.Footer_ADV,
                LTX.Footer_Areana,
                LTX.Footer_MISC
            };
            Transform buttons = mover.Find("Buttons");
            // Child i is looked up by the name suffix 0(i+1), not by sibling order. The fixed-size
            // arrays hold four buttons.
            for(int index = 0; index < buttons.childCount; ++index)
            {
                Transform button = buttons.Find("ui_mode_button_0" + (index + 1));
                this._menuButtons[index] = new ButtonProxy(button, onClicks[index], texts[index]);
                this._menuExlamMarks[index] = button.Find("Exclam").GetComponent<Image>();
                // Keeps the sprite the button starts with so SetActiveSceneButton can put it back.
                this._nonActiveSceneButtonSprites[index] = this._menuButtons[index]._button.image.sprite;
            }
            // The footer starts with no exclamation marks and stays hidden until something calls
            // SetVisibility(true).
            this.SetMenuExclamation(FooterMenu._All, false);
            this.SetVisibility(false);
        }

        /// <summary>
        /// Money is written directly here, without the count-up animation.
        /// </summary>
        protected override void OnSystemReady()
        {
            this.UpdateBLevelDisplay();
            this.UpdateMoneyDisplay(false);
            this.UpdateTurnDisplay();
        }

        public void UpdateBLevelDisplay()
        {
            this._breederLevelText.text = GameData.current.breederData.level.ToString();
            // Image.fillAmount clamps whatever NextLevelNeedRate returns to the 0..1 range.
            this._breederLevelGuage.fillAmount = GameData.current.breederData.NextLevelNeedRate();
        }

        /// <summary>
        /// With animation, the label counts from the value it currently shows to the current money
        /// over 0.8 s, and tick sounds play only when the amount rises. Without animation, the
        /// final value is written at once. Example: a label of 1,200 and money of 1,500 tween
        /// upward with ticks, while a label of 1,500 and money of 1,200 count down silently.
        /// </summary>
        public void UpdateMoneyDisplay(bool withAnimation = true)
        {
            if(withAnimation)
            {
                if(this._moneyTween != null)
                {
                    this._moneyTween.Kill();
                    this._moneyTween = null;
                }
                // The start value is parsed back from the label, so a new tween continues from
                // wherever an interrupted tween stopped.
                int shownMoney = Utility.ParseMoneyTextToInt(this._moneyText.text);
                long money = GameData.current.GetMoney();
                // The tween interpolates as a float and rounds on each update, and the '#,0'
                // format adds group separators. Because the tween is marked as an independent
                // update, it ignores Time.timeScale and still runs while the game is paused or
                // slowed.
                this._moneyTween = DOTween.To(x => this._moneyText.text = Mathf.RoundToInt(x).ToString("#,0"), shownMoney, money, 0.8f).SetUpdate(UpdateType.Fixed, true).SetEase(Ease.Linear);
                if(shownMoney >= money)
                    return;
                this.StartCoroutine(this.CoCountUpSE(0.8f));
            }
            else
                this._moneyText.text = GameData.current.GetMoney().ToString("#,0");
        }

        /// <summary>
        /// Plays the count-up sound every 0.1 s of real time until Duration is used up, which gives
        /// roughly eight or nine plays for 0.8 s because of float rounding in the loop test. Using
        /// real-time waits keeps the sound in step with the time-scale-independent tween.
        /// </summary>
        private IEnumerator CoCountUpSE(float Duration)
        {
            var t = Duration;
            var step = 0.1f;
            while(t >= 0f)
            {
                SingletoneMonoBehaviour<AudioManager>.instance.PlaySE(MasterEnum.SoundEffect.CountUp);
                yield return new WaitForSecondsRealtime(step);
                t -= step;
            }
        }

        /// <summary>
        /// With no current dragon, the label shows ---. Otherwise an endless loop runs: fade in the
        /// remaining-turn text, hold 3 s, fade out, swap to the progress text, fade in, hold 3 s,
        /// fade out, then swap back. One cycle lasts 2 × (0.3 + 3 + 0.3) = 7.2 s.
        /// </summary>
        public void UpdateTurnDisplay()
        {
            // The old loop is killed first so its callbacks stop swapping text once the strings
            // change.
            if(this._turnTextSeq != null)
            {
                this._turnTextSeq.Kill();
                this._turnTextSeq = null;
            }
            if(GameData.current.currentDragon == null)
            {
                this._turnText.text = "---";
                this._turnTextStr1 = null;
                this._turnTextStr2 = null;
            }
            else
            {
                DragonData currentDragon = GameData.current.currentDragon;
                this._turnTextStr1 = Utility.MakeRemainContractTurnText(currentDragon);
                this._turnTextStr2 = Utility.MakeContractTurnProgressText(currentDragon);
                if(this._turnTextSeq != null)
                    return;
                this._turnText.text = this._turnTextStr1;
                // The label starts fully transparent so that the first step fades it in.
                this._turnText.color = Color.white.SetAlpha(0.0f);
                this._turnTextSeq = DOTween.Sequence();
                this._turnTextSeq.Append(this._turnText.DOFade(1f, 0.3f));
                this._turnTextSeq.AppendInterval(3f);
                this._turnTextSeq.Append(this._turnText.DOFade(0.0f, 0.3f));
                // The callbacks read the fields when they run, not when the sequence is built.
                this._turnTextSeq.AppendCallback(() => this._turnText.text = this._turnTextStr2);
                this._turnTextSeq.Append(this._turnText.DOFade(1f, 0.3f));
                this._turnTextSeq.AppendInterval(3f);
                this._turnTextSeq.Append(this._turnText.DOFade(0.0f, 0.3f));
                this._turnTextSeq.AppendCallback(() => this._turnText.text = this._turnTextStr1);
                // A loop count of -1 repeats forever. Restart jumps back to the first step, which
                // matches the text left by the final callback.
                this._turnTextSeq.SetLoops(-1, LoopType.Restart);
            }
        }

        public void SetVisibility(bool visible) => this.gameObject.SetActive(visible);

        /// <summary>
        /// Enables each button whose bit is set and greys out the rest. For example, the value 5
        /// (bits 0 and 2) leaves the garden and battle buttons usable.
        /// </summary>
        public void SetInteractable(FooterMenu interactableButtons)
        {
            for(int index = 0; index < 4; ++index)
                this._menuButtons[index].SetInteractiveWithColor((interactableButtons & (FooterMenu)(1 << index)) != FooterMenu._None);
        }

        public void OpenWithAnim() => this._uiAnimator.Open();

        public void CloseWithAnim() => this._uiAnimator.Close();

        /// <summary>
        /// Uses equality, so only a single-bit value highlights a button. A combined or empty value
        /// shows every button with its normal sprite.
        /// </summary>
        public void SetActiveSceneButton(FooterMenu button)
        {
            for(int index = 0; index < 4; ++index)
            {
                bool active = button == (FooterMenu)(1 << index);
                this._menuButtons[index]._button.image.sprite = active ? this._activeSceneButtonSprites[index] : this._nonActiveSceneButtonSprites[index];
            }
        }

        /// <summary>
        /// Returns the button for a single-bit value, or null when the value has no bits or
        /// several.
        /// </summary>
        public UIButton GetMenuButton(FooterMenu button)
        {
            for(int index = 0; index < 4; ++index)
            {
                if(button == (FooterMenu)(1 << index))
                    return this._menuButtons[index]._button;
            }
            return null;
        }

        /// <summary>
        /// Only buttons whose bits are set change; the other marks keep their current state.
        /// </summary>
        public void SetMenuExclamation(FooterMenu button, bool active)
        {
            for(int index = 0; index < 4; ++index)
            {
                if((button & (FooterMenu)(1 << index)) != FooterMenu._None)
                    this._menuExlamMarks[index].enabled = active;
            }
        }

        /// <summary>
        /// Builds a flag value from the marks that are currently enabled, the reverse of
        /// SetMenuExclamation. For example, marks 1 and 3 give 2 | 8 = 10.
        /// </summary>
        public FooterMenu GetActiveMenuExclamation()
        {
            FooterMenu footerMenu = FooterMenu._None;
            for(int index = 0; index < 4; ++index)
            {
                if(this._menuExlamMarks[index].enabled)
                    footerMenu |= (FooterMenu)(1 << index);
            }
            return footerMenu;
        }

        /// <summary>
        /// If the garden is already open, the UI returns to its default layer unless the current
        /// layer refuses. Otherwise the garden scene is loaded.
        /// </summary>
        private void OnClickGardenButton()
        {
            if(SceneSystem.GetCurrentSceneName() == SceneName.Garden)
            {
                UICtrl uiCtrl = SceneSystem.GetCurrent<SceneCtrl>().uiCtrl;
                if(!uiCtrl.currentLayer.CanChangeToDefault())
                    return;
                uiCtrl.Change(uiCtrl.defaultUILayerName, false);
            }
            else
                SingletoneMonoBehaviour<SceneSystem>.instance.ChangeScene(SceneName.Garden, true);
        }

        /// <summary>
        /// Same pattern as the garden handler, for the arena scene.
        /// </summary>
        private void OnClickBattleButton()
        {
            if(SceneSystem.GetCurrentSceneName() == SceneName.Areana)
            {
                UICtrl uiCtrl = SceneSystem.GetCurrent<SceneCtrl>().uiCtrl;
                if(!uiCtrl.currentLayer.CanChangeToDefault())
                    return;
                uiCtrl.Change(uiCtrl.defaultUILayerName, false);
            }
            else
                SingletoneMonoBehaviour<SceneSystem>.instance.ChangeScene(SceneName.Areana, true);
        }

        /// <summary>
        /// Does nothing without a current dragon. The target scene is ADV while advData reports a
        /// trip to a destination, and World otherwise. After that, the garden handler's pattern
        /// applies.
        /// </summary>
        private void OnClickAdventureButton()
        {
            if(GameData.current.currentDragon == null)
                return;
            SceneName self = !GameData.current.advData.IsGoingDestination() ? SceneName.World : SceneName.ADV;
            if(SceneSystem.GetCurrentSceneName() == self)
            {
                UICtrl uiCtrl = SceneSystem.GetCurrent<SceneCtrl>().uiCtrl;
                if(!uiCtrl.currentLayer.CanChangeToDefault())
                    return;
                uiCtrl.Change(uiCtrl.defaultUILayerName, false);
            }
            else
                SingletoneMonoBehaviour<SceneSystem>.instance.ChangeScene(self, true);
        }

        /// <summary>
        /// Same pattern as the garden handler, for the MISC scene.
        /// </summary>
        private void OnClickMISCButton()
        {
            if(SceneSystem.GetCurrentSceneName() == SceneName.MISC)
            {
                UICtrl uiCtrl = SceneSystem.GetCurrent<SceneCtrl>().uiCtrl;
                if(!uiCtrl.currentLayer.CanChangeToDefault())
                    return;
                uiCtrl.Change(uiCtrl.defaultUILayerName, false);
            }
            else
                SingletoneMonoBehaviour<SceneSystem>.instance.ChangeScene(SceneName.MISC, true);
        }
    }
}
