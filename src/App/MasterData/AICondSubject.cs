// AICondSubject: AI条件対象タイプ

using System.Collections.Generic;

namespace App.MasterData
{
	public class AICondSubject
	{
		private enum RIDX : int
		{
			 _0 /* None */ = 0
			,_1 /* MySelf */ = 1
			,_2 /* Enemy */ = 2
		}

		/// <summary>
		/// Three records with values 0 to 2, each built once when the type is initialized.
		/// </summary>
		private static readonly AICondSubject[] _recoards = new AICondSubject[]
		{
			 new AICondSubject(MasterEnum.AICondSubject.None, 0)
			,new AICondSubject(MasterEnum.AICondSubject.MySelf, 1)
			,new AICondSubject(MasterEnum.AICondSubject.Enemy, 2)
		};

		/// <summary>
		/// Keys equal each record's value, so this maps a stored integer back to its record.
		/// </summary>
		private static readonly Dictionary<int, AICondSubject> _keymap = new Dictionary<int, AICondSubject>
		{
			 {0, _recoards[0]} /* None */
			,{1, _recoards[1]} /* MySelf */
			,{2, _recoards[2]} /* Enemy */
		};

		public static AICondSubject[] recoards
		{
			get
			{
				return _recoards;
			}
		}
			
		public AICondSubject(MasterEnum.AICondSubject id_, int value_)
		{
			id = id_;
			value = value_;
		}

		/// <summary>
		/// Returns null when the integer cast of id_ is not 0, 1 or 2, so callers need a null
		/// check.
		/// </summary>
		public static AICondSubject Select(MasterEnum.AICondSubject id_)
		{
			AICondSubject ret;

			if(_keymap.TryGetValue((int)id_, out ret))
			{
				return ret;
			}
			
			return null;
		}

		public MasterEnum.AICondSubject id { get; private set; }

		public int                      value { get; private set; }
	}
}
