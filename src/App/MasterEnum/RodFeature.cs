/*
 * Numbers RodFeature members from None 0 to Random 3, with MaxNum 4.
 */
namespace App.MasterEnum
{
	public enum RodFeature
	{
		None = 0,
		Revive,
		SkillGuageFull,
		Random,
		MaxNum,
	}
}
