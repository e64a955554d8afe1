/*
 * Static medal table: each record ties a medal enum id to its numeric value, an icon name and a
 * text. Select resolves an id through a dictionary keyed by value. There is no preprocessing step;
 * the static initializer builds the dictionary from the same record instances as the array.
 */
using System.Collections.Generic;

namespace App.MasterData
{
	/// <summary>
	/// マスターデータ; メダル
	/// </summary>
	public class Medal
	{
		private enum RIDX
		{
			/// <summary>
			/// One member per array row, _0 to _26, 27 in all; adding a medal needs a new member
			/// here as well as a new row and a new _keymap entry.
			/// </summary>
			_0, _1, _2, _3, _4, _5, _6, _7, _8, _9, _10, _11, _12, _13, _14, _15, _16, _17, _18, _19, _20, _21, _22, _23, _24, _25, _26,
		}
		/// <summary>
		/// Rows are not sorted by value, because 103, 104 and 108 come after 111, so recoards lists
		/// medals in this order rather than numerically.
		/// </summary>
		private static readonly Medal[] _recoards = {
			new Medal(MasterEnum.Medal.None, 0, "", "None"),
			new Medal(MasterEnum.Medal.Medal_StatusMax, 1, "icon_medal_001", "Medal_StatusMax"),
			new Medal(MasterEnum.Medal.Medal_Win1000, 2, "icon_medal_002", "Medal_Win1000"),
			new Medal(MasterEnum.Medal.Medal_ChampTurn30, 3, "icon_medal_003", "Medal_ChampTurn30"),
			new Medal(MasterEnum.Medal.Medal_RankSS1, 4, "icon_medal_004", "Medal_RankSS1"),
			new Medal(MasterEnum.Medal.Medal_RankSS5, 5, "icon_medal_005", "Medal_RankSS5"),
			new Medal(MasterEnum.Medal.Medal_RankSS12, 6, "icon_medal_006", "Medal_RankSS12"),
			new Medal(MasterEnum.Medal.Medal_RankSS24, 7, "icon_medal_007", "Medal_RankSS24"),
			new Medal(MasterEnum.Medal.Medal_Blv100, 8, "icon_medal_008", "Medal_Blv100"),
			new Medal(MasterEnum.Medal.Medal_UseMap100, 9, "icon_medal_009", "Medal_UseMap100"),
			new Medal(MasterEnum.Medal.Medal_ADVTap10thou, 10, "icon_medal_010", "Medal_ADVTap10thou"),
			new Medal(MasterEnum.Medal.Medal_BalloonTap100, 11, "icon_medal_011", "Medal_BalloonTap100"),
			new Medal(MasterEnum.Medal.Medal_0101, 101, "icon_medal_101", "Medal_0101"),
			new Medal(MasterEnum.Medal.Medal_0102, 102, "icon_medal_102", "Medal_0102"),
			new Medal(MasterEnum.Medal.Medal_0105, 105, "icon_medal_105", "Medal_0105"),
			new Medal(MasterEnum.Medal.Medal_0106, 106, "icon_medal_106", "Medal_0106"),
			new Medal(MasterEnum.Medal.Medal_0107, 107, "icon_medal_107", "Medal_0107"),
			new Medal(MasterEnum.Medal.Medal_0109, 109, "icon_medal_109", "Medal_0109"),
			new Medal(MasterEnum.Medal.Medal_0110, 110, "icon_medal_110", "Medal_0110"),
			new Medal(MasterEnum.Medal.Medal_0111, 111, "icon_medal_111", "Medal_0111"),
			new Medal(MasterEnum.Medal.Medal_0103, 103, "icon_medal_103", "Medal_0103"),
			new Medal(MasterEnum.Medal.Medal_0104, 104, "icon_medal_104", "Medal_0104"),
			new Medal(MasterEnum.Medal.Medal_0108, 108, "icon_medal_108", "Medal_0108"),
			new Medal(MasterEnum.Medal.Medal_0112, 112, "icon_medal_112", "Medal_0112"),
			new Medal(MasterEnum.Medal.Medal_0113, 113, "icon_medal_113", "Medal_0113"),
			new Medal(MasterEnum.Medal.Medal_0114, 114, "icon_medal_114", "Medal_0114"),
			new Medal(MasterEnum.Medal.Medal_0115, 115, "icon_medal_115", "Medal_0115"),
		};
		/// <summary>
		/// Each key must equal the value of the row it points at; because the rows are unsorted,
		/// key 103 maps to RIDX._20, for example. A duplicate key would make the static initializer
		/// throw, and that surfaces on the first use of Medal.
		/// </summary>
		private static readonly Dictionary<int, Medal> _keymap = new Dictionary<int, Medal>()
		{
			{0, _recoards[(int)RIDX._0]},
			{1, _recoards[(int)RIDX._1]},
			{2, _recoards[(int)RIDX._2]},
			{3, _recoards[(int)RIDX._3]},
			{4, _recoards[(int)RIDX._4]},
			{5, _recoards[(int)RIDX._5]},
			{6, _recoards[(int)RIDX._6]},
			{7, _recoards[(int)RIDX._7]},
			{8, _recoards[(int)RIDX._8]},
			{9, _recoards[(int)RIDX._9]},
			{10, _recoards[(int)RIDX._10]},
			{11, _recoards[(int)RIDX._11]},
			{101, _recoards[(int)RIDX._12]},
			{102, _recoards[(int)RIDX._13]},
			{105, _recoards[(int)RIDX._14]},
			{106, _recoards[(int)RIDX._15]},
			{107, _recoards[(int)RIDX._16]},
			{109, _recoards[(int)RIDX._17]},
			{110, _recoards[(int)RIDX._18]},
			{111, _recoards[(int)RIDX._19]},
			{103, _recoards[(int)RIDX._20]},
			{104, _recoards[(int)RIDX._21]},
			{108, _recoards[(int)RIDX._22]},
			{112, _recoards[(int)RIDX._23]},
			{113, _recoards[(int)RIDX._24]},
			{114, _recoards[(int)RIDX._25]},
			{115, _recoards[(int)RIDX._26]},
		};
		public static Medal[] recoards { get { return _recoards; } }

		public MasterEnum.Medal id { get; private set; }
		public int value { get; private set; }
		/// <summary>
		/// Icon names follow icon_medal_ plus the three-digit value; value 8 gives icon_medal_008.
		/// </summary>
		public string iconName { get; private set; }
		/// <summary>
		/// In every row it equals the enum member name.
		/// </summary>
		public string text { get; private set; }

		public Medal(MasterEnum.Medal id_, int value_, string iconName_, string text_)
		{
			id = id_;
			value = value_;
			iconName = iconName_;
			text = text_;
		}

		/// <summary>
		/// Returns null for any id whose value has no key, such as an enum cast from an unlisted
		/// integer.
		/// </summary>
		public static Medal Select(MasterEnum.Medal id_)
		{
			Medal ret;
			if (_keymap.TryGetValue((int)id_, out ret)) { return ret; }
			return null;
		}
	}
}
