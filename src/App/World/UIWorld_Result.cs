/*
 * Shows the result screen: its single button switches the world UI to the ResultDetail layer, and
 * the back key opens the app quit dialog instead of returning to default.
 */
using App.MasterData;
using UnityEngine;
using UnityEngine.UI;

namespace App.World {
    class UIWorld_Result : UILayer {
        public override bool CanChangeToDefault() {
            return false;
        }
        public override bool OnPushBackKey() {
            ShowAppQuitDialog();
            return true;
        }

        protected override void OnInitialize(GameObject root) {
            var confirmButton = _rootTrans.Find("Button").GetComponent<UIButton>();
            confirmButton.onClick.AddListener(OnClickConfirm);
        }

        protected override void OnOpen() {
        }

        private void OnClickConfirm() {
            GetParentScene<WorldCtrl>().uiCtrl.Change("ResultDetail", false);
        }
    }
}
