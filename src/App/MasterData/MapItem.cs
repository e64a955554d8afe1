/*
 * Map item records plus per-level draw tables. Select(id) finds a record through _keymap by its
 * numeric value. Preprocess groups every record with a nonzero value by level and builds one
 * LevelSet per level holding the records, their ratio weights and the weight sum, which
 * Select(level) returns. Until Preprocess runs, Select(level) returns null for every level.
 */
using System.Collections.Generic;

namespace App.MasterData
{
	/// <summary>
	/// マスターデータ; 地図; アイテム
	/// </summary>
	public class MapItem
	{
		private enum RIDX
		{
			_0, _1, _2, _3, _4, _5, _6,
		}
		/// <summary>
		/// Row order must follow RIDX because _keymap picks rows by index; the first row, with
		/// value 0, stands for None.
		/// </summary>
		private static readonly MapItem[] _recoards = {
			new MapItem(MasterEnum.MapItem.None, 0, 0, 0, MasterEnum.Item.None, 0, 0),
			new MapItem(MasterEnum.MapItem.MapItem_0101, 101, 1, 1, MasterEnum.Item.Item_0011, 30, 100),
			new MapItem(MasterEnum.MapItem.MapItem_0102, 102, 1, 1, MasterEnum.Item.Item_0012, 30, 100),
			new MapItem(MasterEnum.MapItem.MapItem_0201, 201, 2, 1, MasterEnum.Item.Item_0021, 60, 200),
			new MapItem(MasterEnum.MapItem.MapItem_0202, 202, 2, 1, MasterEnum.Item.Item_0022, 60, 200),
			new MapItem(MasterEnum.MapItem.MapItem_0301, 301, 3, 1, MasterEnum.Item.Item_0031, 90, 300),
			new MapItem(MasterEnum.MapItem.MapItem_0302, 302, 3, 1, MasterEnum.Item.Item_0032, 90, 300),
		};
		private static readonly Dictionary<int, MapItem> _keymap = new Dictionary<int, MapItem>()
		{
			{0, _recoards[(int)RIDX._0]},
			{101, _recoards[(int)RIDX._1]},
			{102, _recoards[(int)RIDX._2]},
			{201, _recoards[(int)RIDX._3]},
			{202, _recoards[(int)RIDX._4]},
			{301, _recoards[(int)RIDX._5]},
			{302, _recoards[(int)RIDX._6]},
		};
		public static MapItem[] recoards { get { return _recoards; } }

		public MasterEnum.MapItem id { get; private set; }
		public int value { get; private set; }
		public int level { get; private set; }
		public int ratio { get; private set; }
		public MasterEnum.Item item { get; private set; }
		public int timeCost { get; private set; }
		public int moneyCost { get; private set; }

		public MapItem(MasterEnum.MapItem id_, int value_, int level_, int ratio_, MasterEnum.Item item_, int timeCost_, int moneyCost_)
		{
			id = id_;
			value = value_;
			level = level_;
			ratio = ratio_;
			item = item_;
			timeCost = timeCost_;
			moneyCost = moneyCost_;
		}

		public static MapItem Select(MasterEnum.MapItem id_)
		{
			MapItem ret;
			if (_keymap.TryGetValue((int)id_, out ret)) { return ret; }
			return null;
		}

		/// <summary>
		/// レベル毎の抽選テーブル
		/// </summary>
		public class LevelSet
		{
			/// <summary>
			/// Same length and order as records: rates[i] equals records[i].ratio.
			/// </summary>
			public int[] rates;
			/// <summary>
			/// Total of rates; at level 2, items 201 and 202 have ratio 1 each, giving 2.
			/// </summary>
			public int totalRatio;
			public MapItem[] records;
		}
		/// <summary>
		/// Populated only by Preprocess.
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
			// Clearing makes a repeated call rebuild the sets instead of throwing on a duplicate
			// level key.
			_levelSets.Clear();
			var lists = new Dictionary<int, List<MapItem>>();
			for (int i = 0; i < _recoards.Length; ++i)
			{
				// The None row is excluded, so no level set ever contains it.
				if (_recoards[i].value == 0) { continue; }
				List<MapItem> list;
				if (!lists.TryGetValue(_recoards[i].level, out list))
				{
					list = new List<MapItem>();
					lists.Add(_recoards[i].level, list);
				}
				list.Add(_recoards[i]);
			}
			foreach (var pair in lists)
			{
				// Grouping keeps table order, so level 1 lists 101 before 102.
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
