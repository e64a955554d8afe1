// Stands in for TwitterKit's MiniJSON (TwitterKit.ThirdParty.MiniJSON): JSON to and from dictionaries
// (Dictionary<string, object>, List<object>, string, long, double, bool, null), on System.Text.Json.
using System.Collections.Generic;
using System.Linq;
using System.Text.Json;

namespace TwitterKit.ThirdParty.MiniJSON
{
	public static class Json
	{
		public static object Deserialize(string json)
		{
			if (json == null) return null;
			using (var doc = JsonDocument.Parse(json)) return Read(doc.RootElement);
		}

		public static string Serialize(object obj)
		{
			return JsonSerializer.Serialize(obj);
		}

		static object Read(JsonElement e)
		{
			switch (e.ValueKind)
			{
				case JsonValueKind.Object: return e.EnumerateObject().ToDictionary(p => p.Name, p => Read(p.Value));
				case JsonValueKind.Array: return e.EnumerateArray().Select(Read).ToList();
				case JsonValueKind.String: return e.GetString();
				case JsonValueKind.Number: long l; return e.TryGetInt64(out l) ? (object)l : e.GetDouble();
				case JsonValueKind.True: return true;
				case JsonValueKind.False: return false;
				default: return null;
			}
		}
	}
}
