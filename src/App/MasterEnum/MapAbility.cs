/*
 * Map ability ids; each value is the key that MapAbility.Select looks up.
 */
namespace App.MasterEnum
{
	/// <summary>
	/// 地図; 特殊能力
	/// </summary>
	public enum MapAbility
	{
		None = 0,
		MapAbility_0101 = 101,
		MapAbility_0102 = 102,
		MapAbility_0201 = 201,
		MapAbility_0202 = 202,
		MapAbility_0301 = 301,
		MapAbility_0302 = 302,
	}
}
