/*
 * Fixed four-record table, None 0 through Heal 3, exposed only as an array through recoards.
 */
namespace App.MasterData
{
	#pragma warning disable 1591
	public class SpecialKind
	{
		public             MasterEnum.SpecialKind id       { get; private set; }
		public             int                      value    { get; private set; }

		public             SpecialKind(MasterEnum.SpecialKind id_, int value_)
		{
			id       = id_;
			value    = value_;
		}

		private static readonly SpecialKind[] _recoards =  
		{
			new SpecialKind(MasterEnum.SpecialKind.None,      0),
			new SpecialKind(MasterEnum.SpecialKind.Attack,    1),
			new SpecialKind(MasterEnum.SpecialKind.Buff,      2),
			new SpecialKind(MasterEnum.SpecialKind.Heal,      3)
		};

		/// <summary>
		/// Returns the shared array; with no Select, callers find a kind by scanning it.
		/// </summary>
		public static SpecialKind[] recoards
		{
			get
			{
				return _recoards;
			}
		}
	}
}
