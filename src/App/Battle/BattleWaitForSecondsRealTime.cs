/*
 * A coroutine wait that ends when the battle scheduler's own realTime clock reaches a deadline,
 * and not the engine clock.
 */
using UnityEngine;

namespace App.Battle
{
    /// <summary>
    /// 戦闘シーン独自の経過時間で待つ
    ///
    /// 戦闘中の時間で、WaitForSeconds相当の動作をする。
    /// 時間計算はCoroutineScheduler独自のものを使用。
    /// </summary>
    public class BattleWaitForSecondsRealTime : CustomYieldInstruction
    {
        private float _waitTime;
        private CoroutineScheduler _scheduler;

        public BattleWaitForSecondsRealTime(float waitTime, CoroutineScheduler scheduler = null)
        {
            _scheduler = scheduler ?? BattleCtrl.coroutineScheduler;
            // The deadline is fixed once, at construction; for example realTime 10 and waitTime 2
            // keep waiting while realTime is below 12.
            _waitTime = (_scheduler.realTime + waitTime);
        }

        public override bool keepWaiting
        {
            get
            {
                return _scheduler.realTime < _waitTime;
            }
        }
    }
}
