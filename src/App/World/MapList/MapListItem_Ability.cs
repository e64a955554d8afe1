/*
 * Builds a map-list entry whose map teaches abilities. The constructor resolves every master ID to
 * a MapAbility record and sums their time and money costs. It also decides, once, whether the
 * current dragon can learn each ability. GetLearnables exposes the per-entry flags.
 * GetCannotUseReason reports CannotLearnAbility when no entry is learnable, but only if the base
 * class found no other reason first.
 */
using UnityEngine;
using System;
using CodeStage.AntiCheat.ObscuredTypes;
using App.MasterEnum;
using App.MasterData;

namespace App.World.MapList
{
//--------------------------------------------------
// ポケットサイズのマップリストアイテム(アビリティ)
//--------------------------------------------------
class MapListItem_Ability : MapListItem
{
	private int          _timeCost = 0;
	private int          _moneyCost = 0;
	/// <summary>
	/// Parallel to _learnables: index i in both refers to masterIDs[i].
	/// </summary>
	private MasterData.MapAbility[] _mstArray;
	private bool[]       _learnables;
	/// <summary>
	/// True if at least one entry is learnable; stays false for an empty masterIDs, so such a map
	/// reports CannotLearnAbility.
	/// </summary>
	private bool         _anyLearables;
	
	/// コンストラクタ
	public MapListItem_Ability(MapData data) : base(data)
	{
		_mstArray = new MasterData.MapAbility[data.masterIDs.Length];
		_learnables = new bool[data.masterIDs.Length];
		var currentAbilities = GameData.current.currentDragon.abilities;
		for(var i=0; i<data.masterIDs.Length; i++)
		{
			// The IDs are obscured values and must be decrypted before the cast to the enum.
			var mapID       = (MasterEnum.MapAbility)data.masterIDs[i].GetDecrypted();
			var mstAbility  = MasterData.MapAbility.Select(mapID);
			_timeCost       += mstAbility.timeCost;
			_moneyCost     += mstAbility.moneyCost;
			_mstArray[i]    = mstAbility;

			// アビリティのランク条件はここで判定しておく
			var got = MasterData.Ability.Select(mstAbility.ability);
			var learnable = true;
			// An entry is blocked if the dragon already holds an ability of the same kind at an
			// equal or higher level. For example, if the map offers kind K at level 2, a held K at
			// level 3 blocks it, while a held K at level 1 leaves it learnable.
			for(var j=0; j<currentAbilities.Length; j++)
			{
				// Empty ability slots are ignored.
				if(currentAbilities[j].ID == MasterEnum.Ability.None) { continue; }
				if(currentAbilities[j].data.kind != got.kind) { continue; }
				if(currentAbilities[j].data.level < got.level) { continue; }
				learnable = false;
				Debug.Log("This ability can't learn");
				break;
			}
			_learnables[i] = learnable;
			_anyLearables |= learnable;
		}
	}
	
	public override Int32   timeCost     { get { return _timeCost; } }
	public override Int32   moneyCost     { get { return _moneyCost; } }
	public override Single[] GetGrowRates() { return null; } // ステータス変更
	public override MasterData.MapSpecial[] GetLearnSpecials() { return null; } // スペシャル習得
	public override MasterData.MapAbility[] GetLearnAbilities() { return _mstArray; } // アビリティ習得
	public override MasterData.MapItem[]    GetLearnItems() { return null; } // アイテム習得
	public override Boolean[] GetLearnables() { return _learnables; }
	public override MapCannotUseReason GetCannotUseReason()
	{
		var baseReason = base.GetCannotUseReason();
		// A base reason takes priority over the learnability check.
		if(baseReason != MapCannotUseReason.None) { return baseReason; }
		return _anyLearables ? MapCannotUseReason.None : MapCannotUseReason.CannotLearnAbility;
	}
}
}
