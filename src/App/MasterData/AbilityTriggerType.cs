// AbilityTriggerType: 特技発動タイプ

using System.Collections.Generic;

namespace App.MasterData
{
	public class AbilityTriggerType
	{
		private enum RIDX : int
		{
			 _0 /* None */ = 0
			,_1 /* Permanence */ = 1
			,_2 /* BattleStart */ = 2
			,_3 /* Other */ = 3
		}

		/// <summary>
		/// Four records in value order, so each record's array position equals its value.
		/// </summary>
		private static readonly AbilityTriggerType[] _recoards = new AbilityTriggerType[]
		{
			 new AbilityTriggerType(MasterEnum.AbilityTriggerType.None, 0)
			,new AbilityTriggerType(MasterEnum.AbilityTriggerType.Permanence, 1)
			,new AbilityTriggerType(MasterEnum.AbilityTriggerType.BattleStart, 2)
			,new AbilityTriggerType(MasterEnum.AbilityTriggerType.Other, 3)
		};

		/// <summary>
		/// Keys 0 to 3 point at the same objects as _recoards, so both routes give one instance per
		/// kind.
		/// </summary>
		private static readonly Dictionary<int, AbilityTriggerType> _keymap = new Dictionary<int, AbilityTriggerType>
		{
			 {0, _recoards[0]} /* None */
			,{1, _recoards[1]} /* Permanence */
			,{2, _recoards[2]} /* BattleStart */
			,{3, _recoards[3]} /* Other */
		};

		/// <summary>
		/// Hands out the shared array; changing it affects every caller.
		/// </summary>
		public static AbilityTriggerType[] recoards
		{
			get
			{
				return _recoards;
			}
		}
			
		/// <summary>
		/// id and value can only be set here, so a record does not change after construction.
		/// </summary>
		public AbilityTriggerType(MasterEnum.AbilityTriggerType id_, int value_)
		{
			id = id_;
			value = value_;
		}

		/// <summary>
		/// TryGetValue keeps a missing key from throwing; the method returns null instead.
		/// </summary>
		public static AbilityTriggerType Select(MasterEnum.AbilityTriggerType id_)
		{
			AbilityTriggerType ret;

			if(_keymap.TryGetValue((int)id_, out ret))
			{
				return ret;
			}
			
			return null;
		}

		public MasterEnum.AbilityTriggerType id { get; private set; }

		public int                           value { get; private set; }
	}
}
