/*
 * RodTriggerType skips 3: None 0, Instant 1, Specific 2, Dead 4, MaxNum 5.
 */
namespace App.MasterEnum
{
	public enum RodTriggerType
	{
		None = 0,
		Instant = 1,
		Specific = 2,
		Dead = 4,
		MaxNum = 5,
	}
}
