/*
 * Medal IDs with explicit integer values, which MedalData uses as dictionary keys in save data.
 */
namespace App.MasterEnum
{
	/// <summary>
	/// メダル
	/// </summary>
	public enum Medal
	{
		None = 0,
		Medal_StatusMax = 1,
		Medal_Win1000 = 2,
		Medal_ChampTurn30 = 3,
		Medal_RankSS1 = 4,
		Medal_RankSS5 = 5,
		Medal_RankSS12 = 6,
		Medal_RankSS24 = 7,
		Medal_Blv100 = 8,
		Medal_UseMap100 = 9,
		Medal_ADVTap10thou = 10,
		Medal_BalloonTap100 = 11,
		/// <summary>
		/// Declaration order is not value order (0103 follows 0111). Only the explicit numbers
		/// matter, so keep them fixed.
		/// </summary>
		Medal_0101 = 101,
		Medal_0102 = 102,
		Medal_0105 = 105,
		Medal_0106 = 106,
		Medal_0107 = 107,
		Medal_0109 = 109,
		Medal_0110 = 110,
		Medal_0111 = 111,
		Medal_0103 = 103,
		Medal_0104 = 104,
		Medal_0108 = 108,
		Medal_0112 = 112,
		Medal_0113 = 113,
		Medal_0114 = 114,
		Medal_0115 = 115,
	}
}
