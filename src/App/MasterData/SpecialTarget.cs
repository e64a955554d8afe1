/*
 * Fixed three-record table pairing MasterEnum.SpecialTarget members with integers, read only
 * through recoards.
 */
namespace App.MasterData
{
	#pragma warning disable 1591
	public class SpecialTarget
	{
		public             MasterEnum.SpecialTarget id       { get; private set; }
		public             int                      value    { get; private set; }

		public             SpecialTarget(MasterEnum.SpecialTarget id_, int value_)
		{
			id       = id_;
			value    = value_;
		}

		/// <summary>
		/// Enemy is 1 and MySelf is 2, the reverse of RodTarget's order.
		/// </summary>
		private static readonly SpecialTarget[] _recoards =  
		{
			new SpecialTarget(MasterEnum.SpecialTarget.None,  0),
			new SpecialTarget(MasterEnum.SpecialTarget.Enemy, 1),
			new SpecialTarget(MasterEnum.SpecialTarget.MySelf,2)
		};

		public static SpecialTarget[] recoards
		{
			get
			{
				return _recoards;
			}
		}
	}
}
