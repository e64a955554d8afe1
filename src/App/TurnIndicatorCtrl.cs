/*
 * Shows a turn number after an optional delay, saving the game first.
 */
namespace App
{
	/// <summary>
	/// ターン経過の表示
	/// </summary>
	public class TurnIndicatorCtrl : AppearUICtrl<TurnIndicatorCtrl>
	{
		/// delay秒後にturnを表示する（ターン経過のセーブポイント）
		public void Appear(int turn, float delay = 0f)
		{
			// The save happens at call time, before the delay runs out.
			GameData.Save();
			Appear(turn.ToString(), delay, 1.5f);
		}
	}
}
