/*
 * Plays the prologue episode on first boot, then marks the game initialized, saves and moves to
 * the Garden scene. The finishing steps run only on a pass where TryPlayEpisode returns false.
 */
using UnityEngine;

namespace App
{
	/// <summary>
	/// 初回起動（SystemFlag_GameInit 未設定）で BootScene から来るシーン.
	/// プロローグのエピソードを再生し、フラグを立ててセーブし、ガーデンへ.
	/// </summary>
	public class PrologueScene : SceneCtrl
	{
		public override SceneName sceneName { get { return SceneName.Prologue; } }

		public override void OnStartScene(SceneStartCause startCause)
		{
			base.OnStartScene(startCause);

			// 再生後は StorySystem が RestartByStorySystem でここに戻す（再生済みなので再生されない）
			if (StorySystem.instance.TryPlayEpisode(MasterEnum.Episode.Episode_Prologue)) {
				return;
			}

			Debug.Log("PrologueScene: done");
			// The flag is set before GameData.Save so the saved data records it; without it the
			// next boot would come back here.
			SystemFlagData.SetFlag(MasterEnum.SystemFlag.SystemFlag_GameInit, true);
			GameData.Save();
			SceneSystem.instance.ChangeScene(SceneName.Garden);
		}
	}
}
