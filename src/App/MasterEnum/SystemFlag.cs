namespace App.MasterEnum
{
	/// <summary>
	/// システムフラグ
	/// </summary>
	public enum SystemFlag
	{
		None = 0,
		/// <summary>
		/// PrologueScene sets this flag after the prologue episode has finished playing.
		/// </summary>
		SystemFlag_GameInit = 1,
	}
}
