/*
 * Map status IDs, with explicit values that pair a hundreds group with a two-digit index.
 */
namespace App.MasterEnum
{
	/// <summary>
	/// 地図; ステータス
	/// </summary>
	public enum MapStatus
	{
		None = 0,
		MapStatus_0101 = 101,
		MapStatus_0102 = 102,
		MapStatus_0201 = 201,
		MapStatus_0202 = 202,
		MapStatus_0301 = 301,
		MapStatus_0302 = 302,
	}
}
