/*
 * Fixed table of balloon settings with one row per map category and map level pair, read through
 * Select. Unlike the id-keyed tables it has no dictionary: Select scans the array linearly and
 * returns the first row whose category and level both match.
 */
using System.Collections.Generic;

namespace App.MasterData
{
	/// <summary>
	/// マスターデータ; 地図の風船
	/// </summary>
	public class MapBalloon
	{
		/// <summary>
		/// Every row currently carries the same numbers, so only the category and level pair tells
		/// them apart. MapCategory.None has no row.
		/// </summary>
		private static readonly MapBalloon[] _recoards = {
			new MapBalloon(MasterEnum.MapCategory.Cave, MapLevel.Bronze, 2, 5, 10, 300, 50),
			new MapBalloon(MasterEnum.MapCategory.Cave, MapLevel.Silver, 2, 5, 10, 300, 50),
			new MapBalloon(MasterEnum.MapCategory.Cave, MapLevel.Gold, 2, 5, 10, 300, 50),
			new MapBalloon(MasterEnum.MapCategory.Special, MapLevel.Bronze, 2, 5, 10, 300, 50),
			new MapBalloon(MasterEnum.MapCategory.Special, MapLevel.Silver, 2, 5, 10, 300, 50),
			new MapBalloon(MasterEnum.MapCategory.Special, MapLevel.Gold, 2, 5, 10, 300, 50),
			new MapBalloon(MasterEnum.MapCategory.Ability, MapLevel.Bronze, 2, 5, 10, 300, 50),
			new MapBalloon(MasterEnum.MapCategory.Ability, MapLevel.Silver, 2, 5, 10, 300, 50),
			new MapBalloon(MasterEnum.MapCategory.Ability, MapLevel.Gold, 2, 5, 10, 300, 50),
		};
		public static MapBalloon[] recoards { get { return _recoards; } }

		public MasterEnum.MapCategory category { get; private set; }
		public MapLevel level { get; private set; }
		public int balMinNum { get; private set; }
		public int balMaxNum { get; private set; }
		public int balRareRate { get; private set; }
		public int balGoldR { get; private set; }
		public int balGoldN { get; private set; }

		public MapBalloon(MasterEnum.MapCategory category_, MapLevel level_, int balMinNum_, int balMaxNum_, int balRareRate_, int balGoldR_, int balGoldN_)
		{
			category = category_;
			level = level_;
			balMinNum = balMinNum_;
			balMaxNum = balMaxNum_;
			balRareRate = balRareRate_;
			balGoldR = balGoldR_;
			balGoldN = balGoldN_;
		}

		/// <summary>
		/// Returns null when no row matches, for example MapCategory.None at any level; if a pair
		/// were duplicated, the later row could never be reached.
		/// </summary>
		public static MapBalloon Select(MasterEnum.MapCategory category_, MapLevel level_)
		{
			for (int i = 0; i < _recoards.Length; ++i)
			{
				if (_recoards[i].category == category_ && _recoards[i].level == level_) { return _recoards[i]; }
			}
			return null;
		}
	}
}
