/*
 * Drives one dragon in battle. Initialize wires its status, ability, special, model and per-side
 * UI controllers. Tick then advances animation, status and specials each frame, and while combat
 * runs and neither side is busy it starts a normal attack once the wait timer runs out. Specials
 * can interrupt a running action and inherit its hit count and damage. A combo timer keeps hits
 * chained across actions, and when it expires the enemy-side UI shows the total. uiRoot and
 * battleOperator must be set before Initialize.
 */
using UnityEngine;
using UnityEngine.UI;
using App.MasterData;
using App.MasterEnum;
using App.SpriteAnim;
using CodeStage.AntiCheat.ObscuredTypes;
using Special = App.MasterData.Special;
using StatusEffect = App.MasterData.StatusEffect;
using StatusEffectKind = App.MasterEnum.StatusEffectKind;
using SpecialCategory = App.MasterEnum.SpecialCategory;
using SpecialExEffect = App.MasterEnum.SpecialExEffect;
using Effect = App.MasterEnum.Effect;

namespace App.Battle
{
	public partial class DragonCtrl : MonoBehaviour
	{
		private Animation			_animation;
		private DragonData			_dragonData;
		private DragonCtrl			_enemy;
		private DragonStatus		_status;
		private Side				_side;
		private Vector3				_signVectorBySide	= Vector3.one; // 自身から見て敵側の場合に、表示位置等を反転させるためのユーティリティ変数。要Initialize()
		private Action				_action;

		private DamageUICtrl		_damageUICtrl;
		private StatusUICtrl		_statusUICtrl;
		private SpecialCtrl			_specialCtrl;
		private DragonModel			_dragonModel;
		private HitCountCtrl		_hitCountCtrl;
		private TotalDmgCtrl		_totalDamageCtrl;
		private SupportWordCtrl		_supportWordCtrl;
		private AbilityCtrl			_abilityCtrl;
		private AbilityUICtrl		_abilityUICtrl;
		private BreederCtrl			_breederCtrl;
		private DragonVarietyParam	_varietyParam;

		private WaitTime			_waitTime;
		/// <summary>
		/// These two hold the latest combo reported by UpdateHitCount; RunOutHitTimer displays them
		/// and then clears them.
		/// </summary>
		private int					_currentHitCount;
		private int					_currentComboDamage;
		/// <summary>
		/// Restarted on each hit. While it is above zero, a newly started action continues the
		/// previous combo's count and damage.
		/// </summary>
		private float				_hitCountContinuesTimer;

		/// <summary>
		/// Copied from the last finished action and handed to the next action if the combo timer is
		/// still running.
		/// </summary>
		private int					_previousHitCount;
		private int					_previousTotalDamge;

		public Transform	uiRoot			{ get; set; }
		public DragonData	dragonData		{ get { return _dragonData; } }
		public DragonCtrl	enemy			{ get { return _enemy; } } // 要Initialize()
		public DragonStatus	status			{ get { return _status; } } // 要Initialize()
		public Side			side			{ get { return _side; } } // NOTE: まだBattleCtrlへ依存している。
		public Action		actoin			{ get { return _action; } }
		public DamageUICtrl	damageUICtrl	{ set { _damageUICtrl = value; } }
		public StatusUICtrl	statusUICtrl	{ get { return _statusUICtrl; } }
		public SpecialCtrl	specialCtrl		{ get { return _specialCtrl; } }
		public DragonModel	dragonModel		{ get { return _dragonModel; } }

		public SupportWordCtrl	supportWordCtrl	{ get { return _supportWordCtrl; } }
		public AbilityCtrl	abilityCtrl		{ get { return _abilityCtrl; } }
		public BreederCtrl	breederCtrl		{ get { return _breederCtrl; } set { _breederCtrl = value; } }

		public DragonVarietyParam	varietyParam	{ get { return _varietyParam; } }

		// Public accessor.
		public Vector3	effectPlayPosBody	{ get { return _dragonModel.spriteTransform.position + Vector3.Scale( varietyParam.battleBodyOffset, _signVectorBySide ); } }
		/// <summary>
		/// Offsets are authored for the left side; the sign vector mirrors X for the right side, so
		/// an offset of (0.5, 1, 0) becomes (-0.5, 1, 0).
		/// </summary>
		public Vector3	effectPlayPosMouth	{ get { return _dragonModel.spriteTransform.position + Vector3.Scale( varietyParam.battleMouthOffset, _signVectorBySide ); } }
		public Vector3	footPos				{ get { return _dragonModel.shadowTransform.position; } }
		public Vector3	deathLightBallPos	{ get { return footPos + Vector3.Scale( varietyParam.battleDeathLightBallOffset, _signVectorBySide ); } }
		public Vector3	forwardDir			{ get { return (this.side == Side.Left) ? Vector3.right : Vector3.left; } }

		public IBattleOperator	battleOperator	{ get; set; }
		/// <summary>
		/// A dragon counts as alive only while its HP is strictly above zero.
		/// </summary>
		public bool				isAlive			{ get { return (_status.HP > 0.0f); } }

		public bool				isLocalPlayer	{ get; set; }


		// NOTE: BattleCtrlから制御する用(コルーチン中のStopコール回避用)。Animationに内蔵するほうが綺麗かもしれない。
		public void PlayAppearAnim()
		{
			_animation.Play( "anim_appearance" );
			_dragonModel.Play( AnimationName.Battle_Appear );
		}

		// NOTE: BattleCtrlから制御する用(コルーチン中のStopコール回避用)。Animationに内蔵するほうが綺麗かもしれない。
		public bool CheckEndOfAppearAnim()
		{
			// Callers poll this. It returns false while the appearance clip plays; once the clip
			// ends, it switches both animations to idle and returns true.
			if( _animation.IsPlaying( "anim_appearance" ) ) return false;

			_animation.Play( "anim_default" );
			_dragonModel.Play( AnimationName.Battle_Idle );
			return true;
		}

		// ドラゴンをスプライトを直接再生する
		public void PlaySpriteAnim( App.SpriteAnim.AnimationName animName, float speedRate )
		{
			this.PlaySpriteAnim( animName, false, false, speedRate );
		}
		/// <summary>
		/// ifNotPlay avoids restarting a clip that is already playing. Unless ignorePriority is
		/// set, nothing replaces Garden_Sleep.
		/// </summary>
		public void PlaySpriteAnim( App.SpriteAnim.AnimationName animName, bool ifNotPlay = false, bool ignorePriority = false, float speedRate = 1.0f )
		{
			if( ifNotPlay == true )
			{
				if( _dragonModel.spriteCtrl.IsPlaying( animName ) == true ) return;
			}
			if( ignorePriority == false )
			{
				App.SpriteAnim.AnimationName playingAnimName = _dragonModel.spriteCtrl.GetPlayedAnimationName();
				if( playingAnimName == App.SpriteAnim.AnimationName.Garden_Sleep ) return;
			}
			_dragonModel.Play( animName, speedRate );
		}


		// 初期化
		public void Initialize( DragonData dragonData, DragonCtrl enemy, Side side )
		{
			// Initialize may run again, as ResetDragon does. Components found earlier are reused,
			// while status, ability control and special control are rebuilt, so HP and recast
			// state restart.
			_dragonData	= dragonData;
			_enemy		= enemy;
			_side		= side;
			_signVectorBySide = (this.side == Side.Left) ? new Vector3( 1.0f, 1.0f, 1.0f ) : new Vector3( -1.0f, 1.0f, 1.0f );

			_varietyParam	= DragonVarietyParam.GetOrLoad( dragonData.race );

			if( _animation == null ) _animation = GetComponent<Animation>();
			// uiRoot must already be assigned here.
			if( _statusUICtrl == null ) _statusUICtrl = uiRoot.GetComponent<StatusUICtrl>();
			_status		= new DragonStatus( this, _statusUICtrl );
			if( _abilityUICtrl == null ) _abilityUICtrl = uiRoot.GetComponentInChildren<AbilityUICtrl>( true );
			_abilityCtrl	= new AbilityCtrl( this, _abilityUICtrl );

			if( _damageUICtrl == null ) _damageUICtrl = this.transform.Find( "damage" ).GetComponent<DamageUICtrl>(); // BattleCtrlにアニメーションドリブンで座標移動しているエフェクトオブジェクトがあるので、それに従って座標を配置したい

			string	root		= string.Format( "UIRoot/Canvas/BackSprite/{0}", (side == Side.Left) ? "PlayerSkill" : "EnemySkill" );
			var		rootT		= BattleCtrl.instance.transform.Find( root );
			_specialCtrl	= new SpecialCtrl( this, rootT );

			if( _dragonModel == null )
			{
				_dragonModel = new DragonModel( this.transform, DragonModel.Mode.Battle );
				// The sprite is advanced manually by UpdateAnimation in Tick, so Tick must be
				// called every frame for it to animate.
				_dragonModel.spriteCtrl.selfUpdate = false;	// 手動更新に
			}
			_dragonModel.ChangeRace( dragonData.race );
			_dragonModel.Play( AnimationName.Battle_Idle );
			
			if( _hitCountCtrl == null )
			{
				string			hitCountPath	= string.Format( "UIRoot/HitCountCanvas/{0}", (side == Side.Left) ? "Player" : "Enemy" );
				Transform		hitCountRoot	= BattleCtrl.instance.transform.Find( hitCountPath );
				_hitCountCtrl	= hitCountRoot.GetComponent<HitCountCtrl>();
				_hitCountCtrl.SetSide( side );
			}
			if( _totalDamageCtrl == null )
			{
				string			path	= string.Format( "UIRoot/TotalDmgCanvas/{0}", (side == Side.Left) ? "Player" : "Enemy" );
				Transform		root2	= BattleCtrl.instance.transform.Find( path );
				_totalDamageCtrl = root2.GetComponent<TotalDmgCtrl>();
				_totalDamageCtrl.SetSide( side );
			}
			if( _supportWordCtrl == null )
			{
				string			path	= string.Format( "UIRoot/SupportWordCanvas/{0}", (side == Side.Left) ? "Player" : "Enemy" );
				Transform		root2	= BattleCtrl.instance.transform.Find( path );
				_supportWordCtrl = root2.GetComponent<SupportWordCtrl>();
				_supportWordCtrl.SetSide( side );
			}

			// battleOperator must be assigned before Initialize. AI operators additionally receive
			// the dragon's AI set id.
			battleOperator.Initialize( this );

			if( battleOperator is AIOperator ) (battleOperator as AIOperator).InitializeAI( dragonData.aiSetID );

			if( _waitTime == null ) _waitTime = new WaitTime( this );
			_waitTime.Reset();
			// Update with zero only clamps, so the first attack waits the full speed-adjusted
			// time.
			_waitTime.Update( 0.0f );
		}


		public void ResetDragon( DragonData dragonData )
		{
			this.Initialize( dragonData, _enemy, _side );

			// After reinitializing with the same enemy and side, the HP gauge and special recast
			// timers are refreshed for the new status.
			_statusUICtrl.SetHPGuage( _status.HP, 0.0f, _status.MaxHP );
			_specialCtrl.ResetRecastTimer();
		}


		public void AddPolygonCollider()
		{
			SpriteCtrl spriteCtrl = this.dragonModel.spriteCtrl;
			var collider = spriteCtrl.gameObject.AddComponent<PolygonCollider2D>();
			// When the sprite is mirrored, the generated outline is mirrored on X so the collider
			// matches the drawing; only path 0 is rewritten.
			if( spriteCtrl.spriteRenderer.flipX )
			{
				var points = collider.points;
				for( int i = 0; i < points.Length; ++i )
				{
					points[i].Set( -points[i].x, points[i].y );
				}
				collider.SetPath( 0, points);
			}
		}


		public void SetVisibility( bool visible )
		{
			_dragonModel.SetVisibility( visible );
			_dragonModel.OnUpdate();	// KemoMIMIDORAGON用Hack.本来はDragonCtrlのTickを呼ぶかなにか
		}

		// 各種行動State毎の終了処理を行う
		public void StopActionCoroutine()
		{
			if( _action != null )
			{
				// Specials also stop their camera and effect before the coroutine stops. _action
				// is cleared even when it was already null.
				if( _action is ActionSpecial )
				{
					(_action as ActionSpecial).StopCameraAndEffect();
				}
				_action.StopCoroutine();
			}
			_action = null;
		}

		// 各種行動Stateの終了を返す
		public bool IsActionDone()
		{
			if( _action != null ) return _action.done;
			// No current action counts as done, which lets the enemy act.
			return true;
		}

		// 特技発動中か
		public bool IsActionSpecial()
		{
			if( _action == null ) return false;
			return _action is ActionSpecial;
		}

		// 連撃中更新処理
		public void UpdateHitCount( int hitCount, int totalDamage )
		{
			_hitCountContinuesTimer	= VarietyParam.instance.BattleHitCountContinuesTime;

			// The counter belongs to the enemy's side, so it is shown over the dragon being hit.
			enemy._hitCountCtrl.Appear( hitCount, totalDamage );

			// 連撃時間継続記録を行う為にここで記録しておく
			_currentHitCount = hitCount;
			_currentComboDamage	= totalDamage;

			// 連撃最大値記録判定
			if( isLocalPlayer && _currentComboDamage > GameData.current.recordData.maxGaveDamage )
			{
				// Only the local player's combos update the saved best damage.
				GameData.current.recordData.maxGaveDamage = _currentComboDamage;
			}
		}


		// 連撃時間切れ
		private void RunOutHitTimer()
		{
			// A total is shown only for combos of at least two hits that dealt damage.
			if( _currentHitCount > 1 && _currentComboDamage > 0 )
			{
				enemy._totalDamageCtrl.Appear( _currentComboDamage );
			}

			// 初期化
			_currentComboDamage	= 0;
			_currentHitCount = 0;
			_hitCountContinuesTimer	= 0.0f;
			enemy.statusUICtrl.OnRunOutHitTimer();

			// 連撃数と連撃トータルダメージを非表示する
			enemy._hitCountCtrl.Disappear();
		}

		public void Tick( float deltaTime )
		{
			// Sprite animation and the ability banner advance every frame, even outside combat or
			// while paused.
			_dragonModel.spriteCtrl.UpdateAnimation( deltaTime );
			_abilityUICtrl.Tick( deltaTime );

			if( BattleCtrl.instance.inCombat )
			{
				if( BattleCtrl.instance.pause == false )
				{
					// Falling asleep aborts the current action immediately.
					if( this.status.IsEnabledEffect( StatusEffectKind.Sleep ) )
					{
						// 行動中だった場合は行動を中断し、Stateを即時終了する
						this.StopActionCoroutine();
					}

					_status.Tick(deltaTime);
					_abilityCtrl.ProcessingDisplay();
					// This snapshot ensures RunOutHitTimer fires only on the frame the timer
					// reaches zero.
					float lastHitTimer = _hitCountContinuesTimer;
					// Both dragons must be alive, the enemy must be idle and this dragon awake, so
					// the two sides take turns rather than act together.
					if( this.isAlive
					 && _enemy.isAlive
					 && _enemy.IsActionDone()
					 && this.status.IsEnabledEffect( StatusEffectKind.Sleep ) == false )
					{
						// While any breeder skill runs, specials, waits and new actions all
						// freeze.
						if( BattleCtrl.instance.IsAnyBreederSkillProcessing() == false )
						{
							// The combo timer decays only while this dragon is idle and time
							// progresses, so a long action keeps the combo alive.
							if( IsActionDone()
							 && BattleCtrl.instance.TimeProgressStopped == false
							 && _hitCountContinuesTimer > 0.0f )
							{
								_hitCountContinuesTimer = Mathf.Max( _hitCountContinuesTimer - deltaTime, 0.0f );
							}

							// This runs before the attack decision, so a special started this
							// frame sets _action and no normal attack begins.
							TickForSpecial( deltaTime );	// 特技は必ずUpdateを回す

							if( _action == null )
							{
								// The attack wait runs only while no action is active.
								_waitTime.Update( deltaTime );
								if( _waitTime.remain <= 0.0f
								 && _enemy.IsActionDone()
								 && _enemy.isAlive )
								{
									this.DetermineAction();
								}
							}
							else if( _action.done )
							{
								// 連撃データ記録
								_previousHitCount = _action.hitCount;
								_previousTotalDamge = _action.totalDamage;

								// Only a normal attack restarts the wait; after a special, the
								// wait keeps its remaining time.
								if( _action is ActionBeat ) _waitTime.Reset();
								_action = null;
							}
						}
					}
					else
					{
						// When this dragon cannot act and the enemy lives, the combo ends at once;
						// if the enemy is dead, the timer is left untouched.
						if( _enemy.isAlive )
						{
							_hitCountContinuesTimer = 0.0f;
						}
					}

					if( lastHitTimer > 0.0f && _hitCountContinuesTimer == 0.0f )
					{
						RunOutHitTimer();
					}
				}
			}
			else
			{
				// Outside combat, status and the combo timer still tick, so a leftover combo
				// display can end.
				_status.Tick(deltaTime);
				_abilityCtrl.ProcessingDisplay();
				float lastHitTimer = _hitCountContinuesTimer;
				_hitCountContinuesTimer = Mathf.Max( _hitCountContinuesTimer - deltaTime, 0.0f );
				if( lastHitTimer > 0.0f && _hitCountContinuesTimer == 0.0f )
				{
					RunOutHitTimer();
				}
			}

			_specialCtrl.UpdateIconGrayout();

			_dragonModel.OnUpdate();
		}


		// 特技用処理
		private void TickForSpecial( float deltaTime )
		{
			// During this dragon's own special, cooldowns are frozen by ticking with zero.
			if( _action is ActionSpecial )
			{
				// 行動中はクールタイム等を更新しない
				_specialCtrl.Tick( 0.0f );
			}
			else
			{
				// While time progress is stopped, nothing ticks and no new special can start.
				if( BattleCtrl.instance.TimeProgressStopped ) return;

				_specialCtrl.Tick( deltaTime );
			}

			if( _specialCtrl.activeSpecial != null )
			{
				if( _action != null )
				{
					_action.RequestInterrupt();
					// If the running action refuses the interrupt now, the method returns and the
					// check repeats on the next Tick.
					if( _action.acceptInterrupt == false ) return;
				}

				// 割り込み
				BattleCtrl.instance.TimeProgressStopped	= true;

				// The interrupted action is kept so its hit count and damage carry into the
				// special.
				Action interrupted	= _action;
				Special special		= _specialCtrl.activeSpecial;

				// 新しいアクションを起こす
				ActionSpecial action	= Action.CreateAction<ActionSpecial>( this );
				action.special			= special;
				_action					= action;
				_action.Begin();

				if( interrupted != null )
				{
					_action.hitCount	= interrupted.hitCount;
					_action.totalDamage	= interrupted.totalDamage;

					// An interrupted normal attack restarts the wait, and its coroutine is stopped
					// only after the special has begun.
					if( interrupted is ActionBeat ) _waitTime.Reset();
					interrupted.StopCoroutine();
				}
				else
				{
					// 連撃中の特技発動、連撃数を引き継ぐ
					if( _hitCountContinuesTimer > 0.0f )
					{
						// With no action running but the combo timer still live, the special
						// continues the previous combo.
						_action.hitCount	= _previousHitCount;
						_action.totalDamage	= _previousTotalDamge;
					}
				}

				// 実際に特技発動
				_specialCtrl.UseActive();
			}
		}


		/// <summary>
		/// The incoming amount is returned unchanged, even when HP clamps at zero; only
		/// invincibility returns 0.
		/// </summary>
		public int Damage(int damage, int hitCount = 1)
		{
			if( BattleCtrl.instance.inCombat )
			{
				float before = _status.HPRate;
				if( _status.IsEnabledEffect( StatusEffectKind.Invinsible ) )
				{
					supportWordCtrl.Appear( "NO DAMAGE!" );
					return 0;
				}
				float preHp = _status.HP;
				_status.HP = Mathf.Max( 0.0f, _status.HP - damage );
				// This ability check runs before the HP > 0 test below, which reads HP after it.
				if( _status.HP == 0.0f )
				{
					_abilityCtrl.CheckLastStand();
				}
				_damageUICtrl.Appear( -damage, false, hitCount);
				_statusUICtrl.SetHPGuage( _status.HP, preHp, _status.MaxHP );

				if( _status.HP > 0 )
				{
					// ダメージを受けてから死んでいなければアドレナリン判定
					_abilityCtrl.CheckAdrenaline( _status.HPRate );

					// ブリーダーゲージ加算する
					if( breederCtrl != null )
					{
						breederCtrl.AddGuageDamge( damage / _status.MaxHP );

						// バルーン表示
						if( before >= 0.5f && _status.HPRate < 0.5f )
						{
							breederCtrl.SetBalloon( BreederCtrl.BalloonType.Cheer );
						}
					}
				}
				else
				{
					// A dragon reduced to zero HP loses all its status effects.
					_status.RemoveAllStatusEffect();
				}
			}
			else
			{
				// Outside combat only the number is shown, and HP is unchanged.
				_damageUICtrl.Appear( -damage, false, hitCount );
			}

			return damage;
		}

		// ダメージ計算
		public int CalcDamage( bool critical, float attackTypeAdjust, int hitCount, MasterData.Special mstSpecial = null )
		{
			float damage = 0.0f;

			VarietyParam varietyParam		= VarietyParam.instance;
			float attackPower				= status.POW;
			if( mstSpecial != null && mstSpecial.extraEffect == SpecialExEffect.SPDBaseDmg )
				attackPower					= status.SPD;
			float attackAdjust				= varietyParam.AttackAdjustRate;
			// A critical hit ignores the defender's DEF rate.
			float defenseAdjust				= critical ? 1.0f : enemy.CalcDEFAdjustRate();
			if( mstSpecial != null && mstSpecial.extraEffect == SpecialExEffect.IgnoreDEF )
				defenseAdjust				= 1.0f;
			float criticalAdjust			= critical ? varietyParam.CriticalDamageRate : 1.0f;
			float randomAdjust				= BattleRandom.Range( varietyParam.RandomDamageRateMin, varietyParam.RandomDamageRateMax );
			float[] BattleHitCountDamgeCoefs = varietyParam.BattleHitCountDamgeCoefs;
			// hitCount must be at least 1; it indexes the coefficient table from one and is capped
			// at its length. With five coefficients, hitCount 3 uses index 2 and hitCount 7 uses
			// index 4.
			float hitCountAdjust			= BattleHitCountDamgeCoefs[ Mathf.Min( hitCount, BattleHitCountDamgeCoefs.Length ) - 1 ];

			// For example, POW 100 with a defense rate of 0.8 and every other factor at 1 gives
			// 80.
			damage							= attackPower
											* attackAdjust
											* defenseAdjust
											* criticalAdjust
											* attackTypeAdjust
											* randomAdjust
											* hitCountAdjust;

			if( hitCount >= 2 )
			{
				StatusEffect se = _status.GetEnabledStatusEffect( StatusEffectKind.BstMultiBeat );
				if( se != null ) damage *= se.fPower;
			}
			if( mstSpecial != null )
			{
				switch( mstSpecial.category )
				{
				case SpecialCategory.BreathAttack:
					{
						StatusEffect se = _status.GetEnabledStatusEffect( StatusEffectKind.BstBreath );
						if( se != null ) damage *= se.fPower;
					}
					break;
				case SpecialCategory.FangAttack:
					{
						StatusEffect se = _status.GetEnabledStatusEffect( StatusEffectKind.BstFang );
						if( se != null ) damage *= se.fPower;
					}
					break;
				}

				damage += (float)abilityCtrl.CheckAdditionalSpecialAttackDamage( mstSpecial );
				// Flat special bonuses are added, then the defender's reduction is subtracted, but
				// the result is never allowed below 1.
				damage = Mathf.Max( 1, damage - (float)enemy.abilityCtrl.CheckReduceSpecialAttackDamage( mstSpecial ) );
			}
			// The result is rounded and clamped to the range 1 to 9999.
			int intDmg = (int)Mathf.Clamp( Mathf.Round( damage ), 1, 9999 );
			return intDmg;
		}

		// HelperFunction
		public void Heal( float rateForMaxHP, bool directApply = false )
		{
			// The rate is turned into whole HP by flooring, so MaxHP 250 at a rate of 0.1 heals
			// 25.
			this.Heal( Mathf.FloorToInt( _status.MaxHP * rateForMaxHP ), directApply );
		}
		public void Heal( int amount, bool directApply = false )
		{
			// Heals are ignored unless combat or a revive sequence is running.
			if( BattleCtrl.instance.inCombat == false && BattleCtrl.instance.inReviveSequence == false ) return;

			// directApply skips the ability boost and the CureDown reduction.
			if( directApply == false )
			{
				// アビリティによるブースト
				amount += _abilityCtrl.CheckBoostHeal();

				// 状態異常
				int level = this.status.GetEffectLevel( StatusEffectKind.CureDown );
				if( level > 0 )
				{
					StatusEffect se	= StatusEffect.Select( StatusEffectKind.CureDown, level );
					// CureDown scales the amount and rounds up, so 25 at 0.5 becomes 13.
					amount = Mathf.CeilToInt( amount * se.fPower );
				}
			}

			HealInternal( amount );
		}


		public void HealRoundBreak()
		{
			float diffFieldHP			= _status.MaxHP - _status.HP;
			// The heal is a share of missing HP. With MaxHP 1000, HP 400 and a rate of 0.5 it
			// gives 300, and an ability boost of 0.2 adds 60 for 360.
			int value					= Mathf.FloorToInt( diffFieldHP * VarietyParam.instance.BattleRoundBreakHPHealRate );
			value						+= Mathf.FloorToInt( value * _abilityCtrl.CheckBoostRoundBreakHeal() );
			this.HealInternal( value );

			PlayHealEffect();
		}


		// テキスト表示と座標代入だけをまとめたもの
		private void HealInternal( int amount )
		{
			// The heal is capped at 9999 per call and at MaxHP.
			amount						= Mathf.Min( amount, 9999 );

			float preHp = _status.HP;
			_status.HP					= Mathf.Min( _status.MaxHP, _status.HP + amount );
			_damageUICtrl.Appear( amount, true );
			_statusUICtrl.SetHPGuage( _status.HP, preHp, _status.MaxHP );
		}

		public void PlayHealEffect()
		{
			EffectManager.instance.Play( Effect.HPHeal, this.effectPlayPosBody, false );
			AudioManager.instance.PlaySE( MasterEnum.SoundEffect.HPHeal );
		}

		// 回避処理
		public bool CheckAvoidDamage( DragonCtrl attacker )
		{
			return CheckAvoidDamage( attacker, null );
		}
		public bool CheckAvoidDamage( DragonCtrl attacker, MasterData.Special mstSpecial )
		{
			// The order of checks matters: a dead, SureHIT-targeted or sleeping dragon never
			// avoids, while AvoidCounter or a miss-type special always avoids.
			if( isAlive == false ) return false;
			if( attacker.status.IsEnabledEffect( StatusEffectKind.SureHIT ) ) return false;
			if( status.IsEnabledEffect( StatusEffectKind.Sleep ) ) return false;

			if( status.IsEnabledEffect( StatusEffectKind.AvoidCounter ) ) return true;

			if( mstSpecial != null && mstSpecial.CheckExEffAsMissHit() ) return true;

			float avoidRate = VarietyParam.instance.AvoidRate;
			// The base rate is scaled by the first record whose value exceeds AVO; if none does,
			// the base rate stays.
			foreach( var record in BattleParamAvoidRate.recoards )
			{
				if( (int)_status.AVO < record.value )
				{
					avoidRate *= record.rate;
					break;
				}
			}

			return Utility.BattleRandomRateCheck( avoidRate );
		}

		// 会心ダメージ判定
		public float CalcCriticalRate()
		{
			return VarietyParam.instance.CriticalRate * status.CRI;
		}

		// 防御力ダメージ変動記録
		public float CalcDEFAdjustRate()
		{
			// The first record whose value exceeds DEF gives the rate; with no match the rate is
			// 1.0.
			foreach( var record in BattleParamDefRate.recoards )
			{
				if( (int)_status.DEF < record.value )
				{
					return record.rate;
				}
			}
			return 1.0f;
		}


		private void DetermineAction()
		{
			int beatCount = DetermineBeatCount();

			var action = Action.CreateAction<ActionBeat>( this );
			action.beatCount = beatCount;
			_action = action;
			_action.Begin();

			// A combo still in progress carries its count and damage into the new attack.
			if( _hitCountContinuesTimer > 0.0f )
			{
				_action.hitCount	= _previousHitCount;
				_action.totalDamage	= _previousTotalDamge;
			}
		}


		private int DetermineBeatCount()
		{
			if( _status.IsEnabledEffect( StatusEffectKind.MaximumCombo ) )
			{
				// MaximumCombo skips every roll and returns the maximum hit count.
				return AppConst.HitCountMaxNum;
			}

			// チャンス状態
			BattleParamRengeki rengeki = null;
			// The first record whose threshold exceeds the current HP share is chosen; with no
			// match, the attack is a single hit.
			float hpRate = Mathf.Clamp01( _status.HP / _status.MaxHP );
			foreach( var record in BattleParamRengeki.recoards )
			{
				if( hpRate < record.hpRate )
				{
					rengeki = record;
					break;
				}
			}
			if( rengeki == null ) return 1;

			// 命中率補正
			float hitRate = 1.0f;
			foreach( var record in BattleParamHitRate.recoards )
			{
				if( this.status.HIT < record.value )
				{
					hitRate = record.rate;
					break;
				}
			}

			// 連撃判定
			float rate = rengeki.incidence * hitRate;
			// The chance to roll extra hits is the record's incidence times the HIT rate from the
			// first matching record.
			if( Utility.BattleRandomRateCheck( rate ) == false ) return 1;

			// 連撃数ランダム決定
			float rand	= BattleRandom.value;
			// This walks cumulative weights starting at two hits. A roll of 0.5 against weights
			// 0.3 and 0.4 leaves 0.2, then -0.2, so it returns 3.
			int result	= 2;
			for( int i = 0; i < rengeki.hitCountRate.Length; ++i )
			{
				rand -= rengeki.hitCountRate[ i ];
				if( rand <= 0.0f ) return result;

				++result;
			}
			// If the weights run out before the roll is used up, the attack falls back to one hit.
			return 1;
		}
	}
}
