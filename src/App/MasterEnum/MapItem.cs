/*
 * Map item ids; the values equal the MapItem record keys.
 */
namespace App.MasterEnum
{
	/// <summary>
	/// 地図; アイテム
	/// </summary>
	public enum MapItem
	{
		None = 0,
		MapItem_0101 = 101,
		MapItem_0102 = 102,
		MapItem_0201 = 201,
		MapItem_0202 = 202,
		MapItem_0301 = 301,
		MapItem_0302 = 302,
	}
}
