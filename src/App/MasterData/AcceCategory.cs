// AcceCategory: 装備アクセサリーカテゴリ

using System.Collections.Generic;

namespace App.MasterData
{
	public class AcceCategory
	{
		/// <summary>
		/// Numbers positions in _recoards, from _0 None to _4 Body2.
		/// </summary>
		private enum RIDX : int
		{
			 _0 /* None */ = 0
			,_1 /* Head */ = 1
			,_2 /* Body */ = 2
			,_3 /* Side */ = 3
			,_4 /* Body2 */ = 4
		}

		private static readonly AcceCategory[] _recoards = new AcceCategory[]
		{
			 new AcceCategory(MasterEnum.AcceCategory.None, 0)
			,new AcceCategory(MasterEnum.AcceCategory.Head, 1)
			,new AcceCategory(MasterEnum.AcceCategory.Body, 2)
			,new AcceCategory(MasterEnum.AcceCategory.Side, 3)
			,new AcceCategory(MasterEnum.AcceCategory.Body2, 4)
		};

		/// <summary>
		/// Maps each stored integer 0 to 4 to its record; the keys are written out by hand, so a
		/// new record needs both an array entry and a key here.
		/// </summary>
		private static readonly Dictionary<int, AcceCategory> _keymap = new Dictionary<int, AcceCategory>
		{
			 {0, _recoards[0]} /* None */
			,{1, _recoards[1]} /* Head */
			,{2, _recoards[2]} /* Body */
			,{3, _recoards[3]} /* Side */
			,{4, _recoards[4]} /* Body2 */
		};

		public static AcceCategory[] recoards
		{
			get
			{
				return _recoards;
			}
		}
			
		public AcceCategory(MasterEnum.AcceCategory id_, int value_)
		{
			id = id_;
			value = value_;
		}

		/// <summary>
		/// Casts id_ to int and returns the record under that key, or null when none exists.
		/// </summary>
		public static AcceCategory Select(MasterEnum.AcceCategory id_)
		{
			AcceCategory ret;

			if(_keymap.TryGetValue((int)id_, out ret))
			{
				return ret;
			}
			
			return null;
		}

		/// <summary>
		/// The category this record stands for; value holds the integer paired with it.
		/// </summary>
		public MasterEnum.AcceCategory id { get; private set; }

		public int                     value { get; private set; }
	}
}
