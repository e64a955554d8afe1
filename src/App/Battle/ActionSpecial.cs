/*
 * Performs a special move described by a MasterData.Special record. That record is assigned
 * through special before CoAction runs. CoAction first stages the intro with blur, a darkened
 * screen, the name window, and a camera zoom and follow. It then picks an animation by category
 * and loops hitCount times. Each pass rolls avoid, critical and damage into Work, waits for the
 * hit moment and calls PerformHit, which applies the result to the enemy or the owner by target.
 * ResetOnceHit clears per-hit fields between passes and keeps the running totals. Afterwards
 * CoAction plays any avoid counter and sets balloons and gauge. It then either waits out an
 * interrupt or calls StopCameraAndEffect and sets done.
 */
using UnityEngine;
using System.Collections;
using DG.Tweening;
using App.SpriteAnim;

namespace App.Battle
{
	// スペシャル演出
	public class ActionSpecial : Action {
		private bool	_requiredInterrupt = false;

		private bool	_acceptInterrupt = false;

		private MasterData.Special	_mstSpecial;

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

		public override bool	acceptInterrupt { get { return _acceptInterrupt; } }

		/// <summary>
		/// Write-only; every pass of CoAction and PerformHit reads target, category, hit counts,
		/// power and effect data from this record.
		/// </summary>
		public MasterData.Special	special { set { _mstSpecial = value; } }


		/// <summary>
		/// _damage, _critical and _avoided describe only the current hit, while _hitCount,
		/// _totalDamage and _anyCritical run across all hits.
		/// </summary>
		private class Work
		{
			public bool			_critical = false;
			public int			_damage = 0;
			public int			_totalDamage = 0;
			public bool			_avoided = false;
			public int			_hitCount = 0;

			// クリティカルは1回でも攻撃に成功したあとにtrue
			public bool			_anyCritical = false;

			public string	MakeLog() {
				if( _avoided ) {
					return string.Format( "Special. AVOIDED" );
				}
				return string.Format( "Special. DMG:{0}({1}), CRI:{2}, HIT:{3}", _damage, _totalDamage, _critical, _hitCount );
			}

			/// <summary>
			/// Called after each hit. A critical counts toward _anyCritical only if that hit
			/// carried damage; an avoided hit skips the damage roll, so its _damage stays 0 and it
			/// is not counted.
			/// </summary>
			public void	ResetOnceHit() {
				_anyCritical |= (_damage > 0 && _critical);
				_critical = false;
				_damage = 0;
				_avoided = false;
			}
		}

		private Work	_work = new Work();


		protected override IEnumerator	CoAction()
		{
			VarietyParam	vp = VarietyParam.instance;

			owner.dragonModel.StartRaidalBlur();

			yield return new BattleWaitForSeconds( VarietyParam.instance.BattleSpecialStartDelay );

			BattleCtrl.instance.TweenFullScreenImage( Color.black, 0.0f, 0.5f, 0.25f );
			BattleCtrl.instance.SetSpecialWindowVisibility( true, _mstSpecial.name );

			// カメラ寄り演出

			{
				// Scales the initial size by the parameter divided by 377: a parameter of 377
				// keeps the size, and 188.5 halves it.
				float	rate = vp.BattleCameraZoomOrthoGraphicSize / 377.0f;	// 基本値移殖時の基本値がこんな感じ
				float	targetSize = BattleCtrl.instance.cameraInitialOrthographicSize * rate;
				Camera.main.DOOrthoSize( targetSize, vp.BattleCameraZoomInDuration );
				AudioManager.instance.PlaySE( MasterEnum.SoundEffect.SpecialPerform );	// 一応カメラ寄りの間は鳴ってないとおかしい
				EffectManager.instance.Play( MasterEnum.Effect.BattleSpecialAction, owner.effectPlayPosBody );
				yield return new BattleWaitForSeconds( 1.0f );
			}

			BattleCtrl.instance.TweenFullScreenImage( Color.black, 0.5f, 0.0f, 0.25f );
			owner.dragonModel.StopBlur();

			{
				// ターゲットがお互いであればカメラをそれの丁度中間へ
				float		goToEnemy = (_mstSpecial.target == MasterEnum.SpecialTarget.Enemy) ? 0.6f : 0.4f;
				// Aims the camera 60% of the way toward the enemy for enemy-targeted specials, 40%
				// otherwise.
				Vector3		target = Vector3.Lerp( owner.transform.position, _enemy.transform.position, goToEnemy );
				AppCamera.instance.Follow( target, vp.BattleCameraZoomInPosMoveRate );
			}

			AnimationName	specialAnimName = AnimationName.Battle_Special;
			// An unknown category logs an error and keeps Battle_Special.
			switch( _mstSpecial.category ) {
				case MasterEnum.SpecialCategory.FangAttack:
					specialAnimName = AnimationName.Battle_Special;
					break;
				case MasterEnum.SpecialCategory.Buff:
					specialAnimName = AnimationName.Battle_SpecialBuff;
					break;
				case MasterEnum.SpecialCategory.Heal:
					specialAnimName = AnimationName.Battle_SpecialMySelf;
					break;
				case MasterEnum.SpecialCategory.BreathAttack:
				case MasterEnum.SpecialCategory.BeamAttack:
				case MasterEnum.SpecialCategory.EarthQuake:
					specialAnimName = AnimationName.Battle_SpecialLoop;
					break;
				default:
					Debug.LogError( "Unknown category: " + _mstSpecial.category + ", " + _mstSpecial.id );
					break;
			}
			owner.PlaySpriteAnim( specialAnimName );

			EffectManager.instance.Play( MasterEnum.Effect.BattleSaturatedBlack, false );
			AudioManager.instance.PlaySE( _mstSpecial.performSE );

			// ヒット間隔の計算
			float		loopAtkHitInterval = 0.0f;
			// Spacing between timed hits: a hitDuration of 1.2 over a hitCount of 4 gives 0.3 s.
			// If either value is zero the spacing stays 0, so timed hits fire without delay.
			if( _mstSpecial.hitDuration > 0.0f && _mstSpecial.hitCount > 0 ) {
				loopAtkHitInterval = _mstSpecial.hitDuration / (float)_mstSpecial.hitCount;
			}
			// Loop-animation specials start their main effect now, before any hit, at the owner's
			// mouth or on the enemy's body.
			if( specialAnimName == AnimationName.Battle_SpecialLoop ) {
				// #82 エフェクト表示開始を修正
				Vector3	pos = (_mstSpecial.effectPlayPos == MasterEnum.SpecialEffPos.MyMouth) ? owner.effectPlayPosMouth : _enemy.effectPlayPosBody;
				int		instanceID = EffectManager.instance.Play( _mstSpecial.effectPath, pos );
				EffectManager.Instance	playingInstance = EffectManager.instance.FindUsedInstance( instanceID );
				if( playingInstance != null && _mstSpecial.effectPlayPos == MasterEnum.SpecialEffPos.MyMouth ) {
					Vector3		tgtPos = _enemy.effectPlayPosBody;
					Vector3		effDir = tgtPos - pos;
					// Tilts a mouth effect toward the enemy. The angle is measured from the
					// owner's forward direction to the target and negated when the mouth is above
					// the target; the right side adds a 180 degree Y turn.
					float		angleX = Vector3.Angle( owner.forwardDir, effDir.normalized );
					if( pos.y > tgtPos.y ) {
						angleX = -angleX;
					}
					playingInstance.transform.localRotation = Quaternion.Euler( 0.0f, (owner.side == Side.Left ? 0.0f : 180.0f), angleX );
				}

			}

			// Per-hit effect, which falls back to the main effect when no separate hit effect is
			// set.
			string		effectPath = (_mstSpecial.hitEffectPath == null) ? _mstSpecial.effectPath : _mstSpecial.hitEffectPath;
			bool		someHitAvoided = false;

			bool		goneHitFrame = false;	// 攻撃フレーム通過済みフラグ

			// Perform hit
			for( int hitIndex = 0; hitIndex < _mstSpecial.hitCount; hitIndex++ ) {

				bool	critical = false;
				if( _mstSpecial.target == MasterEnum.SpecialTarget.Enemy ) {
					// Only enemy-targeted specials without sureHit can be avoided; for
					// self-targeted specials _avoided stays false.
					if( !_mstSpecial.sureHit && _enemy.CheckAvoidDamage( owner, _mstSpecial ) ) {
						_work._avoided = true;
					}
					// The MissHit extra effect forces a critical on any hit that was not avoided.
					if( !_work._avoided && _mstSpecial.extraEffect == MasterEnum.SpecialExEffect.MissHit ) {
						critical = true;
					}
				}

				// 命中しない場合は攻撃力計算をスキップ
				if( !_work._avoided ) {
					// Critical chance adds the special's bonus to the owner's rate. Power is
					// fPower times two factors derived from the owner's current HP rate. A bonus
					// depending on the enemy's class is added after CalcDamage.
					_work._critical = critical || Utility.BattleRandomRateCheck( owner.CalcCriticalRate() + _mstSpecial.CheckExEffAsAddCRI() );
					float	hpRate = owner.status.HPRate;
					float	fPower = _mstSpecial.fPower * _mstSpecial.CheckExEffAsHPRateDmg1( hpRate ) * _mstSpecial.CheckExEffAsHPRateDmg2( hpRate );
					_work._damage = owner.CalcDamage( _work._critical, fPower, _work._hitCount + 1, _mstSpecial );
					_work._damage += _mstSpecial.CheckExEffAsExDmgGround( _enemy.dragonData.raceData.klass );
				}

				// 攻撃フレーム待ち

				// ※複数回攻撃かつ連撃アニメであればヒット間隔待ち
				// 規定回数攻撃アニメの時だけ攻撃タイミングフレーム待つ
				if( !goneHitFrame && owner.dragonModel.spriteCtrl.IsPlayingOnceAnim() ) {
					// Only the first hit of a once-played animation waits for the hit frame,
					// firing when the animation ends if no hit frame appears. Every later hit, and
					// every hit of a looping animation, waits the fixed interval instead.
					while( owner.dragonModel.spriteCtrl.IsPlaying(specialAnimName) ) {
						if( owner.dragonModel.spriteCtrl.IsAttackHitFrame() ) {
							goneHitFrame = true;
							PerformHit( effectPath );
							break;
						}
						yield return null;
					}

					if( !goneHitFrame ) {
						goneHitFrame = true;
						PerformHit( effectPath );
					}
				}
				else {
					yield return new BattleWaitForSeconds( loopAtkHitInterval );
					goneHitFrame = true;
					PerformHit( effectPath );
				}

				// Avoids are gathered across hits so the avoid counter plays at most once, after
				// all hits.
				someHitAvoided |= _work._avoided;

				_work.ResetOnceHit();
			}

			if( someHitAvoided ) {
				if( _enemy.status.IsEnabledEffect(MasterEnum.StatusEffectKind.AvoidCounter) ) {
					yield return BattleCtrl.coroutineScheduler.StartCoroutine( CoAvoidCounter() );
				}
			}

			// Balloons appear only when an enemy-targeted special dealt damage. Both sides get
			// critical balloons if any damaging hit was critical; otherwise only the owner gets
			// the special-attack balloon.
			if( _mstSpecial.target == MasterEnum.SpecialTarget.Enemy && _work._totalDamage > 0 ) {
				if( _work._anyCritical ) {
					if( owner.breederCtrl != null ) {
						owner.breederCtrl.SetBalloon( BreederCtrl.BalloonType.CriticalAttack );
					}
					if( _enemy.breederCtrl != null ) {
						_enemy.breederCtrl.SetBalloon( BreederCtrl.BalloonType.ReceiveCritical );
					}
				}
				else {
					if( owner.breederCtrl  != null ) {
						owner.breederCtrl.SetBalloon( BreederCtrl.BalloonType.SPAttack );
					}
				}
			}

			// ゲージ増加量変更
			if( owner.breederCtrl != null ) {
				owner.breederCtrl.AddGuageSpecial();
			}

			// On an interrupt, the camera, effects and done are left as they are, and the action
			// waits until combat ends.
			if( _requiredInterrupt ) {
				_acceptInterrupt = true;

				while( BattleCtrl.instance.inCombat ) {
					yield return null;
				}
			}
			else {
				if( _enemy.isAlive ) {
					while( _enemy.dragonModel.spriteCtrl.IsPlaying(AnimationName.Battle_Damage) ) {
						yield return null;
					}

					_enemy.PlaySpriteAnim( AnimationName.Battle_Idle );
				}
				else {
					// With the enemy down, waits for the owner's own once-played animation to
					// finish instead.
					while( owner.dragonModel.spriteCtrl.IsPlayingOnceAnim() ) {
						yield return null;
					}
				}
				owner.PlaySpriteAnim( AnimationName.Battle_Idle );

				StopCameraAndEffect();

				done = true;
			}
		}

		/// <summary>
		/// Undoes the staging from CoAction: restores the camera size, stops following, removes the
		/// saturated-black effect and the name window, and resumes time progress. CoAction calls it
		/// only on the non-interrupt path.
		/// </summary>
		public void	StopCameraAndEffect() {
			// カメラカットアウト
			{
				VarietyParam	vp = VarietyParam.instance;
				Camera.main.DOOrthoSize( BattleCtrl.instance.cameraInitialOrthographicSize, vp.BattleCameraZoomOutDuration );
				AppCamera.instance.Follow( null, vp.BattleCameraZoomOutPosMoveRate );
			}

			EffectManager.instance.Stop( MasterEnum.Effect.BattleSaturatedBlack, true );

			BattleCtrl.instance.SetSpecialWindowVisibility( false );
			BattleCtrl.instance.TimeProgressStopped = false;
		}

		private void	PerformHit( string effectPath ) {
			switch( _mstSpecial.target ) {
				case MasterEnum.SpecialTarget.Enemy:
					// With AvoidCounter active, no guard is shown here, because CoAction plays the
					// counter after all hits.
					if( _work._avoided ) {

						if( _enemy.breederCtrl != null ) {
							_enemy.breederCtrl.AddGuageAvoid();
						}

						if( _enemy.status.IsEnabledEffect(MasterEnum.StatusEffectKind.AvoidCounter) ) {
							// 遅くなる
						}
						else {
							_enemy.PlaySpriteAnim( AnimationName.Battle_Guard );
							EffectManager.instance.Play( MasterEnum.Effect.BattleGuard, _enemy.effectPlayPosBody );
							AudioManager.instance.PlaySE( MasterEnum.SoundEffect.GuardAttack );
						}
					}
					else {
						// Veil absorbs the whole hit and is removed, so no damage, drain or status
						// effects are applied.
						if( _enemy.status.IsEnabledEffect(MasterEnum.StatusEffectKind.Veil) ) {
							EffectManager.instance.Play( MasterEnum.Effect.BattleGuard, _enemy.effectPlayPosBody );
							_enemy.status.RemoveStatusEffect( MasterEnum.StatusEffectKind.Veil );
							AudioManager.instance.PlaySE( MasterEnum.SoundEffect.GuardAttack );
						}
						else {
							EffectManager.instance.Play( effectPath, _enemy.effectPlayPosBody );

							MasterData.SpecialCategory	category = MasterData.SpecialCategory.Select( _mstSpecial.category );
							// Only Attack-kind categories deal damage; other kinds just play the
							// hit sound but can still apply status effects below.
							if( category.kind == MasterEnum.SpecialKind.Attack ) {
								// As in a beat, the count is raised first so Damage gets the
								// 1-based index, and _damage is replaced by the damage actually
								// taken.
								_work._hitCount += 1;
								_work._damage = _enemy.Damage( _work._damage, _work._hitCount );
								_work._totalDamage += _work._damage;
								owner.UpdateHitCount( _work._hitCount, _work._totalDamage );
								PlayDamageAnimation( _enemy );

								int		drain = _mstSpecial.CheckExEffAsDrain( _work._damage );
								if( drain > 0 ) {
									owner.Heal( drain );
									owner.PlayHealEffect();
								}

								if( _work._critical ) {
									AudioManager.instance.PlaySE( MasterEnum.SoundEffect.CriticalHit );
									BattleCtrl.instance.FlashFullScreenImage( VarietyParam.instance.CriticalFlashColor, 0.5f );
									CriticalCameraShake();
								}
								else {
									AudioManager.instance.PlaySE( _mstSpecial.hitSE );
								}
							}
							else {
								AudioManager.instance.PlaySE( _mstSpecial.hitSE );
							}

							if( _mstSpecial.statusEffects.Length > 0 ) {
								// A success rate of 0 means the effects always apply; otherwise a
								// rate check decides.
								if( _mstSpecial.fSuccessRate == 0.0f || Utility.BattleRandomRateCheck(_mstSpecial.fSuccessRate) ) {
									_enemy.status.AddStatusEffects( _mstSpecial.statusEffects );
								}
							}
						}
					}
					break;
				case MasterEnum.SpecialTarget.MySelf:
					EffectManager.instance.Play( effectPath, owner.effectPlayPosBody );
					AudioManager.instance.PlaySE( _mstSpecial.hitSE );
					MasterData.SpecialCategory	category2 = MasterData.SpecialCategory.Select( _mstSpecial.category );
					if( category2.kind == MasterEnum.SpecialKind.Heal ) {
						if( _mstSpecial.fPower > 0.0f ) {
							// For self heals fPower is the heal amount rather than a damage
							// factor.
							owner.Heal( _mstSpecial.fPower );
						}
					}

					// バフかけちゃう
					if( _mstSpecial.statusEffects.Length > 0 ) {
						// Self buffs compare a roll in the range 0 to 0.99 against fSuccessRate:
						// at 0.5 they apply when the roll falls below 0.5, and 0 again means
						// always.
						if( _mstSpecial.fSuccessRate == 0.0f || BattleRandom.Range(0.0f, 0.99f) < _mstSpecial.fSuccessRate ) {
							owner.status.AddStatusEffects( _mstSpecial.statusEffects );
						}
					}
					break;
			}
		}
	}
}
