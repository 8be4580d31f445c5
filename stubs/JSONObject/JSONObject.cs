// Stand-in for JSONObject (the Unity JSON object class): the members the game's SDK code and CheckNotice use.
//
// Our own code, written from the game's callers, over Newtonsoft.Json. new JSONObject(text)
// parses (text that is not JSON gives a null object: no keys, .str null); this[key] is null when
// the key is absent; the bool conversion is false for a null reference; .str is a string's value,
// the text of a number or bool, and null for objects, arrays and null; .keys lists an object's
// keys in order; AddField adds or replaces a field; ToString() is compact JSON.
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;

public class JSONObject
{
    private JToken _Token;

    public JSONObject()
    {
        _Token = new JObject();
    }

    public JSONObject(string str) : this(str, -2, false, false)
    {
    }

    /// <summary>
    /// Parses str; maxDepth, storeExcessLevels and strict are accepted and not used.
    /// </summary>
    public JSONObject(string str, int maxDepth, bool storeExcessLevels, bool strict)
    {
        _Token = Parse(str);
    }

    private JSONObject(JToken token)
    {
        _Token = token;
    }

    private static JToken Parse(string str)
    {
        if (string.IsNullOrEmpty(str))
        {
            return JValue.CreateNull();
        }
        try
        {
            using (var reader = new JsonTextReader(new StringReader(str)))
            {
                reader.DateParseHandling = DateParseHandling.None;
                return JToken.ReadFrom(reader);
            }
        }
        catch (JsonException)
        {
            return JValue.CreateNull();
        }
    }

    public JSONObject this[string key]
    {
        get
        {
            var obj = _Token as JObject;
            JToken value;
            if (obj == null || key == null || !obj.TryGetValue(key, out value))
            {
                return null;
            }
            return new JSONObject(value);
        }
    }

    public static implicit operator bool(JSONObject o)
    {
        return o != null;
    }

    public string str
    {
        get
        {
            switch (_Token.Type)
            {
                case JTokenType.String:
                    return (string)_Token;
                case JTokenType.Integer:
                case JTokenType.Float:
                case JTokenType.Boolean:
                    return _Token.ToString(Formatting.None);
                default:
                    return null;
            }
        }
    }

    public List<string> keys
    {
        get
        {
            var obj = _Token as JObject;
            return obj == null ? new List<string>() : obj.Properties().Select(p => p.Name).ToList();
        }
    }

    public bool HasField(string name)
    {
        var obj = _Token as JObject;
        return obj != null && name != null && obj[name] != null;
    }

    public void AddField(string name, string value)
    {
        Add(name, value == null ? JValue.CreateNull() : new JValue(value));
    }

    public void AddField(string name, bool value)
    {
        Add(name, new JValue(value));
    }

    private void Add(string name, JToken value)
    {
        var obj = _Token as JObject;
        if (obj == null)
        {
            obj = new JObject();
            _Token = obj;
        }
        obj[name] = value;
    }

    public override string ToString()
    {
        return _Token.ToString(Formatting.None);
    }
}
