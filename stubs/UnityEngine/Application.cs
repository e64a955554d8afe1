// Stands in for UnityEngine.Application and Random: a Linux player whose data folder is the Player's (--data),
// Quit ends the Player, URLs are logged; Random is seeded by InitState and its seed moves with every draw.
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
        // The generator's state: the seed right after InitState, stepped by every draw (a linear congruential generator
        // whose draws are its state mixed, so that near seeds give unlike draws).
        static uint state = (uint)Environment.TickCount;

        public static void InitState(int seed) { state = (uint)seed; }
        [Obsolete("Use InitState")]
        public static int seed { get { return (int)state; } set { InitState(value); } }
        static uint Next()
        {
            state = state * 1664525u + 1013904223u;
            var h = (state ^ (state >> 16)) * 0x85ebca6bu;
            h = (h ^ (h >> 13)) * 0xc2b2ae35u;
            return h ^ (h >> 16);
        }
        public static float value { get { return (Next() >> 8) / 16777216f; } }
        public static int Range(int min, int max) { return max <= min ? min : min + (int)(((ulong)Next() * (ulong)((long)max - min)) >> 32); }
        public static float Range(float min, float max) { return min + value * (max - min); }
    }
}
