/*
 * Runs the special skill level-up step of the battle result sequence. A coroutine started on open
 * shows the dragon, moves it left and displays a help message. It then waits for the level-up
 * display of the skill stored in ResultCtrl.startParam, hides that display and moves ResultCtrl to
 * the next UI. The back key offers the quit dialog.
 */
using System.Collections;

namespace App.Result
{
    /// <summary>
    /// 報酬のうちの特技経験値報酬＋特技LV上昇
    /// </summary>
    class UIResult_Special : UILayer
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

            SingletoneMonoBehaviour<InfoMessageUICtrl>.instance.Display(
                InfoMessageWindowType.Default, LTX.BattleResult_SpecialLvUpInfo, InfoMessageSpeeker.Nav01);

            var startParam = ResultCtrl.startParam;
            // GetDecrypted gives the number that is cast to the master Special enum to select the
            // skill.
            var mstLevelupSP = MasterData.Special.Select((MasterEnum.Special)startParam._levelupSpecial.GetDecrypted());
            // The hide and the step change wait until this level-up display completes.
            yield return SingletoneMonoBehaviour<GrowUPUIRoot>.instance.uiSpecial.CoUpdateLevelUP(mstLevelupSP);

            //獲得特技ひとまず非表示
            SingletoneMonoBehaviour<GrowUPUIRoot>.instance.uiSpecial.SetActive(false);

            //リザルト演出を進行させる
            this.GetParentScene<ResultCtrl>().ChangeNextUI();
        }
    }
}
