/*
 * Runs coroutines that are driven by hand. StartCoroutine pushes an iterator node onto the front
 * of a doubly linked list. Each UpdateAllCoroutines call advances a frame counter and the scaled
 * and unscaled clocks, then steps every node whose wait has ended. A coroutine may yield null, an
 * int frame count, a float number of seconds, another CoroutineNode, or a CustomYieldInstruction,
 * and anything else throws. A node is unlinked when its iterator ends or when StopCoroutine is
 * called.
 */
using System.Collections;
using UnityEngine;

namespace App
{
    public class CoroutineScheduler
    {
        private CoroutineNode _first;

        private int _currentFrame;
        private float _time;
        private float _realTime;
        private float _deltaTime;
        private float _unscaledDeltaTime;

        public float time { get { return _time; } }
        public float realTime { get { return _realTime; } }
        public float deltaTime { get { return _deltaTime; } }
        public float unscaledDeltaTime { get { return _unscaledDeltaTime; } }

        public CoroutineNode StartCoroutine( IEnumerator fiber ) {
            // Null input starts nothing and returns null.
            if (fiber == null) { return null; }

            var coroutine = new CoroutineNode(fiber);
            AddCoroutine( coroutine );
            return coroutine;
        }

        public void StopCoroutine(CoroutineNode node) {
            node.finished = true;
            RemoveCoroutine( node );
        }

        public void StopAllCoroutines() {
            // Drops the whole list at once, without marking the nodes finished.
            _first = null;
        }

        public bool HasCoroutines() {
            return (_first != null);
        }

        public void UpdateAllCoroutines( float unscaledDeltaTime, float timeScale = 1.0f ) {
            ++_currentFrame;

            _unscaledDeltaTime = unscaledDeltaTime;
            _realTime += unscaledDeltaTime;

            // Float waits and BattleWaitForSeconds count scaled time. A timeScale of 0 freezes
            // them while real time keeps advancing.
            _deltaTime = unscaledDeltaTime * timeScale;
            _time += _deltaTime;

            CoroutineNode coroutine =_first;

            while( coroutine != null ) {

                // The next node is read before stepping, because finishing or stopping a node
                // clears its links. New coroutines go to the head, so any started during this pass
                // are first stepped on the next call.
                var nextCor = coroutine.listNext;

                // Frame wait: a null yield at frame 10 stores 11, so the coroutine resumes on the
                // following call.
                if(coroutine.waitForFrame > 0 && _currentFrame >= coroutine.waitForFrame) {
                    coroutine.waitForFrame = -1;
                    UpdateCoroutine(coroutine);

                } else if(coroutine.waitForTime > 0.0f) {
                    // Counts down by the scaled delta and resumes on the call where the remainder
                    // reaches zero or below. A 0.1 s wait with 0.033 s steps resumes on the fourth
                    // call.
                    coroutine.waitForTime -= _deltaTime;
                    if (coroutine.waitForTime <= 0.0f) {
                        coroutine.waitForTime = -1;
                        UpdateCoroutine(coroutine);
                    }

                } else if(coroutine.waitForCoroutine != null && coroutine.waitForCoroutine.finished) {
                    coroutine.waitForCoroutine = null;
                    UpdateCoroutine(coroutine);

                } else if(coroutine.customYieldInstruction != null && !coroutine.customYieldInstruction.keepWaiting) {
                    coroutine.customYieldInstruction = null;
                    UpdateCoroutine(coroutine);

                } else if(coroutine.waitForFrame == -1 && coroutine.waitForTime == -1 && coroutine.waitForCoroutine == null && coroutine.customYieldInstruction == null) {
                    UpdateCoroutine(coroutine);

                }

                coroutine = nextCor;
            }
        }

        private void UpdateCoroutine( CoroutineNode coroutine ) {

            var fiber = coroutine.fiber;
            if(coroutine.fiber.MoveNext()) {

                // A null yield is treated as a wait of one frame.
                object yieldInstruction = (fiber.Current == null) ? (object)1 : (object)fiber.Current;
                if(yieldInstruction.GetType() == typeof(int)) {
                    coroutine.waitForFrame = (int)yieldInstruction;
                    coroutine.waitForFrame += _currentFrame;
                } else if(yieldInstruction.GetType() == typeof(float)) {
                    // Zero or negative durations become -1, meaning no wait, so the coroutine runs
                    // again on the next call.
                    coroutine.waitForTime = ((float)yieldInstruction > 0.0f) ? (float)yieldInstruction : -1;
                } else if(yieldInstruction.GetType() == typeof(CoroutineNode)) {
                    coroutine.waitForCoroutine = (CoroutineNode)yieldInstruction;
                } else if(yieldInstruction is CustomYieldInstruction) {
                    coroutine.customYieldInstruction = (CustomYieldInstruction)yieldInstruction;
                } else {
                    throw new System.ArgumentException("CoroutineScheduler: Unexpected coroutine yield type: " + yieldInstruction.GetType());

                }
            } else {
                // Setting finished lets coroutines that are waiting on this node resume.
                coroutine.finished = true;
                RemoveCoroutine( coroutine );
            }
        }

        private void AddCoroutine( CoroutineNode coroutine ) {
            if(_first != null) {
                coroutine.listNext = _first;
                _first.listPrevious = coroutine;
            }
            _first = coroutine;
        }

        private void RemoveCoroutine( CoroutineNode coroutine ) {
            // Unlinks the node from whichever position it holds, then clears its own links.
            if(_first == coroutine) { // first node
                _first = coroutine.listNext;
            } else if(coroutine.listNext != null) { // middle node
                coroutine.listPrevious.listNext = coroutine.listNext;
                coroutine.listNext.listPrevious = coroutine.listPrevious;
            } else if(coroutine.listPrevious != null) { // end node
                coroutine.listPrevious.listNext = null;
            }

            coroutine.listPrevious = null;
            coroutine.listNext = null;
        }
    }


    public class CoroutineNode
    {
        /// <summary>
        /// -1 marks that no frame or time wait is pending.
        /// </summary>
        public int waitForFrame = -1;
        public float waitForTime = -1;
        public CoroutineNode listPrevious;
        public CoroutineNode listNext;
        public System.Collections.IEnumerator fiber;
        public bool finished;
        public CoroutineNode waitForCoroutine;
        public CustomYieldInstruction customYieldInstruction;

        public CoroutineNode( System.Collections.IEnumerator _fiber )
        {
            fiber = _fiber;
        }
    }

}
