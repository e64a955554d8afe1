using UnityEngine;

namespace App
{
	/// <summary>
	/// チート対策. セーブする値はACTkのObscured型で持ち、時計の巻き戻しはGameClockが防ぐ.
	/// ACTkの検出器（スピードハック等）はこのプロジェクトでは使わないので、セットアップですることは無い.
	/// </summary>
	public class AntiCheatSystem : SingletoneMonoBehaviour<AntiCheatSystem>
	{
		/// <summary>
		/// Only logs. No detectors are started here.
		/// </summary>
		public void Setup()
		{
			Debug.Log("AntiCheatSystem.Setup");
		}
	}
}
