/*
 * Numbers categories from None 0 through StCommentCategory_ALL 13, with MaxNum 14. StComment's
 * table uses only StCommentCategory_Rank, so selecting any other category returns an empty list.
 */
namespace App.MasterEnum
{
	public enum StCommentCategory
	{
		None = 0,
		StCommentCategory_Rank,
		StCommentCategory_Turn,
		StCommentCategory_Race,
		StCommentCategory_Personality,
		StCommentCategory_WinNum,
		StCommentCategory_Prize,
		StCommentCategory_HP,
		StCommentCategory_POW,
		StCommentCategory_HIT,
		StCommentCategory_DEF,
		StCommentCategory_AVO,
		StCommentCategory_SPD,
		StCommentCategory_ALL,
		MaxNum,
	}
}
