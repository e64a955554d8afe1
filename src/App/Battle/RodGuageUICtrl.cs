/*
 * Animates a gauge made of a front bar and a trailing red bar, and both always interpolate. The
 * red bar starts only when the front bar finishes, through the front bar's completion callback. An
 * optional "eff" image blinks while the front bar's rate is exactly full. Initialize must run
 * first, and Tick must be called every frame.
 */
using DG.Tweening;
using System;
using UnityEngine;
using UnityEngine.UI;


namespace App.Battle
{
	public class RodGuageUICtrl
	{
		struct Work
		{
			public float      _newRate;
			public float      _oldRate;
			public float      _timer;
			public Transform  _trans;
			public System.Action     _onComplete;
			public Image      _effImage;
			
			public void SetGuage(float newRate, float oldRate)
			{
				// Unlike the HP gauge, this always interpolates for the full HPGuageAnimDuration.
				_timer = VarietyParam.instance.HPGuageAnimDuration;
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
					
					if (_effImage != null)
					{
						// Exactly 1 is reached when the Lerp ends on a newRate of 1. The enabled
						// flag makes the yoyo fade start only once, and that fade swings alpha
						// down to 0 every 0.5 s.
						if (nowRate == 1)
						{
							if (_effImage.enabled == false)
							{
								_effImage.enabled = true;
								_effImage.DOKill();
								_effImage.DOFade(0, 0.5f).SetLoops(-1, LoopType.Yoyo);
							}
						}
						else
						{
							if (_effImage.enabled)
							{
								_effImage.enabled = false;
								_effImage.DOKill();
								// Restores full opacity that the stopped fade may have left partly
								// faded.
								_effImage.color = Color.white;
							}
						}
					}
				}
			}
		}
		
		private Work  _frontWork = new Work();
		private Work  _redWork = new Work();

		
		public void Initialize(Transform root)
		{
			var frontTrans = root.Find("front");
			var redTrans = root.Find("red");
			Image rodEffImage = null;
			var eff = root.Find("eff");
			if (eff != null)
			{
				rodEffImage = eff.GetComponent<Image>();
			}
			
			_frontWork._trans = frontTrans;
			_redWork._trans = redTrans;
			if (rodEffImage != null)
			{
				// The effect stays hidden until the front bar first animates at full.
				rodEffImage.enabled = false;
				_frontWork._effImage = rodEffImage;
			}
		}
		
		
		public void Tick(float deltaTime)
		{
			_frontWork.Tick(deltaTime);
			_redWork.Tick(deltaTime);
		}

		
		public void SetGuage(float newRate, float oldRate)
		{
			_frontWork.SetGuage(newRate, oldRate);
			// Replaces any callback still pending. The red bar then runs the same
			// oldRate-to-newRate animation after the front bar ends.
			_frontWork._onComplete = () => {
				_redWork.SetGuage(newRate, oldRate);
			};
		}
	}
}
