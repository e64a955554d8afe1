/*
 * Adds a Sprite extension returning world units per pixel, the inverse of pixelsPerUnit; 100 gives
 * 0.01.
 */
using UnityEngine;
using DG.Tweening;
using App;

namespace App{
    /// <summary>
    /// Spriteの拡張メソッド
    /// </summary>
    public static class SpriteExtension{

        /// <summary>
        /// スプライトのピクセルあたりの長さを返す
        /// </summary>
        public static float GetUnitPerPixel(this Sprite This){
            return 1f / This.pixelsPerUnit;
        }
	}
}
