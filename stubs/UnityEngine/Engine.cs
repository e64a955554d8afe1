// Stands in for the Unity player loop: component messages called by name, the frame (Start, Update, coroutines,
// LateUpdate, end-of-frame, destroys), Destroy, Instantiate and the blank placeholders of scene content.
// The Player (Player/Program.cs) drives it with Frame().
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using UnityEngine.SceneManagement;

namespace UnityEngine
{
    public static class Engine
    {
        public const float FrameTime = 1f / 30f;
        internal static int building;
        static int filling;
        static readonly List<MonoBehaviour> behaviours = new List<MonoBehaviour>();
        static readonly List<MonoBehaviour> starts = new List<MonoBehaviour>();
        static readonly List<Coroutine> coroutines = new List<Coroutine>();
        static readonly List<KeyValuePair<float, Object>> destroys = new List<KeyValuePair<float, Object>>();
        static readonly List<Component> built = new List<Component>();
        static readonly Dictionary<string, MethodInfo> methods = new Dictionary<string, MethodInfo>();
        const BindingFlags Instance = BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic;

        // True once Application.Quit was called.
        public static bool quitting { get; internal set; }
        // The save folder (Application.persistentDataPath) and the game's Resources folder.
        public static string dataPath = "data";
        public static string resourcesPath = System.IO.Path.Combine(AppContext.BaseDirectory, "Resources");

        // The player's hand: a touch on the screen, a key released (Escape is the back key).
        public static void Touch(float x, float y) { Input.AddTouch(new Vector2(x, y)); }
        public static void KeyUp(KeyCode key) { Input.AddKeyUp(key); }

        // Runs one frame.
        public static void Frame()
        {
            Time.Advance();
            Input.NextFrame();
            SceneManager.RunPending();
            foreach (var mb in starts.ToArray())
            {
                starts.Remove(mb);
                if (mb.started || !mb || !mb.isActiveAndEnabled) continue;
                mb.started = true;
                var routine = Call(mb, "Start") as IEnumerator;
                if (routine != null) mb.StartCoroutine(routine);
            }
            // Only Update and LateUpdate are sent each frame; Unity's FixedUpdate and its physics
            // and render steps have no counterpart here.
            Send("Update");
            Resume(false);
            Send("LateUpdate");
            Resume(true);
            foreach (var d in destroys.ToArray())
            {
                if (d.Key > Time.time) continue;
                destroys.Remove(d);
                DestroyNow(d.Value);
            }
        }

        // The app goes to the background (true) or comes back (false).
        public static void Pause(bool paused) { Send("OnApplicationPause", paused); }

        // A message (with its arguments) to every started, active and enabled behaviour.
        static void Send(string message, params object[] args)
        {
            foreach (var mb in behaviours.ToArray())
                if (mb.started && mb && mb.isActiveAndEnabled) Call(mb, message, args);
        }

        internal static object Call(MonoBehaviour mb, string name, params object[] args)
        {
            var m = Method(mb.GetType(), name, args.Length == 0 ? Type.EmptyTypes : args.Select(a => a.GetType()).ToArray());
            if (m == null) return null;
            try { return m.Invoke(mb, args); }
            catch (TargetInvocationException e) { Debug.LogException(e.InnerException); return null; }
        }

        static MethodInfo Method(Type type, string name, Type[] parameters)
        {
            var key = type.FullName + ":" + name + ":" + parameters.Length;
            MethodInfo m;
            if (methods.TryGetValue(key, out m)) return m;
            for (var t = type; m == null && t != null && t != typeof(MonoBehaviour); t = t.BaseType)
                m = t.GetMethod(name, Instance | BindingFlags.DeclaredOnly, null, parameters, null);
            return methods[key] = m;
        }

        // ---- components and activation

        internal static Component AddComponent(GameObject go, Type type)
        {
            if (typeof(Transform).IsAssignableFrom(type)) return go.transform;
            foreach (RequireComponent r in type.GetCustomAttributes(typeof(RequireComponent), true))
                if (go.GetComponent(r.type) == null) AddComponent(go, r.type);
            var c = (Component)Activator.CreateInstance(type, true);
            c.Attach(go);
            go.components.Add(c);
            var mb = c as MonoBehaviour;
            if (mb != null) behaviours.Add(mb);
            if (building > 0) built.Add(c);
            else
            {
                // A component added by script to a blank object gets blank placeholders for its
                // empty fields too, which Unity never makes.
                if (go.blank) Fill(c);
                if (mb != null && go.activeInHierarchy) Wake(mb);
            }
            return c;
        }

        static void Wake(MonoBehaviour mb)
        {
            if (!mb.awoken)
            {
                mb.awoken = true;
                Call(mb, "Awake");
            }
            if (mb.enabled && !mb.enableCalled && mb.gameObject.activeInHierarchy) Enable(mb);
        }

        static void Enable(MonoBehaviour mb)
        {
            mb.enableCalled = true;
            if (!mb.started && !starts.Contains(mb)) starts.Add(mb);
            Call(mb, "OnEnable");
        }

        static void Disable(MonoBehaviour mb)
        {
            mb.enableCalled = false;
            Call(mb, "OnDisable");
        }

        internal static void EnabledChanged(MonoBehaviour mb)
        {
            if (!mb.awoken) return;
            if (mb.enabled && !mb.enableCalled) Enable(mb);
            else if (!mb.enabled && mb.enableCalled) Disable(mb);
        }

        // go became active or inactive in the hierarchy: so did each descendant that is active itself.
        internal static void ActiveChanged(GameObject go, bool nowActive)
        {
            foreach (var mb in go.components.OfType<MonoBehaviour>().ToList())
            {
                if (nowActive) Wake(mb);
                else
                {
                    StopCoroutine(mb, null);
                    if (mb.enableCalled) Disable(mb);
                }
            }
            foreach (var child in go.transform.children.ToArray())
                if (child.gameObject.activeSelf) ActiveChanged(child.gameObject, nowActive);
        }

        // The object and every descendant, parents first.
        internal static IEnumerable<GameObject> Hierarchy(GameObject go)
        {
            yield return go;
            foreach (var child in go.transform.children.ToArray())
                foreach (var g in Hierarchy(child.gameObject)) yield return g;
        }

        internal static IEnumerable<GameObject> AllObjects()
        {
            return SceneManager.AllScenes().SelectMany(s => s.roots.ToArray()).SelectMany(Hierarchy);
        }

        internal static void AddRoot(GameObject go)
        {
            if (go.sceneData == null) go.sceneData = SceneManager.ActiveData();
            go.sceneData.roots.Add(go);
        }

        internal static void RemoveRoot(GameObject go)
        {
            go.sceneData.roots.Remove(go);
        }

        internal static void KeepOnLoad(Object target)
        {
            var go = (target as GameObject) ?? ((Component)target).gameObject;
            go = go.transform.root.gameObject;
            RemoveRoot(go);
            go.sceneData = SceneManager.keptData;
            AddRoot(go);
        }

        internal static Transform TransformOf(Object o)
        {
            var go = o as GameObject;
            if (go != null) return go.transform;
            var c = o as Component;
            return c != null ? c.transform : null;
        }

        // ---- scene building and blank placeholders

        // Runs a scene builder: the objects it makes are scene content; Awake and OnEnable run once all are made.
        internal static void Build(Action builder)
        {
            building++;
            try { builder(); }
            finally { building--; }
            var made = built.ToList();
            built.Clear();
            foreach (var c in made) Fill(c);
            foreach (var mb in made.OfType<MonoBehaviour>()) if (mb && mb.gameObject.activeInHierarchy) Wake(mb);
        }

        internal static GameObject Blank(string name, Transform parent)
        {
            building++;
            try
            {
                var go = new GameObject(name);
                go.transform.SetParent(parent, false);
                return go;
            }
            finally { building--; }
        }

        // Fields that a scene would have set: a null GameObject or Component field gets a blank child carrying it
        // (a component of that type elsewhere in the scene when it is one of the game's own); arrays and lists start empty.
        static void Fill(Component c)
        {
            // Fills nest at most four deep, counted by filling, so blanks past that depth keep
            // null fields. Unity leaves an unassigned GameObject or Component field null at any
            // depth.
            if (!(c is MonoBehaviour) || filling > 3) return;
            filling++;
            try
            {
                foreach (var f in SerializedFields(c.GetType()))
                {
                    if (f.GetValue(c) != null) continue;
                    var t = f.FieldType;
                    object value = null;
                    if (t == typeof(GameObject)) value = Blank(f.Name, c.transform);
                    else if (typeof(Transform).IsAssignableFrom(t)) value = Blank(f.Name, c.transform).transform;
                    else if (typeof(Component).IsAssignableFrom(t))
                    {
                        if (t.Assembly != typeof(Engine).Assembly)
                            value = c.transform.root.gameObject.sceneData.roots.SelectMany(Hierarchy).SelectMany(g => g.components).FirstOrDefault(x => x != c && t.IsInstanceOfType(x));
                        if (value == null && !t.IsAbstract) value = Blank(f.Name, c.transform).AddComponent(t);
                    }
                    else if (t.IsArray) value = Array.CreateInstance(t.GetElementType(), 0);
                    else if (t.IsGenericType && t.GetGenericTypeDefinition() == typeof(List<>)) value = Activator.CreateInstance(t);
                    else if (t == typeof(string)) value = "";
                    else if (typeof(ScriptableObject).IsAssignableFrom(t) && !t.IsAbstract) value = ScriptableObject.CreateInstance(t);
                    else if (typeof(Object).IsAssignableFrom(t) && !t.IsAbstract) value = Activator.CreateInstance(t, true);
                    else if (t.IsClass && t.IsDefined(typeof(SerializableAttribute), false) && !t.IsAbstract && t.GetConstructor(Type.EmptyTypes) != null) value = Activator.CreateInstance(t);
                    if (value != null) f.SetValue(c, value);
                }
            }
            finally { filling--; }
        }

        // The fields Unity serializes: public or [SerializeField], not static, readonly or [NonSerialized].
        internal static IEnumerable<FieldInfo> SerializedFields(Type type)
        {
            for (var t = type; t != null && t != typeof(MonoBehaviour) && t != typeof(ScriptableObject) && t != typeof(object); t = t.BaseType)
                foreach (var f in t.GetFields(Instance | BindingFlags.DeclaredOnly))
                {
                    if (f.IsInitOnly || f.IsDefined(typeof(NonSerializedAttribute), false) || typeof(Delegate).IsAssignableFrom(f.FieldType)) continue;
                    if (f.IsPublic || f.IsDefined(typeof(SerializeField), false)) yield return f;
                }
        }

        // ---- destroy and instantiate

        internal static void Destroy(Object obj, float t)
        {
            if (obj) destroys.Add(new KeyValuePair<float, Object>(Time.time + t, obj));
        }

        internal static void DestroyNow(Object obj)
        {
            if (!obj) return;
            var go = obj as GameObject;
            var c = obj as Component;
            // Destroying a Transform here destroys its whole GameObject, whereas Unity refuses
            // with an error and destroys nothing.
            if (c is Transform) go = c.gameObject;
            if (go != null)
            {
                if (go.activeInHierarchy) ActiveChanged(go, false);
                var all = Hierarchy(go).ToList();
                foreach (var g in all)
                    foreach (var mb in g.components.OfType<MonoBehaviour>().ToList())
                        if (mb.awoken) Call(mb, "OnDestroy");
                if (go.transform.parent != null) go.transform.parent.children.Remove(go.transform);
                else RemoveRoot(go);
                foreach (var g in all)
                {
                    foreach (var comp in g.components) Forget(comp);
                    g.transform.destroyed = true;
                    g.destroyed = true;
                }
            }
            else if (c != null)
            {
                var mb = c as MonoBehaviour;
                if (mb != null)
                {
                    StopCoroutine(mb, null);
                    if (mb.enableCalled) Disable(mb);
                    if (mb.awoken) Call(mb, "OnDestroy");
                }
                c.gameObject.components.Remove(c);
                Forget(c);
            }
            else obj.destroyed = true;
        }

        static void Forget(Component c)
        {
            c.destroyed = true;
            var mb = c as MonoBehaviour;
            if (mb == null) return;
            behaviours.Remove(mb);
            starts.Remove(mb);
            coroutines.RemoveAll(r => r.owner == mb);
        }

        internal static Object Instantiate(Object original, Transform parent)
        {
            var srcGo = original as GameObject ?? (original as Component)?.gameObject;
            if (srcGo == null)
            {
                var copy = (Object)original.CloneShallow();
                copy.name = original.name + "(Clone)";
                return copy;
            }
            var map = new Dictionary<Object, Object>();
            var pairs = new List<KeyValuePair<Component, Component>>();
            building++;
            GameObject root;
            try { root = Copy(srcGo, parent, map, pairs); }
            finally { building--; }
            built.RemoveAll(c => map.ContainsValue(c));
            root.name = srcGo.name + "(Clone)";
            foreach (var p in pairs)
                foreach (var f in SerializedFields(p.Key.GetType()))
                    f.SetValue(p.Value, CopyValue(f.GetValue(p.Key), map, 0));
            foreach (var g in Hierarchy(root).ToList())
                foreach (var mb in g.components.OfType<MonoBehaviour>().ToList())
                    if (mb && g.activeInHierarchy) Wake(mb);
            return map[original];
        }

        static GameObject Copy(GameObject src, Transform parent, Dictionary<Object, Object> map, List<KeyValuePair<Component, Component>> pairs)
        {
            var go = new GameObject(src.name);
            go.blank = src.blank;
            go.tag = src.tag;
            if (!src.activeSelf) go.SetActive(false);
            go.transform.SetParent(parent, false);
            var st = (RectTransform)src.transform;
            var rt = (RectTransform)go.transform;
            rt.localPosition = st.localPosition;
            rt.localScale = st.localScale;
            rt.localRotation = st.localRotation;
            rt.sizeDelta = st.sizeDelta;
            rt.pivot = st.pivot;
            map[src] = go;
            map[st] = rt;
            foreach (var c in src.components)
            {
                var copy = (Component)Activator.CreateInstance(c.GetType(), true);
                copy.Attach(go);
                go.components.Add(copy);
                var mb = copy as MonoBehaviour;
                if (mb != null)
                {
                    behaviours.Add(mb);
                    mb.enabled = ((MonoBehaviour)c).enabled;
                }
                else if (c is Behaviour) ((Behaviour)copy).enabled = ((Behaviour)c).enabled;
                map[c] = copy;
                pairs.Add(new KeyValuePair<Component, Component>(c, copy));
            }
            foreach (var child in src.transform.children.ToArray()) Copy(child.gameObject, rt, map, pairs);
            return go;
        }

        // A serialized value copied for Instantiate: references into the copied hierarchy point into the copy.
        static object CopyValue(object v, Dictionary<Object, Object> map, int depth)
        {
            if (v == null || v is string || v.GetType().IsPrimitive || v.GetType().IsEnum) return v;
            var o = v as Object;
            if (o != null) { Object m; return map.TryGetValue(o, out m) ? m : o; }
            var array = v as Array;
            if (array != null)
            {
                var a = Array.CreateInstance(array.GetType().GetElementType(), array.Length);
                for (var i = 0; i < a.Length; i++) a.SetValue(CopyValue(array.GetValue(i), map, depth + 1), i);
                return a;
            }
            var type = v.GetType();
            if (type.IsGenericType && type.GetGenericTypeDefinition() == typeof(List<>))
            {
                var list = (IList)Activator.CreateInstance(type);
                foreach (var item in (IList)v) list.Add(CopyValue(item, map, depth + 1));
                return list;
            }
            // An object of a class without [Serializable], or one nested more than six levels
            // deep, is shared between original and clone. Unity instead leaves unserialized fields
            // at their defaults and copies serializable classes by value.
            if (type.IsValueType || !type.IsDefined(typeof(SerializableAttribute), false) || depth > 6) return v;
            var copy = Activator.CreateInstance(type, true);
            foreach (var f in SerializedFields(type)) f.SetValue(copy, CopyValue(f.GetValue(v), map, depth + 1));
            return copy;
        }

        // ---- coroutines

        internal static Coroutine StartCoroutine(MonoBehaviour owner, IEnumerator routine)
        {
            if (!owner.gameObject.activeInHierarchy)
            {
                Debug.LogError("Coroutine couldn't be started because the game object '" + owner.name + "' is inactive!");
                return null;
            }
            var co = new Coroutine(owner, routine);
            coroutines.Add(co);
            Step(co);
            return co;
        }

        internal static void StopCoroutine(MonoBehaviour owner, object routine)
        {
            foreach (var co in coroutines.Where(c => c.owner == owner && (routine == null || c == routine || c.stack.Contains(routine))).ToList())
            {
                co.done = true;
                coroutines.Remove(co);
            }
        }

        // Resumes the coroutines whose wait is over (the end-of-frame ones when endOfFrame).
        static void Resume(bool endOfFrame)
        {
            foreach (var co in coroutines.ToArray())
            {
                if (co.done || (co.waitingFor is WaitForEndOfFrame) != endOfFrame) continue;
                if (!endOfFrame && co.frame == Time.frameCount) continue;
                var w = co.waitingFor;
                if (w is WaitForSeconds && co.until > Time.time) continue;
                var y = w as YieldInstruction;
                if (y != null && y.KeepWaiting) continue;
                Step(co);
            }
        }

        // Runs a coroutine up to its next wait.
        static void Step(Coroutine co)
        {
            while (!co.done)
            {
                var top = co.stack.Peek();
                bool more;
                try { more = top.MoveNext(); }
                catch (Exception e)
                {
                    Debug.LogException(e);
                    more = false;
                    co.stack.Clear();
                }
                if (co.done) return;
                if (!more)
                {
                    if (co.stack.Count > 0) co.stack.Pop();
                    if (co.stack.Count == 0)
                    {
                        co.done = true;
                        coroutines.Remove(co);
                        foreach (var waiting in coroutines.Where(c => c.waitingFor == co).ToList()) Step(waiting);
                        return;
                    }
                    continue;
                }
                var y = top.Current;
                if (y is IEnumerator) { co.stack.Push((IEnumerator)y); continue; }
                if (y is WaitForSeconds) co.until = Time.time + ((WaitForSeconds)y).seconds;
                co.waitingFor = y;
                co.frame = Time.frameCount;
                return;
            }
        }
    }
}
