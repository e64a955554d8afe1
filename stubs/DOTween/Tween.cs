// Stands in for DOTween (DG.Tweening): tweens and sequences that run on the engine clock. A hidden
// DOTweenComponent advances every playing tween each frame (scaled or unscaled time, Update or LateUpdate)
// and applies its eased value; sequences place their tweens, intervals and callbacks on one timeline.
using System;
using System.Collections.Generic;
using UnityEngine;

namespace DG.Tweening
{
	public delegate void TweenCallback();
	public delegate void DOSetter<in T>(T pNewValue);

	public enum Ease { Linear, InCirc, OutQuad, InOutQuart, OutQuint, OutExpo, OutElastic }
	public enum LoopType { Restart, Yoyo, Incremental }
	public enum UpdateType { Normal, Late, Fixed }
	public enum RotateMode { Fast, FastBeyond360 }

	public abstract class Tween
	{
		internal object target;
		internal float duration;
		internal int loops = 1;
		internal LoopType loopType;
		internal Ease ease = Ease.OutQuad;
		internal float overshoot = 1.70158f;
		internal UpdateType updateType;
		internal bool independentUpdate;
		internal TweenCallback onComplete;
		internal bool active = true, completed, started;
		internal float position;

		// The time of all loops (infinite loops: never ends).
		internal float fullDuration { get { return loops < 0 ? float.PositiveInfinity : duration * loops; } }

		// Moves to time t of all loops and applies the value there; the end fires OnComplete once.
		internal void Goto(float t)
		{
			if (!started) { started = true; Startup(); }
			position = Math.Min(t, fullDuration);
			ApplyAt(position);
			if (position >= fullDuration && !completed)
			{
				completed = true;
				if (onComplete != null) onComplete();
			}
		}

		// Back to the start, with the start values applied once the tween has started (no callbacks fire).
		internal virtual void Rewind()
		{
			completed = false;
			position = 0f;
			if (started) ApplyAt(0f);
		}

		protected virtual void ApplyAt(float time)
		{
			var loop = duration > 0f ? (int)(time / duration) : 0;
			var local = duration > 0f ? (time - loop * duration) / duration : 1f;
			if (time >= fullDuration) { loop = Math.Max(loops - 1, 0); local = 1f; }
			if (loopType == LoopType.Yoyo && loop % 2 == 1) local = 1f - local;
			var eased = Eases.Evaluate(ease, local, overshoot);
			Apply(loopType == LoopType.Incremental ? loop + eased : eased);
		}

		protected abstract void Startup();
		protected abstract void Apply(float progress);
	}

	// A tween of one value: Startup reads the start, Apply sets start + (end - start) * progress.
	public class Tweener : Tween
	{
		readonly Action startup;
		readonly Action<float> apply;

		internal Tweener(object target, float duration, Action startup, Action<float> apply)
		{
			this.target = target;
			this.duration = duration;
			this.startup = startup;
			this.apply = apply;
		}

		protected override void Startup() { startup(); }
		protected override void Apply(float progress) { apply(progress); }
	}

	public sealed class Sequence : Tween
	{
		class Item
		{
			public float start;
			public Tween tween;
			public TweenCallback callback;
		}

		readonly List<Item> items = new List<Item>();
		internal float lastStart;
		float rendered = -1f;
		int renderedLoop;

		internal Sequence() { }

		internal void Add(float start, Tween tween, TweenCallback callback)
		{
			if (tween != null)
			{
				DOTween.tweens.Remove(tween);
				duration = Math.Max(duration, start + tween.fullDuration);
			}
			items.Add(new Item { start = start, tween = tween, callback = callback });
		}

		internal void Shift(float interval)
		{
			foreach (var item in items) item.start += interval;
			duration += interval;
			lastStart += interval;
		}

		protected override void ApplyAt(float time)
		{
			var loop = duration > 0f ? (int)(time / duration) : 0;
			var local = duration > 0f ? time - loop * duration : 0f;
			if (time >= fullDuration) { loop = Math.Max(loops - 1, 0); local = duration; }
			if (loop != renderedLoop)
			{
				Render(duration);
				renderedLoop = loop;
				RewindItems();
			}
			Render(local);
		}

		// Plays the timeline from the last rendered time up to `to`: callbacks passed fire, tweens reached move.
		void Render(float to)
		{
			var from = rendered;
			rendered = to;
			foreach (var item in items.ToArray())
			{
				if (item.callback != null)
				{
					if (from < item.start && item.start <= to) item.callback();
				}
				else if (to >= item.start && (!item.tween.completed || from < item.start))
					item.tween.Goto(Math.Min(to - item.start, item.tween.fullDuration));
			}
		}

		void RewindItems()
		{
			rendered = -1f;
			for (var i = items.Count - 1; i >= 0; i--)
				if (items[i].tween != null) items[i].tween.Rewind();
		}

		internal override void Rewind()
		{
			completed = false;
			position = 0f;
			renderedLoop = 0;
			RewindItems();
		}

		protected override void Startup() { }
		protected override void Apply(float progress) { }
	}

	public static class DOTween
	{
		internal static readonly List<Tween> tweens = new List<Tween>();
		static DOTweenComponent runner;

		public static Tweener To(DOSetter<float> setter, float startValue, float endValue, float duration)
		{
			return Add(new Tweener(null, duration, () => { }, p => setter(startValue + (endValue - startValue) * p)));
		}

		public static Sequence Sequence()
		{
			return Add(new Sequence());
		}

		// Kills the running tweens whose target is targetOrId (tweens inside a sequence belong to the sequence).
		public static int Kill(object targetOrId, bool complete = false)
		{
			var killed = 0;
			if (targetOrId == null) return killed;
			foreach (var tween in tweens.ToArray())
			{
				if (!Equals(tween.target, targetOrId)) continue;
				tween.Kill(complete);
				killed++;
			}
			return killed;
		}

		internal static T Add<T>(T tween) where T : Tween
		{
			if (!runner)
			{
				var go = new GameObject("[DOTween]");
				UnityEngine.Object.DontDestroyOnLoad(go);
				runner = go.AddComponent<DOTweenComponent>();
			}
			tweens.Add(tween);
			return tween;
		}

		internal static void Update(bool late)
		{
			foreach (var tween in tweens.ToArray())
			{
				// Fixed tweens are advanced here in Update along with the Normal ones, while
				// DOTween runs them in FixedUpdate.
				if (!tween.active || (tween.updateType == UpdateType.Late) != late) continue;
				var target = tween.target as UnityEngine.Object;
				if (!ReferenceEquals(target, null) && !target)
				{
					tween.Kill();
					continue;
				}
				try
				{
					tween.Goto(tween.position + (tween.independentUpdate ? Time.unscaledDeltaTime : Time.deltaTime));
				}
				catch (Exception e)
				{
					Debug.LogException(e);
					tween.Kill();
				}
				if (tween.completed) tween.Kill();
			}
		}
	}

	class DOTweenComponent : MonoBehaviour
	{
		void Update() { DOTween.Update(false); }
		void LateUpdate() { DOTween.Update(true); }
	}

	static class Eases
	{
		public static float Evaluate(Ease ease, float t, float overshoot)
		{
			switch (ease)
			{
				case Ease.Linear: return t;
				case Ease.InCirc: return 1f - (float)Math.Sqrt(1f - t * t);
				case Ease.InOutQuart: return t < 0.5f ? 8f * t * t * t * t : 1f - 8f * (float)Math.Pow(t - 1f, 4);
				case Ease.OutQuint: return (float)Math.Pow(t - 1f, 5) + 1f;
				case Ease.OutExpo: return t >= 1f ? 1f : 1f - (float)Math.Pow(2, -10 * t);
				case Ease.OutElastic:
					if (t <= 0f || t >= 1f) return t <= 0f ? 0f : 1f;
					const float period = 0.3f;
					var amplitude = Math.Max(overshoot, 1f);
					var s = period / (2f * (float)Math.PI) * (float)Math.Asin(1f / amplitude);
					return amplitude * (float)Math.Pow(2, -10 * t) * (float)Math.Sin((t - s) * (2f * Math.PI) / period) + 1f;
				default: return -t * (t - 2f);
			}
		}
	}
}
