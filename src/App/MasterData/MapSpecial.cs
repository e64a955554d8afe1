/*
 * Map special records and the per-level draw tables built from them. Select(id) looks a record up
 * in _keymap by its numeric value. Preprocess sorts every record with a nonzero value into a
 * LevelSet per level, holding the records, each record's ratio and the ratio total, and
 * Select(level) returns those sets. Select(level) gives null for every level until Preprocess has
 * run.
 */
using System.Collections.Generic;

namespace App.MasterData
{
	/// <summary>
	/// マスターデータ; 地図; 必殺技
	/// </summary>
	public class MapSpecial
	{
		private enum RIDX
		{
			_0, _1, _2, _3, _4, _5, _6,
		}
		/// <summary>
		/// Rows are read by position through RIDX in _keymap, so their order must stay aligned with
		/// it; the first row, with value 0, is None.
		/// </summary>
		private static readonly MapSpecial[] _recoards = {
			new MapSpecial(MasterEnum.MapSpecial.None, 0, 0, 0, MasterEnum.Special.None, 0, 0),
			new MapSpecial(MasterEnum.MapSpecial.MapSpecial_0101, 101, 1, 1, MasterEnum.Special.Special_0011, 30, 100),
			new MapSpecial(MasterEnum.MapSpecial.MapSpecial_0102, 102, 1, 1, MasterEnum.Special.Special_0021, 30, 100),
			new MapSpecial(MasterEnum.MapSpecial.MapSpecial_0201, 201, 2, 1, MasterEnum.Special.Special_0012, 60, 200),
			new MapSpecial(MasterEnum.MapSpecial.MapSpecial_0202, 202, 2, 1, MasterEnum.Special.Special_0022, 60, 200),
			new MapSpecial(MasterEnum.MapSpecial.MapSpecial_0301, 301, 3, 1, MasterEnum.Special.Special_0013, 90, 300),
			new MapSpecial(MasterEnum.MapSpecial.MapSpecial_0302, 302, 3, 1, MasterEnum.Special.Special_0023, 90, 300),
		};
		private static readonly Dictionary<int, MapSpecial> _keymap = new Dictionary<int, MapSpecial>()
		{
			{0, _recoards[(int)RIDX._0]},
			{101, _recoards[(int)RIDX._1]},
			{102, _recoards[(int)RIDX._2]},
			{201, _recoards[(int)RIDX._3]},
			{202, _recoards[(int)RIDX._4]},
			{301, _recoards[(int)RIDX._5]},
			{302, _recoards[(int)RIDX._6]},
		};
		public static MapSpecial[] recoards { get { return _recoards; } }

		public MasterEnum.MapSpecial id { get; private set; }
		public int value { get; private set; }
		public int level { get; private set; }
		public int ratio { get; private set; }
		public MasterEnum.Special special { get; private set; }
		public int timeCost { get; private set; }
		public int moneyCost { get; private set; }

		public MapSpecial(MasterEnum.MapSpecial id_, int value_, int level_, int ratio_, MasterEnum.Special special_, int timeCost_, int moneyCost_)
		{
			id = id_;
			value = value_;
			level = level_;
			ratio = ratio_;
			special = special_;
			timeCost = timeCost_;
			moneyCost = moneyCost_;
		}

		public static MapSpecial Select(MasterEnum.MapSpecial id_)
		{
			MapSpecial ret;
			if (_keymap.TryGetValue((int)id_, out ret)) { return ret; }
			return null;
		}

		/// <summary>
		/// レベル毎の抽選テーブル
		/// </summary>
		public class LevelSet
		{
			/// <summary>
			/// Parallel to records: rates[i] holds records[i].ratio.
			/// </summary>
			public int[] rates;
			/// <summary>
			/// Sum of rates; each level currently has two records of ratio 1, giving 2.
			/// </summary>
			public int totalRatio;
			public MapSpecial[] records;
		}
		/// <summary>
		/// Stays empty until Preprocess runs.
		/// </summary>
		private static readonly Dictionary<int, LevelSet> _levelSets = new Dictionary<int, LevelSet>();

		public static LevelSet Select(int level_)
		{
			LevelSet ret;
			if (_levelSets.TryGetValue(level_, out ret)) { return ret; }
			return null;
		}

		public static void Preprocess()
		{
			// Clearing first lets Preprocess run more than once without Dictionary.Add failing on
			// an existing level.
			_levelSets.Clear();
			var lists = new Dictionary<int, List<MapSpecial>>();
			for (int i = 0; i < _recoards.Length; ++i)
			{
				// Leaves out the None row, whose value is 0.
				if (_recoards[i].value == 0) { continue; }
				List<MapSpecial> list;
				if (!lists.TryGetValue(_recoards[i].level, out list))
				{
					list = new List<MapSpecial>();
					lists.Add(_recoards[i].level, list);
				}
				list.Add(_recoards[i]);
			}
			foreach (var pair in lists)
			{
				// Records keep table order, so level 2 holds 201 followed by 202.
				var set = new LevelSet { rates = new int[pair.Value.Count], records = pair.Value.ToArray() };
				for (int i = 0; i < set.records.Length; ++i)
				{
					set.rates[i] = set.records[i].ratio;
					set.totalRatio += set.records[i].ratio;
				}
				_levelSets.Add(pair.Key, set);
			}
		}
	}
}
