using App.MasterEnum;

namespace App.MasterData
{
	/// <summary>
	/// AIの条件設定
	/// </summary>
	public class AICond
	{
		public AICond(bool reverse_, AICondSubject subject_, AICondKey key_, int intParam_, StatusEffect SEParam_, StatusEffectKind SEKParam_, AICondOp condOp_, AILogicalOp nextOp_)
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
		public AICondSubject subject { get; private set; }
		public AICondKey key { get; private set; }
		public int intParam { get; private set; }
		public StatusEffect SEParam { get; private set; }
		public StatusEffectKind SEKParam { get; private set; }
		public AICondOp condOp { get; private set; }
		public AILogicalOp nextOp { get; private set; }

		private static readonly AICond[] _recoards = new AICond[]{
		};

		public static AICond[] recoards { get { return _recoards; } }
	}
}
