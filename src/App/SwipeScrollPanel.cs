/*
 * Turns swipes that start on this panel into events. While the panel is enabled it listens to
 * LeanTouch's global swipe event and ignores swipes that begin elsewhere or happen while a dialog
 * is open. For the rest it plays the page sound, raises the general event, and then raises the
 * left or right event by the sign of the horizontal delta.
 */
using System;
using System.Linq;
using Lean.Touch;
using UnityEngine;
using UnityEngine.UI;
using App.MasterEnum;

namespace App
{
	[RequireComponent(typeof(RawImage))]
	public class SwipeScrollPanel : MonoBehaviour
	{
		private RawImage _rawImage;
	
		public event Action<LeanFinger> OnDetectSwipe;
		public event Action<LeanFinger> OnDetectSwipeLeft;
		public event Action<LeanFinger> OnDetectSwipeRight;

		void Awake()
		{
			_rawImage = GetComponent<RawImage>();
			_rawImage.color = Color.black.ZeroAlpha();
		}

		void OnEnable()
		{
			// The LeanTouch event is static, so the handler is removed in OnDisable to stop
			// callbacks to a disabled panel.
			LeanTouch.OnFingerSwipe += OnFingerSwipe;
		}

		void OnDisable()
		{
			LeanTouch.OnFingerSwipe -= OnFingerSwipe;
		}

		void OnFingerSwipe(LeanFinger finger)
		{
			// Ownership is decided by hit-testing the swipe's start point, so a swipe that starts
			// here and ends off the panel still counts.
			var list = LeanTouch.RaycastGui(finger.StartScreenPosition);
			if (list.Count == 0) return;
            if (DialogWindow.isOpen) return;  //上に重なるレイヤがあったら操作しない仕様にした

            if (!list.Any(x => x.gameObject == gameObject)) return;

            AudioManager.instance.PlaySE(SoundEffect.PageNext);
			
			if (this.OnDetectSwipe != null)
			{
				this.OnDetectSwipe(finger);
			}

			if (this.OnDetectSwipeLeft != null)
			{
				if (finger.SwipeScreenDelta.x < 0) this.OnDetectSwipeLeft(finger);
			}

			if (this.OnDetectSwipeRight != null)
			{
				if (finger.SwipeScreenDelta.x > 0) this.OnDetectSwipeRight(finger);
			}
		}
	}
}
