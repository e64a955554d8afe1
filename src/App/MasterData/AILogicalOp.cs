// AILogicalOp: AI論理演算子タイプ

using System.Collections.Generic;

namespace App.MasterData
{
	public class AILogicalOp
	{
		/// <summary>
		/// Position index for _recoards: _1 is the AND record and _2 the OR record.
		/// </summary>
		private enum RIDX : int
		{
			 _0 /* None */ = 0
			,_1 /* AND */ = 1
			,_2 /* OR */ = 2
		}

		private static readonly AILogicalOp[] _recoards = new AILogicalOp[]
		{
			 new AILogicalOp(MasterEnum.AILogicalOp.None, 0)
			,new AILogicalOp(MasterEnum.AILogicalOp.AND, 1)
			,new AILogicalOp(MasterEnum.AILogicalOp.OR, 2)
		};

		/// <summary>
		/// Must follow _recoards, since its entries read that array during static initialization.
		/// </summary>
		private static readonly Dictionary<int, AILogicalOp> _keymap = new Dictionary<int, AILogicalOp>
		{
			 {0, _recoards[0]} /* None */
			,{1, _recoards[1]} /* AND */
			,{2, _recoards[2]} /* OR */
		};

		public static AILogicalOp[] recoards
		{
			get
			{
				return _recoards;
			}
		}
			
		/// <summary>
		/// The public constructor can make records outside the table, and Select never returns
		/// those.
		/// </summary>
		public AILogicalOp(MasterEnum.AILogicalOp id_, int value_)
		{
			id = id_;
			value = value_;
		}

		/// <summary>
		/// Finds the record keyed by (int)id_; any integer outside 0 to 2 returns null.
		/// </summary>
		public static AILogicalOp Select(MasterEnum.AILogicalOp id_)
		{
			AILogicalOp ret;

			if(_keymap.TryGetValue((int)id_, out ret))
			{
				return ret;
			}
			
			return null;
		}

		public MasterEnum.AILogicalOp id { get; private set; }

		public int                    value { get; private set; }
	}
}
