/*
 * Controls the breeder standing beside a dragon, animating its character, rod, accessories and
 * speech balloon from Tick. It also fills a skill gauge from battle events that the dragon's
 * actions report. When the gauge reaches its maximum, the status becomes Triggered. Tick (for
 * instant rods) or CheckTriggeredDeadSkill (for dead-trigger rods) then moves it to
 * WaitEnemyProcessing, and Tick starts CoSkill once the battle allows it. CoSkill holds battle
 * time, plays the intro, applies each rod effect and sets the status back to None. Initialize must
 * run before Tick or any gauge call.
 */
using App;
using App.MasterEnum;
using UnityEngine;
using System.Collections;
using DG.Tweening;

namespace App.Battle
{
    public class BreederCtrl : MonoBehaviour
    {
        public BreederSkillStatus skillStatus
        {
            get { return _status; }
            set { _status = value; }
        }

        public DragonCtrl dragonCtrl { get { return _dragonCtrl; } }

        public SpriteCtrl spriteCtrl { get { return _spriteCtrl; } }

        public Inventory.Rod rodData
        {
            get { return _rodData; }
        }

        private App.MasterData.Rod mstRod
        {
            get { return _rodData.mstRod; }
        }

        private App.MasterEnum.Rod rodID
        {
            get { return _rodData.ID; }
        }

        #region AFRレベル判定
        /// <summary>
        /// _rodTriggerType holds the OR of every rod effect's trigger flags, so a rod can test true
        /// for both kinds.
        /// </summary>
        public bool IsRodTriggerTypeDead()
        {
            return
                (_rodTriggerType & RodTriggerType.Dead) != 0;
        }
        public bool IsRodTriggerTypeInstant()
        {
            return
                (_rodTriggerType & RodTriggerType.Instant) != 0;
        }
        #endregion

        #region Declaration (Enums)

        // 持続性の吹き出すプリセットの属性
        public enum BalloonType
        {
            None,
            RoundStart,
            SPAttack,
            ReceiveCritical,
            Cheer,
            CriticalAttack,

            MaxNum
        }
        #endregion

        #region Declaration (Private variables)

        private BreederSkillStatus _status;
        private DragonCtrl _dragonCtrl;

        private Transform _spriteTransform;
        private SpriteCtrl _spriteCtrl;

        private Transform _rodTransform;
        private SpriteRenderer _rodRenderer;
        private Inventory.Rod _rodData;
        private RodTriggerType _rodTriggerType;

        /// <summary>
        /// Indexed by BalloonType. The None slot is null because SetBalloon returns before looking
        /// it up.
        /// </summary>
        private static readonly string[] BalloonSpriteNames = new string[(int)BalloonType.MaxNum]
        {
            null, "bal_0201_01", "bal_0301_01", "bal_0401_01", "bal_0101_01", "bal_0501_01",
        };
        private SpriteRenderer _balloonRenderer;
        /// <summary>
        /// Seconds left before the balloon hides. Tick counts it down, and zero means no hide is
        /// pending.
        /// </summary>
        private float _balloonDisableTimer;

        /// <summary>
        /// Integer gauge from 0 to BreederSkillGuageMax. Reaching the maximum sets the status to
        /// Triggered.
        /// </summary>
        private int _guage;

        private AccessoryCtrl _accessory;

        #endregion



        /// <summary>
        /// 初期化処理
        /// </summary>
        public void Initialize(Side side, string charaID, Inventory.Rod rodData, Accessory acceID, DragonCtrl dragonCtrl)
        {
            _rodData = rodData;
            _dragonCtrl = dragonCtrl;
            // Registers itself on the dragon, so that dragon's actions can feed the gauge through
            // breederCtrl.
            _dragonCtrl.breederCtrl = this;

            for (int i = 0; i < rodData.mstEffects.Length; i++)
            {
                var rodEffect = rodData.mstEffects[i];
                _rodTriggerType |= rodEffect.triggerType;
            }

            _spriteTransform = transform.Find("Sprite");

            _spriteCtrl = _spriteTransform.GetComponent<SpriteCtrl>();
            // Tick advances the animation with the battle's delta, instead of the sprite
            // controller updating itself.
            _spriteCtrl.selfUpdate = false;

            #region Load SpriteAnim - Chara
            {
                var loadPath = string.Format("SPA/Chara/{0}", charaID);
                var spriteData = ResourceLoader.Load<SpriteAnim.SpriteData>(loadPath);
                // A missing asset only logs a warning, and the sprite is left without data.
                if (spriteData == null)
                {
                    Debug.LogWarning("SPA Data未能找到 => " + loadPath);
                }
                else
                {
                    _spriteCtrl.SetData(spriteData);
                    _spriteCtrl.Play(SpriteAnim.AnimationName.Battle_Idle);
                }
            }
            #endregion

            _rodTransform = transform.Find("Rod");
            _rodRenderer = _rodTransform.GetComponent<SpriteRenderer>();
            _rodRenderer.sprite = SpriteManager.GetOrLoadAtlas(SpriteAtlasID.Rod).GetSprite(_rodData.mstRod.spriteName);

            _balloonRenderer = transform.Find("Balloon").GetComponent<SpriteRenderer>();
            SetBalloon(BalloonType.None);

			_accessory = new AccessoryCtrl(new Transform[] { transform.Find("Acce1"), transform.Find("Acce2"), });
            // Accessory.None clears the accessory data instead of looking it up in master data.
            _accessory.SetData(acceID == Accessory.None ? null : App.MasterData.Accessory.Select(acceID));
            _accessory.SetupSortingStuff(_spriteCtrl.GetSpriteRenderer());
		}

        #region スキル関連処理
        private Vector3 GetSkillEffectPlayPos()
        {
            return _rodTransform.position;
        }
        #endregion

        #region 竿投げ上げる
        public void DropRod()
        {
            // Adds physics to the rod at runtime, so it falls under LoserRodThrowGravity.
            var rigidBody = _rodTransform.gameObject.AddComponent<Rigidbody2D>();
            rigidBody.gravityScale = VarietyParam.instance.LoserRodThrowGravity;
            var angle = VarietyParam.instance.LoserRodThrowAngle;
            // The x component is mirrored for the right side. Normalizing makes the impulse size
            // equal LoserRodThrowForce, whatever the configured angle's length.
            angle.x *= _dragonCtrl.side == Side.Left ? 1f : -1f;
            angle.Normalize();

            // AddForceAtPositionの力の印加位置を指定すると、付加する角運動量を設定可能
            rigidBody.AddForceAtPosition(angle * VarietyParam.instance.LoserRodThrowForce, _rodTransform.position, ForceMode2D.Impulse);
            rigidBody.angularVelocity = VarietyParam.instance.LoserRodThrowAnglurVelocity;
        }
        #endregion

        #region Balloon
        public void SetBalloon(BalloonType type)
        {
            // None hides the balloon at once and leaves any running shake and timer as they are.
            if (type == BalloonType.None)
            {
                _balloonRenderer.enabled = false;
                return;
            }

            _balloonRenderer.enabled = true;
            _balloonRenderer.sprite = SpriteManager.GetOrLoadAtlas(SpriteAtlasID.BattleP).GetSprite(BalloonSpriteNames[(int)type]);

            var vp = VarietyParam.instance;
            _balloonDisableTimer = vp.BreederBalloonDisplayDuration;
            // Tweens on the balloon are killed first so a new shake does not stack on the previous
            // one. The hide timer restarts from the full duration.
            _balloonRenderer.transform.DOKill();
            _balloonRenderer.transform.DOShakePosition(vp.BreederBalloonDisplayDuration, vp.BreederBalloonShakeStrength, vp.BreederBalloonShakeVibrato);
        }
        #endregion

        #region Process (event)

        public void Tick(float deltaTime)
        {
            _spriteCtrl.UpdateAnimation(deltaTime);

            // Accessories are hidden first on each frame. Only the current frame's enabled
            // accessory locators update them afterward.
            _accessory.SetHide();
            if (_spriteCtrl.GetCurrentFrame(out var frame) == true && frame._locators != null)
            {
                for (int i = 0; i < frame._locators.Length; i++)
                {
                    var l = frame._locators[i];

                    if (l._enabled == false)
                    {
                        continue;
                    }

                    switch (l._locatorID)
                    {
                        case SpriteAnim.SpriteData.LocatorID.RodAttach:
                            var pos = l._offset;
                            // The locator offset is scaled by the rod's local scale, mirrored to
                            // match the rod renderer's flips, then converted from pixels to units.
                            // Its rotation is applied about z with the sign reversed.
                            pos = Vector2Extension.Flip(Vector2.Scale(pos, _rodTransform.localScale), _rodRenderer.flipX, _rodRenderer.flipY);
                            _rodTransform.localPosition = pos * _spriteCtrl.currentUnitPerPixel;
                            _rodTransform.localRotation = Quaternion.Euler(0, 0, -l._rotation);
                            break;
                        case SpriteAnim.SpriteData.LocatorID.AcceHead:
                        case SpriteAnim.SpriteData.LocatorID.AcceBody:
                        case SpriteAnim.SpriteData.LocatorID.AcceSide:
                        case SpriteAnim.SpriteData.LocatorID.AcceBody2:
							_accessory.OnUpdate(ref l);
							break;
                    }
                }
            }

            switch (skillStatus)
            {
                default:
                case BreederSkillStatus.None:
                    // do nothing
                    break;
                case BreederSkillStatus.Triggered:
                    // Instant-trigger rods advance here. A rod with only the dead flag stays in
                    // Triggered until CheckTriggeredDeadSkill moves it.
                    if (IsRodTriggerTypeInstant())
                    {
                        skillStatus = BreederSkillStatus.WaitEnemyProcessing;
                    }
                    break;
                case BreederSkillStatus.WaitEnemyProcessing:
                    if ((_dragonCtrl.enemy.breederCtrl != null && _dragonCtrl.enemy.breederCtrl.skillStatus == BreederSkillStatus.Processing) || BattleCtrl.instance.IsAnyDragonActioning())
                    {
                        // 敵ドラゴンが奥義を使用中 OR いずれかのドラゴンはまだ行動中のためスキル使用を抑制（敵の育龙师スキル中にスキル発動することを防ぐため）
                        break;
                    }

                    // Dead-trigger rods skip the combat check, so they can fire after a dragon has
                    // died. Other rods wait until combat is running and no dragon is dead.
                    if (IsRodTriggerTypeDead())
                    {
                        // Do nothing
                    }
                    else if (BattleCtrl.instance.inCombat == false || BattleCtrl.instance.IsAnyDragonDead())
                    {
                        break;
                    }
                    skillStatus = BreederSkillStatus.Processing;
                    // Battle time progress is held while the skill runs, and CoSkill releases it
                    // at the end.
                    BattleCtrl.instance.TimeProgressStopped = true;
                    BattleCtrl.coroutineScheduler.StartCoroutine(CoSkill());
                    break;
                case BreederSkillStatus.Processing:
                    break;
            }

            // Hides the balloon once its display time runs out. The timer is set to zero, so the
            // hide happens only once.
            if (_balloonDisableTimer > 0f)
            {
                _balloonDisableTimer -= deltaTime;

                if (_balloonDisableTimer <= 0f)
                {
                    _balloonDisableTimer = 0f;
                    _balloonRenderer.enabled = false;
                }
            }
        }

        // 行動済みの場合でも、戦闘終了(勝利条件を満たす)かつ
        // 育龍師スキルの種別が「死亡時発動」
        // かつ現在スキルが発動していない場合
        // スキル処理を盗容する。
        public void CheckTriggeredDeadSkill()
        {
            // Acts only on a dead-trigger rod whose status is Triggered, and leaves any other
            // state unchanged.
            if (IsRodTriggerTypeDead() == true
                 && skillStatus == BreederSkillStatus.Triggered)
            {
                Debug.Log("Trigger dead breeder skill. " + rodID);
                skillStatus = BreederSkillStatus.WaitEnemyProcessing;
            }
        }
        #endregion

        #region ゲージ

        public void ResetGuage()
        {
            // Sends both the old and new fill ratios, so the UI can show the drop from the
            // previous level to empty.
            var guage = _guage;
            _guage = 0;
            var guageRate = (float)_guage / (float)VarietyParam.instance.BreederSkillGuageMax;
            var guageRateOld = (float)guage / (float)VarietyParam.instance.BreederSkillGuageMax;

            _dragonCtrl.statusUICtrl.SetRodGuage(guageRate, guageRateOld);
        }

        public void AddGuageAttack(float damageRate)
        {
            var vp = VarietyParam.instance;
            // The damage fraction is clamped to 0–1, mapped through a configured curve, and used
            // to scale the rod's per-attack rate. For example, a curve output of 0.5 with
            // rateAttack 40 adds 20.
            float rateRatio = vp.BreederSkillRate_Attack.Evaluate(Mathf.Clamp01(damageRate));
            AddGauge(mstRod.rateAttack * rateRatio);
        }

        public void AddGuageDamge(float damageRate)
        {
            var vp = VarietyParam.instance;
            // Uses the same mapping as AddGuageAttack, with the damage-taken curve and the rod's
            // rateDamage.
            float rateRatio = vp.BreederSkillRate_Damage.Evaluate(Mathf.Clamp01(damageRate));
            AddGauge(mstRod.rateDamage * rateRatio);
        }

        public void AddGuageAvoid()
        {
            AddGauge(mstRod.rateAvoid);
        }

        public void AddGuageMultiBeat()
        {
            AddGauge(mstRod.rateMulti);
        }

        public void AddGuageSpecial()
        {
            AddGauge(mstRod.rateSpecial);
        }

        public void AddGuageForDebug(float rate)
        {
            // Adds a fraction of the maximum (0.5 adds half the gauge), under the same limits as
            // any other fill.
            AddGauge(VarietyParam.instance.BreederSkillGuageMax * rate);
        }

        private void AddGauge(float add)
        {
            // Truncates toward zero: 12.9 adds 12, and any amount below 1 adds nothing.
            AddGauge((int)add);
        }

        private void AddGauge(int add)
        {
            // Fill is ignored while a skill is triggered, waiting or running, and also once the
            // gauge is full.
            if (_status != BreederSkillStatus.None)
            {
                return;
            }

            if (_guage >= VarietyParam.instance.BreederSkillGuageMax)
            {
                return;
            }

            var beforeGuage = _guage;
            _guage += add;
            // Overshoot is clamped. With a maximum of 100, 90 plus 25 gives 100, sets Triggered,
            // and reports ratios 1.0 and 0.9 to the UI.
            if (_guage >= VarietyParam.instance.BreederSkillGuageMax)
            {
                _guage = VarietyParam.instance.BreederSkillGuageMax;
                _status = BreederSkillStatus.Triggered;
            }

            var guageRate = (float)_guage / (float)VarietyParam.instance.BreederSkillGuageMax;
            var guageRateOld = (float)beforeGuage / (float)VarietyParam.instance.BreederSkillGuageMax;

            _dragonCtrl.statusUICtrl.SetRodGuage(guageRate, guageRateOld);
        }

        #endregion

        #region スキルシークエンス

        private IEnumerator CoSkill()
        {
            var vp = VarietyParam.instance;

            var orgCamOrthoSize = BattleCtrl.instance.cameraInitialOrthographicSize;

            // All waits here run on the battle scheduler's clock. The character's animation is
            // paused for the intro and resumed after the gauge reset.
            yield return new BattleWaitForSeconds(vp.BreederSkillStartDelay);

            _spriteCtrl.Pause();
            BattleCtrl.instance.TweenFullScreenImage(Color.black, 0f, 0.5f, 0.25f);

            AudioManager.instance.PlaySE(SoundEffect.RodPerform);
            EffectManager.instance.Play(Effect.BattleSpecialAction, GetSkillEffectPlayPos());

            yield return new BattleWaitForSeconds(vp.BreederSkillStartDelay2);

            BattleCtrl.instance.SetSpecialWindowVisibility(true, mstRod.name);

            BattleCtrl.instance.TweenFullScreenImage(Color.black, 0.5f, 0f, 0.25f);

            // After this wait the gauge is emptied while the status is still Processing, so no
            // event can refill it before the skill finishes.
            yield return new BattleWaitForSeconds(vp.BreederSkillStartDelay3);

            // ゲージをリセット
            ResetGuage();

            _spriteCtrl.Resume();

            // Each effect first gets a visual on its target: its own dragon for MySelf, and the
            // opponent otherwise. The effects are applied in a second pass after a 0.5 s pause.
            for (int i = 0; i < rodData.mstEffects.Length; i++)
            {
                var rodEffect = rodData.mstEffects[i];
                var actDragon = rodEffect.target == RodTarget.MySelf ? _dragonCtrl : _dragonCtrl.enemy;
                EffectManager.instance.Play(Effect.BattleBreederSkill, actDragon.effectPlayPosBody);
            }

            yield return new BattleWaitForSeconds(0.5f);

            for (int i = 0; i < rodData.mstEffects.Length; i++)
            {
                var rodEffect = rodData.mstEffects[i];
                var actDragon = rodEffect.target == RodTarget.MySelf ? _dragonCtrl : _dragonCtrl.enemy;

                // 竿が固有スキル系ならば、その処理を実行
                if (rodEffect.special != Special.None)
                {
                    // A rod special is applied only when its category is Heal and its power is
                    // positive. Other categories are logged as errors and skipped.
                    var mstPasSp = App.MasterData.Special.Select(rodEffect.special);
                    var mstPasCategory = App.MasterData.SpecialCategory.Select(mstPasSp.category);

                    // 回復効果の必殺技ランク差補正は入れないこととする
                    if (mstPasCategory.kind == SpecialKind.Heal)
                    {
                        if (mstPasSp.fPower > 0f)
                        {
                            actDragon.Heal(mstPasSp.fPower);
                            actDragon.PlayHealEffect();
                        }
                    }
                    else
                    {
                        Debug.LogErrorFormat("育龙师技能的必杀技效果不对应Heal以外的效果 id:{0}, categoryKind:{1}", mstPasSp.id, mstPasCategory.kind);
                    }
                }

                // ステータス異常効果の指定があれば、その効果を付与
                if (rodEffect.statusEffect.Length > 0)
                {
                    // ステータス効果の必殺技ランク差補正は入れないこととする
                    actDragon.status.AddStatusEffects(rodEffect.statusEffect);
                }

                // Hard-coded features run after the generic effects of the same entry.
                DealSpecificSkill(rodEffect, actDragon);
            }

            BattleCtrl.instance.SetSpecialWindowVisibility(false);

            // The status returns to None before time resumes, which lets the gauge fill again.
            skillStatus = BreederSkillStatus.None;
            BattleCtrl.instance.TimeProgressStopped = false;
        }

        // プログラムから直接特殊な動作を記すエリア
        // 例えば特定のパスキルがついていた時、敵と味方がぶつかるようにする等の処理
        // こういうメソッドを打つのは、負債になる。MasterEnumにEnumとして登録して、
        // それをここでSwitchで拾って処理させること。
        private void DealSpecificSkill(App.MasterData.RodEffect mstEffect, DragonCtrl targetDragon)
        {
            switch (mstEffect.rodFeature)
            {
                case RodFeature.Random:
                    // When BattleRandomRateCheck passes for fPower, both dragons receive one
                    // CureDown. Otherwise only the target is healed.
                    if (Utility.BattleRandomRateCheck(mstEffect.fPower) == true)
                    {
                        // 確定で効果発動！
                        targetDragon.status.AddStatusEffect(StatusEffectKind.CureDown, 1);
                        targetDragon.enemy.status.AddStatusEffect(StatusEffectKind.CureDown, 1);
                    }
                    else
                    {
                        targetDragon.Heal(1f, true);
                        targetDragon.PlayHealEffect();
                    }
                    break;
                case RodFeature.Revive:
                    Debug.Log("Perform Heroic Rod. Dragon will be revival. side:" + targetDragon.side);
                    BattleCtrl.instance.StartReviveSequence(targetDragon.side, mstEffect.fPower);
                    break;
                case RodFeature.SkillGuageFull:
                    // Fills this breeder's own dragon's special recast, whatever the effect's
                    // target.
                    _dragonCtrl.specialCtrl.SetRecastRate(1f);
                    break;
                default:
                    break;
            }
        }

        #endregion
    }
}
