/*
 * Collects the new dragon's name and completes the contract. OnOpen resets the input and keeps the
 * decide button disabled until an edit ends with non-empty text. CoClickDecide checks and confirms
 * the name, then shows a welcome message. It then writes the name and contract date, resets
 * per-dragon progress data, saves and reloads the Garden scene. OnClose makes every footer menu
 * interactable again, undoing the lock set when the contract intro opened.
 */
using System;
using System.Collections;
using App.MasterEnum;
using UnityEngine;
using UnityEngine.UI;

namespace App.Garden
{
    internal class UIGarden_ContractNameInput : UILayer
    {
        private InputField _inputField;
        private ButtonProxy _decideButton;

        public override bool CanChangeToDefault()
        {
            return false;
        }

        public override bool OnPushBackKey()
        {
            ShowAppQuitDialog();
            return true;
        }

        protected override void OnInitialize(GameObject rootObject)
        {
            var tr = rootObject.transform;
            _inputField = tr.Find("InputField").GetComponent<InputField>();
            _decideButton = new ButtonProxy(tr.Find("decide_button"), OnClickDeciede, LTX.Common_Decide);
        }

        protected override void OnOpen()
        {
            SingletoneMonoBehaviour<GardenDragonCtrl>.instance.MoveToCenterPos();
            SingletoneMonoBehaviour<InfoMessageUICtrl>.instance.Display(InfoMessageWindowType.Default, LTX.Garden_Contract_Naming, InfoMessageSpeeker.Nav01);
            
            _decideButton.SetActive(true);
            _decideButton.SetInteractive(false);
            _inputField.gameObject.SetActive(true);
            // Cleared on every open so that text from an earlier visit does not carry over.
            _inputField.text = String.Empty;
            (_inputField.placeholder as Text).text = "输入名字";
            
            // Listeners are removed first so that repeated opens do not stack handlers.
            _inputField.onEndEdit.RemoveAllListeners();
            _inputField.onEndEdit.AddListener(delegate(string text_) {
                // The decide state follows only onEndEdit, so it updates when editing ends rather
                // than on each keystroke.
                _decideButton.SetInteractive(!String.IsNullOrEmpty(text_));
            });
        }

        protected override void OnClose()
        {
            SingletoneMonoBehaviour<FooterUICtrl>.instance.SetInteractable(FooterMenu._All);
            SingletoneMonoBehaviour<FooterUICtrl>.instance.UpdateTurnDisplay();
        }

        private void OnClickDeciede()
        {
            StartCoroutine(CoClickDecide());
        }

        private IEnumerator CoClickDecide()
        {
            var dragonName = _inputField.text;

            // 名前チェック
            string checkResultMsg;
            // NameCheck takes the name by ref and may change it; the resulting value is what gets
            // confirmed and stored. On failure its message is shown and the layer stays open for
            // another try.
            if (!Utility.NameCheck(out checkResultMsg, ref dragonName))
            {
                yield return DialogWindow.CoOpenYes(checkResultMsg);
                yield break;
            }

            // 確認
            yield return DialogWindow.CoOpenYesNo(string.Format(LTX.Garden_Contract_NamingConfirm, dragonName));
            
            // もう一度
            if (DialogWindow.result != DialogWindow.Result.Yes)
                yield break;
            
            // !!ご契約!!
            _decideButton.SetActive(false);
            _inputField.gameObject.SetActive(false);
            SingletoneMonoBehaviour<InfoMessageUICtrl>.instance.Display(InfoMessageWindowType.Default, string.Format(LTX.Garden_Contract_Welcome, dragonName), InfoMessageSpeeker.Nav01);
            // Waits for a screen touch before hiding the welcome message.
            yield return new WaitForTouchDisplay();
            SingletoneMonoBehaviour<InfoMessageUICtrl>.instance.Hide();
            
            // ドラゴン名決定
            GameData.current.currentDragon.name = dragonName;
            // The contract date uses local device time.
            GameData.current.currentDragon.contractDate = DateTime.Now;

            // 実績
            AchievementUtil.CheckOnContract();
            
            // フード消費をリセット
            GameData.current.foodConsumeData.Reset();
            
            // 統計情報更新
            GameData.current.recordData.bredNum++;

            // 初回のための報酬ID更新
            GameData.current.areanaData.ResetFirstRewardItemIndex();
            GameData.current.championshipData.ResetFirstRewardItemIndex();

            // その他
            GameData.current.UpdateTurnRandomSeed();
            GameData.current.eventData.ConsumeAllRareDestination();
            GameData.current.eventData.LotteryEventHappen();
            
            // セーブ
            GameData.Save();
            
            // Reloads the Garden scene through a blank screen, after the save above.
            SingletoneMonoBehaviour<SceneSystem>.instance.ChangeSceneAcrossBlank(SceneName.Garden, true);
        }
    }
}
