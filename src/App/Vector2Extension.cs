/*
 * Vector2 helpers that return a copy with x, y or both components negated.
 */
using UnityEngine;

namespace App
{
    public static class Vector2Extension
    {
        public static Vector2 FlipY(this Vector2 This) { return new Vector2(This.x, -This.y); }
        public static Vector2 FlipX(this Vector2 This) { return new Vector2(-This.x, This.y); }
        public static Vector2 FlipX(this Vector2 This, bool flip) { return This.Flip(flip, false); }
        /// <summary>
        /// This is a struct copy, so editing its fields leaves the caller's vector unchanged.
        /// </summary>
        public static Vector2 Flip(this Vector2 This, bool x, bool y)
        {
            This.x *= x ? -1 : 1;
            This.y *= y ? -1 : 1;
            return This;
        }
    }
}
