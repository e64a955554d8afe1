// AICondOp: AI条件演算子タイプ

using System.Collections.Generic;

namespace App.MasterData
{
	public class AICondOp
	{
		private enum RIDX : int
		{
			 _0 /* None */ = 0
			,_1 /* LT */ = 1
			,_2 /* LTEQ */ = 2
			,_3 /* EQ */ = 3
			,_4 /* GTEQ */ = 4
			,_5 /* GT */ = 5
		}

		/// <summary>
		/// Holds one shared instance per operator, pairing each enum member with its stored integer
		/// 0 to 5.
		/// </summary>
		private static readonly AICondOp[] _recoards = new AICondOp[]
		{
			 new AICondOp(MasterEnum.AICondOp.None, 0)
			,new AICondOp(MasterEnum.AICondOp.LT, 1)
			,new AICondOp(MasterEnum.AICondOp.LTEQ, 2)
			,new AICondOp(MasterEnum.AICondOp.EQ, 3)
			,new AICondOp(MasterEnum.AICondOp.GTEQ, 4)
			,new AICondOp(MasterEnum.AICondOp.GT, 5)
		};

		private static readonly Dictionary<int, AICondOp> _keymap = new Dictionary<int, AICondOp>
		{
			 {0, _recoards[0]} /* None */
			,{1, _recoards[1]} /* LT */
			,{2, _recoards[2]} /* LTEQ */
			,{3, _recoards[3]} /* EQ */
			,{4, _recoards[4]} /* GTEQ */
			,{5, _recoards[5]} /* GT */
		};

		/// <summary>
		/// Returns the shared array itself, not a copy; replacing an element is seen by other
		/// callers but not by Select, whose map keeps the original objects.
		/// </summary>
		public static AICondOp[] recoards
		{
			get
			{
				return _recoards;
			}
		}
			
		public AICondOp(MasterEnum.AICondOp id_, int value_)
		{
			id = id_;
			value = value_;
		}

		/// <summary>
		/// Repeated calls return the same instance, so results can be compared by reference;
		/// unknown integers yield null.
		/// </summary>
		public static AICondOp Select(MasterEnum.AICondOp id_)
		{
			AICondOp ret;

			if(_keymap.TryGetValue((int)id_, out ret))
			{
				return ret;
			}
			
			return null;
		}

		public MasterEnum.AICondOp id { get; private set; }

		public int                 value { get; private set; }
	}
}
