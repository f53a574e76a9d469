// Stand-in for the Prime31 plug-ins' JSON helpers: a JSON object read into a dictionary (System.Text.Json does the parsing).
using System.Collections.Generic;
using System.Text.Json;

namespace Prime31
{
    /// <summary>
    /// Parses the JSON text with System.Text.Json and converts the tree through toValue, returning
    /// null when the root is not an object.
    /// </summary>
    public static class JsonExtensions
    {
        // Objects become Dictionary<string, object>, arrays List<object>, integers long, other numbers double.
        public static Dictionary<string, object> dictionaryFromJson(this string json)
        {
            using (JsonDocument doc = JsonDocument.Parse(json))
            {
                return toValue(doc.RootElement) as Dictionary<string, object>;
            }
        }

        static object toValue(JsonElement e)
        {
            switch (e.ValueKind)
            {
                case JsonValueKind.Object:
                    Dictionary<string, object> dict = new Dictionary<string, object>();
                    foreach (JsonProperty p in e.EnumerateObject()) dict[p.Name] = toValue(p.Value);
                    return dict;
                case JsonValueKind.Array:
                    List<object> list = new List<object>();
                    foreach (JsonElement item in e.EnumerateArray()) list.Add(toValue(item));
                    return list;
                case JsonValueKind.String:
                    return e.GetString();
                case JsonValueKind.Number:
                    long l;
                    if (e.TryGetInt64(out l)) return l;
                    return e.GetDouble();
                case JsonValueKind.True:
                    return true;
                case JsonValueKind.False:
                    return false;
                default:
                    return null;
            }
        }
    }
}
