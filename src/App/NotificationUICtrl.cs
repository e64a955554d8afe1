/*
 * Shows the localized map-obtained notice through the AppearUICtrl base, with zero delay.
 */
namespace App
{
	/// <summary>
	/// お知らせ表示（URLスキームで地図を得たときなど）
	/// </summary>
	public class NotificationUICtrl : AppearUICtrl<NotificationUICtrl>
	{
		/// 地図を得たお知らせ
		public void AppearGetMap()
		{
			Appear(LTX.NotifyUI_GetMap, 0f, 3f);
		}
	}
}
