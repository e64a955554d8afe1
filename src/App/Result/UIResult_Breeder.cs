/*
 * Runs the breeder experience step of the battle result sequence. A coroutine started on open
 * shows the dragon and moves it left. It then passes the win or loss experience from the battle
 * master wrapper to the breeder display and waits for it. Finally it hides that display and moves
 * ResultCtrl to the next UI. The back key opens the quit dialog.
 */
using System.Collections;

namespace App.Result
{
    /// <summary>
    /// 報酬のうちのブリーダー経験値報酬
    /// </summary>
    class UIResult_Breeder : UILayer
    {
        public override bool CanChangeToDefault()
        {
            return false;
        }

        public override bool OnPushBackKey()
        {
            this.ShowAppQuitDialog();
            return true;
        }

        protected override void OnInitialize(UnityEngine.GameObject root)
        {
        }

        protected override void OnOpen()
        {
            StartCoroutine(CoUpdate());
        }

        private IEnumerator CoUpdate()
        {
            this.GetParentScene<ResultCtrl>().AppearDragon();

            //画面右側表示だったのを左側に移動
            this.GetParentScene<ResultCtrl>().DragonMoveToLeftSide();

            //試合に勝っていたらwinExp、負けていたらloseExpを選択
            int addExp = ResultCtrl.startParam._won ? 
                ResultCtrl.startParam._mstWrapper.winExp : 
                ResultCtrl.startParam._mstWrapper.loseExp;

            // The display receives only the amount to add. For example, a won battle with winExp
            // 50 passes 50, whatever loseExp is.
            yield return SingletoneMonoBehaviour<GrowUPUIRoot>.instance.uiBreeder.CoUpdate(addExp);

            //獲得ブリーダー経験値も非表示
            SingletoneMonoBehaviour<GrowUPUIRoot>.instance.uiBreeder.SetActive(false);

            //リザルト演出を進行させる
            this.GetParentScene<ResultCtrl>().ChangeNextUI();
        }
    }
}
