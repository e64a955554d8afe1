/*
 * Keeps a fixed list of 16 achievement kinds, each pairing an enum id with an integer value, and
 * finds one by id. The array sets the record order. A dictionary built from it maps each integer
 * key to the record at the same index, so Select needs one hash lookup.
 */
using System.Collections.Generic;

namespace App.MasterData
{
	/// <summary>
	/// マスターデータ; 実績種別
	/// </summary>
	public class AchievementKind
	{
		/// <summary>
		/// Member n has the integer value n and names position n in _recoards, from _0 to _15, so
		/// the dictionary entries below index the array through these names.
		/// </summary>
		private enum RIDX
		{
			_0, _1, _2, _3, _4, _5, _6, _7, _8, _9, _10, _11, _12, _13, _14, _15,
		}
		private static readonly AchievementKind[] _recoards = {
			new AchievementKind(MasterEnum.AchievementKind.None, 0),
			new AchievementKind(MasterEnum.AchievementKind.Rank, 1),
			new AchievementKind(MasterEnum.AchievementKind.HP, 2),
			new AchievementKind(MasterEnum.AchievementKind.POW, 3),
			new AchievementKind(MasterEnum.AchievementKind.HIT, 4),
			new AchievementKind(MasterEnum.AchievementKind.DEF, 5),
			new AchievementKind(MasterEnum.AchievementKind.AVO, 6),
			new AchievementKind(MasterEnum.AchievementKind.SPD, 7),
			new AchievementKind(MasterEnum.AchievementKind.Win, 8),
			new AchievementKind(MasterEnum.AchievementKind.Prize, 9),
			new AchievementKind(MasterEnum.AchievementKind.Ability, 10),
			new AchievementKind(MasterEnum.AchievementKind.Special, 11),
			new AchievementKind(MasterEnum.AchievementKind.Turn, 12),
			new AchievementKind(MasterEnum.AchievementKind.ADVClear, 13),
			new AchievementKind(MasterEnum.AchievementKind.ADVGetItem, 14),
			new AchievementKind(MasterEnum.AchievementKind.FastClear, 15),
		};
		/// <summary>
		/// Static initializers run in text order, so this map must stay below _recoards; placed
		/// above it, the array would still be null here. A repeated key would make Add throw during
		/// type initialization.
		/// </summary>
		private static readonly Dictionary<int, AchievementKind> _keymap = new Dictionary<int, AchievementKind>()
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
			{12, _recoards[(int)RIDX._12]},
			{13, _recoards[(int)RIDX._13]},
			{14, _recoards[(int)RIDX._14]},
			{15, _recoards[(int)RIDX._15]},
		};
		/// <summary>
		/// Returns the same array instance as displayOrderedRecords, not a copy, so replacing an
		/// element through either property changes both views but not the dictionary's references.
		/// </summary>
		public static AchievementKind[] recoards { get { return _recoards; } }

		public MasterEnum.AchievementKind id { get; private set; }
		public int value { get; private set; }

		public AchievementKind(MasterEnum.AchievementKind id_, int value_)
		{
			id = id_;
			value = value_;
		}

		/// <summary>
		/// Casts the enum to int and uses that as the key, so it finds a record only when the
		/// integer is one of the keys 0 to 15; any other value returns null instead of throwing.
		/// </summary>
		public static AchievementKind Select(MasterEnum.AchievementKind id_)
		{
			AchievementKind ret;
			if (_keymap.TryGetValue((int)id_, out ret)) { return ret; }
			return null;
		}

		/// <summary>
		/// 表示順に並べたレコード（レコードは表示順に並んでいる）
		/// </summary>
		public static AchievementKind[] displayOrderedRecords { get { return _recoards; } }
	}
}
