/*
 * Numbers SpecialEffPos as EnemyBody 0 and MyMouth 1, with MaxNum 2.
 */
namespace App.MasterEnum
{
	public enum SpecialEffPos
	{
		EnemyBody = 0,
		MyMouth = 1,
		MaxNum,
	}
}
