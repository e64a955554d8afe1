/*
 * Atlas indexes from Common (0) to Rod (11). The last three names are aliases of IconsB.
 */
namespace App
{
	/// SpriteManager.AtlasPathsの添字
	public enum SpriteAtlasID
	{
		Common,
		MISC,
		Areana,
		BattleB,
		BattleP,
		Character,
		Numbers,
		IconsB,
		IconsP,
		Person,
		Speaker,
		Rod,

		// アイテム・アクセサリのアイコンはIconsBに入っている
		UI_Item = IconsB,
		/// <summary>
		/// The aliases share the value 7, so a switch cannot tell them apart.
		/// </summary>
		IconsA = IconsB,
		IconsI = IconsB,
	}
}
