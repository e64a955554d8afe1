/*
 * Coroutine yield instruction that keeps waiting until the screen is tapped or until an optional
 * timeout in seconds passes. It subscribes to LeanTouch taps when constructed, and Unity polls
 * keepWaiting to decide whether to resume.
 */
using UnityEngine;
using Lean;
using Lean.Touch;
using System;

namespace App
{
    public class WaitForTouchDisplay
        : CustomYieldInstruction
    {
        public WaitForTouchDisplay()
        {
            _beginDt = DateTime.Now;
            _instancedFrame = Time.frameCount;

            LeanTouch.OnFingerTap += OnFingerTap;
        }

        public WaitForTouchDisplay(float timeout)
            : this()
        {
            _timeout = timeout;
        }

        public override bool keepWaiting
        {
            get
            {
                // The default timeout of -1 means there is no timeout. Elapsed time is measured
                // with the wall clock, not game time.
                if (_timeout >= 0.0)
                {
                    if ((DateTime.Now - _beginDt).TotalSeconds >= _timeout)
                    {
                        _keepWaiting = false;
                    }
                }

                return _keepWaiting;
            }
        }

        void OnFingerTap(Lean.Touch.LeanFinger finger)
        {
            // A tap in the same frame the instance was created is ignored, so that tap does not
            // end the wait immediately.
            if (_instancedFrame == Time.frameCount)
            {
                return;
            }

            _keepWaiting = false;
        }

        int _instancedFrame;
        DateTime _beginDt;
        bool _keepWaiting = true;

        float _timeout = -1.0f;
    }
}
