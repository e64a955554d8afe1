/*
 * Cave map ids; the values equal the MapCave record keys.
 */
namespace App.MasterEnum
{
	/// <summary>
	/// 地図; 洞窟
	/// </summary>
	public enum MapCave
	{
		None = 0,
		MapCave_0101 = 101,
		MapCave_0102 = 102,
		MapCave_0201 = 201,
		MapCave_0202 = 202,
		MapCave_0301 = 301,
		MapCave_0302 = 302,
	}
}
