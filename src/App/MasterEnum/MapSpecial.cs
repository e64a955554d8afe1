/*
 * Map special ids; each value is the key that MapSpecial.Select looks up.
 */
namespace App.MasterEnum
{
	/// <summary>
	/// 地図; 必殺技
	/// </summary>
	public enum MapSpecial
	{
		None = 0,
		MapSpecial_0101 = 101,
		MapSpecial_0102 = 102,
		MapSpecial_0201 = 201,
		MapSpecial_0202 = 202,
		MapSpecial_0301 = 301,
		MapSpecial_0302 = 302,
	}
}
