/*
 * Lists levels 1 to 100 with their experience totals and skill points, and finds a row by its
 * level. Rows are kept in ascending level order, which both Select and maxLevel rely on. There is
 * no dictionary here, so a lookup scans at most 100 rows.
 */
using System.Collections.Generic;

namespace App.MasterData
{
	/// <summary>
	/// マスターデータ; ブリーダーレベル
	/// </summary>
	public class BLvTable
	{
		// totalExp: exp in total to reach the next level, nextExp: exp from this level to the next, skillPoint: given on that level-up
		private static readonly BLvTable[] _recoards = {
			new BLvTable(1, 50, 50, 1),
			new BLvTable(2, 150, 100, 1),
			new BLvTable(3, 300, 150, 1),
			new BLvTable(4, 500, 200, 1),
			new BLvTable(5, 750, 250, 1),
			new BLvTable(6, 1050, 300, 1),
			new BLvTable(7, 1400, 350, 1),
			new BLvTable(8, 1800, 400, 1),
			new BLvTable(9, 2250, 450, 1),
			new BLvTable(10, 2750, 500, 1),
			new BLvTable(11, 3300, 550, 1),
			new BLvTable(12, 3900, 600, 1),
			new BLvTable(13, 4550, 650, 1),
			new BLvTable(14, 5250, 700, 1),
			new BLvTable(15, 6000, 750, 1),
			new BLvTable(16, 6800, 800, 1),
			new BLvTable(17, 7650, 850, 1),
			new BLvTable(18, 8550, 900, 1),
			new BLvTable(19, 9500, 950, 1),
			new BLvTable(20, 10500, 1000, 1),
			new BLvTable(21, 11550, 1050, 1),
			new BLvTable(22, 12650, 1100, 1),
			new BLvTable(23, 13800, 1150, 1),
			new BLvTable(24, 15000, 1200, 1),
			new BLvTable(25, 16250, 1250, 1),
			new BLvTable(26, 17550, 1300, 1),
			new BLvTable(27, 18900, 1350, 1),
			new BLvTable(28, 20300, 1400, 1),
			new BLvTable(29, 21750, 1450, 1),
			new BLvTable(30, 23250, 1500, 1),
			new BLvTable(31, 24800, 1550, 1),
			new BLvTable(32, 26400, 1600, 1),
			new BLvTable(33, 28050, 1650, 1),
			new BLvTable(34, 29750, 1700, 1),
			new BLvTable(35, 31500, 1750, 1),
			new BLvTable(36, 33300, 1800, 1),
			new BLvTable(37, 35150, 1850, 1),
			new BLvTable(38, 37050, 1900, 1),
			new BLvTable(39, 39000, 1950, 1),
			new BLvTable(40, 41000, 2000, 1),
			new BLvTable(41, 43050, 2050, 1),
			new BLvTable(42, 45150, 2100, 1),
			new BLvTable(43, 47300, 2150, 1),
			new BLvTable(44, 49500, 2200, 1),
			new BLvTable(45, 51750, 2250, 1),
			new BLvTable(46, 54050, 2300, 1),
			new BLvTable(47, 56400, 2350, 1),
			new BLvTable(48, 58800, 2400, 1),
			new BLvTable(49, 61250, 2450, 1),
			new BLvTable(50, 63750, 2500, 1),
			new BLvTable(51, 66300, 2550, 1),
			new BLvTable(52, 68900, 2600, 1),
			new BLvTable(53, 71550, 2650, 1),
			new BLvTable(54, 74250, 2700, 1),
			new BLvTable(55, 77000, 2750, 1),
			new BLvTable(56, 79800, 2800, 1),
			new BLvTable(57, 82650, 2850, 1),
			new BLvTable(58, 85550, 2900, 1),
			new BLvTable(59, 88500, 2950, 1),
			new BLvTable(60, 91500, 3000, 1),
			new BLvTable(61, 94550, 3050, 1),
			new BLvTable(62, 97650, 3100, 1),
			new BLvTable(63, 100800, 3150, 1),
			new BLvTable(64, 104000, 3200, 1),
			new BLvTable(65, 107250, 3250, 1),
			new BLvTable(66, 110550, 3300, 1),
			new BLvTable(67, 113900, 3350, 1),
			new BLvTable(68, 117300, 3400, 1),
			new BLvTable(69, 120750, 3450, 1),
			new BLvTable(70, 124250, 3500, 1),
			new BLvTable(71, 127800, 3550, 1),
			new BLvTable(72, 131400, 3600, 1),
			new BLvTable(73, 135050, 3650, 1),
			new BLvTable(74, 138750, 3700, 1),
			new BLvTable(75, 142500, 3750, 1),
			new BLvTable(76, 146300, 3800, 1),
			new BLvTable(77, 150150, 3850, 1),
			new BLvTable(78, 154050, 3900, 1),
			new BLvTable(79, 158000, 3950, 1),
			new BLvTable(80, 162000, 4000, 1),
			new BLvTable(81, 166050, 4050, 1),
			new BLvTable(82, 170150, 4100, 1),
			new BLvTable(83, 174300, 4150, 1),
			new BLvTable(84, 178500, 4200, 1),
			new BLvTable(85, 182750, 4250, 1),
			new BLvTable(86, 187050, 4300, 1),
			new BLvTable(87, 191400, 4350, 1),
			new BLvTable(88, 195800, 4400, 1),
			new BLvTable(89, 200250, 4450, 1),
			new BLvTable(90, 204750, 4500, 1),
			new BLvTable(91, 209300, 4550, 1),
			new BLvTable(92, 213900, 4600, 1),
			new BLvTable(93, 218550, 4650, 1),
			new BLvTable(94, 223250, 4700, 1),
			new BLvTable(95, 228000, 4750, 1),
			new BLvTable(96, 232800, 4800, 1),
			new BLvTable(97, 237650, 4850, 1),
			new BLvTable(98, 242550, 4900, 1),
			new BLvTable(99, 247500, 4950, 1),
			new BLvTable(100, 252500, 5000, 0),
		};
		/// <summary>
		/// Returns the array itself, not a copy, so changes made through it alter the table for
		/// every caller, including Select and maxLevel.
		/// </summary>
		public static BLvTable[] recoards { get { return _recoards; } }

		/// <summary>
		/// Matches the row's position plus one (index 0 holds level 1), though Select compares this
		/// field rather than indexing by it.
		/// </summary>
		public int level { get; private set; }
		public int totalExp { get; private set; }
		public int nextExp { get; private set; }
		public int skillPoint { get; private set; }

		/// <summary>
		/// Stores each argument without checking it; the setters are private, so a row cannot
		/// change once the static array is built.
		/// </summary>
		public BLvTable(int level_, int totalExp_, int nextExp_, int skillPoint_)
		{
			level = level_;
			totalExp = totalExp_;
			nextExp = nextExp_;
			skillPoint = skillPoint_;
		}

		/// <summary>
		/// Reads the level of the last row, which is 100 here; this is the highest level only while
		/// the array stays sorted with the highest level last.
		/// </summary>
		public static int maxLevel { get { return _recoards[_recoards.Length - 1].level; } }

		/// <summary>
		/// Scans rows in order and returns the first whose level equals level_. Values outside 1 to
		/// 100, such as 0 or 101, match nothing and give null, so callers must check the result
		/// before reading its fields.
		/// </summary>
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
