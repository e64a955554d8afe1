/*
 * Serializable asset describing sprite animations. Each Animation holds its frames, wrap mode,
 * frame rate and loop settings. Each Frame holds its sprite, hold length, pixel offset, flags and
 * attachment locators. GetAnimation looks an animation up by name for SpriteCtrl.
 */
using System;
using System.Collections.Generic;
using UnityEngine;

namespace App.SpriteAnim
{
	/// <summary>
	/// SPA（スプライトアニメーション）のデータ。アセットが無ければ空のデータになり、どのアニメーションもすぐ終わる
	/// </summary>
	public class SpriteData : ScriptableObject
	{
		public enum WrapMode
		{
			Once,
			Loop,
			PingPong,
		}

		/// フレームに付けるフラグ
		[Flags]
		public enum FrameFlag
		{
			None = 0,
			/// <summary>
			/// Flags combine bitwise; test one with a mask, as SpriteCtrl does.
			/// </summary>
			[FrameFlag("Hit")] AttackHit = 1 << 0,
		}

		/// 付属物（竿、アクセサリ）を付ける位置の種類
		public enum LocatorID
		{
			RodAttach,
			AcceHead,
			AcceBody,
			AcceSide,
			AcceBody2,
		}

		[Serializable]
		public struct Locator
		{
			public bool _enabled;
			public LocatorID _locatorID;
			public Vector2 _offset;
			public float _rotation;
		}

		[Serializable]
		public struct Frame
		{
			public Sprite _sprite;
			public int _holdFrames;
			public Vector2 _offset;
			public FrameFlag _flags;
			public Locator[] _locators;
		}

		[Serializable]
		public class Animation
		{
			public AnimationName animationName;
			public WrapMode wrapMode;
			public float frameRate = 30f;
			public int loopCount;
			public int loopRestartFrame;
			public List<Frame> frames = new List<Frame>();
		}

		/// <summary>
		/// SpriteCtrl multiplies pixel offsets by the inverse of this value to get Unity units.
		/// </summary>
		public float pixelsPerUnit = 100f;
		public List<Animation> animations = new List<Animation>();

		public Animation GetAnimation(AnimationName animationName)
		{
			// Returns the first animation with that name, or null when none matches.
			return animations.Find(anim => anim.animationName == animationName);
		}
	}
}
