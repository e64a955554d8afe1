namespace App.MasterEnum
{
	public enum RodSmithEventReward
	{
		MaxNum = 4,
	}
}
