//--------------------------------------------
//ストーリー演出処理コマンド
//--------------------------------------------
namespace App.MasterEnum
{
	public enum StoryCmd
	{
		None,
		StoryCmd_Msg,				//メッセージ表示
		/// <summary>
		/// Set to 4, so 2 and 3 are unused; later members count up from here, and inserting one
		/// shifts every value after it.
		/// </summary>
		StoryCmd_Picture = 4,		//背景表示
		StoryCmd_Tutorial,			//チュートリアルイベント
		StoryCmd_GetMoney,			//お金獲得イベント
		StoryCmd_GetItem,			//アイテム獲得イベント
		StoryCmd_MsgMakeRuntime,	//メッセージ表示(ランタイム生成テキスト用)
		StoryCmd_EventCallback,		//イベントコールバック
		StoryCmd_JumpSeqNum,		//条件成功時に指定したシーケンスに移動
		StoryCmd_ExitEpisode,		//ストーリー演出終了
		StoryCmd_SetChara,			//キャラクター配置
		StoryCmd_UnSetChara,		//キャラクター撤去
		StoryCmd_MsgDialog,			//メッセージ表示(代入付き)
		StoryCmd_FadeIN,			//フェードイン
		StoryCmd_FadeOUT,			//フェードアウト
		StoryCmd_WaitSeconds,       //指定秒数停止
		StoryCmd_PlayEffects,       //パーティクル表示、再生
		StoryCmd_StopEffects,       //パーティクル停止、消去
		/// <summary>
		/// Equals 20, one past StopEffects, which is more than the member count because of the gap.
		/// </summary>
		MaxNum,
		
	}
}
