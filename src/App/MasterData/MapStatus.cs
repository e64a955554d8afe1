/*
 * Map status records, each with six per-stat figures, plus per-level draw tables. Select(id) finds
 * a record through _keymap by its numeric value. Preprocess buckets every record with a nonzero
 * value by level into a LevelSet of records, ratio weights and their total for Select(level).
 * Select(level) returns null until Preprocess has run.
 */
using System.Collections.Generic;

namespace App.MasterData
{
	/// <summary>
	/// マスターデータ; 地図; ステータス
	/// </summary>
	public class MapStatus
	{
		private enum RIDX
		{
			_0, _1, _2, _3, _4, _5, _6,
		}
		/// <summary>
		/// Unlike the other map tables, the None row sets every stat to 1f rather than 0. Row
		/// positions must match the RIDX members used by _keymap.
		/// </summary>
		private static readonly MapStatus[] _recoards = {
			new MapStatus(MasterEnum.MapStatus.None, 0, 0, 0, 1f, 1f, 1f, 1f, 1f, 1f),
			new MapStatus(MasterEnum.MapStatus.MapStatus_0101, 101, 1, 1, 1f, 1f, 1f, 1.5f, 1f, 1f),
			new MapStatus(MasterEnum.MapStatus.MapStatus_0102, 102, 1, 1, 1f, 1f, 1f, 1f, 1.5f, 1f),
			new MapStatus(MasterEnum.MapStatus.MapStatus_0201, 201, 2, 1, 1f, 1f, 1f, 1f, 1f, 2f),
			new MapStatus(MasterEnum.MapStatus.MapStatus_0202, 202, 2, 1, 2f, 1f, 1f, 1f, 1f, 1f),
			new MapStatus(MasterEnum.MapStatus.MapStatus_0301, 301, 3, 1, 1f, 2.5f, 1f, 1f, 1f, 1f),
			new MapStatus(MasterEnum.MapStatus.MapStatus_0302, 302, 3, 1, 1f, 1f, 2.5f, 1f, 1f, 1f),
		};
		private static readonly Dictionary<int, MapStatus> _keymap = new Dictionary<int, MapStatus>()
		{
			{0, _recoards[(int)RIDX._0]},
			{101, _recoards[(int)RIDX._1]},
			{102, _recoards[(int)RIDX._2]},
			{201, _recoards[(int)RIDX._3]},
			{202, _recoards[(int)RIDX._4]},
			{301, _recoards[(int)RIDX._5]},
			{302, _recoards[(int)RIDX._6]},
		};
		public static MapStatus[] recoards { get { return _recoards; } }

		public MasterEnum.MapStatus id { get; private set; }
		public int value { get; private set; }
		public int level { get; private set; }
		public int ratio { get; private set; }
		public float HP { get; private set; }
		public float POW { get; private set; }
		public float HIT { get; private set; }
		public float DEF { get; private set; }
		public float AVO { get; private set; }
		public float SPD { get; private set; }
		public float[] growRates { get; private set; }

		public MapStatus(MasterEnum.MapStatus id_, int value_, int level_, int ratio_, float HP_, float POW_, float HIT_, float DEF_, float AVO_, float SPD_)
		{
			id = id_;
			value = value_;
			level = level_;
			ratio = ratio_;
			HP = HP_;
			POW = POW_;
			HIT = HIT_;
			DEF = DEF_;
			AVO = AVO_;
			SPD = SPD_;
			// Builds the six values in the fixed order HP, POW, HIT, DEF, AVO, SPD so they can be
			// indexed; for MapStatus_0201 this gives {1, 1, 1, 1, 1, 2}. One array is made per
			// record, and writes to its elements are seen by every reader.
			growRates = new float[] { HP_, POW_, HIT_, DEF_, AVO_, SPD_ };
		}

		public static MapStatus Select(MasterEnum.MapStatus id_)
		{
			MapStatus ret;
			if (_keymap.TryGetValue((int)id_, out ret)) { return ret; }
			return null;
		}

		/// <summary>
		/// レベル毎の抽選テーブル
		/// </summary>
		public class LevelSet
		{
			/// <summary>
			/// Parallel to records: rates[i] equals records[i].ratio.
			/// </summary>
			public int[] rates;
			/// <summary>
			/// Sum of rates; with every ratio at 1, each level totals 2.
			/// </summary>
			public int totalRatio;
			public MapStatus[] records;
		}
		/// <summary>
		/// Filled only by Preprocess.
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
			// Clearing first avoids a duplicate-key exception from Dictionary.Add when Preprocess
			// is called again.
			_levelSets.Clear();
			var lists = new Dictionary<int, List<MapStatus>>();
			for (int i = 0; i < _recoards.Length; ++i)
			{
				// Skips the None row, so its neutral figures are never drawn.
				if (_recoards[i].value == 0) { continue; }
				List<MapStatus> list;
				if (!lists.TryGetValue(_recoards[i].level, out list))
				{
					list = new List<MapStatus>();
					lists.Add(_recoards[i].level, list);
				}
				list.Add(_recoards[i]);
			}
			foreach (var pair in lists)
			{
				// Keeps table order within a level, for example 301 then 302 at level 3.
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
