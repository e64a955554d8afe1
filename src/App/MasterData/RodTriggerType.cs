// RodTriggerType: 法具発動タイプ

using System.Collections.Generic;

namespace App.MasterData
{
	public class RodTriggerType
	{
		/// <summary>
		/// Numbers array positions, not values: _3 is Dead's position although Dead's value is 4.
		/// </summary>
		private enum RIDX : int
		{
			 _0 /* None */ = 0
			,_1 /* Instant */ = 1
			,_2 /* Specific */ = 2
			,_3 /* Dead */ = 3
		}

		/// <summary>
		/// Values are 0, 1, 2 and 4, so recoards[3].value is 4, not 3.
		/// </summary>
		private static readonly RodTriggerType[] _recoards = new RodTriggerType[]
		{
			 new RodTriggerType(MasterEnum.RodTriggerType.None, 0)
			,new RodTriggerType(MasterEnum.RodTriggerType.Instant, 1)
			,new RodTriggerType(MasterEnum.RodTriggerType.Specific, 2)
			,new RodTriggerType(MasterEnum.RodTriggerType.Dead, 4)
		};

		/// <summary>
		/// Key 4 points at _recoards[3]; there is no key 3, so a lookup of 3 returns null.
		/// </summary>
		private static readonly Dictionary<int, RodTriggerType> _keymap = new Dictionary<int, RodTriggerType>
		{
			 {0, _recoards[0]} /* None */
			,{1, _recoards[1]} /* Instant */
			,{2, _recoards[2]} /* Specific */
			,{4, _recoards[3]} /* Dead */
		};

		public static RodTriggerType[] recoards
		{
			get
			{
				return _recoards;
			}
		}
			
		public RodTriggerType(MasterEnum.RodTriggerType id_, int value_)
		{
			id = id_;
			value = value_;
		}

		/// <summary>
		/// Select(Dead) returns the Dead record only if (int)Dead is 4.
		/// </summary>
		public static RodTriggerType Select(MasterEnum.RodTriggerType id_)
		{
			RodTriggerType ret;

			if(_keymap.TryGetValue((int)id_, out ret))
			{
				return ret;
			}
			
			return null;
		}

		public MasterEnum.RodTriggerType id { get; private set; }

		public int                       value { get; private set; }
	}
}
