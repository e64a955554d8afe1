/*
 * SpecialTarget gives Enemy 1 and MySelf 2, reversed from RodTarget, with MaxNum 3.
 */
namespace App.MasterEnum
{
	public enum SpecialTarget
	{
		None = 0,
		Enemy,
		MySelf,
		MaxNum,
	}
}
