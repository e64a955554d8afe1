/*
 * Shows the contract intro. It locks the footer and swaps the garden characters so the active
 * player appears as the breeder. It then fades the screen in, shows an intro message and waits for
 * the next button before switching to the ContractMain layer. The back key opens the quit dialog,
 * and the layer refuses a change to the default layer.
 */
using System.Collections;
using App.MasterEnum;
using UnityEngine;
using UnityEngine.UI;

namespace App.Garden
{
    internal class UIGarden_Contract : UILayer
    {
        private ButtonProxy _nextButton;
        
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
            _nextButton = new ButtonProxy(rootTrans.Find("NextButton"), null, LTX.Common_Next);
        }

        protected override void OnOpen()
        {
            StartCoroutine(CoOpen());
        }

        private IEnumerator CoOpen()
        {
            // フッターインタラクト不可化
            SingletoneMonoBehaviour<FooterUICtrl>.instance.SetInteractable(FooterMenu._None);
            
            var gardenCtrl = GetParentScene<GardenCtrl>();
            
            // ブリーダー姿変更
            gardenCtrl.SetBlackies();
            // Only when character slot 0 holds the active player is that character removed and set
            // up again in slot 1 as a breeder with the garden idle animation.
            if (gardenCtrl.GetCharaPerson(0) == Utility.GetActivePlayerPerson())
            {
                gardenCtrl.RemoveChara(0);
                gardenCtrl.SetupChara(1, new CharaSetupInfo(CharaType.Breeder, Utility.GetActivePlayerPerson(), string.Empty, SpriteAnim.AnimationName.Garden_Idle, true, false, null, false));
            }
            
            // 画面表示
            SingletoneMonoBehaviour<ScreenFadeSystem>.instance.IN();
            SingletoneMonoBehaviour<InfoMessageUICtrl>.instance.Display(InfoMessageWindowType.Default, LTX.Garden_Contract_Intro, InfoMessageSpeeker.Nav01);
            yield return new WaitForClickButton(_nextButton._button);
            
            ChangeUI("ContractMain");
        }
    }
}
