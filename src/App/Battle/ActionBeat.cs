/*
 * Plays a normal attack of one or more beats against _enemy and applies each hit. CoAction runs
 * beatCount beats in order. For each beat, BeginBeat rolls the beat type, critical and damage into
 * the shared Work record. The matching animation then plays, and PerformHit fires once, either on
 * its hit frame or when it ends. PerformHit handles an avoid or applies damage, drain, gauges and
 * effects. After the last beat CoAction waits for the enemy's damage animation, honours a pending
 * interrupt and sets done.
 */
using UnityEngine;
using System.Collections;
using System.Collections.Generic;
using App.SpriteAnim;

namespace App.Battle
{
	public class ActionBeat : Action
	{
		public int		beatCount {
			get;
			set;
		}

		/// <summary>
		/// Two or more beats double the animation speed, add a velocity blur and scale each beat's
		/// damage rate by RengekiAttackDamageRate.
		/// </summary>
		public override bool	multiBeat { get { return beatCount >= 2; } }

		private bool	_requiredInterrupt = false;
		private bool	_acceptInterrupt = false;

		public override bool	acceptInterrupt { get { return _acceptInterrupt; } }

		public override int		hitCount {
			get {
				return _work._hitCount;
			}
			set {
				_work._hitCount = value;
			}
		}

		public override int		totalDamage {
			get {
				return _work._totalDamage;
			}
			set {
				_work._totalDamage = value;
			}
		}

		/// <summary>
		/// Only records the request, which CoAction reads after the beats; once the interrupt has
		/// been accepted, later requests are ignored.
		/// </summary>
		public override void	RequestInterrupt() {
			if( _acceptInterrupt ) {
				return;
			}
			_requiredInterrupt = true;
		}

		/// <summary>
		/// Per-action state shared by BeginBeat and PerformHit across all beats: _hitCount and
		/// _totalDamage accumulate, while _damage first holds the rolled damage and then the damage
		/// the enemy actually took.
		/// </summary>
		private class Work
		{
			public BeatType		_beatType = BeatType.Low;
			public bool			_critical = false;
			public int			_damage = 0;
			public int			_totalDamage = 0;
			public bool			_avoided = false;
			public int			_hitCount = 0;

			public string	MakeLog() {
				if( _avoided ) {
					return string.Format( "Beat. AVOIDED" );
				}
				return string.Format( "Beat. DMG:{0}({1}), {2}, CRI:{3}, HIT:{4}", _damage, _totalDamage, _beatType, _critical, _hitCount );
			}
		}

		private Work	_work = new Work();

		private void	BeginBeat()
		{
			MasterEnum.DragonPersonality personalityEnum = owner.dragonData.personality;
			MasterData.DragonPersonality mstPersonality = MasterData.DragonPersonality.Select( personalityEnum );
			// The personality's lowRate is the chance of a Low beat; when the check fails the beat
			// is High.
			_work._beatType = Utility.BattleRandomRateCheck( mstPersonality.lowRate ) ? BeatType.Low : BeatType.High;
			_work._critical = Utility.BattleRandomRateCheck( owner.CalcCriticalRate() );
			VarietyParam vp = VarietyParam.instance;
			float rate = (_work._beatType == BeatType.Low) ? vp.LowAttackDamageRate : vp.HighAttackDamageRate;
			if( multiBeat ) {
				rate *= vp.RengekiAttackDamageRate;
			}
			// The index passed is the next hit's 1-based number, counting hits from earlier beats;
			// after two landed hits, the third beat's damage is computed for hit 3.
			_work._damage = owner.CalcDamage( _work._critical, rate, _work._hitCount + 1 );
		}

		protected override IEnumerator	CoAction()
		{
			float	speed = multiBeat ? 2.0f : 1.0f;
			if( multiBeat ) {
				owner.dragonModel.StartVelocityBlur();
			}
			for( int i = 0; i < beatCount; i++ ) {
				// Start perform beat

				BeginBeat();

				AnimationName	attackAnimName = (_work._beatType == BeatType.Low) ? AnimationName.Battle_Beat0 : AnimationName.Battle_Beat1;
				owner.PlaySpriteAnim( attackAnimName, speed );
				bool	doneHit = false;
				// Polls once per frame. doneHit lets at most one hit fire while the animation
				// plays, and the check after the loop fires it if no hit frame was seen, so each
				// beat gets exactly one PerformHit.
				while( owner.dragonModel.spriteCtrl.IsPlaying(attackAnimName) ) {
					// 攻撃プレイ中にこのフレームの攻撃がHITフレームであるか
					if( !doneHit && owner.dragonModel.spriteCtrl.IsAttackHitFrame() ) {
						doneHit = true;
						yield return BattleCtrl.coroutineScheduler.StartCoroutine( PerformHit() );
					}
					yield return null;
				}
				if( !doneHit ) {
					yield return BattleCtrl.coroutineScheduler.StartCoroutine( PerformHit() );
				}

				owner.PlaySpriteAnim( AnimationName.Battle_Idle );

				// _hitCount is cumulative, so a hit landed in an earlier beat also satisfies this
				// check; _critical and _damage come from this beat.
				if( _work._hitCount > 0 && _work._damage > 0 && _work._critical ) {
					if( owner.breederCtrl != null ) {
						owner.breederCtrl.SetBalloon( BreederCtrl.BalloonType.CriticalAttack );
					}
					if( _enemy.breederCtrl != null ) {
						_enemy.breederCtrl.SetBalloon( BreederCtrl.BalloonType.ReceiveCritical );
					}
				}
			}
			if( multiBeat ) {
				owner.dragonModel.StopBlur();
			}

			// ダメージなら必ず終了待ち
			yield return new WaitWhile( () => _enemy.dragonModel.spriteCtrl.IsPlaying(AnimationName.Battle_Damage) && !_requiredInterrupt );

			// ダメージではない。死亡時にこの判定へ移る

			if( _enemy.isAlive ) {
				// 自分生存中
				// 終了要求があればそれまで待つ

				if( _requiredInterrupt ) {
					// Accepting turns further RequestInterrupt calls into no-ops; the action then
					// stays unfinished until the battle controller leaves combat.
					_acceptInterrupt = true;
					while( BattleCtrl.instance.inCombat ) {
						yield return null;
					}
				}

				_enemy.PlaySpriteAnim( AnimationName.Battle_Idle );
			}

			// done is set whether or not the enemy survived.
			done = true;
		}

		private IEnumerator	PerformHit()
		{
			// An avoided beat changes neither the hit count nor the total damage.
			if( _enemy.CheckAvoidDamage( owner ) ) {

				if( _enemy.breederCtrl != null ) {
					_enemy.breederCtrl.AddGuageAvoid();
				}
				_work._avoided = true;

				if( _enemy.status.IsEnabledEffect(MasterEnum.StatusEffectKind.AvoidCounter) ) {
					yield return BattleCtrl.coroutineScheduler.StartCoroutine( CoAvoidCounter() );
				}
				else {
					_enemy.PlaySpriteAnim( AnimationName.Battle_Guard );
					EffectManager.instance.Play( MasterEnum.Effect.BattleGuard, _enemy.effectPlayPosBody );
					AudioManager.instance.PlaySE( MasterEnum.SoundEffect.GuardAttack );
				}
			}
			else {
				Vector3	dmgEffectPlayPos = Action.MakeDamageEffectPlayPos( _enemy );

				// Raised before Damage so the enemy receives the 1-based index of this hit.
				_work._hitCount += 1;
				_work._damage = _enemy.Damage( _work._damage, _work._hitCount );
				_work._totalDamage += _work._damage;

				owner.UpdateHitCount( _work._hitCount, _work._totalDamage );
				PlayDamageAnimation( _enemy );

				if( owner.breederCtrl != null ) {
					// Gauge gain is the share of max HP dealt; 50 damage on a 200 MaxHP enemy adds
					// 0.25.
					owner.breederCtrl.AddGuageAttack( (float)_work._damage / _enemy.status.MaxHP );
				}

				if( _work._critical ) {
					AudioManager.instance.PlaySE( MasterEnum.SoundEffect.CriticalHit );
					EffectManager.instance.Play( MasterEnum.Effect.BattleHitCritical, dmgEffectPlayPos );
					BattleCtrl.instance.FlashFullScreenImage( VarietyParam.instance.CriticalFlashColor, 0.5f );
					CriticalCameraShake();
				}
				else {
					AudioManager.instance.PlaySE( owner.dragonData.raceData.voice2 );
					EffectManager.instance.Play( MasterEnum.Effect.BattleHitLow, dmgEffectPlayPos );
				}

				// Check drain
				float	drainRate = owner.abilityCtrl.CheckHPDrain();
				if( drainRate > 0.0f ) {
					// Truncates toward zero: 15 damage at a 0.1 rate heals 1, and 5 damage heals
					// nothing.
					int		drain = (int)((float)_work._damage * drainRate);
					if( drain > 0 ) {
						owner.Heal( drain );
						owner.PlayHealEffect();
					}
				}

				// Check reduce enemy status at attack
				if( _enemy.status.HP > 0.0f ) {
					owner.abilityCtrl.CheckReduceEnemyStatusAttacks();
				}

				// Update gauge
				if( _work._hitCount >= 2 ) {
					// Because the count spans beats, this gauge grows from the second landed hit
					// of the whole action onward.
					if( owner.breederCtrl != null ) {
						owner.breederCtrl.AddGuageMultiBeat();
					}
				}
			}
		}
	}
}
