namespace App.MasterEnum
{
	/// <summary>
	/// ストーリー
	/// </summary>
	public enum Story
	{
		Unknown = 0,
		Story_00101 = 101,
		Story_00102 = 102,
		Story_00103 = 103,
		Story_00201 = 201,
		Story_00202 = 202,
		Story_00203 = 203,
		Story_00301 = 301,
		Story_00302 = 302,
		Story_00303 = 303,
		Story_00401 = 401,
		Story_00402 = 402,
		Story_00403 = 403,
		Story_00501 = 501,
		Story_00502 = 502,
		Story_00503 = 503,
		Story_00601 = 601,
		Story_00602 = 602,
		Story_00603 = 603,
		Story_00701 = 701,
		Story_00702 = 702,
		Story_00703 = 703,
	}
}
