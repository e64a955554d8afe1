/*
 * A fixed table of 23 records, each pairing an int threshold with a defence rate, exposed through
 * the static recoards array. Thresholds rise from 50 to 9999, and rates fall from 0.96 to 0.10.
 */
namespace App.MasterData
{
	public class BattleParamDefRate
	{
		/// <summary>
		/// Returns the shared array itself, not a copy.
		/// </summary>
		public static BattleParamDefRate[] recoards { get { return _recoards; } }
		
		public int value { get; private set; }
		public float rate { get; private set; }

		public BattleParamDefRate(int value_, float rate_)
		{
			value = value_;
			rate = rate_;
		}
		
		/// <summary>
		/// The rate drops by 0.04 for every 50 up to 300 (0.76), then by 0.02 down to 0.48 at 999.
		/// The last three bands give 0.30, 0.20 and 0.10.
		/// </summary>
		private static readonly BattleParamDefRate[] _recoards = {
			new BattleParamDefRate(50, 0.96f),
			new BattleParamDefRate(100, 0.92f),
			new BattleParamDefRate(150, 0.88f),
			new BattleParamDefRate(200, 0.84f),
			new BattleParamDefRate(250, 0.8f),
			new BattleParamDefRate(300, 0.76f),
			new BattleParamDefRate(350, 0.74f),
			new BattleParamDefRate(400, 0.72f),
			new BattleParamDefRate(450, 0.7f),
			new BattleParamDefRate(500, 0.68f),
			new BattleParamDefRate(550, 0.66f),
			new BattleParamDefRate(600, 0.64f),
			new BattleParamDefRate(650, 0.62f),
			new BattleParamDefRate(700, 0.60f),
			new BattleParamDefRate(750, 0.58f),
			new BattleParamDefRate(800, 0.56f),
			new BattleParamDefRate(850, 0.54f),
			new BattleParamDefRate(900, 0.52f),
			new BattleParamDefRate(950, 0.50f),
			new BattleParamDefRate(999, 0.48f),
			new BattleParamDefRate(1639, 0.30f),
			new BattleParamDefRate(2294, 0.20f),
			new BattleParamDefRate(9999, 0.10f),
		};
	}
}
