/*
 * Drives an HP bar made of a front bar, a trailing red bar and a blinking back effect, by setting
 * each bar transform's x scale to a rate. SetGuage snaps the front bar to the new rate on damage,
 * and on a heal it animates the front bar and snaps the red bar. BeginMoveRedGuage is called
 * separately and lets the red bar catch up to the front rate. Initialize must run first to find
 * the "front", "red" and "back_eff" children, and Tick must be called every frame.
 */
using DG.Tweening;
using System;
using UnityEngine;
using UnityEngine.UI;

namespace App.Battle
{
	public class HPGuageUICtrl
	{
		private Image _backEffImage;
		private Tween _backEffTween;
		
		private Work  _frontWork = new Work();
		private float _frontGuageRate = 1f;

		private Work  _redWork = new Work();
		private float _redGuageRate = 1f;

		
		/// <summary>
		/// Animation state for one bar; the outer class calls it through fields, so the struct is
		/// changed in place.
		/// </summary>
		struct Work
		{
			public float      _newRate;
			public float      _oldRate;
			public float      _timer;
			public Transform  _trans;
			public System.Action     _onComplete;
			
			public void SetGuage(float newRate, float oldRate, bool withInterpolate)
			{
				if (withInterpolate)
				{
					_timer = VarietyParam.instance.HPGuageAnimDuration;
				}
				else
				{
					// A tiny timer still lets the next Tick run once: the timer drops to 0,
					// timeRate becomes 1, and the bar jumps straight to newRate.
					_timer = 0.0001f;
				}
				_newRate = newRate;
				_oldRate = oldRate;
			}
			
			public void Tick(float deltaTime)
			{
				if (_trans == null)
					return;
				
				if (0f < _timer)
				{
					_timer = Mathf.Max(0f, _timer - deltaTime);
					// Example: with a duration of 0.5 and 0.2 left on the timer, timeRate is 0.6,
					// so the bar sits 60% of the way from oldRate to newRate.
					float timeRate = 1f - Mathf.Clamp01(_timer / VarietyParam.instance.HPGuageAnimDuration);
					float nowRate = Mathf.Lerp(_oldRate, _newRate, timeRate);
					Vector3 newScale = _trans.localScale;
					newScale.x = nowRate;
					_trans.localScale = newScale;
					
					if (_timer == 0f && _onComplete != null)
					{
						_onComplete();
						_onComplete = null;
					}
				}
			}
		}
		
		
		public void Initialize(Transform root)
		{
			var frontTrans = root.Find("front");
			var redTrans = root.Find("red");
			_backEffImage = root.Find("back_eff").GetComponent<Image>();
			_backEffImage.canvasRenderer.SetAlpha(0f);
			
			_frontWork._trans = frontTrans;
			_redWork._trans = redTrans;
		}
		
		
		public void Tick(float deltaTime)
		{
			_frontWork.Tick(deltaTime);
			_redWork.Tick(deltaTime);
		}
		
		
		public void SetGuage(float newRate, float oldRate)
		{
			// A rise counts as a heal; a drop or no change snaps the front bar without
			// interpolation.
			bool plus = (newRate > oldRate);
			
			_frontWork.SetGuage(newRate, oldRate, withInterpolate:plus);
			_frontGuageRate = newRate;
			
			if (plus)
			{
				// On a heal the red bar jumps to the new front rate at once.
				BeginMoveRedGuage(false);
			}
			
			float startThreshold = VarietyParam.instance.HPGuageBlinkStartThreshold;
			
			// The blink tween is created only once while below the threshold. It loops alpha along
			// sin over 0.75 s, peaking at 0.4.
			if (newRate < startThreshold && _backEffTween == null)
			{
				_backEffTween = DOTween.To(
					(t) => _backEffImage.canvasRenderer.SetAlpha(Mathf.Sin(t*Mathf.PI)*0.4f),
					0f, 1f, 0.75f
				).SetLoops(-1);
			}
			if(newRate >= startThreshold && _backEffTween != null)
			{
				_backEffTween.Kill();
				_backEffTween = null;
				_backEffImage.canvasRenderer.SetAlpha(0f);
			}
		}
		
		public void BeginMoveRedGuage(bool withInterpolate = true)
		{
			// The red bar animates from its last rate to the front rate. After damage this shows
			// the lost HP shrinking away.
			_redWork.SetGuage(_frontGuageRate, _redGuageRate, withInterpolate:withInterpolate);
			_redGuageRate = _frontGuageRate;
		}
	}
}
