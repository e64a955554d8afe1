/*
 * Numbers RodTarget as None 0, MySelf 1 and Enemy 2, with MaxNum 3.
 */
namespace App.MasterEnum
{
	public enum RodTarget
	{
		None = 0,
		MySelf,
		Enemy,
		MaxNum,
	}
}
