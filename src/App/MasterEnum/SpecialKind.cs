/*
 * Numbers SpecialKind as None 0, Attack 1, Buff 2 and Heal 3, with MaxNum 4.
 */
namespace App.MasterEnum
{
	public enum SpecialKind
	{
		None = 0,
		Attack,
		Buff,
		Heal,
		MaxNum,
	}
}
