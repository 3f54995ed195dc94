/*
 * A string-keyed bag of values used as service parameters and results. Its Json.NET converter
 * makes a Map serialize as a plain JSON object and read back from one. Values go in as any object.
 * get turns each back into text: strings unchanged, convertible values in invariant culture,
 * anything else as JSON.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Globalization;
using Newtonsoft.Json;

namespace pub
{
    /// <summary>
    /// 键值对参数（服务调用的参数与结果）
    /// </summary>
    [JsonConverter(typeof(MapConverter))]
    public class Map
    {
        /// <summary>
        /// Internal so MapConverter and valueControler can read and fill it directly.
        /// </summary>
        internal readonly Dictionary<string, object> values = new Dictionary<string, object>();

        public void put(string key, object value)
        {
            // Adds or overwrites, so a repeated key keeps the last value.
            values[key] = value;
        }

        /// <summary>
        /// 取值：文本原样返回，数字等转为文本，对象、列表、表转为JSON文本
        /// </summary>
        public string get(string key)
        {
            object value;
            // A missing key, null and DBNull all give null, so callers can't tell them apart.
            if (!values.TryGetValue(key, out value) || value == null || value is DBNull)
                return null;
            if (value is string)
                return (string)value;
            // Example: 3.5m gives "3.5" and true gives "True", whatever the machine's culture.
            if (value is IConvertible)
                return Convert.ToString(value, CultureInfo.InvariantCulture);
            // Nested objects or arrays read from JSON are Json.NET tokens, not IConvertible, so
            // they come back as JSON text.
            return JsonConvert.SerializeObject(value);
        }

        public bool containKey(string key)
        {
            return values.ContainsKey(key);
        }

        public void reMoveKey(string key)
        {
            // Removing a key that isn't there does nothing.
            values.Remove(key);
        }

        public void Clear()
        {
            values.Clear();
        }
    }

    /// <summary>
    /// Map 与 JSON 对象互转
    /// </summary>
    public class MapConverter : JsonConverter
    {
        public override bool CanConvert(Type objectType)
        {
            return objectType == typeof(Map);
        }

        public override object ReadJson(JsonReader reader, Type objectType, object existingValue, JsonSerializer serializer)
        {
            if (reader.TokenType == JsonToken.Null)
                return null;
            Map map = new Map();
            // Fills the dictionary in place. Numbers become long, or double, or decimal when
            // FloatParseHandling.Decimal is set, and nested values stay as tokens.
            serializer.Populate(reader, map.values);
            return map;
        }

        public override void WriteJson(JsonWriter writer, object value, JsonSerializer serializer)
        {
            // Writes only the dictionary, so the JSON has the keys at top level with no wrapper.
            serializer.Serialize(writer, ((Map)value).values);
        }
    }
}
