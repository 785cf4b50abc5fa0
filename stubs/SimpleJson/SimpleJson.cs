// Stand-in for the SimpleJson library (SimpleJson.cs, not served by a registry): JsonObject,
// JsonArray and SimpleJson.DeserializeObject/SerializeObject, handed on to System.Text.Json.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Text;
using System.Text.Json;

namespace SimpleJson
{
    public class JsonObject : Dictionary<string, object>
    {
        public override string ToString()
        {
            return SimpleJson.SerializeObject(this);
        }
    }

    public class JsonArray : List<object>
    {
        public override string ToString()
        {
            return SimpleJson.SerializeObject(this);
        }
    }

    public static class SimpleJson
    {
        // Returns JsonObject, JsonArray, string, long (integral numbers), double, bool or null.
        public static object DeserializeObject(string json)
        {
            // Bad JSON throws System.Text.Json's JsonException here, whereas SimpleJson throws a
            // SerializationException.
            using (JsonDocument doc = JsonDocument.Parse(json))
            {
                return Convert(doc.RootElement);
            }
        }

        public static string SerializeObject(object obj)
        {
            using (MemoryStream ms = new MemoryStream())
            {
                using (Utf8JsonWriter writer = new Utf8JsonWriter(ms))
                {
                    Write(writer, obj);
                }
                return Encoding.UTF8.GetString(ms.ToArray());
            }
        }

        private static object Convert(JsonElement e)
        {
            switch (e.ValueKind)
            {
                case JsonValueKind.Object:
                    JsonObject obj = new JsonObject();
                    foreach (JsonProperty p in e.EnumerateObject())
                        obj[p.Name] = Convert(p.Value);
                    return obj;
                case JsonValueKind.Array:
                    JsonArray arr = new JsonArray();
                    foreach (JsonElement item in e.EnumerateArray())
                        arr.Add(Convert(item));
                    return arr;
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

        private static void Write(Utf8JsonWriter w, object value)
        {
            if (value == null) { w.WriteNullValue(); return; }
            if (value is string) { w.WriteStringValue((string)value); return; }
            if (value is bool) { w.WriteBooleanValue((bool)value); return; }
            if (value is char) { w.WriteStringValue(value.ToString()); return; }
            if (value is Enum) { w.WriteNumberValue(System.Convert.ToInt64(value)); return; }
            if (value is double || value is float || value is decimal)
            {
                w.WriteNumberValue(System.Convert.ToDouble(value, CultureInfo.InvariantCulture));
                return;
            }
            if (value is ulong) { w.WriteNumberValue((ulong)value); return; }
            if (value is IConvertible && value.GetType().IsPrimitive)
            {
                w.WriteNumberValue(System.Convert.ToInt64(value, CultureInfo.InvariantCulture));
                return;
            }
            if (value is IDictionary)
            {
                w.WriteStartObject();
                foreach (DictionaryEntry entry in (IDictionary)value)
                {
                    w.WritePropertyName(System.Convert.ToString(entry.Key, CultureInfo.InvariantCulture));
                    Write(w, entry.Value);
                }
                w.WriteEndObject();
                return;
            }
            if (value is IEnumerable)
            {
                w.WriteStartArray();
                foreach (object item in (IEnumerable)value)
                    Write(w, item);
                w.WriteEndArray();
                return;
            }
            // Any other object becomes its ToString string, whereas SimpleJson writes its public
            // fields and properties as a JSON object.
            w.WriteStringValue(value.ToString());
        }
    }
}
