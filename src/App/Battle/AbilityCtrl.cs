/*
 * Builds a dragon's ability modules from its data and answers the battle code's ability checks.
 * Most checks look up the first still-activatable module of one kind. They may roll a random
 * chance, then change the owner's or enemy's status or return a number for the caller to apply,
 * and flag the module for display. ProcessingDisplay later passes each flagged module's data to
 * the UI controller. The constructor must run first, and DisplayOnBattleStart is meant for the
 * start of battle, before the per-event checks.
 */
using UnityEngine;
using System.Collections.Generic;
using Object = UnityEngine.Object;

using App.MasterData;
using DG.Tweening;
using UnityEngine.UI;

namespace App.Battle
{
	public class AbilityCtrl
	{
		/// <summary>
		/// Supplies dragonData for building modules, status for self effects and enemy for debuffs.
		/// </summary>
		private DragonCtrl _owner;
		/// <summary>
		/// Holds only non-None abilities, in data order, so every lookup below returns the earliest
		/// matching slot.
		/// </summary>
		private AbilityModule[] _modules;

		private AbilityUICtrl _uiCtrl;

		/// <summary>
		/// Modules are built here at once, so owner.dragonData must already be filled in.
		/// </summary>
		public AbilityCtrl(DragonCtrl owner, AbilityUICtrl uiCtrl)
		{
			this._owner		= owner;
			this._uiCtrl	= uiCtrl;
			InitializeModules();
		}

		/// <summary>
		/// 能力モジュールを初期化し、
		/// 利用可能な能力だけを用意する
		/// </summary>
		private void InitializeModules()
		{
			var modules = new List<AbilityModule>();
			// Skipped None slots make the array shorter than the data: three slots with one None
			// give two modules.
			for (int i = 0; i < _owner.dragonData.abilities.Length; ++i)
			{
				var abilityData = _owner.dragonData.abilities[i];
				if (abilityData.ID == MasterEnum.Ability.None) continue;

				var mstAbility	= Ability.Select(abilityData.ID);
				var module		= new AbilityModule();
				module.Initialize(mstAbility);

				modules.Add(module);
			}

			this._modules = modules.ToArray();
		}

		/// <summary>
		/// Flags every Permanence ability so it shows once at the start, and sets the critical
		/// multiplier before the first attack.
		/// </summary>
		public void DisplayOnBattleStart()
		{
			foreach (var module in _modules)
			{
				if (module.abilityData.triggerType == MasterEnum.AbilityTriggerType.Permanence)
					module.RequireDisplay();
			}
			CheckBoostCritical();
		}

		/// <summary>
		/// 表示リクエストのある能力アビリティを表示する
		/// </summary>
		public void ProcessingDisplay()
		{
			// Only modules with a pending request reach the UI, and ProccessedDisplayRequest is
			// called on each before Appear.
			for (int i = 0; i < _modules.Length; ++i)
			{
				if (!_modules[i].displayRequest) continue;

				_modules[i].ProccessedDisplayRequest();
				_uiCtrl.Appear(_modules[i].abilityData);
			}
		}

		/// <summary>
		/// Unlike FindActivatableModule, this ignores the activatable flag; null when the kind is
		/// absent.
		/// </summary>
		private AbilityModule FindModule(MasterEnum.AbilityKind kind)
		{
			for (int i = 0; i < _modules.Length; ++i)
			{
				if (_modules[i].abilityData.kind == kind) return _modules[i];
			}
			return null;
		}

		/// <summary>
		/// Null means the dragon lacks this kind or has spent it; one-shot abilities clear
		/// activatable so they stop matching here.
		/// </summary>
		private AbilityModule FindActivatableModule(MasterEnum.AbilityKind kind)
		{
			for (int i = 0; i < _modules.Length; ++i)
			{
				if (!_modules[i].activatable) continue;

				if (_modules[i].abilityData.kind == kind) return _modules[i];
			}
			return null;
		}

		/// <summary>
		/// Sums every matching module, not only activatable ones, and flags each for display: two
		/// ExtendBstPOW modules worth 2 and 3 give 5 for a POW buff, and no match gives 0.
		/// </summary>
		public float CheckStatusEffectExtend(StatusEffectKind mstSEKind)
		{
			float val = 0;
			foreach (var mod in _modules)
			{
				if (!CheckStatusEffectExtend_Sub(mod, mstSEKind)) continue;

				val += mod.GetValueInt();
				mod.RequireDisplay();
			}

			return val;
		}

		/// <summary>
		/// 能力効果延長を考慮すべきステータス効果かの判断
		/// </summary>
		private bool CheckStatusEffectExtend_Sub(AbilityModule mod, StatusEffectKind mstSEKind)
		{
			// Only the five ExtendBst kinds count, each matched to the buff stat of the same name.
			switch (mod.kind)
			{
				case MasterEnum.AbilityKind.ExtendBstPOW:
					return mstSEKind.buffST == MasterEnum.BuffST.POW;
				case MasterEnum.AbilityKind.ExtendBstHIT:
					return mstSEKind.buffST == MasterEnum.BuffST.HIT;
				case MasterEnum.AbilityKind.ExtendBstDEF:
					return mstSEKind.buffST == MasterEnum.BuffST.DEF;
				case MasterEnum.AbilityKind.ExtendBstAVO:
					return mstSEKind.buffST == MasterEnum.BuffST.AVO;
				case MasterEnum.AbilityKind.ExtendBstSPD:
					return mstSEKind.buffST == MasterEnum.BuffST.SPD;
				default:
					return false;
			}
		}


		/// <summary>
		/// 檄攻撃
		/// </summary>
		public void CheckHightension()
		{
			// Nothing clears activatable here, so the chance is rolled again on every call.
			var mod = FindActivatableModule(MasterEnum.AbilityKind.HighTention);
			if (mod == null) return;

			float rate = mod.GetValuePercentage();
			bool result = Utility.BattleRandomRateCheck(rate);
			if (!result) return;

			_owner.status.AddStatusEffect(MasterEnum.StatusEffect.BstPOW_1);
			mod.RequireDisplay();
		}

		/// <summary>
		/// 覚醒
		/// </summary>
		public void CheckAdrenaline(float HPRate)
		{
			var mod = FindActivatableModule(MasterEnum.AbilityKind.Adrenaline);
			if (mod == null) return;

			float rate = mod.GetValuePercentage();

			// HPRate must use the same scale as GetValuePercentage; the effect fires only when
			// HPRate is strictly below it.
			if (HPRate >= rate) return;

			_owner.status.AddStatusEffect(MasterEnum.StatusEffect.BstPOW_1);
			// Nothing in this class sets activatable back to true, so the boost fires at most
			// once.
			mod.activatable = false;
			mod.RequireDisplay();
		}

		/// <summary>
		/// 増幅回復
		/// </summary>
		public int CheckBoostHeal()
		{
			var mod = FindActivatableModule(MasterEnum.AbilityKind.BstHeal);
			if (mod == null)
				return 0;

			// Display is flagged on every call that finds the module, whether or not the caller
			// uses the value.
			mod.RequireDisplay();
			return mod.GetValueInt();
		}

		public float CheckBoostRoundBreakHeal()
		{
			var mod = FindActivatableModule(MasterEnum.AbilityKind.HighStamina);
			if (mod == null) return 0f;

			mod.RequireDisplay();
			return mod.GetValuePercentage();
		}

		/// <summary>
		/// 増幅急所
		/// </summary>
		public void CheckBoostCritical()
		{
			// Same lookup pattern as the other checks, for the BstCritical kind.
			var mod = FindActivatableModule(MasterEnum.AbilityKind.BstCritical);
			if (mod == null) return;

			mod.RequireDisplay();

			var param = _owner.status.multipleParam;
			// Overwrites _CRI with the ability value rather than adding to it, then writes the
			// param back through the property.
			param._CRI = mod.GetValuePercentage();
			_owner.status.multipleParam = param;
		}

		/// <summary>
		/// HP吸収
		/// </summary>
		public float CheckHPDrain()
		{
			// Same lookup pattern, for the Drain kind.
			var mod = FindActivatableModule(MasterEnum.AbilityKind.Drain);
			if (mod == null) return 0;

			mod.RequireDisplay();
			return mod.GetValuePercentage();
		}

		/// <summary>
		/// 技再使用時間短縮
		/// </summary>
		public float CheckReduceRecastTime()
		{
			// Same lookup pattern, for the RedRecastTime kind.
			var mod = FindActivatableModule(MasterEnum.AbilityKind.RedRecastTime);
			if (mod == null) return 0;

			mod.RequireDisplay();
			// Negated so the result is a reduction; 0 when absent.
			return -mod.GetValuePercentage();
		}

		/// <summary>
		/// 即時再使用
		/// </summary>
		public bool CheckNoTimeRecast()
		{
			var mod = FindActivatableModule(MasterEnum.AbilityKind.NoTimeRecast);
			if (mod == null) return false;

			// Unlike the plain value checks, display is flagged only when the roll succeeds.
			bool success = Utility.BattleRandomRateCheck(mod.GetValuePercentage());
			if (!success) return false;

			mod.RequireDisplay();
			return true;
		}

		/// <summary>
		/// 死力
		/// </summary>
		public void CheckLastStand()
		{
			var mod = FindActivatableModule(MasterEnum.AbilityKind.LastStand);
			if (mod == null) return;

			// No HP check is made here, so the caller decides when the hit is fatal; HP is pinned
			// to 1 and Invinsible is added at the module's level.
			_owner.status.HP = 1;
			_owner.status.AddStatusEffect(MasterEnum.StatusEffectKind.Invinsible, mod.level);
			mod.activatable = false;
			mod.RequireDisplay();
		}

		/// <summary>
		/// 敵への状態異常付与
		/// </summary>
		public void CheckReduceEnemyStatusAttacks()
		{
			// Loops over every module, ignoring activatable; each Red*Attack kind rolls on its own
			// and may debuff the enemy, and no display is requested.
			foreach (var mod in _modules)
			{
				var se = CheckReduceEnemyStatusAttacks_Sub(mod);
				if (se == MasterEnum.StatusEffect.None) continue;

				if (!Utility.BattleRandomRateCheck(mod.GetValuePercentage())) continue;

				_owner.enemy.status.AddStatusEffect(se);
			}
		}

		/// <summary>
		/// 敵への状態異常付与判断
		/// </summary>
		private MasterEnum.StatusEffect CheckReduceEnemyStatusAttacks_Sub(AbilityModule mod)
		{
			// Each Red*Attack kind maps to the level-1 reduction of the same stat; other kinds
			// give None and are skipped.
			switch (mod.kind)
			{
				case MasterEnum.AbilityKind.RedPOWAttack:
					return MasterEnum.StatusEffect.RedPOW_1;
				case MasterEnum.AbilityKind.RedHITAttack:
					return MasterEnum.StatusEffect.RedHIT_1;
				case MasterEnum.AbilityKind.RedDEFAttack:
					return MasterEnum.StatusEffect.RedDEF_1;
				case MasterEnum.AbilityKind.RedAVOAttack:
					return MasterEnum.StatusEffect.RedAVO_1;
				case MasterEnum.AbilityKind.RedSPDAttack:
					return MasterEnum.StatusEffect.RedSPD_1;
				default:
					return MasterEnum.StatusEffect.None;
			}
		}

		

		/// <summary>
		/// 敵の技再使用時間延長
		/// </summary>
		public float CheckExtendEnemyRecastTime()
		{
			// Same lookup pattern, for the Pressure kind.
			var mod = FindActivatableModule(MasterEnum.AbilityKind.Pressure);
			if (mod == null) return 0;

			mod.RequireDisplay();
			return mod.GetValuePercentage();
		}

		/// <summary>
		/// ステータス耐性
		/// </summary>
		public bool CheckResistStatusEffect(MasterEnum.StatusEffect statusEffect)
		{
			// The master record's kind picks the resistance; only the five Red kinds and Seal have
			// one, so others return false without a roll.
			var mst = StatusEffect.Select(statusEffect);

			AbilityModule mod = null;
			switch (mst.kind)
			{
				case MasterEnum.StatusEffectKind.RedPOW:
					mod = FindActivatableModule(MasterEnum.AbilityKind.ResistRedPOW);
					break;
				case MasterEnum.StatusEffectKind.RedHIT:
					mod = FindActivatableModule(MasterEnum.AbilityKind.ResistRedHIT);
					break;
				case MasterEnum.StatusEffectKind.RedDEF:
					mod = FindActivatableModule(MasterEnum.AbilityKind.ResistRedDEF);
					break;
				case MasterEnum.StatusEffectKind.RedAVO:
					mod = FindActivatableModule(MasterEnum.AbilityKind.ResistRedAVO);
					break;
				case MasterEnum.StatusEffectKind.RedSPD:
					mod = FindActivatableModule(MasterEnum.AbilityKind.ResistRedSPD);
					break;
				case MasterEnum.StatusEffectKind.Seal:
					mod = FindActivatableModule(MasterEnum.AbilityKind.ResistSeal);
					break;
				default:
					break;
			}

			if (mod == null) return false;

			// A failed roll leaves display unflagged and lets the effect through.
			if (!Utility.BattleRandomRateCheck(mod.GetValuePercentage())) return false;

			mod.RequireDisplay();
			return true;
		}

		/// <summary>
		/// 属性攻撃増加
		/// </summary>
		public int CheckAdditionalSpecialAttackDamage(Special mstSpecial)
		{
			int val = 0;

			AbilityModule mod = null;
			// Two independent bonuses stack: a per-element bonus chosen by specific ids, then a
			// category bonus.
			switch (mstSpecial.id)
			{
				case MasterEnum.Special.Special_0121:
				case MasterEnum.Special.Special_0122:
				case MasterEnum.Special.Special_0123:
					mod = FindActivatableModule(MasterEnum.AbilityKind.BstFireBreath);
					break;
				case MasterEnum.Special.Special_0131:
				case MasterEnum.Special.Special_0132:
				case MasterEnum.Special.Special_0133:
					mod = FindActivatableModule(MasterEnum.AbilityKind.BstEarthBreath);
					break;
				case MasterEnum.Special.Special_0141:
				case MasterEnum.Special.Special_0142:
				case MasterEnum.Special.Special_0143:
					mod = FindActivatableModule(MasterEnum.AbilityKind.BstIceBreath);
					break;
				case MasterEnum.Special.Special_0151:
				case MasterEnum.Special.Special_0152:
				case MasterEnum.Special.Special_0153:
					mod = FindActivatableModule(MasterEnum.AbilityKind.BstAquaBreath);
					break;
				case MasterEnum.Special.Special_0161:
				case MasterEnum.Special.Special_0162:
				case MasterEnum.Special.Special_0163:
					mod = FindActivatableModule(MasterEnum.AbilityKind.BstThunderBreath);
					break;
			}
			// Example: BstFireBreath worth 10 on Special_0121, plus BstBreath worth 5 if its
			// category is BreathAttack, returns 15.
			if (mod != null)
			{
				val += mod.GetValueInt();
				mod.RequireDisplay();
			}

			// Cleared so the second block cannot add the element module's value again when its
			// category has no ability.
			mod = null;
			switch (mstSpecial.category)
			{
				case MasterEnum.SpecialCategory.FangAttack:
					mod = FindActivatableModule(MasterEnum.AbilityKind.BstFang);
					break;
				case MasterEnum.SpecialCategory.BreathAttack:
					mod = FindActivatableModule(MasterEnum.AbilityKind.BstBreath);
					break;
			}
			if (mod != null)
			{
				val += mod.GetValueInt();
				mod.RequireDisplay();
			}

			return val;
		}

		/// <summary>
		/// 属性攻撃減少
		/// </summary>
		public int CheckReduceSpecialAttackDamage(Special mstSpecial)
		{
			int val = 0;
			AbilityModule mod = null;
			// Only fang and breath categories have a resistance; other categories return 0 and
			// flag nothing.
			switch (mstSpecial.category)
			{
				case MasterEnum.SpecialCategory.FangAttack:
					mod = FindActivatableModule(MasterEnum.AbilityKind.ResistFang);
					break;
				case MasterEnum.SpecialCategory.BreathAttack:
					mod = FindActivatableModule(MasterEnum.AbilityKind.ResistBreath);
					break;
			}
			if (mod != null)
			{
				val += mod.GetValueInt();
				mod.RequireDisplay();
			}

			return val;
		}
	}
}
