/*
 * Holds one row of AI plan master data per instance, with properties settable only through the
 * constructor, plus a static lookup that finds a row by its enum id through an int-keyed
 * dictionary.
 */
using System.Collections.Generic;

namespace App.MasterData
{
	public partial class AIPlan
	{
		/// <summary>
		/// Returns the static array reference itself, not a copy, so every caller sees the same
		/// array instance.
		/// </summary>
		public static AIPlan[] recoards { get { return _recoards; } }
		public MasterEnum.AIPlan id { get; private set; }
		public int value { get; private set; }

		public int setID { get; private set; }
		public int subID { get; private set; }

		public float thinkInterval { get; private set; }

		public int spAttackRatio { get; private set; }
		public int spHealRatio { get; private set; }
		public int spBuffRatio { get; private set; }
		public int noneRatio { get; private set; }

		public AICond cond1 { get; private set; }
		public AICond cond2 { get; private set; }
		public AICond cond3 { get; private set; }

		public AIPlan(MasterEnum.AIPlan id_, int value_, int setID_, int subID_, float thinkInterval_, int spAttackRatio_, int spHealRatio_, int spBuffRatio_, int noneRatio_, 
			AICond cond1_, AICond cond2_, AICond cond3_)
		{
			this.id = id_;
			this.value = value_;

			this.setID = setID_;
			this.subID = subID_;

			this.thinkInterval = thinkInterval_;

			this.spAttackRatio = spAttackRatio_;
			this.spHealRatio = spHealRatio_;
			this.spBuffRatio = spBuffRatio_;
			this.noneRatio = noneRatio_;

			this.cond1 = cond1_;
			this.cond2 = cond2_;
			this.cond3 = cond3_;
		}
		
		static private readonly AIPlan[] _recoards;
		static private readonly Dictionary<int, AIPlan> _keymap;
		
		/// <summary>
		/// Casts the enum id to int to search _keymap; an id with no entry returns null, so callers
		/// must check the result before using it.
		/// </summary>
		static public AIPlan Select(MasterEnum.AIPlan id_)
		{
			AIPlan ret;
			if (_keymap.TryGetValue((int)id_, out ret))
			{
				return ret;
			}
			
			return null;
		}
		

	}
}
