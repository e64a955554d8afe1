/*
 * Builds a map-list entry for a cave map. The entry reads a status-growth record from masterIDs[1]
 * and two item records from masterIDs[2] and masterIDs[3]. It exposes those as grow rates and
 * learnable items. The cost is summed from the two items only. Index 0 is not read here, so the
 * data must hold at least four IDs.
 */
using System;
using UnityEngine;
using CodeStage.AntiCheat.ObscuredTypes;
using App.MasterEnum;
using App.MasterData;

namespace App.World.MapList
{
//--------------------------------------------------
// ポケットサイズのマップリストアイテム(洞窟)
//--------------------------------------------------
class MapListItem_Cave : MapListItem
{
	private MasterData.MapStatus   _mstStatus;
	private MasterData.MapItem[]   _mstItems;
	private int         _timeCost = 0;
	private int         _moneyCost = 0;

	/// コンストラクタ
	public MapListItem_Cave(MapData data) : base(data)
	{
		// Each decrypted ID is narrowed to short before the cast to the master enum.
		var  argData0    = (short)data.masterIDs[1].GetDecrypted(); // データの0番目はアイコン番号なので飛ばす
		_mstStatus       = MasterData.MapStatus.Select((MasterEnum.MapStatus)argData0);
		_mstItems        = new MasterData.MapItem[2];
		// Exactly two item slots are read, so the item array always has length 2.
		for(var j=0; j<2; j++)
		{
			var  argData    = (short)data.masterIDs[2+j].GetDecrypted(); // データの0番目はアイコン番号なので飛ばす
			var  mstItem    = MasterData.MapItem.Select((MasterEnum.MapItem)argData);
			// The status record adds no cost; only the two items count.
			_timeCost       += mstItem.timeCost;
			_moneyCost     += mstItem.moneyCost;
			_mstItems[j]   = mstItem;
		}
	}

	public override Int32 timeCost  { get { return _timeCost; } }
	public override Int32 moneyCost { get { return _moneyCost; } }
	public override Single[] GetGrowRates() { return _mstStatus.growRates; } // ステータス変更
	public override MasterData.MapSpecial[] GetLearnSpecials() { return null; } // スペシャル習得
	public override MasterData.MapAbility[] GetLearnAbilities() { return null; } // アビリティ習得
	public override MasterData.MapItem[] GetLearnItems() { return _mstItems; } // アイテム習得
	/// <summary>
	/// Cave maps have no learn checks, so no flags are returned.
	/// </summary>
	public override Boolean[] GetLearnables() { return null; }
}
}
