/*
 * Converts between Map, JSON text, other objects and DataTable with one shared set of Json.NET
 * settings. ObjectToMap accepts a Map, JSON object text or any object. objectToDataTable turns a
 * JSON array into a table with one row per element. It turns a Map or JSON object into a one-row
 * table whose columns are its keys.
 */
using System;
using System.Collections.Generic;
using System.Data;
using Newtonsoft.Json;

namespace pub
{
    /// <summary>
    /// 值转换：Map、JSON、对象、DataTable
    /// </summary>
    public static class valueControler
    {
        /// <summary>
        /// 日期保持原文本，小数按decimal读取
        /// </summary>
        public static readonly JsonSerializerSettings JsonSettings = new JsonSerializerSettings
        {
            DateParseHandling = DateParseHandling.None,
            FloatParseHandling = FloatParseHandling.Decimal
        };

        /// <summary>
        /// Map carries its own converter, so the result is a flat JSON object of its keys.
        /// </summary>
        public static string GetJsonString(Map map)
        {
            return JsonConvert.SerializeObject(map);
        }

        /// <summary>
        /// JSON文本或对象转Map（对象的每个公共属性为一个键）
        /// </summary>
        public static Map ObjectToMap(object obj)
        {
            if (obj == null)
                return null;
            // The same instance is returned, so later changes show in the caller's Map.
            if (obj is Map)
                return (Map)obj;
            if (obj is string)
                return JsonConvert.DeserializeObject<Map>((string)obj, JsonSettings);
            Map map = new Map();
            // Every public property, instance or static, that is readable and not an indexer
            // becomes a key holding its raw value; fields are left out.
            foreach (var p in obj.GetType().GetProperties())
                if (p.CanRead && p.GetIndexParameters().Length == 0)
                    map.put(p.Name, p.GetValue(obj, null));
            return map;
        }

        /// <summary>
        /// Map（一行）或JSON文本转DataTable
        /// </summary>
        public static DataTable objectToDataTable(object obj)
        {
            if (obj == null)
                return null;
            if (obj is string)
            {
                string json = ((string)obj).Trim();
                // An array goes to Json.NET's DataTable conversion, with columns taken from the
                // element properties; any other text is parsed as one object.
                if (json.StartsWith("["))
                    return JsonConvert.DeserializeObject<DataTable>(json, JsonSettings);
                // The parsed Map comes back through the Map branch below.
                return objectToDataTable(ObjectToMap(json));
            }
            DataTable dt = new DataTable();
            DataRow row = dt.NewRow();
            // Any other non-null obj must be a Map, or this cast throws InvalidCastException.
            foreach (KeyValuePair<string, object> kv in ((Map)obj).values)
            {
                if (!dt.Columns.Contains(kv.Key))
                    dt.Columns.Add(kv.Key, kv.Value == null || kv.Value is DBNull ? typeof(object) : kv.Value.GetType());
                row[kv.Key] = kv.Value ?? DBNull.Value;
            }
            dt.Rows.Add(row);
            return dt;
        }
    }
}
