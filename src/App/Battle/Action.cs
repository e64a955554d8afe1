/*
 * Runs one battle action for a dragon as a coroutine on the battle scheduler. CreateAction builds
 * an instance bound to its owner and captures the owner's position, facing and opponent. Begin
 * starts the subclass's CoAction, and callers poll done to learn when it has finished. Shared
 * helpers play damage reactions, jitter hit effects and shake the camera. They also run a counter
 * sequence, in which the opponent dodges back and then performs its own ActionCounter.
 */
using App;
using App.MasterEnum;
using UnityEngine;
using System.Collections;
using DG.Tweening;

namespace App.Battle
{
    public abstract class Action
    {
        public bool done { get; set; }
        public DragonCtrl owner { get; set; }
        public DragonCtrl _enemy;

        public Transform transform { get { return owner.transform; } }

        public virtual bool multiBeat { get { return false; } }

        public virtual bool acceptInterrupt { get { return false; } }

        public abstract int hitCount { get; set; }

        public abstract int totalDamage { get; set; }

        protected CoroutineNode _coroutine;

        protected float _moveSign = 1f;
        protected Vector3 _basePosition = Vector3.zero;

        /// <summary>
        /// Activator needs a parameterless constructor. owner and the captured fields are set after
        /// construction, so subclass constructors cannot use them. _moveSign is 1 for the left side
        /// and -1 otherwise.
        /// </summary>
        public static T CreateAction<T>(DragonCtrl owner) where T : Action
        {
            T action = (T)System.Activator.CreateInstance<T>();

            action.owner = owner;
            action._basePosition = owner.transform.position;
            action._moveSign = owner.side == Side.Left ? 1 : -1;
            action._enemy = owner.enemy;

            return action;
        }


        /// <summary>
        /// The handle is cleared after stopping, so repeated calls do nothing.
        /// </summary>
        public void StopCoroutine()
        {
            if (_coroutine == null)
            {
                return;
            }
            BattleCtrl.coroutineScheduler.StopCoroutine(_coroutine);
            _coroutine = null;
        }

        public void Begin()
        {
            _coroutine = BattleCtrl.coroutineScheduler.StartCoroutine(CoAction());
        }

        public virtual void RequestInterrupt() { }

        protected abstract IEnumerator CoAction();

        #region ダメージアニメーション再生

        protected void PlayDamageAnimation(DragonCtrl dragon)
        {
            // An invincible target gets no reaction, and a dead target plays the dying clip
            // instead of the normal damage clip.
            if (dragon.status.IsEnabledEffect(StatusEffectKind.Invinsible) == false)
            {
                if (dragon.isAlive == true)
                {
                    dragon.PlaySpriteAnim(SpriteAnim.AnimationName.Battle_Damage);
                }
                else
                {
                    dragon.PlaySpriteAnim(SpriteAnim.AnimationName.Battle_DyingDamage, false, true);
                }
            }
        }
        #endregion

        #region ヒットエフェクト
        protected static Vector3 MakeDamageEffectPlayPos(DragonCtrl dragonCtrl)
        {
            // Adds a uniform offset in [-r, r] on x and y. With r = 20, the effect lands within 20
            // units of the body point on each axis.
            var random = VarietyParam.instance.BattleHitEffectRandomRange;

            var pos = dragonCtrl.effectPlayPosBody;
            pos.x += Random.Range(-random, random);
            pos.y += Random.Range(-random, random);

            return pos;
        }

        #endregion

        #region クリティカル関連

        /// <summary>クリティカル対応：画面を揺らす</summary>
        protected void CriticalCameraShake()
        {
            var camTransform = Camera.main;
            camTransform.DOShakePosition(0.5f, 30f, 40, 90, true);
        }
        #endregion

        #region カウンター関連

        protected IEnumerator CoAvoidCounter()
        {
            AudioManager.instance.PlaySE(SoundEffect.SwayBack);

            _enemy.dragonModel.StartVelocityBlur();

            float posX = _enemy.dragonModel.posRootTransform.localPosition.x;
            // The model slides back 150 units over 0.4 s and returns over another 0.4 s. The wait
            // below covers only the outward leg.
            _enemy.dragonModel.posRootTransform.DOLocalMoveX(posX - 150f, 0.4f).SetLoops(2, LoopType.Yoyo);
            _enemy.supportWordCtrl.Appear("COUNTER!");

            yield return new BattleWaitForSeconds(0.4f);

            _enemy.dragonModel.StopBlur();

            // The opponent owns the counter, so this action's owner becomes the counter's target.
            // The loop keeps this coroutine waiting until the counter sets done.
            var counterAction = Action.CreateAction<ActionCounter>(_enemy);
            counterAction.Begin();

            while (counterAction.done == false)
            {
                yield return null;
            }
        }

        #endregion
    }
}
