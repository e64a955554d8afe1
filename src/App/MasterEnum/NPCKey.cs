namespace App.MasterEnum
{
	/// <summary>
	/// NPCキャラクター
	/// </summary>
	public enum NPCKey
	{
		None = 0,
		/// <summary>
		/// None is 0, the default for an unset field of this type.
		/// </summary>
		Balloon = 1,
		Balloon_R = 2,
	}
}
