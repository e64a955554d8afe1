using System.Collections.Generic;

namespace App.MasterData
{
	/// <summary>
	/// マスターデータ; ブリーダーレベル
	/// </summary>
	public class BLvTable
	{
		private static readonly BLvTable[] _recoards = {
			new BLvTable(1, 0, 50, 0),
			new BLvTable(2, 50, 100, 1),
			new BLvTable(3, 150, 150, 1),
			new BLvTable(4, 300, 200, 1),
			new BLvTable(5, 500, 250, 1),
			new BLvTable(6, 750, 300, 1),
			new BLvTable(7, 1050, 350, 1),
			new BLvTable(8, 1400, 400, 1),
			new BLvTable(9, 1800, 450, 1),
			new BLvTable(10, 2250, 500, 1),
			new BLvTable(11, 2750, 550, 1),
			new BLvTable(12, 3300, 600, 1),
			new BLvTable(13, 3900, 650, 1),
			new BLvTable(14, 4550, 700, 1),
			new BLvTable(15, 5250, 750, 1),
			new BLvTable(16, 6000, 800, 1),
			new BLvTable(17, 6800, 850, 1),
			new BLvTable(18, 7650, 900, 1),
			new BLvTable(19, 8550, 950, 1),
			new BLvTable(20, 9500, 1000, 1),
			new BLvTable(21, 10500, 1050, 1),
			new BLvTable(22, 11550, 1100, 1),
			new BLvTable(23, 12650, 1150, 1),
			new BLvTable(24, 13800, 1200, 1),
			new BLvTable(25, 15000, 1250, 1),
			new BLvTable(26, 16250, 1300, 1),
			new BLvTable(27, 17550, 1350, 1),
			new BLvTable(28, 18900, 1400, 1),
			new BLvTable(29, 20300, 1450, 1),
			new BLvTable(30, 21750, 1500, 1),
			new BLvTable(31, 23250, 1550, 1),
			new BLvTable(32, 24800, 1600, 1),
			new BLvTable(33, 26400, 1650, 1),
			new BLvTable(34, 28050, 1700, 1),
			new BLvTable(35, 29750, 1750, 1),
			new BLvTable(36, 31500, 1800, 1),
			new BLvTable(37, 33300, 1850, 1),
			new BLvTable(38, 35150, 1900, 1),
			new BLvTable(39, 37050, 1950, 1),
			new BLvTable(40, 39000, 2000, 1),
			new BLvTable(41, 41000, 2050, 1),
			new BLvTable(42, 43050, 2100, 1),
			new BLvTable(43, 45150, 2150, 1),
			new BLvTable(44, 47300, 2200, 1),
			new BLvTable(45, 49500, 2250, 1),
			new BLvTable(46, 51750, 2300, 1),
			new BLvTable(47, 54050, 2350, 1),
			new BLvTable(48, 56400, 2400, 1),
			new BLvTable(49, 58800, 2450, 1),
			new BLvTable(50, 61250, 2500, 1),
			new BLvTable(51, 63750, 2550, 1),
			new BLvTable(52, 66300, 2600, 1),
			new BLvTable(53, 68900, 2650, 1),
			new BLvTable(54, 71550, 2700, 1),
			new BLvTable(55, 74250, 2750, 1),
			new BLvTable(56, 77000, 2800, 1),
			new BLvTable(57, 79800, 2850, 1),
			new BLvTable(58, 82650, 2900, 1),
			new BLvTable(59, 85550, 2950, 1),
			new BLvTable(60, 88500, 3000, 1),
			new BLvTable(61, 91500, 3050, 1),
			new BLvTable(62, 94550, 3100, 1),
			new BLvTable(63, 97650, 3150, 1),
			new BLvTable(64, 100800, 3200, 1),
			new BLvTable(65, 104000, 3250, 1),
			new BLvTable(66, 107250, 3300, 1),
			new BLvTable(67, 110550, 3350, 1),
			new BLvTable(68, 113900, 3400, 1),
			new BLvTable(69, 117300, 3450, 1),
			new BLvTable(70, 120750, 3500, 1),
			new BLvTable(71, 124250, 3550, 1),
			new BLvTable(72, 127800, 3600, 1),
			new BLvTable(73, 131400, 3650, 1),
			new BLvTable(74, 135050, 3700, 1),
			new BLvTable(75, 138750, 3750, 1),
			new BLvTable(76, 142500, 3800, 1),
			new BLvTable(77, 146300, 3850, 1),
			new BLvTable(78, 150150, 3900, 1),
			new BLvTable(79, 154050, 3950, 1),
			new BLvTable(80, 158000, 4000, 1),
			new BLvTable(81, 162000, 4050, 1),
			new BLvTable(82, 166050, 4100, 1),
			new BLvTable(83, 170150, 4150, 1),
			new BLvTable(84, 174300, 4200, 1),
			new BLvTable(85, 178500, 4250, 1),
			new BLvTable(86, 182750, 4300, 1),
			new BLvTable(87, 187050, 4350, 1),
			new BLvTable(88, 191400, 4400, 1),
			new BLvTable(89, 195800, 4450, 1),
			new BLvTable(90, 200250, 4500, 1),
			new BLvTable(91, 204750, 4550, 1),
			new BLvTable(92, 209300, 4600, 1),
			new BLvTable(93, 213900, 4650, 1),
			new BLvTable(94, 218550, 4700, 1),
			new BLvTable(95, 223250, 4750, 1),
			new BLvTable(96, 228000, 4800, 1),
			new BLvTable(97, 232800, 4850, 1),
			new BLvTable(98, 237650, 4900, 1),
			new BLvTable(99, 242550, 4950, 1),
			new BLvTable(100, 247500, 5000, 1),
		};
		public static BLvTable[] recoards { get { return _recoards; } }

		public int level { get; private set; }
		public int totalExp { get; private set; }
		public int nextExp { get; private set; }
		public int skillPoint { get; private set; }

		public BLvTable(int level_, int totalExp_, int nextExp_, int skillPoint_)
		{
			level = level_;
			totalExp = totalExp_;
			nextExp = nextExp_;
			skillPoint = skillPoint_;
		}

		public static int maxLevel { get { return _recoards[_recoards.Length - 1].level; } }

		public static BLvTable Select(int level_)
		{
			for (int i = 0; i < _recoards.Length; ++i)
			{
				if (_recoards[i].level == level_) { return _recoards[i]; }
			}
			return null;
		}
	}
}
