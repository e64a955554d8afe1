namespace App.MasterEnum
{
	/// <summary>
	/// 地図の分類
	/// </summary>
	public enum MapCategory
	{
		/// <summary>
		/// None is 0, the default for an unset field of this type.
		/// </summary>
		None = 0,
		Cave = 1,
		Special = 2,
		Ability = 3,
	}
}
