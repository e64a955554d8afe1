// Stands in for DOTween's extension methods: the settings (TweenSettingsExtensions), the controls
// (TweenExtensions) and the shortcut tweens on engine and UI objects (ShortcutExtensions).
using System;
using UnityEngine;
using UnityEngine.UI;

namespace DG.Tweening
{
	public static class TweenSettingsExtensions
	{
		public static T SetEase<T>(this T t, Ease ease) where T : Tween { t.ease = ease; return t; }
		public static T SetEase<T>(this T t, Ease ease, float overshoot) where T : Tween { t.ease = ease; t.overshoot = overshoot; return t; }
		public static T SetLoops<T>(this T t, int loops) where T : Tween { return t.SetLoops(loops, t.loopType); }
		public static T SetLoops<T>(this T t, int loops, LoopType loopType) where T : Tween
		{
			if (!t.started) { t.loops = loops == 0 ? 1 : loops; t.loopType = loopType; }
			return t;
		}
		public static T SetUpdate<T>(this T t, bool isIndependentUpdate) where T : Tween { t.independentUpdate = isIndependentUpdate; return t; }
		public static T SetUpdate<T>(this T t, UpdateType updateType, bool isIndependentUpdate = false) where T : Tween
		{
			t.updateType = updateType;
			t.independentUpdate = isIndependentUpdate;
			return t;
		}
		public static T OnComplete<T>(this T t, TweenCallback action) where T : Tween { t.onComplete = action; return t; }

		public static Sequence Append(this Sequence s, Tween t)
		{
			s.lastStart = s.duration;
			s.Add(s.duration, t, null);
			return s;
		}
		public static Sequence Join(this Sequence s, Tween t) { s.Add(s.lastStart, t, null); return s; }
		public static Sequence Insert(this Sequence s, float atPosition, Tween t)
		{
			s.lastStart = atPosition;
			s.Add(atPosition, t, null);
			return s;
		}
		public static Sequence AppendInterval(this Sequence s, float interval) { s.lastStart = s.duration; s.duration += interval; return s; }
		public static Sequence PrependInterval(this Sequence s, float interval) { s.Shift(interval); return s; }
		public static Sequence AppendCallback(this Sequence s, TweenCallback callback) { s.Add(s.duration, null, callback); return s; }
	}

	public static class TweenExtensions
	{
		// Stops the tween; complete first moves it to its end (OnComplete fires), unless it loops forever.
		public static void Kill(this Tween t, bool complete = false)
		{
			if (t == null || !t.active) return;
			if (complete && t.loops >= 0 && !t.completed) t.Goto(t.fullDuration);
			t.active = false;
			DOTween.tweens.Remove(t);
		}

		// Plays the tween again from its start.
		public static void Restart(this Tween t, bool initializeCallback = true)
		{
			if (t != null && t.active) t.Rewind();
		}

		public static CustomYieldInstruction WaitForCompletion(this Tween t)
		{
			return new WaitWhile(() => t.active && !t.completed);
		}
	}

	public static class ShortcutExtensions
	{
		static readonly System.Random shakeRandom = new System.Random();

		static Tweener Float(object target, Func<float> get, Action<float> set, float end, float duration)
		{
			var from = 0f;
			return DOTween.Add(new Tweener(target, duration, () => from = get(), p => set(from + (end - from) * p)));
		}

		static Tweener Vector(object target, Func<Vector3> get, Action<Vector3> set, Vector3 end, float duration, bool snapping)
		{
			var from = Vector3.zero;
			return DOTween.Add(new Tweener(target, duration, () => from = get(), p => set(Snap(from + (end - from) * p, snapping))));
		}

		// A tween of an offset around the start that dies down to nothing at the end.
		static Tweener Vibrate(object target, Func<Vector3> get, Action<Vector3> set, float duration, Func<float, Vector3> offset)
		{
			var from = Vector3.zero;
			return DOTween.Add(new Tweener(target, duration, () => from = get(), p => set(from + offset(p)))).SetEase(Ease.Linear);
		}

		static Vector3 Snap(Vector3 v, bool snapping)
		{
			return snapping ? new Vector3((float)Math.Round(v.x), (float)Math.Round(v.y), (float)Math.Round(v.z)) : v;
		}

		static Vector3 Punch(Vector3 punch, float p, int vibrato, float elasticity)
		{
			var wave = (float)Math.Sin(p * vibrato * Math.PI);
			if (wave < 0f) wave *= elasticity;
			return punch * (wave * (1f - p));
		}

		public static int DOKill(this Component target, bool complete = false) { return DOTween.Kill(target, complete); }

		public static Tweener DOFade(this Graphic target, float endValue, float duration)
		{
			return Float(target, () => target.color.a, a => { var c = target.color; c.a = a; target.color = c; }, endValue, duration);
		}
		public static Tweener DOFade(this Outline target, float endValue, float duration)
		{
			return Float(target, () => target.effectColor.a, a => { var c = target.effectColor; c.a = a; target.effectColor = c; }, endValue, duration);
		}
		public static Tweener DOFade(this SpriteRenderer target, float endValue, float duration)
		{
			return Float(target, () => target.color.a, a => { var c = target.color; c.a = a; target.color = c; }, endValue, duration);
		}
		public static Tweener DOFade(this CanvasGroup target, float endValue, float duration)
		{
			return Float(target, () => target.alpha, a => target.alpha = a, endValue, duration);
		}
		public static Tweener DOFade(this AudioSource target, float endValue, float duration)
		{
			return Float(target, () => target.volume, v => target.volume = v, endValue, duration);
		}
		public static Tweener DOFillAmount(this Image target, float endValue, float duration)
		{
			return Float(target, () => target.fillAmount, v => target.fillAmount = v, endValue, duration);
		}
		public static Tweener DOOrthoSize(this Camera target, float endValue, float duration)
		{
			return Float(target, () => target.orthographicSize, v => target.orthographicSize = v, endValue, duration);
		}
		public static Tweener DOAnchorPosY(this RectTransform target, float endValue, float duration, bool snapping = false)
		{
			return Float(target, () => target.anchoredPosition.y, y => target.anchoredPosition = new Vector2(target.anchoredPosition.x, snapping ? (float)Math.Round(y) : y), endValue, duration);
		}

		public static Tweener DOMove(this Transform target, Vector3 endValue, float duration, bool snapping = false)
		{
			return Vector(target, () => target.position, v => target.position = v, endValue, duration, snapping);
		}
		public static Tweener DOMoveY(this Transform target, float endValue, float duration, bool snapping = false)
		{
			return Float(target, () => target.position.y, y => { var v = target.position; v.y = snapping ? (float)Math.Round(y) : y; target.position = v; }, endValue, duration);
		}
		public static Tweener DOLocalMove(this Transform target, Vector3 endValue, float duration, bool snapping = false)
		{
			return Vector(target, () => target.localPosition, v => target.localPosition = v, endValue, duration, snapping);
		}
		public static Tweener DOLocalMoveX(this Transform target, float endValue, float duration, bool snapping = false)
		{
			return Float(target, () => target.localPosition.x, x => { var v = target.localPosition; v.x = snapping ? (float)Math.Round(x) : x; target.localPosition = v; }, endValue, duration);
		}
		public static Tweener DOLocalMoveY(this Transform target, float endValue, float duration, bool snapping = false)
		{
			return Float(target, () => target.localPosition.y, y => { var v = target.localPosition; v.y = snapping ? (float)Math.Round(y) : y; target.localPosition = v; }, endValue, duration);
		}
		public static Tweener DOScale(this Transform target, Vector3 endValue, float duration)
		{
			return Vector(target, () => target.localScale, v => target.localScale = v, endValue, duration, false);
		}
		public static Tweener DOScale(this Transform target, float endValue, float duration)
		{
			return target.DOScale(new Vector3(endValue, endValue, endValue), duration);
		}

		// Fast turns each axis the short way round; FastBeyond360 turns through the full angles given.
		public static Tweener DOLocalRotate(this Transform target, Vector3 endValue, float duration, RotateMode mode = RotateMode.Fast)
		{
			var from = Vector3.zero;
			var to = endValue;
			return DOTween.Add(new Tweener(target, duration, () =>
			{
				from = target.localEulerAngles;
				if (mode == RotateMode.Fast)
					to = from + new Vector3(Turn(from.x, endValue.x), Turn(from.y, endValue.y), Turn(from.z, endValue.z));
			}, p => target.localEulerAngles = from + (to - from) * p));
		}

		static float Turn(float from, float to)
		{
			var d = (to - from) % 360f;
			return d > 180f ? d - 360f : d < -180f ? d + 360f : d;
		}

		public static Tweener DOPunchScale(this Transform target, Vector3 punch, float duration, int vibrato = 10, float elasticity = 1f)
		{
			return Vibrate(target, () => target.localScale, v => target.localScale = v, duration, p => Punch(punch, p, vibrato, elasticity));
		}
		public static Tweener DOPunchRotation(this Transform target, Vector3 punch, float duration, int vibrato = 10, float elasticity = 1f)
		{
			return Vibrate(target, () => target.localEulerAngles, v => target.localEulerAngles = v, duration, p => Punch(punch, p, vibrato, elasticity));
		}

		// Shakes the local position by a random offset up to strength, dying down to the start at the end.
		public static Tweener DOShakePosition(this Transform target, float duration, float strength = 1f, int vibrato = 10, float randomness = 90f, bool snapping = false)
		{
			// vibrato and randomness are ignored in this stub: the offset takes a fresh random
			// direction in the XY plane every frame. DOTween uses vibrato for how often the shake
			// changes direction and randomness for how widely the directions spread.
			return Shake(target, target, duration, strength, snapping, true);
		}

		// The camera's shake: fadeOut lets it die down; without, it keeps its strength to the end.
		public static Tweener DOShakePosition(this Camera target, float duration, float strength = 3f, int vibrato = 10, float randomness = 90f, bool fadeOut = true)
		{
			// vibrato and randomness are ignored here too, unlike DOTween; the direction is drawn
			// anew every frame.
			return Shake(target, target.transform, duration, strength, false, fadeOut);
		}

		static Tweener Shake(object target, Transform transform, float duration, float strength, bool snapping, bool fadeOut)
		{
			return Vibrate(target, () => transform.localPosition, v => transform.localPosition = Snap(v, snapping), duration, p =>
			{
				if (p >= 1f) return Vector3.zero;
				var angle = shakeRandom.NextDouble() * 2 * Math.PI;
				return new Vector3((float)Math.Cos(angle), (float)Math.Sin(angle), 0f) * (fadeOut ? strength * (1f - p) : strength);
			});
		}
	}
}
