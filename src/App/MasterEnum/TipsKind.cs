/*
 * Hint categories numbered from zero, with no None entry.
 */
namespace App.MasterEnum
{
	/// <summary>
	/// ヒント種類
	/// </summary>
	public enum TipsKind
	{
		TipsKind_Breeding = 0,
		TipsKind_Adventure = 1,
		TipsKind_Battle = 2,
		TipsKind_MISC = 3,
	}
}
