/*
 * Item category ids; the numeric values are the keys of the ItemCategory master table's lookup.
 */
namespace App.MasterEnum
{
	/// <summary>
	/// アイテム分類
	/// </summary>
	public enum ItemCategory
	{
		None = 0,
		ItemCategory_Food = 1,
		ItemCategory_Ability = 2,
		ItemCategory_Special = 3,
		ItemCategory_Accessory = 4,
		ItemCategory_Contract = 5,
		ItemCategory_Map = 6,
	}
}
