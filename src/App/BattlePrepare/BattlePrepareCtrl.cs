/*
 * Scene controller for the battle-prepare screen; its only job is to report
 * SceneName.BattlePrepare to the SceneCtrl base.
 */
using UnityEngine;
using UnityEngine.EventSystems;
using UnityEngine.UI;

namespace App.BattlePrepare
{
	public class BattlePrepareCtrl : SceneCtrl
	{
		public override SceneName sceneName
		{
			get { return SceneName.BattlePrepare; }
		}
	}
}
