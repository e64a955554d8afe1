/*
 * Acts as a pass-through scene: a parameter stored statically before entering is taken once
 * OnAfterSceneStartTick runs and handed to SceneSystem.ChangeScene.
 */
using UnityEngine;

namespace App
{
	public class BlankScene : SceneCtrl
	{
		public override SceneName sceneName { get { return SceneName.Blank; } }

		public static void SetChangeSceneParam(SceneSystem.ChangeSceneParam param)
		{
			_changeSceneParam = param;
		}

		protected override void OnAfterSceneStartTick()
		{
			// A default nextScene means nothing is pending, so the scene stays blank.
			if (_changeSceneParam.nextScene == default(SceneName)) {
				return;
			}

			Debug.Log("BlankScene: ChangeScene: " + _changeSceneParam.nextScene);
			SceneSystem.ChangeSceneParam param = _changeSceneParam;
			// Cleared before the change so a later visit without a new parameter does not repeat
			// this transition.
			_changeSceneParam = default(SceneSystem.ChangeSceneParam);
			SceneSystem.instance.ChangeScene(param);
		}

		static SceneSystem.ChangeSceneParam		_changeSceneParam = default(SceneSystem.ChangeSceneParam);
	}
}
