/*
 * Numbers SetCharaAnim from Stand 0 to Sit2 2, with MaxNum 3.
 */
namespace App.MasterEnum
{
	public enum SetCharaAnim
	{
		Stand = 0,
		Sit,
		Sit2,
		MaxNum,
	}
}
