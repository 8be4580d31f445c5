// Stand-in for MiniJSON (MiniJSON.Json): Serialize/Deserialize handed on to Newtonsoft.Json.
//
// Our own code, written from the game's callers. Deserialize gives Dictionary<string, object> for
// objects, List<object> for arrays, long for integers (double when too big for a long), double
// for other numbers, string, bool or null; it returns null for text that is not JSON. Serialize
// writes dictionaries, lists, arrays, strings, numbers, bools and null as JSON text.
using System;
using System.Collections.Generic;
using System.IO;
using Newtonsoft.Json;

namespace MiniJSON
{
    public static class Json
    {
        public static object Deserialize(string json)
        {
            if (json == null)
            {
                return null;
            }
            try
            {
                using (var reader = new JsonTextReader(new StringReader(json)))
                {
                    reader.DateParseHandling = DateParseHandling.None;
                    reader.FloatParseHandling = FloatParseHandling.Double;
                    if (!reader.Read())
                    {
                        return null;
                    }
                    object value = ReadValue(reader);
                    if (reader.Read())
                    {
                        return null;
                    }
                    return value;
                }
            }
            catch (JsonException)
            {
                return null;
            }
        }

        private static object ReadValue(JsonTextReader reader)
        {
            switch (reader.TokenType)
            {
                case JsonToken.StartObject:
                    var dict = new Dictionary<string, object>();
                    while (reader.Read() && reader.TokenType != JsonToken.EndObject)
                    {
                        string key = (string)reader.Value;
                        reader.Read();
                        dict[key] = ReadValue(reader);
                    }
                    return dict;
                case JsonToken.StartArray:
                    var list = new List<object>();
                    while (reader.Read() && reader.TokenType != JsonToken.EndArray)
                    {
                        list.Add(ReadValue(reader));
                    }
                    return list;
                case JsonToken.Integer:
                    return reader.Value is long ? reader.Value : (object)Convert.ToDouble(reader.Value);
                case JsonToken.Float:
                    return Convert.ToDouble(reader.Value);
                case JsonToken.String:
                case JsonToken.Boolean:
                    return reader.Value;
                case JsonToken.Null:
                case JsonToken.Undefined:
                    return null;
                default:
                    throw new JsonReaderException("Unexpected JSON token " + reader.TokenType);
            }
        }

        public static string Serialize(object obj)
        {
            return JsonConvert.SerializeObject(obj, Formatting.None);
        }
    }
}
