/*
 * Declares what a map detail panel reads: grow rates, learnable specials, abilities, items, and
 * learnable flags.
 */
namespace App.World.MapList
{
	// ーーーーーーーーーーーーーーーーーーー
	// 詳細パネルに表示するデータ

	public interface IDetailPanelData
	{
		float[] GetGrowRates();
		MasterData.MapSpecial[] GetLearnSpecials();
		MasterData.MapAbility[] GetLearnAbilities();
		MasterData.MapItem[] GetLearnItems();
		bool[] GetLearnables();
	}
}
