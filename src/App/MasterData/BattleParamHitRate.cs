/*
 * A fixed table of 23 records, each pairing an int threshold with a hit rate, exposed through the
 * static recoards array. Both columns rise, from 50/1 up to 9999/100.
 */
namespace App.MasterData
{
	public class BattleParamHitRate
	{
		/// <summary>
		/// Returns the shared array itself, not a copy.
		/// </summary>
		public static BattleParamHitRate[] recoards { get { return _recoards; } }
		
		public int value { get; private set; }
		public float rate { get; private set; }

		public BattleParamHitRate(int value_, float rate_)
		{
			value = value_;
			rate = rate_;
		}
		
		/// <summary>
		/// The rate goes 1, 2, then rises by 2 per step to 10 at 300 and by 3 to 52 at 999. The
		/// last three bands give 70, 90 and 100.
		/// </summary>
		private static readonly BattleParamHitRate[] _recoards = {
			new BattleParamHitRate(50,  1f),
			new BattleParamHitRate(100, 2f),
			new BattleParamHitRate(150, 4f),
			new BattleParamHitRate(200, 6f),
			new BattleParamHitRate(250, 8f),
			new BattleParamHitRate(300, 10f),
			new BattleParamHitRate(350, 13f),
			new BattleParamHitRate(400, 16f),
			new BattleParamHitRate(450, 19f),
			new BattleParamHitRate(500, 22f),
			new BattleParamHitRate(550, 25f),
			new BattleParamHitRate(600, 28f),
			new BattleParamHitRate(650, 31f),
			new BattleParamHitRate(700, 34f),
			new BattleParamHitRate(750, 37f),
			new BattleParamHitRate(800, 40f),
			new BattleParamHitRate(850, 43f),
			new BattleParamHitRate(900, 46f),
			new BattleParamHitRate(950, 49f),
			new BattleParamHitRate(999, 52f),
			new BattleParamHitRate(1599, 70f),
			new BattleParamHitRate(2238, 90f),
			new BattleParamHitRate(9999, 100f),
		};
	}
}
