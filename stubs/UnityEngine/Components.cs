// Stands in for UnityEngine's built-in components (renderers, canvas, camera, audio, animation, particles, collider):
// they keep their state only; nothing is drawn or heard.
namespace UnityEngine
{
    public class Renderer : Component
    {
        public bool enabled { get; set; } = true;
        public int sortingOrder { get; set; }
        public int sortingLayerID { get; set; }
        public Material material { get; set; } = new Material();
    }

    public sealed class SpriteRenderer : Renderer
    {
        public Sprite sprite { get; set; }
        public Color color { get; set; } = Color.white;
        public bool flipX { get; set; }
        public bool flipY { get; set; }
    }

    public enum RenderMode { ScreenSpaceOverlay, ScreenSpaceCamera, WorldSpace }

    public sealed class Canvas : Behaviour
    {
        public RenderMode renderMode { get; set; }
        public Camera worldCamera { get; set; }
        public int sortingOrder { get; set; }
    }

    public sealed class CanvasGroup : Behaviour
    {
        public float alpha { get; set; } = 1f;
        public bool interactable { get; set; } = true;
        public bool blocksRaycasts { get; set; } = true;
    }

    public sealed class CanvasRenderer : Component
    {
        float a = 1f;
        public void SetAlpha(float alpha) { a = alpha; }
        public float GetAlpha() { return a; }
    }

    public sealed class Camera : Behaviour
    {
        public float orthographicSize { get; set; } = 5f;
        public RenderTexture targetTexture { get; set; }
        public static Camera main
        {
            get { var all = FindObjectsOfType<Camera>(); return System.Array.Find(all, c => c.tag == "MainCamera") ?? (all.Length > 0 ? all[0] : null); }
        }
        public Vector3 ScreenToWorldPoint(Vector3 position)
        {
            var unit = orthographicSize * 2f / Screen.height;
            return transform.position + new Vector3((position.x - Screen.width / 2f) * unit, (position.y - Screen.height / 2f) * unit, position.z);
        }
    }

    // Plays for the clip's length (a blank clip has none) unless it loops.
    public sealed class AudioSource : Behaviour
    {
        bool playing;
        float end, left;
        public AudioClip clip { get; set; }
        public float volume { get; set; } = 1f;
        public float pitch { get; set; } = 1f;
        public bool loop { get; set; }
        public bool mute { get; set; }
        public bool isPlaying { get { return playing && clip != null && (loop || Time.time < end); } }
        public void Play() { playing = true; end = Time.time + (clip != null ? clip.length : 0f); }
        public void Stop() { playing = false; }
        public void Pause() { left = end - Time.time; playing = false; }
        public void UnPause() { playing = true; end = Time.time + left; }
    }

    // No clips are loaded (scenes and prefabs are not written): as in Unity, playing a clip that isn't there plays nothing.
    public sealed class Animation : Behaviour
    {
        public bool isPlaying { get { return false; } }
        public bool Play(string animation) { return false; }
        public bool IsPlaying(string name) { return false; }
    }

    public enum ParticleSystemStopBehavior { StopEmittingAndClear, StopEmitting }

    public sealed class ParticleSystem : Component
    {
        public struct MainModule
        {
            public bool useUnscaledTime { get; set; }
        }

        // A blank effect emits nothing over no duration: it has ended as soon as it is played.
        public float time { get; set; }
        public bool isPlaying { get { return false; } }
        public MainModule main { get { return new MainModule(); } }
        public void Play() { }
        public void Play(bool withChildren) { }
        public void Stop() { }
        public void Stop(bool withChildren, ParticleSystemStopBehavior stopBehavior) { }
        public bool IsAlive() { return false; }
    }

    public sealed class ParticleSystemRenderer : Renderer { }

    public sealed class PolygonCollider2D : Behaviour
    {
        Vector2[] path = new Vector2[0];
        public Vector2[] points { get { return (Vector2[])path.Clone(); } }
        public void SetPath(int index, Vector2[] points) { path = (Vector2[])points.Clone(); }
    }

    public enum ForceMode2D { Force, Impulse }

    // Physics keeps state only: a force adds to the velocity (mass 1) and nothing moves.
    public sealed class Rigidbody2D : Component
    {
        public float gravityScale = 1f;
        public float angularVelocity;
        public Vector2 velocity;
        public void AddForceAtPosition(Vector2 force, Vector2 position, ForceMode2D mode) { velocity += force; }
    }
}
