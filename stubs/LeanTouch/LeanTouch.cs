// Stands in for Lean Touch (Lean.Touch): LeanTouch raises its static finger events from the Player's touches
// (UnityEngine.Input). A finger that ends soon after it began is a tap when it moved little, a swipe when it
// moved far. RaycastGui finds no UI under a point: nothing is drawn, so nothing is hit.
using System;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.EventSystems;

namespace Lean.Touch
{
	public class LeanFinger
	{
		public int Index;
		public float Age;
		public Vector2 StartScreenPosition;
		public Vector2 ScreenPosition;

		public Vector2 SwipeScreenDelta { get { return ScreenPosition - StartScreenPosition; } }
	}

	public class LeanTouch : MonoBehaviour
	{
		/// <summary>
		/// RaycastGui always returns an empty list here, while Lean Touch raycasts the UI through
		/// the current EventSystem.
		/// </summary>
		const float TapThreshold = 0.2f;     // seconds
		const float SwipeThreshold = 100f;   // pixels
		const float TapMove = 20f;           // pixels

		static LeanTouch instance;
		static event Action<LeanFinger> fingerTap, fingerSwipe;

		readonly Dictionary<int, LeanFinger> fingers = new Dictionary<int, LeanFinger>();

		public static event Action<LeanFinger> OnFingerTap { add { Ensure(); fingerTap += value; } remove { fingerTap -= value; } }
		public static event Action<LeanFinger> OnFingerSwipe { add { Ensure(); fingerSwipe += value; } remove { fingerSwipe -= value; } }

		public static List<RaycastResult> RaycastGui(Vector2 screenPosition)
		{
			return new List<RaycastResult>();
		}

		// Lean Touch needs a LeanTouch in the scene; the first listener makes one that outlives scene changes.
		static void Ensure()
		{
			if (instance) return;
			var go = new GameObject("LeanTouch");
			DontDestroyOnLoad(go);
			instance = go.AddComponent<LeanTouch>();
		}

		void Update()
		{
			foreach (var touch in Input.touches)
			{
				LeanFinger finger;
				if (!fingers.TryGetValue(touch.fingerId, out finger))
				{
					finger = new LeanFinger { Index = touch.fingerId, StartScreenPosition = touch.position };
					fingers.Add(touch.fingerId, finger);
				}
				else finger.Age += Time.unscaledDeltaTime;
				finger.ScreenPosition = touch.position;
				if (touch.phase != TouchPhase.Ended && touch.phase != TouchPhase.Canceled) continue;
				fingers.Remove(touch.fingerId);
				if (touch.phase == TouchPhase.Canceled) continue;
				var moved = finger.SwipeScreenDelta.magnitude;
				if (finger.Age <= TapThreshold && moved <= TapMove && fingerTap != null) fingerTap(finger);
				else if (finger.Age <= TapThreshold && moved >= SwipeThreshold && fingerSwipe != null) fingerSwipe(finger);
			}
		}
	}
}
