/*
 * Plays a SpriteData.Animation frame by frame. Play resets the counters and loads an animation,
 * Tick adds speed-scaled time and moves on by at most one hold step per frame period, and
 * GetCurrentFrame reads the frame at _curFrameIndex. Each frame stays for its _holdFrames steps,
 * counted in _holdFrame, before the index moves. The wrap mode decides what happens at the end:
 * Once stops in End, Loop jumps back to loopRestartFrame, and PingPong reverses direction; Loop
 * and PingPong end after loopCount passes when loopCount is positive. GetToolName returns the
 * ToolName of a FrameFlag value's FrameFlagAttribute.
 */
using System;
using System.Linq;
using System.Reflection;
using UnityEngine;

/// <summary>
/// Spriteアニメアニメーションドライバー（再生管理役）
/// </summary>
namespace App.SpriteAnim
{

public class AnimationDriver
{
    /// <summary>
    /// Starts as Play, unlike Reset which sets Stop, but Tick still does nothing until Play
    /// supplies an animation.
    /// </summary>
    private AnimationState _state = AnimationState.Play;

    public SpriteData.WrapMode wrapMode
    {
        // Falls back to Once, and animationName to MaxNum, when no animation is loaded.
        get { return (_animation != null) ? _animation.wrapMode : SpriteData.WrapMode.Once; }
    }

    public AnimationName animationName
    {
        get { return (_animation != null) ? _animation.animationName : AnimationName.MaxNum; }
    }

    public int curFrameIndex
    {
        get { return _curFrameIndex; }
        set { _curFrameIndex = value; }
    }

	public AnimationState state
	{
		get { return _state; }
	}

	public int holdFrame
	{
		get { return _holdFrame; }
        set { _holdFrame = value; }
    }

    public int directionSign
    {
        get { return _directionSign;}
    }

	private SpriteData.Animation _animation;
	private int _curFrameIndex = 0;
	private int _holdFrame = 0;
    private float _frameTime = 0;
    private int _loopCount = 0;
    /// <summary>
    /// Changed only by PingPong playback when it turns around at either end.
    /// </summary>
    private int _directionSign = 1; // 1 or -1
    private float _speedRate = 1f;


	public void Reset()
    {
		_animation = null;
        _curFrameIndex = 0;
        _holdFrame = 0;
        _frameTime = 0;
        // Stop is neither Play nor Pause, so Tick, Pause and Resume do nothing until Play is
        // called again.
        _state = AnimationState.Stop;
        _loopCount = 0;
        _directionSign = 1;
		_speedRate = 1f;
    }


	/// <summary>
	/// アニメーション再生開始
	/// </summary>
	public void Play(SpriteData.Animation anim, float speedRate=1f)
    {
        // Reset runs first, so a replay always starts from frame 0 with a zero loop count and
        // forward direction.
        Reset();
		_animation = anim;
        _state = AnimationState.Play;
		_speedRate = speedRate;
    }

	
	/// <summary>
	/// アニメーション一時停止
	/// </summary>
    public void Pause()
    {
		if (_state != AnimationState.Play)
		{
			return;
		}

        _state = AnimationState.Pause;
    }

    /// <summary>
    /// アニメーション再開
    /// </summary>
    public void Resume()
    {
		if (_state != AnimationState.Pause)
		{
			return;
		}

        _state = AnimationState.Play;
    }


	/// <summary>
	/// 現在のフレームを取得
	/// </summary>
	public Boolean GetCurrentFrame(out SpriteData.Frame ret)
	{
		// Returns a default Frame and false when no animation is loaded or it has no frames.
		if (_animation == null || _animation.frames.Count == 0)
		{
			ret = new SpriteData.Frame();
			return false;
		}

		ret = _animation.frames[_curFrameIndex];

		return true;
	}


	/// <summary>
	/// フレームを次に進める
	/// </summary>
	public void ForceFrameForward()
    {
		_holdFrame++;
		// Example: with _holdFrames 3 and _holdFrame 2, the step gives 3, so the index moves on
		// and _holdFrame returns to 0; on the last frame the index stays put.
		if (_holdFrame >= _animation.frames[_curFrameIndex]._holdFrames)
		{
			if (_curFrameIndex >= _animation.frames.Count - 1)
			{
				_curFrameIndex = _animation.frames.Count - 1;
			}
			else
			{
				_curFrameIndex++;
			}
			_holdFrame = 0;
		}
	}


	/// <summary>
	/// フレームを戻す
	/// </summary>
	public void ForceFrameBack()
	{
		_holdFrame--;

		if (_holdFrame < 0)
		{
			if (_curFrameIndex > 0)
			{
				_curFrameIndex--;
			}
			// Entering a frame backward lands on its last hold step; at frame 0 it stays on frame
			// 0's last hold.
			_holdFrame = _animation.frames[_curFrameIndex]._holdFrames - 1;
		}		
	}


    /// <summary>
    /// frameSecごとにティックしたい
    /// </summary>
    int CalcAdvanceFrame(float frameSec)
    {
        // Example: frameSec 0.0333 and _frameTime 0.08 give count 2, clamped to 1, leaving 0.0467
        // to drain over later ticks instead of skipping frames.
        int count = (int)(_frameTime / frameSec);

        // 一回に進めるのは1フレームだけにする
        if (count > 1)
        {
            count = 1;
        }

        _frameTime = Mathf.Max(0, _frameTime - count * frameSec);
        return count;
    }


    /// <summary>
    /// 時間をティック
    /// </summary>
    public void Tick(float deltaTime)
    {
		// Playステートでない
		if (_state != AnimationState.Play)
		{
			return;
		}

		if (_animation == null) { return; }
		if (_animation.frames.Count == 0) { return; }


        // 1フレームの時間
		float frameSec = (1.0f / _animation.frameRate);


        // 倍速再生
        deltaTime *= _speedRate;


        switch (_animation.wrapMode)
        {
            case SpriteData.WrapMode.Once:
            {
                _frameTime += deltaTime;
                // CalcAdvanceFrame is only reached once a full period has built up, so
                // advanceCount is 1 here.
                if (_frameTime >= frameSec)
                {
                    int advanceCount = CalcAdvanceFrame(frameSec);
                    _holdFrame += advanceCount;

                    if (_holdFrame >= _animation.frames[_curFrameIndex]._holdFrames)
                    {
                        _holdFrame = 0;

                        if (_curFrameIndex >= _animation.frames.Count - 1)
                        {
                            _curFrameIndex = _animation.frames.Count - 1;
                            // The index is held on the last frame so GetCurrentFrame keeps
                            // returning it after the end.
                            _state = AnimationState.End;
                        }
                        else
                        {
                            _curFrameIndex++;
                        }
                    }
                }
            }
            break;

            case SpriteData.WrapMode.Loop:
            {
                // 規定ループ回数を超えた
                if (_animation.loopCount > 0 && _loopCount >= _animation.loopCount)
                {
                    // The count is checked before advancing, so playback ends one tick after the
                    // final wrap, showing the restart frame; a loopCount of 0 or less loops
                    // forever.
                    _state = AnimationState.End;
                }
                else
                {
                    _frameTime += deltaTime;
                    if (_frameTime >= frameSec)
                    {
                        int advanceCount = CalcAdvanceFrame(frameSec);
                        _holdFrame += advanceCount;

                        if (_holdFrame >= _animation.frames[_curFrameIndex]._holdFrames)
                        {
                            _holdFrame = 0;

                            if (_curFrameIndex >= _animation.frames.Count - 1)
                            {
                                // Clamped into range, e.g. loopRestartFrame 10 with 6 frames
                                // restarts at frame 5.
                                _curFrameIndex = Mathf.Clamp(_animation.loopRestartFrame, 0, _animation.frames.Count - 1);
                                _loopCount++;
                            }
                            else
                            {
                                _curFrameIndex++;
                            }
                        }
                    }
                }
            }
            break;

            case SpriteData.WrapMode.PingPong:
            {
                // 規定ループ回数を超えた
                if (_animation.loopCount > 0 && _loopCount >= _animation.loopCount)
                {
                    _state = AnimationState.End;
                }
                else
                {
                    _frameTime += deltaTime;

                    if (_frameTime >= frameSec)
                    {
                        int advanceCount = CalcAdvanceFrame(frameSec);

                        if (_directionSign > 0)
                        {
                            _holdFrame += advanceCount;
                            if (_holdFrame >= _animation.frames[_curFrameIndex]._holdFrames)
                            {
                                if (_curFrameIndex >= _animation.frames.Count - 1)
                                {
                                    // Turning at the last frame: a single-hold frame hands over to
                                    // the previous frame so it is not shown twice.
                                    _directionSign = -1;
                                    if (_animation.frames[_curFrameIndex]._holdFrames == 1)
                                    {
                                        // 1コマを往復で使う場合は最後のコマを2回繰り返さないように
                                        _curFrameIndex = Mathf.Max(_curFrameIndex - 1, 0);
                                        _holdFrame = _animation.frames[_curFrameIndex]._holdFrames - 1;
                                    }
                                    else
                                    {
                                        // Mirrors the hold steps without repeating the turning
                                        // step: _holdFrames 3 gives steps 0, 1, 2 forward, then 1,
                                        // 0 backward.
                                        _holdFrame = _animation.frames[_curFrameIndex]._holdFrames - 2;
                                    }
                                    // Each turn counts as one loop, so a loopCount of 2 ends after
                                    // one full round trip.
                                    _loopCount++;
                                }
                                else
                                {
                                    _curFrameIndex++;
                                    _holdFrame = 0;
                                }
                            }
                        }
                        else
                        {
                            _holdFrame -= advanceCount;
                            if (_holdFrame < 0)
                            {
                                if (_curFrameIndex <= 0)
                                {
                                    _directionSign = 1;
                                    if (_animation.frames[_curFrameIndex]._holdFrames == 1)
                                    {
                                        // 1コマを往復で使う場合は最後のコマを2回繰り返さないように
                                        _curFrameIndex = Mathf.Min(_curFrameIndex + 1, _animation.frames.Count - 1);
                                        _holdFrame = 0;
                                    }
                                    else
                                    {
                                        // Same mirroring at frame 0: the steps go back down to 0,
                                        // then on to 1 going forward.
                                        _holdFrame = 1;
                                    }
                                    _loopCount++;
                                }
                                else
                                {
                                    _curFrameIndex--;
                                    // Moving backward enters the previous frame at its last hold
                                    // step.
                                    _holdFrame = _animation.frames[_curFrameIndex]._holdFrames - 1;
                                }
                            }
                        }
                    }
                }
            }
            break;
        }
	}
}


[AttributeUsage(AttributeTargets.Field, AllowMultiple = false)]
public class FrameFlagAttribute : Attribute
{
    public FrameFlagAttribute(string toolName)
    {
        this.ToolName = toolName;
    }
    public string ToolName { get; set; }
}


public static class FrameFlagExtention
{
    public static string GetToolName(this SpriteData.FrameFlag value)
    {
        // Looks up the enum member's field by its name and returns the attribute's ToolName, or
        // the plain enum name when the field has no FrameFlagAttribute.
        var fi = value.GetType().GetField(value.ToString());
        var attributes = fi.GetCustomAttributes(typeof(FrameFlagAttribute), false) as FrameFlagAttribute[];
        if (attributes != null && attributes.Any()) {
            return attributes.First().ToolName;
        }
        return value.ToString();
    }
}
}
