/*
 * Numbers RodTriggerableNumType as None 0, OnceBattle 1 and OnceRound 2, with MaxNum 3.
 */
namespace App.MasterEnum
{
	public enum RodTriggerableNumType
	{
		None = 0,
		OnceBattle,
		OnceRound,
		MaxNum,
	}
}
