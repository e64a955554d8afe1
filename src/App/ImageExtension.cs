/*
 * Extension method that lets an Image call Utility.SetSpriteAndAdjustSize on itself directly.
 */
using UnityEngine;
using UnityEngine.UI;

namespace App
{
    public static class ImageExtension
    {
        public static void SetSpriteAndAdjustSize(this Image This, Sprite sprite)
        {
            Utility.SetSpriteAndAdjustSize(This, sprite);
        }
    }
}
