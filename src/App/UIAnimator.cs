/*
 * Plays open and close transitions for a UI element using a DOTween tween that runs from 0 to 1 or
 * back. The tween drives the CanvasGroup alpha plus an optional slide or scale punch. Initialize
 * records the rest position and scale once, and Open and Close stop any running tween before
 * starting a new one. The animating flag stays true until a tween completes or is stopped.
 */
using UnityEngine;
using DG.Tweening;
using System;

namespace App
{
	public class UIAnimator : MonoBehaviour
	{    

		public enum MoveType
		{
			Slide = 0,
			Punch = 1,
			Fade  = 2,
		}    


		public enum Direction
		{
			Right = 0,
			Left  = 1,
			Up    = 2,
			Down  = 3,
		}        

		private Vector3 _orgPos = Vector3.zero;
		private Vector3 _orgScale = Vector3.zero;
		[SerializeField]
		private MoveType _moveType;
		[SerializeField]
		private Direction _direction;
		[SerializeField]
		private bool _manualControl;
		private Boolean _initialized;

		private CanvasGroup _canvasGroup;
		private Tween _fadeTween;

		public Boolean manualControl
		{
			get { return _manualControl; }
		}
		public Boolean animating { get; set; }

		float _currentAnimationDuration;
		public float currentAnimationDuration
		{
			get { return _currentAnimationDuration; }
		}
		/** 
         * 初期化
         **/
		public void Initialize()
		{
			// Runs only once, so the rest position and scale captured here are reused by every
			// later tween, even if the transform moves afterward.
			if(_initialized)
			{
				return;
			}
			_initialized = true;

			if(_canvasGroup == null)
			{
				_canvasGroup = gameObject.GetOrAddComponent<CanvasGroup>();
			}

			_orgPos = transform.localPosition;
			_orgScale = transform.localScale;
		}

		/** 
         * オープン
         **/
		public void Open()
		{
			// Does nothing while the object is inactive in the hierarchy, leaving alpha and
			// transform untouched.
			if(!gameObject.activeInHierarchy)
			{
				return;
			}

			Initialize();
			// Killing the previous tween first keeps two tweens from writing alpha and position at
			// the same time.
			Stop();
			SetUpdate(false, 1f); 
		}

		/** 
         * クローズ
         **/
		public void Close()
		{
			if(!gameObject.activeInHierarchy)
			{
				return;
			}

			Initialize();
			Stop();
			// Closing runs at half the open duration and ends at alpha 0, but the object stays
			// active.
			SetUpdate(true, 0.5f);
		}

		/** 
         * 停止
         **/
		private void Stop()
		{
			// animating is cleared only when a tween was actually running.
			if(_fadeTween != null)
			{
				_fadeTween.Kill();
				_fadeTween = null;

				// 再生終了
				animating = false;
			}
		}

		/** 
        * 更新処理を生成する
		* @param reverse	消去アニメーションならtrue
        **/
		private void SetUpdate(Boolean reverse, float durationRate)
		{
			animating = true;

			var value1 = reverse ? 1.0f : 0.0f;
			var value2 = reverse ? 0.0f : 1.0f;

			// For example, with UiOpenAnimationDuration at 0.4, Open runs for 0.4 seconds and
			// Close for 0.2.
			_currentAnimationDuration = VarietyParam.instance.UiOpenAnimationDuration * durationRate;


			// Uses OutExpo easing and runs in late update, and the true argument makes DOTween
			// ignore Time.timeScale.
			_fadeTween = DOTween.To(TweenFunc, value1, value2, _currentAnimationDuration).SetEase(Ease.OutExpo).SetUpdate(UpdateType.Late, true).OnComplete(() =>
				{
                // 再生終了
                animating = false;

					_fadeTween = null;
				});
		}


		/** 
         * 更新処理
         **/
		private void TweenFunc(float v)
		{
			_canvasGroup.alpha = v;

			float bounceValue = VarietyParam.instance.UIOpenSlidePixel;

			switch (_moveType)
			{
				case MoveType.Slide:
				// The offset is the full slide distance at v = 0 and zero at v = 1. For example,
				// with 40 pixels and Right at v = 0.5, the element sits 20 to the right of its
				// rest x.
				float tmpvalue = bounceValue * (1 - v);
				switch(_direction)
				{
					case Direction.Right:
						transform.localPosition = new Vector3(_orgPos.x + tmpvalue, _orgPos.y, _orgPos.z);
						break;
					case Direction.Left:
						transform.localPosition = new Vector3(_orgPos.x - tmpvalue, _orgPos.y, _orgPos.z);
						break;
					case Direction.Up:
						transform.localPosition = new Vector3(_orgPos.x, _orgPos.y + tmpvalue, _orgPos.z);
						break;
					case Direction.Down:
						transform.localPosition = new Vector3(_orgPos.x, _orgPos.y - tmpvalue, _orgPos.z);
						break;
					default:
						break;
				}
				break;
				case MoveType.Punch:
				// The curve value scales the recorded rest scale on all three axes.
				float tmpPunch = VarietyParam.instance.WindowOpenPunchCurve.Evaluate(v);
				transform.localScale = new Vector3(_orgScale.x * tmpPunch, _orgScale.y * tmpPunch, _orgScale.z * tmpPunch);
				break;
				// Fade relies only on the alpha set above.
				case MoveType.Fade:
				break;
				default:
				break;
			}
		}
	}
}
