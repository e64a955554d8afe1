/*
 * Static master table of item categories: each record pairs an enum id with its numeric value and
 * an idStart figure. Select resolves an id through a dictionary keyed by that value, and the
 * dictionary points at the same record instances as the array.
 */
using System.Collections.Generic;

namespace App.MasterData
{
	/// <summary>
	/// マスターデータ; アイテム分類
	/// </summary>
	public class ItemCategory
	{
		private enum RIDX
		{
			_0, _1, _2, _3, _4, _5, _6,
		}
		/// <summary>
		/// Array order must match RIDX, because _keymap picks rows by position; inserting a row in
		/// the middle shifts every later mapping.
		/// </summary>
		private static readonly ItemCategory[] _recoards = {
			new ItemCategory(MasterEnum.ItemCategory.None, 0, 0),
			new ItemCategory(MasterEnum.ItemCategory.ItemCategory_Food, 1, 1),
			new ItemCategory(MasterEnum.ItemCategory.ItemCategory_Ability, 2, 1000),
			new ItemCategory(MasterEnum.ItemCategory.ItemCategory_Special, 3, 2000),
			new ItemCategory(MasterEnum.ItemCategory.ItemCategory_Accessory, 4, 3001),
			new ItemCategory(MasterEnum.ItemCategory.ItemCategory_Contract, 5, 701),
			new ItemCategory(MasterEnum.ItemCategory.ItemCategory_Map, 6, 801),
		};
		private static readonly Dictionary<int, ItemCategory> _keymap = new Dictionary<int, ItemCategory>()
		{
			{0, _recoards[(int)RIDX._0]},
			{1, _recoards[(int)RIDX._1]},
			{2, _recoards[(int)RIDX._2]},
			{3, _recoards[(int)RIDX._3]},
			{4, _recoards[(int)RIDX._4]},
			{5, _recoards[(int)RIDX._5]},
			{6, _recoards[(int)RIDX._6]},
		};
		public static ItemCategory[] recoards { get { return _recoards; } }

		public MasterEnum.ItemCategory id { get; private set; }
		public int value { get; private set; }
		public int idStart { get; private set; }

		public ItemCategory(MasterEnum.ItemCategory id_, int value_, int idStart_)
		{
			id = id_;
			value = value_;
			idStart = idStart_;
		}

		public static ItemCategory Select(MasterEnum.ItemCategory id_)
		{
			ItemCategory ret;
			// Casts the enum to int for the lookup, so an id with no key returns null instead of
			// throwing.
			if (_keymap.TryGetValue((int)id_, out ret)) { return ret; }
			return null;
		}
	}
}
