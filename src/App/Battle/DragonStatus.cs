/*
 * Holds one dragon's battle stats and its timed status effects, and each frame rebuilds the
 * effective stats from the base values. The constructor copies base stats from the owner's dragon
 * data and creates one Effect per status kind, indexed by kind id. It also links the six stat
 * kinds into buff/debuff pairs keyed by BuffST. AddStatusEffect filters an incoming effect through
 * Healthy immunity, ability resistance and the clear commands, then either stacks it against its
 * opposite in the pair or overwrites the slot. Tick recomputes _param, applies active stat
 * effects, counts effects down while combat time runs, triggers Regen healing, refreshes the
 * status UI and drives the sleep animation and mark.
 */
using UnityEngine;
using App.MasterData;
using App.MasterEnum;
using App.SpriteAnim;

namespace App.Battle {
	public class DragonStatus {
		readonly DragonCtrl _owner;

		/// <summary>
		/// _initialParam is the base stat set and does not change after the constructor. _param is
		/// rebuilt from it on every in-combat Tick, so writes through the POW, DEF and other stat
		/// setters only last until the next combat Tick; HP is the one value carried over.
		/// </summary>
		readonly BasicParameter _initialParam;
		/// <summary>
		/// Per-stat multiplier applied to _initialParam on each combat Tick. It starts as
		/// BasicParameter.One, so with no multiplier the stats equal the base values.
		/// </summary>
		BasicParameter _multipleParam;
		BasicParameter _param;

		readonly Effect[] _effects;
		readonly BuffDebuffSet[] _buffdebuffSets;
		readonly StatusUICtrl _uiCtrl;

		/// <summary>
		/// Handle returned by EffectManager.Play for the sleep mark. A value of 0 means no mark is
		/// playing, which is how Tick avoids starting a second one.
		/// </summary>
		int _effHashSleep;

		public float HP {
			get { return _param._HP; }
			set { _param._HP = value; }
		}

		public float MaxHP {
			get { return _param._MaxHP; }
			set { _param._MaxHP = value; }
		}

		public float POW {
			get { return _param._POW; }
			set { _param._POW = value; }
		}

		public float HIT {
			get { return _param._HIT; }
			set { _param._HIT = value; }
		}

		public float DEF {
			get { return _param._DEF; }
			set { _param._DEF = value; }
		}

		public float AVO {
			get { return _param._AVO; }
			set { _param._AVO = value; }
		}

		public float SPD {
			get { return _param._SPD; }
			set { _param._SPD = value; }
		}

		public float CRI {
			get { return _param._CRI; }
			set { _param._CRI = value; }
		}

		/// <summary>
		/// Current HP as a fraction of MaxHP, e.g. 250 of 1000 gives 0.25.
		/// </summary>
		public float HPRate {
			get { return HP / MaxHP; }
		}

		public BasicParameter multipleParam {
			get { return _multipleParam; }
			set { _multipleParam = value; }
		}

		public DragonStatus( DragonCtrl owner, StatusUICtrl uiCtrl ) {
			_owner = owner;
			DragonData param = owner.dragonData;
			// HP starts full, equal to MaxHP. CRI is not read from the dragon data and starts at a
			// neutral multiplier of 1.
			_initialParam._MaxHP = _initialParam._HP = param.HP;
			_initialParam._POW = param.POW;
			_initialParam._HIT = param.HIT;
			_initialParam._DEF = param.DEF;
			_initialParam._AVO = param.AVO;
			_initialParam._SPD = param.SPD;
			_initialParam._CRI = 1.0f;
			// BasicParameter is a struct, so _param gets its own copy and later changes to it
			// leave _initialParam untouched.
			_param = _initialParam;
			_multipleParam = BasicParameter.One();
			_uiCtrl = uiCtrl;

			// One pair slot per BuffST value, indexed by (int)BuffST. The None slot is created but
			// never filled, because kinds with BuffST.None skip the pairing below.
			_buffdebuffSets = new BuffDebuffSet[7] {
				new BuffDebuffSet(),
				new BuffDebuffSet(),
				new BuffDebuffSet(),
				new BuffDebuffSet(),
				new BuffDebuffSet(),
				new BuffDebuffSet(),
				new BuffDebuffSet(),
			};

			// Every slot from 0 to 27 gets an Effect whose _mstKind is the master row for that
			// index, so all later lookups by (int)kind find an object.
			_effects = new Effect[28];
			for( int i = 0; i < _effects.Length; i++ ) {
				var kind = (App.MasterEnum.StatusEffectKind)i;
				var kindData = App.MasterData.StatusEffectKind.Select( kind );
				if( kindData.buffST == App.MasterEnum.BuffST.None ) {
					_effects[i] = new Effect();
					_effects[i]._mstKind = kindData;
					continue;
				}

				_effects[i] = new Effect();
				_effects[i]._mstKind = kindData;

				// Stat kinds are also registered in their BuffST pair, on the buff or debuff side
				// by isBuff. The same Effect object is therefore reachable both from _effects and
				// from the pair.
				var buffdebuffSet = _buffdebuffSets[(int)kindData.buffST];
				if( kindData.isBuff ) {
					buffdebuffSet._buff = _effects[i];
				}
				else {
					buffdebuffSet._debuff = _effects[i];
				}
			}
		}

		public bool IsEnabledEffect( App.MasterEnum.StatusEffectKind kind ) {
			var effect = _effects[(int)kind];
			if( null == effect ) {
				return false;
			}
			return effect.enabled;
		}

		public int GetEffectLevel( App.MasterEnum.StatusEffectKind kind ) {
			var effect = _effects[(int)kind];
			if( null == effect ) {
				return 0;
			}
			if( !effect.enabled ) {
				return 0;
			}
			return effect.level;
		}

		public float GetEffectRemainTime( App.MasterEnum.StatusEffectKind kind ) {
			var effect = _effects[(int)kind];
			if( null == effect ) {
				return 0.0f;
			}
			if( !effect.enabled ) {
				return 0.0f;
			}
			return effect.remainTime;
		}

		/// <summary>
		/// Returns the master record for the kind at its current level, or null when the effect is
		/// inactive, since GetEffectLevel then reports 0.
		/// </summary>
		public App.MasterData.StatusEffect GetEnabledStatusEffect( App.MasterEnum.StatusEffectKind kind ) {
			int lv = GetEffectLevel( kind );
			if( lv > 0 ) {
				var se = App.MasterData.StatusEffect.Select( kind, lv );
				return se;
			}
			return null;
		}

		/// <summary>
		/// Scans the status effect master records for the first one whose kind and level both match
		/// and applies it by id. If none match, nothing happens.
		/// </summary>
		public void AddStatusEffect( App.MasterEnum.StatusEffectKind kind, int level ) {
			foreach( var se in App.MasterData.StatusEffect.recoards ) {
				if( se.kind != kind ) {
					continue;
				}
				if( se.level != level ) {
					continue;
				}
				AddStatusEffect( se.id );
				return;
			}
		}

		public void AddStatusEffects( App.MasterEnum.StatusEffect[] statusEffects ) {
			for( int i = 0; i < statusEffects.Length; i++ ) {
				AddStatusEffect( statusEffects[i] );
			}
		}

		/// <summary>
		/// Checks run in this order: None, Healthy immunity, the owner's ability resistance, then
		/// the two clear commands. A resisted clear therefore does nothing.
		/// </summary>
		public void AddStatusEffect( App.MasterEnum.StatusEffect statusEffect ) {
			if( App.MasterEnum.StatusEffect.None == statusEffect ) {
				return;
			}
			if( IsNoEffectByHealthyStatus( statusEffect ) ) {
				return;
			}

			if( _owner.abilityCtrl.CheckResistStatusEffect( statusEffect ) ) {
				return;
			}

			if( statusEffect == App.MasterEnum.StatusEffect.ClearDebuff ) {
				RemoveBadStatusEffects();
				return;
			}
			if( statusEffect == App.MasterEnum.StatusEffect.ClearBuff ) {
				RemoveGoodStatusEffects();
				return;
			}

			var statuSEffect = App.MasterData.StatusEffect.Select( statusEffect );
			var kind = App.MasterData.StatusEffectKind.Select( statuSEffect.kind );

			var buffST = kind.buffST;
			if( buffST != App.MasterEnum.BuffST.None ) {  // バフ/デバフ系
				var buffdebuffSet = _buffdebuffSets[(int)buffST];

				int maxLevel = App.MasterData.BuffST.Select( buffST ).maxLevel;
				Effect effectWrap;
				Effect effectWrap2;
				if( kind.isBuff ) {
					effectWrap = buffdebuffSet._buff;
					effectWrap2 = buffdebuffSet._debuff;
				}
				else {
					effectWrap = buffdebuffSet._debuff;
					effectWrap2 = buffdebuffSet._buff;
				}

				int level = statuSEffect.level;
				// An incoming level first cancels the opposite side. With maxLevel 3, an active
				// debuff at level 2 and an incoming buff at level 1, level becomes Clamp(1 - 2) =
				// -1: the debuff drops to level 1 and the buff is not raised. An incoming level 3
				// instead gives 1, so the debuff is reset and the buff rises by 1.
				if( effectWrap2.enabled ) {
					level = Mathf.Clamp( level - effectWrap2._level, -maxLevel, maxLevel );
					if( level >= 0 ) {
						effectWrap2.Reset();
						Debug.Log( "Reset Reverse BufferedEffect: " + effectWrap2._mstKind.id );
					}
					else {
						effectWrap2._level = -level;
						Debug.Log( "Reduce Reverse BufferedEffect: " + effectWrap2._mstKind.id );
					}
				}

				if( level > 0 ) {
					// Levels add up to maxLevel, but the duration is replaced rather than added.
					// Each application restarts the timer at the record's duration plus the
					// ability's extension.
					effectWrap._level = Mathf.Min( effectWrap._level + level, maxLevel );
					float extD = _owner.abilityCtrl.CheckStatusEffectExtend( kind );
					effectWrap._remainTime = effectWrap._duration = statuSEffect.duration + extD;
					Debug.Log( "Boost BufferedEffect: " + effectWrap._mstKind.id );
				}
			}
			else {
				// Unpaired kinds do not stack: level, duration and power are overwritten by the
				// new record, and no ability extension is added. _power is what Regen later heals
				// with.
				var effect = _effects[(int)kind.id];
				effect._level = statuSEffect.level;
				effect._duration = statuSEffect.duration;
				effect._remainTime = statuSEffect.duration;
				effect._power = statuSEffect.fPower;

				Debug.Log( "Set StatusEffect: " + statusEffect );
			}
			// Runs for both branches, including a paired effect that was fully cancelled by its
			// opposite.
			_uiCtrl.AddDisplayStatusEffectText( kind.id );
		}

		/// <summary>
		/// 状態異常：変調の場合、効果がなくなるか？
		/// </summary>
		bool IsNoEffectByHealthyStatus( App.MasterEnum.StatusEffect statusEffect ) {
			// While Healthy is active, every kind flagged badSE is ignored.
			var healthyEffect = _effects[(int)App.MasterEnum.StatusEffectKind.Healthy];
			if( !healthyEffect.enabled ) {
				return false;
			}
			var kind = MasterDataStatusEffect_Extend.GetKindData( App.MasterData.StatusEffect.Select( statusEffect ) );
			return kind.badSE;
		}

		public void RemoveAllStatusEffect() {
			for( int i = 0; i < _effects.Length; i++ ) {
				var cur = _effects[i];
				if( !cur.enabled ) {
					continue;
				}
				cur.Reset();
			}
		}

		/// <summary>
		/// Resets the slot whether or not it was active. None is ignored.
		/// </summary>
		public void RemoveStatusEffect( App.MasterEnum.StatusEffectKind kind ) {
			if( App.MasterEnum.StatusEffectKind.None == kind ) {
				return;
			}

			var effect = _effects[(int)kind];
			effect.Reset();
		}

		/// <summary>
		/// Removes every active effect whose kind is flagged badSE; in the kind table these are the
		/// six stat reductions, Seal, CureDown and Sleep.
		/// </summary>
		void RemoveBadStatusEffects() {
			for( int i = 0; i < _effects.Length; i++ ) {
				var cur = _effects[i];
				if( null == cur ) {
					continue;
				}
				if( !cur.enabled ) {
					continue;
				}
				if( !cur._mstKind.badSE ) {
					continue;
				}
				RemoveStatusEffect( cur._mstKind.id );
			}
		}

		/// <summary>
		/// Removes active goodSE kinds. Healthy is one of them, so ClearBuff also lifts Healthy's
		/// immunity.
		/// </summary>
		void RemoveGoodStatusEffects() {
			for( int i = 0; i < _effects.Length; i++ ) {
				var cur = _effects[i];
				if( null == cur ) {
					continue;
				}
				if( !cur.enabled ) {
					continue;
				}
				if( !cur._mstKind.goodSE ) {
					continue;
				}
				RemoveStatusEffect( cur._mstKind.id );
			}
		}

		public void Tick( float deltaTime ) {
			if( BattleCtrl.instance.inCombat ) {
				// Stats are rebuilt from scratch each frame so that expired effects stop affecting
				// them. HP is saved and restored because the multiply would otherwise reset it to
				// initial HP times the multiplier.
				var prevHP = _param._HP;
				_param = _initialParam * _multipleParam;
				_param._HP = prevHP;

				for( int i = 0; i < _effects.Length; i++ ) {
					var oBuffEngine = _effects[i];
					if( null == oBuffEngine ) {
						continue;
					}
					if( oBuffEngine.enabled ) {
						// The effect is applied before it is counted down, so an effect that runs
						// out during this Tick still modifies the stats for this frame.
						ApplyEffect( ref _param, oBuffEngine );
						if( !BattleCtrl.instance.TimeProgressStopped ) {  // バトル中、時間が進むなら
							oBuffEngine.Tick( deltaTime );
						}
					}
					_uiCtrl.SetDisplay( oBuffEngine._mstKind.id, oBuffEngine.enabled, oBuffEngine.level, oBuffEngine.remainTime );
				}

				// 再生
				var oBuffEgn = _effects[(int)App.MasterEnum.StatusEffectKind.Regen];
				// Regen uses the Effect's _timer, which advances only while time progresses. Once
				// the timer reaches RegenTimespan, the owner heals by _power and the timer
				// restarts, giving one heal per timespan.
				if( oBuffEgn.enabled && oBuffEgn._timer >= VarietyParam.instance.RegenTimespan ) {
					Debug.Log( "Heal by Regen. rate:" + oBuffEgn._power );
					oBuffEgn._timer = 0.0f;
					_owner.Heal( oBuffEgn._power, false );
					_owner.PlayHealEffect();
				}
				_uiCtrl.Tick( deltaTime );
			}
			else {
				// Outside combat, effects neither modify stats nor count down; only the UI is
				// refreshed with their current state.
				for( int i = 0; i < _effects.Length; i++ ) {
					var oBuffEngine = _effects[i];
					if( null == oBuffEngine ) {
						continue;
					}
					_uiCtrl.SetDisplay( oBuffEngine._mstKind.id, oBuffEngine.enabled, oBuffEngine.level, oBuffEngine.remainTime );
				}
				_uiCtrl.Tick( deltaTime );
			}

			// 睡眠アニメーションと、眠マーク表示
			if( IsEnabledEffect( App.MasterEnum.StatusEffectKind.Sleep ) ) {
				// Called on every Tick while Sleep is active. The mark is only started when no
				// handle is held, and it is placed at the foot position plus an offset mirrored
				// for the right side.
				_owner.PlaySpriteAnim( AnimationName.Garden_Sleep, true, false, 1.0f );

				if( _effHashSleep == 0 ) {
					var pos = _owner.footPos + (Vector3)_owner.varietyParam.sleepEffectOffset.FlipX( _owner.side == Side.Right );
					_effHashSleep = EffectManager.instance.Play( App.MasterEnum.Effect.SleepMark, pos, false );
				}
			}
			else {
				// When Sleep ends, the sleep animation is swapped for battle idle only if it is
				// still playing. The mark is stopped and its handle cleared.
				if( _owner.dragonModel.spriteCtrl.IsPlaying( AnimationName.Garden_Sleep ) ) {
					_owner.PlaySpriteAnim( AnimationName.Battle_Idle, false, true, 1.0f );
				}
				if( _effHashSleep != 0 ) {
					EffectManager.instance.Stop( _effHashSleep, true );
					_effHashSleep = 0;
				}
			}
		}

		/// <summary>
		/// Multiplies the matching stat by the master fPower for the effect's current level. Boost
		/// and reduction kinds share code, so the direction comes only from the master value. Other
		/// kinds leave the stats unchanged.
		/// </summary>
		void ApplyEffect( ref BasicParameter p, Effect effect ) {
			var vp = VarietyParam.instance;
			switch( effect._mstKind.id ) {
				case App.MasterEnum.StatusEffectKind.BstPOW:
				case App.MasterEnum.StatusEffectKind.RedPOW: {
						float rate = App.MasterData.StatusEffect.Select( effect._mstKind.id, effect.level ).fPower;
						p._POW *= rate;
					}
					break;
				case App.MasterEnum.StatusEffectKind.BstHIT:
				case App.MasterEnum.StatusEffectKind.RedHIT: {
						float rate = App.MasterData.StatusEffect.Select( effect._mstKind.id, effect.level ).fPower;
						p._HIT *= rate;
					}
					break;
				case App.MasterEnum.StatusEffectKind.BstDEF:
				case App.MasterEnum.StatusEffectKind.RedDEF: {
						float rate = App.MasterData.StatusEffect.Select( effect._mstKind.id, effect.level ).fPower;
						p._DEF *= rate;
					}
					break;
				case App.MasterEnum.StatusEffectKind.BstAVO:
				case App.MasterEnum.StatusEffectKind.RedAVO: {
						float rate = App.MasterData.StatusEffect.Select( effect._mstKind.id, effect.level ).fPower;
						p._AVO *= rate;
					}
					break;
				case App.MasterEnum.StatusEffectKind.BstSPD:
				case App.MasterEnum.StatusEffectKind.RedSPD: {
						float rate = App.MasterData.StatusEffect.Select( effect._mstKind.id, effect.level ).fPower;
						p._SPD *= rate;
					}
					break;
				case App.MasterEnum.StatusEffectKind.BstCRI:
				case App.MasterEnum.StatusEffectKind.RedCRI: {
						float rate = App.MasterData.StatusEffect.Select( effect._mstKind.id, effect.level ).fPower;
						p._CRI *= rate;
					}
					break;
			}
		}

		/// <summary>
		/// Value type holding all stats. The operators work field by field on the copy passed in as
		/// lhs, so neither operand is changed.
		/// </summary>
		public struct BasicParameter {
			/// <summary> HPの最大値 </summary>
			public float _MaxHP;
			/// <summary> 現在のHP </summary>
			public float _HP;
			/// <summary> 火力 </summary>
			public float _POW;
			/// <summary> 攻撃時の命中力 </summary>
			public float _HIT;
			/// <summary> 防御力 </summary>
			public float _DEF;
			/// <summary> 攻撃回避率 </summary>
			public float _AVO;
			/// <summary> 攻撃の速さ </summary>
			public float _SPD;
			/// <summary> 必殺の発生率倍率 </summary>
			public float _CRI;

			public static BasicParameter Zero() {
				return new BasicParameter {
					_MaxHP = 0,
					_HP = 0,
					_POW = 0,
					_HIT = 0,
					_DEF = 0,
					_AVO = 0,
					_SPD = 0,
					_CRI = 0,
				};
			}

			/// <summary>
			/// Identity for the * operator, used as the neutral multiplier.
			/// </summary>
			public static BasicParameter One() {
				return new BasicParameter {
					_MaxHP = 1,
					_HP = 1,
					_POW = 1,
					_HIT = 1,
					_DEF = 1,
					_AVO = 1,
					_SPD = 1,
					_CRI = 1,
				};
			}

			public static BasicParameter operator +( BasicParameter lhs, BasicParameter rhs ) {
				lhs._MaxHP += rhs._MaxHP;
				lhs._HP += rhs._HP;
				lhs._POW += rhs._POW;
				lhs._HIT += rhs._HIT;
				lhs._DEF += rhs._DEF;
				lhs._AVO += rhs._AVO;
				lhs._SPD += rhs._SPD;
				lhs._CRI += rhs._CRI;
				return lhs;
			}

			/// <summary>
			/// Field-by-field product, e.g. POW 100 times a multiplier POW of 1.5 gives 150. HP is
			/// multiplied too, which is why Tick restores it afterwards.
			/// </summary>
			public static BasicParameter operator *( BasicParameter lhs, BasicParameter rhs ) {
				lhs._MaxHP *= rhs._MaxHP;
				lhs._HP *= rhs._HP;
				lhs._POW *= rhs._POW;
				lhs._HIT *= rhs._HIT;
				lhs._DEF *= rhs._DEF;
				lhs._AVO *= rhs._AVO;
				lhs._SPD *= rhs._SPD;
				lhs._CRI *= rhs._CRI;
				return lhs;
			}
		}

		public class Effect {
			public App.MasterData.StatusEffectKind _mstKind;
			public int _level;
			public float _duration;
			public float _remainTime;
			public float _timer;	// 効果後の経過秒数等、汎用的に使用する
			public float _power;	// 効果値。乗算効果とかで使います

			public int level { get { return _level; } }
			/// <summary>
			/// An effect counts as active only while time remains; a nonzero level alone does not
			/// enable it.
			/// </summary>
			public bool enabled { get { return _remainTime > 0.0f; } }
			public float elapsedTime { get { return _duration - _remainTime; } }
			public float remainTime { get { return _remainTime; } }

			/// <summary>
			/// Counts down without going below 0. On reaching 0 it clears the effect completely,
			/// including level, timer and power.
			/// </summary>
			public void Tick( float deltaTime ) {
				_remainTime = Mathf.Max( _remainTime - deltaTime, 0.0f );
				_timer += deltaTime;
				if( _remainTime == 0.0f ) {
					Reset();
				}
			}

			public virtual void Reset() {
				_remainTime = _duration = _timer = 0.0f;
				_level = 0;
				_power = 0.0f;
			}
		}

		/// <summary>
		/// The buff and debuff Effects that share one BuffST; both are references into _effects,
		/// and both stay null for the None slot.
		/// </summary>
		class BuffDebuffSet {
			public Effect _buff;
			public Effect _debuff;
		}
	}
}
