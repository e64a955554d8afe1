// Stands in for UnityEngine.Input: touches and key releases fed by the Player, one frame per phase.
using System.Collections.Generic;

namespace UnityEngine
{
    public enum TouchPhase { Began, Moved, Stationary, Ended, Canceled }

    public enum KeyCode { Escape = 27 }

    public struct Touch
    {
        public int fingerId { get; internal set; }
        public Vector2 position { get; internal set; }
        public TouchPhase phase { get; internal set; }
    }

    public static class Input
    {
        static readonly List<Touch> current = new List<Touch>();
        static readonly Queue<Vector2> pendingTouches = new Queue<Vector2>();
        static readonly Queue<KeyCode> pendingKeys = new Queue<KeyCode>();
        static readonly List<KeyCode> keysUp = new List<KeyCode>();

        public static Touch[] touches { get { return current.ToArray(); } }
        public static bool GetKeyUp(KeyCode key) { return keysUp.Contains(key); }

        // A touch at (x, y): Began in the next frame, Ended in the frame after.
        internal static void AddTouch(Vector2 position) { pendingTouches.Enqueue(position); }
        internal static void AddKeyUp(KeyCode key) { pendingKeys.Enqueue(key); }

        internal static void NextFrame()
        {
            current.RemoveAll(t => t.phase == TouchPhase.Ended);
            for (var i = 0; i < current.Count; i++) current[i] = new Touch { fingerId = current[i].fingerId, position = current[i].position, phase = TouchPhase.Ended };
            // Only one touch exists at a time, always with fingerId 1 and never Moved or
            // Stationary, where Unity reports each finger with its own id and phase.
            if (current.Count == 0 && pendingTouches.Count > 0)
                current.Add(new Touch { fingerId = 1, position = pendingTouches.Dequeue(), phase = TouchPhase.Began });
            keysUp.Clear();
            if (pendingKeys.Count > 0) keysUp.Add(pendingKeys.Dequeue());
        }
    }
}
