/*
 * An immutable AI condition record: a reverse flag, the subject and key to test, an int and two
 * status-effect parameters, a comparison operator, and the logical operator that joins it to the
 * next condition. Values are set only through the constructor, and a static table of records is
 * exposed.
 */
using App.MasterEnum;

namespace App.MasterData
{
	/// <summary>
	/// AIの条件設定
	/// </summary>
	public class AICond
	{
		public AICond(bool reverse_, MasterEnum.AICondSubject subject_, MasterEnum.AICondKey key_, int intParam_, MasterEnum.StatusEffect SEParam_, MasterEnum.StatusEffectKind SEKParam_, MasterEnum.AICondOp condOp_, MasterEnum.AILogicalOp nextOp_)
		{
			this.reverse    = reverse_;
			this.subject    = subject_;
			this.key        = key_;
			this.intParam   = intParam_;
			this.SEParam    = SEParam_;
			this.SEKParam   = SEKParam_;
			this.condOp     = condOp_;
			this.nextOp     = nextOp_;
		}

		public bool reverse { get; private set; }
		public MasterEnum.AICondSubject subject { get; private set; }
		public MasterEnum.AICondKey key { get; private set; }
		public int intParam { get; private set; }
		public MasterEnum.StatusEffect SEParam { get; private set; }
		public MasterEnum.StatusEffectKind SEKParam { get; private set; }
		public MasterEnum.AICondOp condOp { get; private set; }
		public MasterEnum.AILogicalOp nextOp { get; private set; }

		private static readonly AICond[] _recoards = new AICond[]{
		};

		/// <summary>
		/// Returns the shared array itself; it has no elements, so iterating over it yields
		/// nothing.
		/// </summary>
		public static AICond[] recoards { get { return _recoards; } }
	}
}
