/*
 * Numbers SpecialCategory from None 0 to Heal 6, so MaxNum becomes 7.
 */
namespace App.MasterEnum
{
	public enum SpecialCategory
	{
		None = 0,
		FangAttack = 1,
		BreathAttack = 2,
		BeamAttack = 3,
		EarthQuake = 4,
		Buff = 5,
		Heal = 6,
		MaxNum,
	}
}
