// EventKind: イベント種別

using System.Collections.Generic;

namespace App.MasterData
{
	public class EventKind
	{
		/// <summary>
		/// Position of each record in _recoards, _0 through _7.
		/// </summary>
		private enum RIDX : int
		{
			 _0 /* None */ = 0
			,_1 /* EventKind_MainStory */ = 1
			,_2 /* EventKind_SubStory */ = 2
			,_3 /* EventKind_OneShot_Special */ = 3
			,_4 /* EventKind_OneShot_GetItem */ = 4
			,_5 /* EventKind_OneShot_GrowDragon */ = 5
			,_6 /* EventKind_OneShot_RodSmith */ = 6
			,_7 /* EventKind_OneShot_Battle */ = 7
		}

		/// <summary>
		/// Eight records with values 0 to 7 in array order, so recoards[n].value equals n.
		/// </summary>
		private static readonly EventKind[] _recoards = new EventKind[]
		{
			 new EventKind(MasterEnum.EventKind.None, 0)
			,new EventKind(MasterEnum.EventKind.EventKind_MainStory, 1)
			,new EventKind(MasterEnum.EventKind.EventKind_SubStory, 2)
			,new EventKind(MasterEnum.EventKind.EventKind_OneShot_Special, 3)
			,new EventKind(MasterEnum.EventKind.EventKind_OneShot_GetItem, 4)
			,new EventKind(MasterEnum.EventKind.EventKind_OneShot_GrowDragon, 5)
			,new EventKind(MasterEnum.EventKind.EventKind_OneShot_RodSmith, 6)
			,new EventKind(MasterEnum.EventKind.EventKind_OneShot_Battle, 7)
		};

		/// <summary>
		/// Maps each value to the same object held in _recoards; a new kind needs an entry in both
		/// places with matching numbers.
		/// </summary>
		private static readonly Dictionary<int, EventKind> _keymap = new Dictionary<int, EventKind>
		{
			 {0, _recoards[0]} /* None */
			,{1, _recoards[1]} /* EventKind_MainStory */
			,{2, _recoards[2]} /* EventKind_SubStory */
			,{3, _recoards[3]} /* EventKind_OneShot_Special */
			,{4, _recoards[4]} /* EventKind_OneShot_GetItem */
			,{5, _recoards[5]} /* EventKind_OneShot_GrowDragon */
			,{6, _recoards[6]} /* EventKind_OneShot_RodSmith */
			,{7, _recoards[7]} /* EventKind_OneShot_Battle */
		};

		/// <summary>
		/// Gives the shared array, not a copy, so element changes are visible to all callers but
		/// not to Select.
		/// </summary>
		public static EventKind[] recoards
		{
			get
			{
				return _recoards;
			}
		}
			
		/// <summary>
		/// Fills the two properties that outside code can only read; records built here are not in
		/// the table.
		/// </summary>
		public EventKind(MasterEnum.EventKind id_, int value_)
		{
			id = id_;
			value = value_;
		}

		/// <summary>
		/// Looks up (int)id_; a key outside 0 to 7 returns null instead of throwing.
		/// </summary>
		public static EventKind Select(MasterEnum.EventKind id_)
		{
			EventKind ret;

			if(_keymap.TryGetValue((int)id_, out ret))
			{
				return ret;
			}
			
			return null;
		}

		public MasterEnum.EventKind id { get; private set; }

		public int                  value { get; private set; }
	}
}
