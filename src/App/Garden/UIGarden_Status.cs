/*
 * Shows the current dragon's status in garden mode. The close button and the back key both return
 * to the Default layer, and unlike the contract layers, this layer allows a change to the default
 * layer.
 */
using UnityEngine.UI;

namespace App.Garden
{
    internal class UIGarden_Status : UILayer
    {
        private UIModule_StatusView _uiStatusView = new UIModule_StatusView();
        public override bool CanChangeToDefault()
        {
            return true;
        }

        public override bool OnPushBackKey()
        {
            OnClickClose();
            return true;
        }

        protected override void OnInitialize(UnityEngine.GameObject root)
        {
            _uiStatusView.OnInitialize(_rootTrans.Find("Mover"), UIModule_StatusView.Mode.Garden);
            UIButton closeButton = _rootTrans.Find("Mover/CloseButton").GetComponent<UIButton>();
            closeButton.onClick.SetListener(OnClickClose);
        }

        protected override void OnOpen()
        {
            SingletoneMonoBehaviour<HeaderUICtrl>.instance.SetMenuWinText(LTX.Garden_StatusWinTitle);
            // The status view is refreshed from the current dragon each time the layer opens.
            _uiStatusView.OnOpen(GameData.current.currentDragon);
        }

        private void OnClickClose()
        {
            ChangeUI("Default");
        }
    }
}
