// Stands in for UnityEngine.JsonUtility: reads JSON into the fields Unity serializes (public and [SerializeField]
// fields; nested serializable classes and structs, arrays, lists, enums as numbers).
using System;
using System.Collections;
using System.Linq;
using System.Text.Json;

namespace UnityEngine
{
    public static class JsonUtility
    {
        public static T FromJson<T>(string json)
        {
            // A type deriving from MonoBehaviour or ScriptableObject is created here, where
            // Unity's FromJson throws ArgumentException for such types.
            object target = Activator.CreateInstance(typeof(T), true);
            FromJsonOverwrite(json, target);
            return (T)target;
        }

        /// <summary>
        /// This is internal here, while Unity's FromJsonOverwrite is public.
        /// </summary>
        internal static void FromJsonOverwrite(string json, object target)
        {
            using (var doc = JsonDocument.Parse(json)) Fill(doc.RootElement, target);
        }

        static void Fill(JsonElement e, object target)
        {
            if (e.ValueKind != JsonValueKind.Object) return;
            foreach (var f in Engine.SerializedFields(target.GetType()))
            {
                JsonElement v;
                if (e.TryGetProperty(f.Name, out v)) f.SetValue(target, Read(v, f.FieldType, f.GetValue(target)));
            }
        }

        static object Read(JsonElement e, Type type, object current)
        {
            if (type == typeof(string)) return e.ValueKind == JsonValueKind.String ? e.GetString() : current;
            if (type == typeof(bool)) return e.ValueKind == JsonValueKind.True || (e.ValueKind == JsonValueKind.Number && e.GetDouble() != 0);
            if (type.IsEnum) return Enum.ToObject(type, e.ValueKind == JsonValueKind.Number ? e.GetInt64() : 0L);
            long whole;
            if (type.IsPrimitive && e.ValueKind == JsonValueKind.Number)
                return e.TryGetInt64(out whole) ? Convert.ChangeType(whole, type) : Convert.ChangeType(e.GetDouble(), type);
            if (type.IsPrimitive) return current;
            if (typeof(Object).IsAssignableFrom(type)) return current;
            if (e.ValueKind == JsonValueKind.Array)
            {
                var element = type.IsArray ? type.GetElementType() : type.IsGenericType ? type.GetGenericArguments()[0] : null;
                if (element == null) return current;
                var items = e.EnumerateArray().Select(x => Read(x, element, element.IsValueType ? Activator.CreateInstance(element) : null)).ToList();
                if (type.IsArray)
                {
                    var a = Array.CreateInstance(element, items.Count);
                    for (var i = 0; i < a.Length; i++) a.SetValue(items[i], i);
                    return a;
                }
                var list = (IList)Activator.CreateInstance(type);
                foreach (var item in items) list.Add(item);
                return list;
            }
            if (e.ValueKind != JsonValueKind.Object) return current;
            var obj = current ?? Activator.CreateInstance(type, true);
            Fill(e, obj);
            return obj;
        }
    }
}
