// RodTarget: 法具効果対象タイプ

using System.Collections.Generic;

namespace App.MasterData
{
	public class RodTarget
	{
		private enum RIDX : int
		{
			 _0 /* None */ = 0
			,_1 /* MySelf */ = 1
			,_2 /* Enemy */ = 2
		}

		/// <summary>
		/// Three shared records: None 0, MySelf 1, Enemy 2.
		/// </summary>
		private static readonly RodTarget[] _recoards = new RodTarget[]
		{
			 new RodTarget(MasterEnum.RodTarget.None, 0)
			,new RodTarget(MasterEnum.RodTarget.MySelf, 1)
			,new RodTarget(MasterEnum.RodTarget.Enemy, 2)
		};

		/// <summary>
		/// Built after _recoards so the array is already filled when these entries read it.
		/// </summary>
		private static readonly Dictionary<int, RodTarget> _keymap = new Dictionary<int, RodTarget>
		{
			 {0, _recoards[0]} /* None */
			,{1, _recoards[1]} /* MySelf */
			,{2, _recoards[2]} /* Enemy */
		};

		public static RodTarget[] recoards
		{
			get
			{
				return _recoards;
			}
		}
			
		public RodTarget(MasterEnum.RodTarget id_, int value_)
		{
			id = id_;
			value = value_;
		}

		/// <summary>
		/// Looks up the enum's integer value; a miss gives null.
		/// </summary>
		public static RodTarget Select(MasterEnum.RodTarget id_)
		{
			RodTarget ret;

			if(_keymap.TryGetValue((int)id_, out ret))
			{
				return ret;
			}
			
			return null;
		}

		/// <summary>
		/// Set once by the constructor and read-only from outside.
		/// </summary>
		public MasterEnum.RodTarget id { get; private set; }

		public int                  value { get; private set; }
	}
}
