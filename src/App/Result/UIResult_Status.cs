/*
 * Runs the status reward step of the battle result sequence. The dragon's growth values are scaled
 * by the battle's adjust values, one factor per status, and passed to the status display. The
 * coroutine waits for that display, hides it and moves ResultCtrl to the next UI. The back key
 * opens the quit dialog.
 */
using System.Collections;

namespace App.Result
{
    /// <summary>
    /// 報酬のうちのステータス報酬
    /// </summary>
    class UIResult_Status : UILayer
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

            DragonData dragonData = GameData.current.currentDragon;

            //基礎ステータス修正値を掛けた報酬ステータス値
            float[] adjustValues = ResultCtrl.startParam._mstWrapper.GetAdjustValues();
            // The loop writes back into the array that GetGrowStatusValues returned, and
            // adjustValues needs at least as many entries as that array.
            int[] growStatusValues = dragonData.GetGrowStatusValues();
            for (int i = 0; i < growStatusValues.Length; ++i)
            {
                // The int cast drops the fraction. For example, 15 × 1.2 gives 18, and 10 × 1.25
                // gives 12.5, which becomes 12.
                growStatusValues[i] = (int)(growStatusValues[i] * adjustValues[i]);
            }

            //報酬獲得前ステータス値
            int[] baseStatusValues = ResultCtrl.beforeStatusBaseValues;

            //ステータス上昇演出
            yield return SingletoneMonoBehaviour<GrowUPUIRoot>.instance.uiStatus.CoUpdate(growStatusValues);

            //上昇演出終了後、棒グラフ非表示
            SingletoneMonoBehaviour<GrowUPUIRoot>.instance.uiStatus.SetActive(false);

            //リザルト演出を進行させる
            this.GetParentScene<ResultCtrl>().ChangeNextUI();
        }
    }
}
