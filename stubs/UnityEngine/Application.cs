// Stands in for UnityEngine.Application and Random: a Linux player whose data folder is the Player's (--data),
// Quit ends the Player, URLs are logged; Random is seeded by InitState.
using System;
using System.IO;

namespace UnityEngine
{
    public enum RuntimePlatform { OSXPlayer = 1, IPhonePlayer = 8, Android = 11, LinuxPlayer = 13, tvOS = 31 }

    public static class Application
    {
        public static string persistentDataPath
        {
            get { var p = Path.GetFullPath(Engine.dataPath); Directory.CreateDirectory(p); return p; }
        }
        public static bool isEditor { get { return false; } }
        public static RuntimePlatform platform { get { return RuntimePlatform.LinuxPlayer; } }
        public static string version { get { return "1.0.0"; } }
        public static string identifier { get { return "com.example.dragonlife"; } }
        public static void OpenURL(string url) { Debug.Log("OpenURL: " + url); }
        public static void Quit() { Engine.quitting = true; }
    }

    public static class Random
    {
        static System.Random random = new System.Random(Environment.TickCount);
        static int lastSeed = Environment.TickCount;

        public static void InitState(int seed) { lastSeed = seed; random = new System.Random(seed); }
        [Obsolete("Use InitState")]
        public static int seed { get { return lastSeed; } set { InitState(value); } }
        public static float value { get { return (float)random.NextDouble(); } }
        public static int Range(int min, int max) { return max <= min ? min : random.Next(min, max); }
        public static float Range(float min, float max) { return min + (float)random.NextDouble() * (max - min); }
    }
}
