// AICondKey: AI条件項目

using System.Collections.Generic;

namespace App.MasterData
{
	public class AICondKey
	{
		/// <summary>
		/// Each member's number is the position of the matching record in _recoards.
		/// </summary>
		private enum RIDX : int
		{
			 _0 /* None */ = 0
			,_1 /* HP */ = 1
			,_2 /* HPAbs */ = 2
			,_3 /* SE */ = 3
			,_4 /* SEK */ = 4
			,_5 /* SPReady */ = 5
		}

		private static readonly AICondKey[] _recoards = new AICondKey[]
		{
			 new AICondKey(MasterEnum.AICondKey.None, 0)
			,new AICondKey(MasterEnum.AICondKey.HP, 1)
			,new AICondKey(MasterEnum.AICondKey.HPAbs, 2)
			,new AICondKey(MasterEnum.AICondKey.SE, 3)
			,new AICondKey(MasterEnum.AICondKey.SEK, 4)
			,new AICondKey(MasterEnum.AICondKey.SPReady, 5)
		};

		/// <summary>
		/// Declared after _recoards because static initializers run in textual order; reversed,
		/// _recoards would still be null here.
		/// </summary>
		private static readonly Dictionary<int, AICondKey> _keymap = new Dictionary<int, AICondKey>
		{
			 {0, _recoards[0]} /* None */
			,{1, _recoards[1]} /* HP */
			,{2, _recoards[2]} /* HPAbs */
			,{3, _recoards[3]} /* SE */
			,{4, _recoards[4]} /* SEK */
			,{5, _recoards[5]} /* SPReady */
		};

		public static AICondKey[] recoards
		{
			get
			{
				return _recoards;
			}
		}
			
		public AICondKey(MasterEnum.AICondKey id_, int value_)
		{
			id = id_;
			value = value_;
		}

		/// <summary>
		/// Looks up by the enum's underlying integer, so it finds a record only when that integer
		/// is a key here; otherwise it returns null rather than throwing.
		/// </summary>
		public static AICondKey Select(MasterEnum.AICondKey id_)
		{
			AICondKey ret;

			if(_keymap.TryGetValue((int)id_, out ret))
			{
				return ret;
			}
			
			return null;
		}

		public MasterEnum.AICondKey id { get; private set; }

		public int                  value { get; private set; }
	}
}
