// Stands in for UnityEngine.SceneManagement: scenes are built by code from a table that the Player fills
// (scene name -> builder that creates the scene's root objects); loads and unloads complete at the next frame.
using System;
using System.Collections.Generic;
using System.Linq;

namespace UnityEngine.SceneManagement
{
    public enum LoadSceneMode { Single, Additive }

    public struct Scene
    {
        internal sealed class Data
        {
            internal string name;
            internal readonly List<GameObject> roots = new List<GameObject>();
        }

        internal readonly Data data;
        internal Scene(Data data) { this.data = data; }

        public string name { get { return data != null ? data.name : null; } }
        public GameObject[] GetRootGameObjects() { return data.roots.ToArray(); }
    }

    public static class SceneManager
    {
        // Scene builders by scene name, filled by the Player.
        public static readonly Dictionary<string, Action> builders = new Dictionary<string, Action>();

        static readonly List<Scene.Data> loaded = new List<Scene.Data>();
        static readonly List<KeyValuePair<AsyncOperation, Action>> pending = new List<KeyValuePair<AsyncOperation, Action>>();
        static Scene.Data active = new Scene.Data { name = "Untitled" };
        internal static readonly Scene.Data keptData = new Scene.Data { name = "DontDestroyOnLoad" };

        static SceneManager() { loaded.Add(active); }

        public static int sceneCount { get { return loaded.Count; } }
        public static Scene GetSceneAt(int index) { return new Scene(loaded[index]); }

        public static void LoadScene(string sceneName) { LoadSceneAsync(sceneName, LoadSceneMode.Single); }

        /// <summary>
        /// An operation is returned even for a scene missing from builders; the error is logged
        /// only when the load runs, where Unity logs it at once and returns null.
        /// </summary>
        public static AsyncOperation LoadSceneAsync(string sceneName, LoadSceneMode mode)
        {
            return Later(() =>
            {
                if (mode == LoadSceneMode.Single)
                    foreach (var s in loaded.ToList()) Unload(s);
                var data = new Scene.Data { name = sceneName };
                loaded.Add(data);
                var previous = active;
                active = data;
                Action builder;
                if (builders.TryGetValue(sceneName, out builder))
                {
                    try { Engine.Build(builder); }
                    catch (Exception e) { Debug.LogException(e); }
                }
                else Debug.LogError("Scene '" + sceneName + "' couldn't be loaded because it has not been added to the build settings");
                if (mode == LoadSceneMode.Additive && loaded.Contains(previous)) active = previous;
            });
        }

        public static AsyncOperation UnloadSceneAsync(Scene scene)
        {
            // Any scene is unloaded here, even the only one left, which Unity refuses with an
            // error.
            return Later(() => Unload(scene.data));
        }

        static AsyncOperation Later(Action action)
        {
            var op = new AsyncOperation();
            pending.Add(new KeyValuePair<AsyncOperation, Action>(op, action));
            return op;
        }

        static void Unload(Scene.Data s)
        {
            foreach (var go in s.roots.ToList()) Engine.DestroyNow(go);
            loaded.Remove(s);
            if (active == s && loaded.Count > 0) active = loaded[0];
        }

        // Completes the loads and unloads asked for until now.
        internal static void RunPending()
        {
            while (pending.Count > 0)
            {
                var p = pending[0];
                pending.RemoveAt(0);
                p.Value();
                p.Key.isDone = true;
            }
        }

        internal static Scene.Data ActiveData() { return active; }
        internal static IEnumerable<Scene.Data> AllScenes() { return loaded.Concat(new[] { keptData }); }
    }
}
