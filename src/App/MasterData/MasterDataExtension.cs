/*
 * Runs each master table's Preprocess in a fixed sequence, then notifies AppConst. The five map
 * tables must be preprocessed here before their Select(level) lookups return anything.
 */
namespace App.MasterData
{
	/// <summary>
	/// マスターデータ全体の前処理
	/// </summary>
	public static class MasterDataExtension
	{
		/// <summary>
		/// 各マスターの前処理を実行 (システム起動時に一度)
		/// </summary>
		public static void Preprocess()
		{
			Areana.Preprocess();
			ADVLocation.Preprocess();
			ChampionShip.Preprocess();
			DragonGrowthEvent.Preprocess();
			Effect.Preprocess();
			EventReward.Preprocess();
			EventBattle.Preprocess();
			Item.Preprocess();
			Rod.Preprocess();
			SetCharaAnim.Preprocess();
			StatusEffect.Preprocess();
			Story.Preprocess();
			MapCave.Preprocess();
			MapStatus.Preprocess();
			MapItem.Preprocess();
			MapSpecial.Preprocess();
			MapAbility.Preprocess();

			// Called last, after all the listed tables have been preprocessed.
			AppConst.OnMasterDataPreprocess();
		}
	}
}
