/*
 * Keeps a fixed nine-record table pairing MasterEnum.SpecialExEffect members with integers 0 to 8,
 * read through recoards. There is no lookup method, so finding one record means scanning the
 * array.
 */
namespace App.MasterData
{
	#pragma warning disable 1591
	public class SpecialExEffect
	{
		public             MasterEnum.SpecialExEffect id       { get; private set; }
		public             int                        value    { get; private set; }

		public             SpecialExEffect(MasterEnum.SpecialExEffect id_, int value_)
		{
			id       = id_;
			value    = value_;
		}

		/// <summary>
		/// Array position equals value for each record, so recoards[n] has value n for n from 0 to
		/// 8.
		/// </summary>
		private static readonly SpecialExEffect[] _recoards =  
		{
			new SpecialExEffect(MasterEnum.SpecialExEffect.None,      0),
			new SpecialExEffect(MasterEnum.SpecialExEffect.MissHit,   1),
			new SpecialExEffect(MasterEnum.SpecialExEffect.HPRateDmg1,2),
			new SpecialExEffect(MasterEnum.SpecialExEffect.HPRateDmg2,3),
			new SpecialExEffect(MasterEnum.SpecialExEffect.SPDBaseDmg,4),
			new SpecialExEffect(MasterEnum.SpecialExEffect.Drain,     5),
			new SpecialExEffect(MasterEnum.SpecialExEffect.AddCRI,    6),
			new SpecialExEffect(MasterEnum.SpecialExEffect.IgnoreDEF, 7),
			new SpecialExEffect(MasterEnum.SpecialExEffect.ExDmgGround, 8)
		};

		public static SpecialExEffect[] recoards
		{
			get
			{
				return _recoards;
			}
		}
	}
}
