/*
 * Yield instruction that waits a number of seconds on a CoroutineScheduler's clock, using the
 * battle scheduler when none is given.
 */
using UnityEngine;

namespace App.Battle
{
    // 主にCoroutineからyield文で直接待機する際に利用する、スケジューラーの時間
    // Time.timeScaleに依存しない時間の流れを持ち、バトル中の演出等、特定の機能専用
    public class BattleWaitForSeconds : CustomYieldInstruction
    {
        private float _waitTime;
        private CoroutineScheduler _scheduler;

        public BattleWaitForSeconds(float waitTime, CoroutineScheduler scheduler = null) {
            _scheduler = scheduler ?? BattleCtrl.coroutineScheduler;
            // The deadline is fixed at construction, so the wait counts from creation rather than
            // from the yield.
            _waitTime = _scheduler.time + waitTime;
        }

        public override bool keepWaiting
        {
            get
            {
                return _scheduler.time < _waitTime;
            }
        }
    }

}
