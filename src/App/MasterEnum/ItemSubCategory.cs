/*
 * Item subcategory ids, numbered consecutively from 0 for None.
 */
namespace App.MasterEnum
{
	/// <summary>
	/// アイテム小分類
	/// </summary>
	public enum ItemSubCategory
	{
		None = 0,
		ADVFood = 1,
		SkillResetFood = 2,
		ABILvUpFood = 3,
		AllABILvUpFood = 4,
		SPLvUpFood = 5,
		AllSPLvUpFood = 6,
	}
}
