/*
 * A fixed table of 23 records, each pairing an int threshold with a speed rate, exposed through
 * the static recoards array. Thresholds rise from 50 to 9999, and rates fall from 1 to 0.10.
 */
namespace App.MasterData
{
	public class BattleParamSpeedRate
	{
		/// <summary>
		/// Returns the shared array itself, not a copy.
		/// </summary>
		public static BattleParamSpeedRate[] recoards { get { return _recoards; } }
		
		public int value { get; private set; }
		public float rate { get; private set; }

		public BattleParamSpeedRate(int value_, float rate_)
		{
			value = value_;
			rate = rate_;
		}
		
		/// <summary>
		/// The rate drops by 0.02 for every 50 up to 300 (0.9), by 0.03 up to 550 (0.75), and by
		/// 0.04 down to 0.39 at 999. The last three bands give 0.30, 0.20 and 0.10.
		/// </summary>
		private static readonly BattleParamSpeedRate[] _recoards = {
			new BattleParamSpeedRate(50, 1f),
			new BattleParamSpeedRate(100, 0.98f),
			new BattleParamSpeedRate(150, 0.96f),
			new BattleParamSpeedRate(200, 0.94f),
			new BattleParamSpeedRate(250, 0.92f),
			new BattleParamSpeedRate(300, 0.9f),
			new BattleParamSpeedRate(350, 0.87f),
			new BattleParamSpeedRate(400, 0.84f),
			new BattleParamSpeedRate(450, 0.81f),
			new BattleParamSpeedRate(500, 0.78f),
			new BattleParamSpeedRate(550, 0.75f),
			new BattleParamSpeedRate(600, 0.71f),
			new BattleParamSpeedRate(650, 0.67f),
			new BattleParamSpeedRate(700, 0.63f),
			new BattleParamSpeedRate(750, 0.59f),
			new BattleParamSpeedRate(800, 0.55f),
			new BattleParamSpeedRate(850, 0.51f),
			new BattleParamSpeedRate(900, 0.47f),
			new BattleParamSpeedRate(950, 0.43f),
			new BattleParamSpeedRate(999, 0.39f),
			new BattleParamSpeedRate(1519, 0.30f),
			new BattleParamSpeedRate(2126, 0.20f),
			new BattleParamSpeedRate(9999, 0.10f),
		};
	}
}
