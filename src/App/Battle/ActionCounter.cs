/*
 * Runs a single-hit counterattack. Damage is computed when the coroutine starts and applied once
 * at the sprite's hit frame, or after the clip if no hit frame is reported. Both dragons then
 * return to idle before done is set. Hit count and damage totals live in a private Work record
 * that the properties and PerformHit share.
 */
using App;
using App.MasterEnum;
using System.Collections;

namespace App.Battle
{
    public class ActionCounter : Action
    {
        public override int hitCount
        {
            get { return _work._hitCount; }
            set { _work._hitCount = value; }
        }

        public override int totalDamage
        {
            get { return _work._totalDamage; }
            set { _work._totalDamage = value; }
        }

        private Work _work = new Work();

        private void BeginBeat()
        {
            var vp = VarietyParam.instance;
            var damageRate = vp.HighAttackDamageRate;

            // hitCount + 1 is the number this hit will carry. From a fresh action that is 1, which
            // matches the increment in PerformHit.
            _work._damage = owner.CalcDamage(critical: false, attackTypeAdjust: damageRate, hitCount: _work._hitCount + 1);
        }

        protected override IEnumerator CoAction()
        {
            BeginBeat();

            owner.PlaySpriteAnim(SpriteAnim.AnimationName.Battle_HAttack);

            var doneHit = false;
            while (owner.dragonModel.spriteCtrl.IsPlaying() == true)
            {
                if ((doneHit == false) && (owner.dragonModel.spriteCtrl.IsAttackHitFrame() == true))
                {
                    doneHit = true;
                    PerformHit();
                }

                yield return null;
            }

            // Makes sure exactly one hit lands even when the clip never reports a hit frame.
            if (doneHit == false)
            {
                PerformHit();
            }

            while (owner.dragonModel.spriteCtrl.IsPlaying() == true)
            {
                yield return null;
            }

            owner.PlaySpriteAnim(SpriteAnim.AnimationName.Battle_Idle);

            // A dead opponent is left in its dying animation rather than forced back to idle.
            if (_enemy.isAlive == true)
            {
                while (_enemy.dragonModel.spriteCtrl.IsPlaying(SpriteAnim.AnimationName.Battle_Damage) == true)
                {
                    yield return null;
                }

                _enemy.PlaySpriteAnim(SpriteAnim.AnimationName.Battle_Idle);
            }

            // done is set last, so a waiting CoAvoidCounter resumes only after both sides are back
            // to idle.
            done = true;
        }

        private void PerformHit()
        {
            _work._hitCount += 1;
            // The stored damage is replaced by the value Damage returns, and that value feeds the
            // total, the hit counter UI and the gauge.
            _work._damage = _enemy.Damage(_work._damage, _work._hitCount);
            _work._totalDamage += _work._damage;

            owner.UpdateHitCount(_work._hitCount, _work._totalDamage);

            PlayDamageAnimation(_enemy);

            AudioManager.instance.PlaySE(owner.dragonData.raceData.voice2);

            EffectManager.instance.Play(Effect.BattleHitLow, MakeDamageEffectPlayPos(_enemy), false);

            if (owner.breederCtrl != null)
            {
                // The gauge receives the fraction of the opponent's maximum HP dealt: 300 damage
                // against 1000 MaxHP passes 0.3.
                owner.breederCtrl.AddGuageAttack((float)_work._damage / _enemy.status.MaxHP);
            }
        }

        private class Work
        {
            public int _damage;
            public int _totalDamage;
            public int _hitCount;

            public string MakeLog()
            {
                return string.Format("Counter. DMG:{0}({1}), HIT:{2}, COUNTER", _damage, _totalDamage, _hitCount);
            }
        }
    }
}
