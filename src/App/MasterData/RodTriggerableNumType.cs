// RodTriggerableNumType: 法具使用回数タイプ

using System.Collections.Generic;

namespace App.MasterData
{
	public class RodTriggerableNumType
	{
		/// <summary>
		/// Positions in _recoards for None, OnceBattle and OnceRound.
		/// </summary>
		private enum RIDX : int
		{
			 _0 /* None */ = 0
			,_1 /* OnceBattle */ = 1
			,_2 /* OnceRound */ = 2
		}

		/// <summary>
		/// Three shared records with values 0 to 2, built once per type initialization.
		/// </summary>
		private static readonly RodTriggerableNumType[] _recoards = new RodTriggerableNumType[]
		{
			 new RodTriggerableNumType(MasterEnum.RodTriggerableNumType.None, 0)
			,new RodTriggerableNumType(MasterEnum.RodTriggerableNumType.OnceBattle, 1)
			,new RodTriggerableNumType(MasterEnum.RodTriggerableNumType.OnceRound, 2)
		};

		/// <summary>
		/// Holds the same three objects keyed by value; it must stay below _recoards because its
		/// entries read that array while the type initializes.
		/// </summary>
		private static readonly Dictionary<int, RodTriggerableNumType> _keymap = new Dictionary<int, RodTriggerableNumType>
		{
			 {0, _recoards[0]} /* None */
			,{1, _recoards[1]} /* OnceBattle */
			,{2, _recoards[2]} /* OnceRound */
		};

		/// <summary>
		/// Returns the array itself, so callers see one shared set of records.
		/// </summary>
		public static RodTriggerableNumType[] recoards
		{
			get
			{
				return _recoards;
			}
		}
			
		public RodTriggerableNumType(MasterEnum.RodTriggerableNumType id_, int value_)
		{
			id = id_;
			value = value_;
		}

		/// <summary>
		/// Returns null unless (int)id_ is 0, 1 or 2.
		/// </summary>
		public static RodTriggerableNumType Select(MasterEnum.RodTriggerableNumType id_)
		{
			RodTriggerableNumType ret;

			if(_keymap.TryGetValue((int)id_, out ret))
			{
				return ret;
			}
			
			return null;
		}

		public MasterEnum.RodTriggerableNumType id { get; private set; }

		public int                               value { get; private set; }
	}
}
