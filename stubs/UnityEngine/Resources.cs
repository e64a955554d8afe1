// Stands in for UnityEngine.Resources: an asset is read from the game's Resources folder when a file is there
// (a ScriptableObject as JSON in JsonUtility's form, a TextAsset as text), else it is a blank placeholder
// (a ScriptableObject with its field initialisers, an empty Sprite, AudioClip, Texture2D or atlas, a prefab
// whose content appears as the code asks for it).
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;

namespace UnityEngine
{
    public class ResourceRequest : AsyncOperation
    {
        public Object asset { get; internal set; }
    }

    public static class Resources
    {
        static readonly Dictionary<string, Object> loaded = new Dictionary<string, Object>();
        static GameObject prefabs;

        public static T Load<T>(string path) where T : Object { return (T)Load(path, typeof(T)); }

        public static Object Load(string path, Type type)
        {
            var key = type.FullName + ":" + path;
            Object asset;
            if (!loaded.TryGetValue(key, out asset) || !asset) loaded[key] = asset = Read(path, type);
            return asset;
        }

        public static ResourceRequest LoadAsync<T>(string path) where T : Object { return LoadAsync(path, typeof(T)); }
        public static ResourceRequest LoadAsync(string path, Type type) { return new ResourceRequest { asset = Load(path, type), isDone = true }; }

        public static AsyncOperation UnloadUnusedAssets() { return new AsyncOperation { isDone = true }; }

        static Object Read(string path, Type type)
        {
            var folder = Path.GetDirectoryName(Path.Combine(Engine.resourcesPath, path));
            var name = Path.GetFileName(path);
            var file = Directory.Exists(folder) ? Directory.GetFiles(folder, name + ".*").FirstOrDefault() : null;
            Object asset;
            if (type == typeof(TextAsset))
            {
                if (file == null) return null;
                asset = new TextAsset { text = File.ReadAllText(file) };
            }
            else if (typeof(ScriptableObject).IsAssignableFrom(type))
            {
                asset = ScriptableObject.CreateInstance(type);
                if (file != null) JsonUtility.FromJsonOverwrite(File.ReadAllText(file), asset);
            }
            else if (type == typeof(GameObject) || typeof(Component).IsAssignableFrom(type) || type == typeof(Object))
            {
                if (prefabs == null)
                {
                    prefabs = new GameObject("Resources");
                    prefabs.SetActive(false);
                    Engine.KeepOnLoad(prefabs);
                    Engine.RemoveRoot(prefabs);
                }
                var prefab = Engine.Blank(name, prefabs.transform);
                asset = type == typeof(GameObject) || type == typeof(Object) ? (Object)prefab : prefab.GetComponent(type);
            }
            else asset = (Object)Activator.CreateInstance(type, true);
            asset.name = name;
            return asset;
        }
    }
}
