/*
 * Cave map records and the per-level lottery tables built from them. Select(id) finds one record
 * through a dictionary keyed by its numeric value. Preprocess buckets every record with a nonzero
 * value by level into a LevelSet of records, ratio weights and their total, which Select(level)
 * returns. Select(level) yields null for every level until Preprocess has run.
 */
using System.Collections.Generic;

namespace App.MasterData
{
	/// <summary>
	/// マスターデータ; 地図; 洞窟
	/// </summary>
	public class MapCave
	{
		private enum RIDX
		{
			_0, _1, _2, _3, _4, _5, _6,
		}
		/// <summary>
		/// The None row has an empty enemy array rather than null, so code reading rounds sees
		/// length zero for it. Array positions must match the RIDX members used by _keymap.
		/// </summary>
		private static readonly MapCave[] _recoards = {
			new MapCave(MasterEnum.MapCave.None, 0, 0, 0, 0f, 0f, new MasterEnum.Enemy[0]),
			new MapCave(MasterEnum.MapCave.MapCave_0101, 101, 1, 1, 0.1f, 0.1f, new MasterEnum.Enemy[]{ MasterEnum.Enemy.Enemy_0211 }),
			new MapCave(MasterEnum.MapCave.MapCave_0102, 102, 1, 1, 0.1f, 0.1f, new MasterEnum.Enemy[]{ MasterEnum.Enemy.Enemy_0212 }),
			new MapCave(MasterEnum.MapCave.MapCave_0201, 201, 2, 1, 0.2f, 0.2f, new MasterEnum.Enemy[]{ MasterEnum.Enemy.Enemy_0212 }),
			new MapCave(MasterEnum.MapCave.MapCave_0202, 202, 2, 1, 0.2f, 0.2f, new MasterEnum.Enemy[]{ MasterEnum.Enemy.Enemy_0221 }),
			new MapCave(MasterEnum.MapCave.MapCave_0301, 301, 3, 1, 0.3f, 0.3f, new MasterEnum.Enemy[]{ MasterEnum.Enemy.Enemy_0221 }),
			new MapCave(MasterEnum.MapCave.MapCave_0302, 302, 3, 1, 0.3f, 0.3f, new MasterEnum.Enemy[]{ MasterEnum.Enemy.Enemy_0222 }),
		};
		private static readonly Dictionary<int, MapCave> _keymap = new Dictionary<int, MapCave>()
		{
			{0, _recoards[(int)RIDX._0]},
			{101, _recoards[(int)RIDX._1]},
			{102, _recoards[(int)RIDX._2]},
			{201, _recoards[(int)RIDX._3]},
			{202, _recoards[(int)RIDX._4]},
			{301, _recoards[(int)RIDX._5]},
			{302, _recoards[(int)RIDX._6]},
		};
		public static MapCave[] recoards { get { return _recoards; } }

		public MasterEnum.MapCave id { get; private set; }
		public int value { get; private set; }
		public int level { get; private set; }
		public int ratio { get; private set; }
		public float SPLvUpRate { get; private set; }
		public float ABILvUpRate { get; private set; }
		/// <summary>
		/// Enemies in round order; each cave in the current table has exactly one entry.
		/// </summary>
		public MasterEnum.Enemy[] rounds { get; private set; }

		public MapCave(MasterEnum.MapCave id_, int value_, int level_, int ratio_, float SPLvUpRate_, float ABILvUpRate_, MasterEnum.Enemy[] rounds_)
		{
			id = id_;
			value = value_;
			level = level_;
			ratio = ratio_;
			SPLvUpRate = SPLvUpRate_;
			ABILvUpRate = ABILvUpRate_;
			rounds = rounds_;
		}

		public static MapCave Select(MasterEnum.MapCave id_)
		{
			MapCave ret;
			if (_keymap.TryGetValue((int)id_, out ret)) { return ret; }
			return null;
		}

		/// <summary>
		/// レベル毎の抽選テーブル
		/// </summary>
		public class LevelSet
		{
			/// <summary>
			/// Parallel to records: rates[i] copies records[i].ratio.
			/// </summary>
			public int[] rates;
			/// <summary>
			/// Every ratio is 1, so each of levels 1 to 3 ends with a totalRatio of 2.
			/// </summary>
			public int totalRatio;
			public MapCave[] records;
		}
		/// <summary>
		/// Empty until Preprocess fills it.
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
			// Clearing lets Preprocess be called again without Dictionary.Add throwing on a level
			// key that already exists.
			_levelSets.Clear();
			var lists = new Dictionary<int, List<MapCave>>();
			for (int i = 0; i < _recoards.Length; ++i)
			{
				// Drops the None placeholder (value 0) so it can never be drawn.
				if (_recoards[i].value == 0) { continue; }
				List<MapCave> list;
				if (!lists.TryGetValue(_recoards[i].level, out list))
				{
					list = new List<MapCave>();
					lists.Add(_recoards[i].level, list);
				}
				list.Add(_recoards[i]);
			}
			foreach (var pair in lists)
			{
				// Records keep table order within a level; for example, level 3 holds 301 and then
				// 302.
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
