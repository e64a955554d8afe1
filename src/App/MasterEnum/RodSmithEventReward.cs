/*
 * Numbers RodSmithEventReward_0000 through _0003 as 0 to 3, with MaxNum 4.
 */
namespace App.MasterEnum
{
	public enum RodSmithEventReward
	{
		RodSmithEventReward_0000 = 0,
		RodSmithEventReward_0001 = 1,
		RodSmithEventReward_0002 = 2,
		RodSmithEventReward_0003 = 3,
		MaxNum = 4,
	}
}
