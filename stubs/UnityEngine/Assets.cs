// Stands in for UnityEngine's assets: Texture2D, RenderTexture, Sprite, SpriteAtlas, AudioClip, Material, TextAsset,
// ScriptableObject; they keep their values only (missing art and sound are blank).
using System;

namespace UnityEngine
{
    public class Texture : Object
    {
        public int width { get; protected set; }
        public int height { get; protected set; }
    }

    public sealed class Texture2D : Texture
    {
        public Texture2D(int width, int height) { this.width = width; this.height = height; }
    }

    public enum RenderTextureFormat { Default }

    public sealed class RenderTexture : Texture
    {
        public RenderTexture(int width, int height, int depth, RenderTextureFormat format) { this.width = width; this.height = height; }
        public bool useMipMap { get; set; }
        public int antiAliasing { get; set; }
        public bool enableRandomWrite { get; set; }
    }

    public sealed class Sprite : Object
    {
        public Rect rect { get; private set; }
        public float pixelsPerUnit { get; private set; } = 100f;
        /// <summary>
        /// The texture and pivot are dropped and only the rect is kept, whereas a Unity sprite
        /// keeps its texture and pivot.
        /// </summary>
        public static Sprite Create(Texture2D texture, Rect rect, Vector2 pivot)
        {
            return new Sprite { rect = rect };
        }
    }

    public sealed class AudioClip : Object
    {
        public float length { get; private set; }
    }

    public sealed class Material : Object
    {
        /// <summary>
        /// Does nothing here, whereas Unity sets the offset of the named texture property on the
        /// material.
        /// </summary>
        public void SetTextureOffset(int nameID, Vector2 value) { }
    }

    public sealed class TextAsset : Object
    {
        public string text { get; internal set; } = "";
    }

    public class ScriptableObject : Object
    {
        public static T CreateInstance<T>() where T : ScriptableObject { return (T)CreateInstance(typeof(T)); }
        public static ScriptableObject CreateInstance(Type type) { return (ScriptableObject)Activator.CreateInstance(type, true); }
    }
}

namespace UnityEngine.U2D
{
    public sealed class SpriteAtlas : Object
    {
        // A blank atlas hands out a blank sprite for each name.
        public Sprite GetSprite(string name) { return new Sprite { name = name }; }
    }
}
