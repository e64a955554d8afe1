/*
 * Fixed table of three records, each pairing a MasterEnum.EpiPlayCond member with an integer.
 * Select turns an enum back into its shared record through the key map, and recoards exposes the
 * whole table.
 */
using System.Collections.Generic;

namespace App.MasterData
{
	public class EpiPlayCond
	{
		private enum RIDX : int
		{
			 _0 /* None */ = 0
			,_1 /* EpiPlayCond_BattleResult */ = 1
			,_2 /* EpiPlayCond_UseMap */ = 2
		}

		private static readonly EpiPlayCond[] _recoards = new EpiPlayCond[]
		{
			 new EpiPlayCond(MasterEnum.EpiPlayCond.None, 0)
			,new EpiPlayCond(MasterEnum.EpiPlayCond.EpiPlayCond_BattleResult, 1)
			,new EpiPlayCond(MasterEnum.EpiPlayCond.EpiPlayCond_UseMap, 2)
		};

		/// <summary>
		/// Keyed by value 0 to 2; must be declared after _recoards so the array exists when these
		/// entries are read.
		/// </summary>
		private static readonly Dictionary<int, EpiPlayCond> _keymap = new Dictionary<int, EpiPlayCond>
		{
			 {0, _recoards[0]} /* None */
			,{1, _recoards[1]} /* EpiPlayCond_BattleResult */
			,{2, _recoards[2]} /* EpiPlayCond_UseMap */
		};

		public static EpiPlayCond[] recoards
		{
			get
			{
				return _recoards;
			}
		}
			
		public EpiPlayCond(MasterEnum.EpiPlayCond id_, int value_)
		{
			id = id_;
			value = value_;
		}

		/// <summary>
		/// Returns null for any id whose integer is not a key.
		/// </summary>
		public static EpiPlayCond Select(MasterEnum.EpiPlayCond id_)
		{
			EpiPlayCond ret;

			if(_keymap.TryGetValue((int)id_, out ret))
			{
				return ret;
			}
			
			return null;
		}

		public MasterEnum.EpiPlayCond id { get; private set; }

		public int                    value { get; private set; }
	}
}
