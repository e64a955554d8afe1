/*
 * Plays SpriteData animations on the SpriteRenderer on the same object. Play looks up the named
 * animation and hands it to an AnimationDriver. Update advances the driver, or the caller does
 * through UpdateAnimation when selfUpdate is off. After each play or tick, ApplyFrame copies the
 * current frame's sprite to the renderer and places the transform from the summed pixel offsets. A
 * separate tint color is tweened with DOTween and only stored.
 */
using DG.Tweening;
using UnityEngine;
using App.SpriteAnim;

namespace App
{
	/// <summary>
	/// SPA（SpriteData）のアニメーションを再生し、SpriteRendererに反映する
	/// </summary>
	[RequireComponent(typeof(SpriteRenderer))]
	public class SpriteCtrl : MonoBehaviour
	{
		/// Updateで自分でアニメーションを進めるか（falseならUpdateAnimationで進める）
		public bool selfUpdate = true;

		/// 位置のオフセット（ピクセル）
		public Vector2 baseOffset;

		SpriteData _data;
		readonly AnimationDriver _driver = new AnimationDriver();
		AnimationName _playedAnimationName = AnimationName.MaxNum;
		Vector2 _playOffset;
		SpriteRenderer _spriteRenderer;
		Color _tintColor = Color.white;
		Tween _tintTween;

		public SpriteRenderer spriteRenderer
		{
			get { return _spriteRenderer ?? (_spriteRenderer = GetComponent<SpriteRenderer>()); }
		}

		public SpriteRenderer GetSpriteRenderer()
		{
			return spriteRenderer;
		}

		/// ピクセルからユニットへの変換率
		public float currentUnitPerPixel
		{
			// Falls back to 100 pixels per unit when no data is set, which matches SpriteData's
			// default.
			get { return 1.0f / (_data != null ? _data.pixelsPerUnit : 100.0f); }
		}

		public void SetData(SpriteData data)
		{
			_data = data;
			_driver.Reset();
		}

		public string GetDataName()
		{
			return _data != null ? _data.name : null;
		}

		public void Play(AnimationName animationName, float speedRate = 1.0f)
		{
			Play(animationName, Vector2.zero, speedRate);
		}

		/// データに無いアニメーションは再生せずに終わる
		public void Play(AnimationName animationName, Vector2 offset, float speedRate = 1.0f)
		{
			// The requested name and offset are recorded even when the animation is missing, so
			// GetPlayedAnimationName reports what was requested, not what is showing.
			_playedAnimationName = animationName;
			_playOffset = offset;

			var anim = _data != null ? _data.GetAnimation(animationName) : null;
			// An animation with no frames is treated like a missing one.
			if (anim != null && anim.frames.Count > 0)
			{
				_driver.Play(anim, speedRate);
			}
			else
			{
				_driver.Reset();
			}
			// Applied at once so the first frame shows without waiting for the next tick.
			ApplyFrame();
		}

		public bool IsPlaying()
		{
			// A paused animation still counts as playing.
			return (_driver.state == AnimationState.Play || _driver.state == AnimationState.Pause)
				&& _driver.animationName != AnimationName.MaxNum;
		}

		public bool IsPlaying(AnimationName animationName)
		{
			return IsPlaying() && _driver.animationName == animationName;
		}

		public bool IsPlayingOnceAnim()
		{
			return IsPlaying() && _driver.wrapMode == SpriteData.WrapMode.Once;
		}

		/// 現在のフレームが攻撃のヒットフレームか
		public bool IsAttackHitFrame()
		{
			SpriteData.Frame frame;
			return IsPlaying() && _driver.GetCurrentFrame(out frame) && (frame._flags & SpriteData.FrameFlag.AttackHit) != 0;
		}

		public AnimationName GetPlayedAnimationName()
		{
			return _playedAnimationName;
		}

		public bool GetCurrentFrame(out SpriteData.Frame frame)
		{
			return _driver.GetCurrentFrame(out frame);
		}

		public Vector2 GetCurrentFramePosOffset()
		{
			SpriteData.Frame frame;
			return GetCurrentFrame(out frame) ? frame._offset : Vector2.zero;
		}

		public void Pause()
		{
			_driver.Pause();
		}

		public void Resume()
		{
			_driver.Resume();
		}

		public void SetVisibility(bool visible)
		{
			spriteRenderer.enabled = visible;
		}

		public bool GetVisibility()
		{
			return spriteRenderer.enabled;
		}

		public void SetColor(Color color)
		{
			spriteRenderer.color = color;
		}

		/// 加算する色（シェーダーで使う色なので値だけを持つ）
		public void SetTintColor(Color color)
		{
			// Stops a running fade so that it cannot overwrite the new color on its next step.
			if (_tintTween != null) _tintTween.Kill();
			_tintColor = color;
		}

		public void FadeTintColor(Color color, float duration, Ease ease)
		{
			if (_tintTween != null) _tintTween.Kill();
			// from holds the color at call time, so a fade started in the middle of another one
			// continues from where that one stopped.
			var from = _tintColor;
			_tintTween = DOTween.To(t => _tintColor = Color.Lerp(from, color, t), 0.0f, 1.0f, duration).SetEase(ease);
		}

		void Update()
		{
			if (selfUpdate)
			{
				UpdateAnimation(Time.deltaTime);
			}
		}

		public void UpdateAnimation(float deltaTime)
		{
			_driver.Tick(deltaTime);
			ApplyFrame();
		}

		void ApplyFrame()
		{
			SpriteData.Frame frame;
			if (!_driver.GetCurrentFrame(out frame))
			{
				// With no current frame, the sprite and position stay as they were.
				return;
			}
			spriteRenderer.sprite = frame._sprite;
			// Example at 100 pixels per unit: baseOffset (0,10), play offset (5,0) and frame
			// offset (2,-4) give localPosition (0.07, 0.06). The Vector2 conversion sets z to 0.
			transform.localPosition = (baseOffset + _playOffset + frame._offset) * currentUnitPerPixel;
		}
	}
}
