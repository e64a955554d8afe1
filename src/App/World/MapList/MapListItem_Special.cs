/*
 * Builds a map-list entry whose map teaches specials. For each master ID, it resolves the
 * MapSpecial record and adds its time and money costs. It also checks against the dragon's current
 * specials whether that special can be learned. GetCannotUseReason defers to the base class first.
 * It then returns CannotLearnSpecial when not a single entry is learnable.
 */
using UnityEngine;
using System;
using CodeStage.AntiCheat.ObscuredTypes;
using App.MasterEnum;
using App.MasterData;

namespace App.World.MapList
{
//--------------------------------------------------
// ポケットサイズのマップリストアイテム(スペシャル)
//--------------------------------------------------
class MapListItem_Special : MapListItem
{
	private int         _timeCost = 0;
	private int         _moneyCost = 0;
	/// <summary>
	/// Indexed in step with _learnables, one slot per masterIDs entry.
	/// </summary>
	private MasterData.MapSpecial[] _mstArray;
	private bool[]      _learnables;
	/// <summary>
	/// Accumulated with OR over all entries; it stays false when masterIDs is empty, which makes
	/// the map unusable for this reason.
	/// </summary>
	private bool        _anyLearables;
	
	/// コンストラクタ
	public MapListItem_Special(MapData data) : base(data)
	{
		_mstArray = new MasterData.MapSpecial[data.masterIDs.Length];
		_learnables = new bool[data.masterIDs.Length];
		var currentSpecials = GameData.current.currentDragon.specials;
		for(var i=0; i<data.masterIDs.Length; i++)
		{
			var mapID       = (MasterEnum.MapSpecial)data.masterIDs[i].GetDecrypted();
			var mstSpecial  = MasterData.MapSpecial.Select(mapID);
			_timeCost       += mstSpecial.timeCost;
			_moneyCost     += mstSpecial.moneyCost;
			_mstArray[i]    = mstSpecial;

			// スペシャルのランク条件はここで判定しておく
			var got = MasterData.Special.Select(mstSpecial.special);
			var learnable = true;
			// An entry is not learnable if the dragon already has a special of the same kind whose
			// level is not lower. For example, if the map offers kind K at level 1, a held K at
			// level 1 blocks it, whereas a held K at level 0 does not.
			for(var j=0; j<currentSpecials.Length; j++)
			{
				// Unset slots are skipped; the kind and level come from the parallel mstAry
				// records.
				if(currentSpecials[j] == MasterEnum.Special.None) { continue; }
				if(currentSpecials.mstAry[j].kind != got.kind) { continue; }
				if(currentSpecials.mstAry[j].level < got.level) { continue; }
				learnable = false;
				Debug.Log("This special can't learn");
				break;
			}
			_learnables[i] = learnable;
			_anyLearables |= learnable;
		}
	}
	
	public override Int32   timeCost     { get { return _timeCost; } }
	public override Int32   moneyCost     { get { return _moneyCost; } }
	public override Single[] GetGrowRates() { return null; } // ステータス変更
	public override MasterData.MapSpecial[] GetLearnSpecials() { return _mstArray; } // スペシャル習得
	public override MasterData.MapAbility[] GetLearnAbilities() { return null; } // アビリティ習得
	public override MasterData.MapItem[]    GetLearnItems() { return null; } // アイテム習得
	public override Boolean[] GetLearnables() { return _learnables; }
	public override MapCannotUseReason GetCannotUseReason()
	{
		var baseReason = base.GetCannotUseReason();
		// Any reason found by the base class wins over the learnability result.
		if(baseReason != MapCannotUseReason.None) { return baseReason; }
		return _anyLearables ? MapCannotUseReason.None : MapCannotUseReason.CannotLearnSpecial;
	}
}
}
