namespace App
{
	/// <summary>
	/// ターン経過の表示
	/// </summary>
	public class TurnIndicatorCtrl : AppearUICtrl<TurnIndicatorCtrl>
	{
		/// delay秒後にturnを表示する
		public void Appear(int turn, float delay = 0f)
		{
			Appear(turn.ToString(), delay, 1.5f);
		}
	}
}
