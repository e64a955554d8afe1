/*
 * Holds a fixed two-record table pairing MasterEnum.SpecialEffPos members with integers, reachable
 * only through recoards.
 */
namespace App.MasterData
{
	#pragma warning disable 1591
	public class SpecialEffPos
	{
		public             MasterEnum.SpecialEffPos id       { get; private set; }
		public             int                      value    { get; private set; }

		public             SpecialEffPos(MasterEnum.SpecialEffPos id_, int value_)
		{
			id       = id_;
			value    = value_;
		}

		/// <summary>
		/// Only EnemyBody 0 and MyMouth 1; unlike the key-mapped tables there is no None record and
		/// no Select.
		/// </summary>
		private static readonly SpecialEffPos[] _recoards =  
		{
			new SpecialEffPos(MasterEnum.SpecialEffPos.EnemyBody, 0),
			new SpecialEffPos(MasterEnum.SpecialEffPos.MyMouth  , 1)
		};

		public static SpecialEffPos[] recoards
		{
			get
			{
				return _recoards;
			}
		}
	}
}
