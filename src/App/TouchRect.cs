/*
 * Makes an object touchable by registering it with the current scene while a callback is set. A
 * touch hits when its squared world distance from the object's position plus an offset is within
 * the radius squared. A hit plays the decide sound before the callback runs.
 */
using	UnityEngine;

namespace App
{
	[RequireComponent(typeof(RectTransform))]
	public class TouchRect: MonoBehaviour
	{
		private System.Action		_onTouch;
		[SerializeField] float		_radius	= 100.0f;
		[SerializeField] Vector3	_offset	= Vector3.zero;

		public void SetAction(System.Action onTouch)
		{
			var		currentScene	= SceneSystem.GetCurrent<SceneCtrl>();
			if( currentScene != null )
			{
				if( _onTouch != null && onTouch == null )
				{
					Debug.Log("RemoveTouchRect:" + Utility.MakeHierarchyPath(transform) + " Scene:" + currentScene.sceneName);
					currentScene.RemoveTouchRect(this);
				}

				if( onTouch != null )
				{
					Debug.Log("AddTouchRect:" + Utility.MakeHierarchyPath(transform) + " Scene:" + currentScene.sceneName);
					currentScene.AddTouchRect(this);
				}
			}
			
			_onTouch	= onTouch;
		}

		public float CalcSqrDistance(Vector3 wldTouchPos)
		{
			// Returns -1 for a miss so that callers can compare non-negative hits; for example a
			// radius of 100 and a distance of 60 give 3600.
			if( _onTouch == null ) { return -1.0f; }
			if( gameObject.activeInHierarchy == false ) { return -1.0f; }

			Vector3	basePos		= transform.position + _offset;
			float	sqrDistance	= (basePos-wldTouchPos).sqrMagnitude;
			if( sqrDistance > _radius*_radius ) { return -1.0f; }

			return sqrDistance;
		}

		public void OnTouch()
		{
			AudioManager.instance.PlaySE(MasterEnum.SoundEffect.Decide);
			_onTouch();
		}
	}
}
