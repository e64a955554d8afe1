/*
 * Main garden menu. Six buttons get localized labels; five switch to the Status, Breeder,
 * Inventory, Shop and Equip layers, and the sixth starts the farewell flow. OnOpen shows the
 * header buttons and refreshes the turn display and new marks. It then either runs the
 * Tutorial_002 and contract episode chain or, if the required version check fails, offers to open
 * the platform store. Farewell is refused during the tutorial or an ongoing adventure, and it
 * needs two Yes answers before the Bye layer opens.
 */
using System.Collections;
using App.MasterEnum;
using UnityEngine;
using UnityEngine.UI;

namespace App.Garden
{
    internal class UIGarden_Default : UILayer
    {
        /// <summary>
        /// Store id inserted into the iOS store link below.
        /// </summary>
        private const string AppStoreId = "YOUR_APP_STORE_ID";

        private Image _breederNewMark;
        private Image _shopNewMark;

        public override bool CanChangeToDefault()
        {
            return false;
        }

        public override bool OnPushBackKey()
        {
            ShowAppQuitDialog();
            return true;
        }

        protected override void OnInitialize(GameObject root)
        {
            var rootTrans = _rootTrans;
            var mover = rootTrans.Find("Mover");
            
            var statusButton = mover.Find("st_button").GetComponent<UIButton>();
            statusButton.onClick.AddListener(OnClickStatus);
            statusButton.GetComponentInChildren<Text>().text = LTX.Garden_MenuStatus;

            var breederButton = mover.Find("breeder_button").GetComponent<UIButton>();
            breederButton.onClick.AddListener(OnClickBreeder);
            breederButton.GetComponentInChildren<Text>().text = LTX.Garden_MenuBreeder;
            // New marks start hidden; OnOpen sets them from game data each time the menu opens.
            _breederNewMark = breederButton.transform.Find("NewMark").GetComponent<Image>();
            _breederNewMark.enabled = false;
            
            var itemButton = mover.Find("item_button").GetComponent<UIButton>();
            itemButton.onClick.AddListener(OnClickItem);
            itemButton.GetComponentInChildren<Text>().text = LTX.Garden_MenuItem;
            
            var shopButton = mover.Find("shop_button").GetComponent<UIButton>();
            shopButton.onClick.AddListener(OnClickShop);
            shopButton.GetComponentInChildren<Text>().text = LTX.Garden_MenuShop;
            _shopNewMark = shopButton.transform.Find("NewMark").GetComponent<Image>();
            _shopNewMark.enabled = false;

            var equipButton = mover.Find("equ_button").GetComponent<UIButton>();
            equipButton.onClick.AddListener(OnClickEquip);
            equipButton.GetComponentInChildren<Text>().text = LTX.Garden_MenuEquip;
            
            var byeButton = mover.Find("bye_button").GetComponent<UIButton>();
            byeButton.onClick.AddListener(OnClickBye);
            byeButton.GetComponentInChildren<Text>().text = LTX.Garden_MenuBye;
        }

        protected override void OnOpen()
        {
            // Header buttons are shown only while this menu is open; OnClose hides them again.
            SingletoneMonoBehaviour<HeaderUICtrl>.instance.SetVisibilityButtons(true);
            SingletoneMonoBehaviour<HeaderUICtrl>.instance.SetVisibilityMenuWin(false);
            SingletoneMonoBehaviour<FooterUICtrl>.instance.UpdateTurnDisplay();

            // NewMark の表示更新
            _breederNewMark.enabled = GameData.current.breederData.skillPointConsumable;
            _shopNewMark.enabled = GameData.current.shopOpenData.existsAnyNewProduct;

            // 必要バージョンを満たしていない場合は、強制的にアップデートを促す
            if (SingletoneMonoBehaviour<SystemObject>.instance.CheckRequireVersion())
            {
                // When the version check passes, the tutorial is shown if never seen, and the
                // callback passed here tries to play the contract episode.
                SingletoneMonoBehaviour<StoryUICtrl>.instance.ShowTutorialIfNeverShow(Tutorial.Tutorial_002, () =>
                {
                    SingletoneMonoBehaviour<StorySystem>.instance.TryPlayEpisode(Episode.Episode_Contract2, true, true);
                });
            }
            else
            {
                // When the check fails, the first button of a yes/no dialog opens a store page.
                // iOS and Android each get their own store link; other platforms open nothing.
                DialogWindow.OpenYesNo("要进行游戏\n请将本应用\n更新至最新版。", "前往商店", null, () =>
                {
                    if (UnityEngine.Application.platform == RuntimePlatform.IPhonePlayer)
                        UnityEngine.Application.OpenURL(string.Format("itms-apps://itunes.apple.com/app/id{0}?mt=8", AppStoreId));
                    else if (UnityEngine.Application.platform == RuntimePlatform.Android)
                        UnityEngine.Application.OpenURL("https://play.google.com/store/apps/details?id=com.example.dragonlife");
                }, null);
            }
        }

        protected override void OnClose()
        {
            SingletoneMonoBehaviour<HeaderUICtrl>.instance.SetVisibilityButtons(false);
        }

        private void OnClickStatus()
        {
            ChangeUI("Status");
        }

        private void OnClickBreeder()
        {
            ChangeUI("Breeder");
        }

        private void OnClickItem()
        {
            ChangeUI("Inventory");
        }

        private void OnClickShop()
        {
            ChangeUI("Shop");
        }

        private void OnClickEquip()
        {
            ChangeUI("Equip");
        }

        private void OnClickBye()
        {
            // During the tutorial a single-button refusal appears and the farewell flow never
            // starts.
            if (GameData.current.IsInTutorial()) {
                DialogWindow.OpenYes(LTX.Garden_ByeRefuse2);
                return;
            }
            StartCoroutine(CoClickBye());
        }

        /// <summary>
        /// Needs two confirmations in a row; any result other than Yes in either dialog ends the
        /// flow without change.
        /// </summary>
        private IEnumerator CoClickBye()
        {
            // 冒険中です。お別れできません。
            if (GameData.current.advData.goingOn)
            {
                // An ongoing adventure blocks farewell; this dialog is not awaited and the
                // coroutine ends at once.
                DialogWindow.OpenYesNo(LTX.Garden_ByeRefuse, LTX.Common_OK, null);
                yield break;
            }

            // ドラゴンとお別れしますか？
            yield return DialogWindow.CoOpenYesNo(LTX.Garden_ByeConfirm);
            
            // いいえ選択時
            if (DialogWindow.result != DialogWindow.Result.Yes)
                yield break;

            // もう一度チェック画面表示
            yield return DialogWindow.CoOpenYesNo(LTX.Garden_ByeConfirm2, LTX.Common_Yes, LTX.Common_Cancel2);

            // いいえ選択時
            if (DialogWindow.result != DialogWindow.Result.Yes)
                yield break;
            
            // !!お別れ!!
            ChangeUI("Bye");
        }
    }
}
