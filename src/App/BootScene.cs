/*
 * Chooses the first scene once the system is ready. Without the game-init flag it goes to
 * Prologue; with a pending release version, to VersionUpGuide. During the tutorial, story progress
 * picks ADV, World, Areana or Garden. Otherwise any launch URL is recorded in map history and may
 * send the player to World before the default Garden.
 */
using UnityEngine;
using System.Collections;
using App;
using App.Garden;
using App.World;

namespace App
{
    public class BootScene : SingletoneMonoBehaviour<BootScene>
    {
		/// <summary>
		/// Stays Garden outside the tutorial; only the tutorial switch reassigns it.
		/// </summary>
		SceneName				nextScene = SceneName.Garden;

		protected override void OnSystemReady()
		{
			base.OnSystemReady();

			StartCoroutine(CoStart());
		}

		IEnumerator CoStart ()
		{
			Debug.Log("BootScene.CoStart");
			// The version check comes first, so VersionUpGuide wins over both tutorial and URL
			// routing.
			if (SystemFlagData.GetFlag(MasterEnum.SystemFlag.SystemFlag_GameInit)) {
				if (GameData.current.releaseVer != VersionEnum.Empty) {
					SceneSystem.instance.ChangeScene(SceneName.VersionUpGuide, false);
					yield break;
				}
				if (GameData.current.IsInTutorial()) {
					switch (GameData.current.storyProgress) {
					case StoryProgress.GotoAdvScene:
					case StoryProgress.SelectAdvCourse:
					case StoryProgress.PlayAdv:
					case StoryProgress.GotoAreana:
						// Within these adventure steps, ADV is chosen only while advData reports
						// travelling to a destination, else World.
						nextScene = GameData.current.advData.IsGoingDestination() ? SceneName.ADV : SceneName.World;
						break;
					case StoryProgress.SelectEnemy:
					case StoryProgress.PlayBattle:
						nextScene = SceneName.Areana;
						break;

					default:
						nextScene = SceneName.Garden;
						break;
					}
					Debug.Log("BootScene. General launch in Tutorial. nextScene:" + nextScene);
					SceneSystem.instance.ChangeScene(nextScene, true);
				} else {
					string url = SystemObject.instance.FetchOpenURL();
					if (!url.IsNullOrWhiteSpace()) {
						Debug.Log("BootScene. URLScheme launch");
						MapHistoryData.current.AddURL(url);
						MapHistoryData.Save();
						// Without a current dragon the URL is only recorded and the default Garden
						// launch follows.
						if (GameData.current.currentDragon != null) {
							if (GameData.current.advData.goingOn) {
								// With an adventure running, Garden is told about the URL instead
								// of leaving the current trip.
								GardenCtrl.startParam._notifiyOpenURL = true;
								MapHistoryData.current.AddURL(url);
								MapHistoryData.Save();
							}
							else {
								// 好み診断でwebviewを終了した後、URLSchemeからの起動直後に目的地起動
								WorldCtrl.startParam._urlScheme = url;
								SceneSystem.instance.ChangeScene(SceneName.World, true);
								yield break;
							}
						}
					}
					ScreenFadeSystem.instance.ImageOUT(0f);
					Debug.Log("BootScene. General launch");
					SceneSystem.instance.ChangeScene(nextScene, true);
				}
			}
			else {
				Debug.Log("BootScene. First launch");
				SceneSystem.instance.ChangeScene(SceneName.Prologue, false);
			}
        }
    }
}
