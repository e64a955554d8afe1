/*
 * Numbers SpecialExEffect from None 0 to ExDmgGround 8, so MaxNum becomes 9.
 */
namespace App.MasterEnum
{
	public enum SpecialExEffect
	{
		None = 0,
		MissHit = 1,
		HPRateDmg1 = 2,
		HPRateDmg2 = 3,
		SPDBaseDmg = 4,
		Drain = 5,
		AddCRI = 6,
		IgnoreDEF = 7,
		ExDmgGround = 8,
		MaxNum,
	}
}
