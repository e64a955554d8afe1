/*
 * A fixed table of 23 records, each pairing an int threshold with an avoid rate, exposed through
 * the static recoards array. Both columns rise in order, from 50/1 up to 9999/60.
 */
namespace App.MasterData
{
	public class BattleParamAvoidRate
	{
		/// <summary>
		/// Returns the shared array itself, not a copy.
		/// </summary>
		public static BattleParamAvoidRate[] recoards { get { return _recoards; } }
		
		public int value { get; private set; }
		public float rate { get; private set; }

		public BattleParamAvoidRate(int value_, float rate_)
		{
			value = value_;
			rate = rate_;
		}
		
		/// <summary>
		/// The rate grows by 1 for every 50 up to 800 (rate 16), then by 2 up to 950, and reaches
		/// 25 at 999. Three wider bands (1599, 2238, 9999) follow.
		/// </summary>
		private static readonly BattleParamAvoidRate[] _recoards = {
			new BattleParamAvoidRate(50, 1f),
			new BattleParamAvoidRate(100, 2f),
			new BattleParamAvoidRate(150, 3f),
			new BattleParamAvoidRate(200, 4f),
			new BattleParamAvoidRate(250, 5f),
			new BattleParamAvoidRate(300, 6f),
			new BattleParamAvoidRate(350, 7f),
			new BattleParamAvoidRate(400, 8f),
			new BattleParamAvoidRate(450, 9f),
			new BattleParamAvoidRate(500, 10f),
			new BattleParamAvoidRate(550, 11f),
			new BattleParamAvoidRate(600, 12f),
			new BattleParamAvoidRate(650, 13f),
			new BattleParamAvoidRate(700, 14f),
			new BattleParamAvoidRate(750, 15f),
			new BattleParamAvoidRate(800, 16f),
			new BattleParamAvoidRate(850, 18f),
			new BattleParamAvoidRate(900, 20f),
			new BattleParamAvoidRate(950, 22f),
			new BattleParamAvoidRate(999, 25f),
			new BattleParamAvoidRate(1599, 33f),
			new BattleParamAvoidRate(2238, 50f),
			new BattleParamAvoidRate(9999, 60f),
		};
	}
}
