namespace App
{
	/// キャラのプレハブ種別（CharaSetup.Setup）
	public enum CharaType
	{
		/// <summary>
		/// Members take implicit values from 0 in order, so inserting one shifts every later value.
		/// </summary>
		None,
		Breeder,
		SizeM,
		Lucky,
	}
}
