using System.Collections;
using System.Collections.Generic;

namespace GameKit
{
    /// <summary>
    /// Typed reads from the untyped dictionaries and lists a JSON parser returns. A missing key, a
    /// null value or a value of another type gives the default (null for the collections).
    /// </summary>
    public static class DictionaryExtension
    {
        public static T Value<T>(this IDictionary dictionary, object key)
        {
            if (dictionary == null || key == null || !dictionary.Contains(key))
            {
                return default(T);
            }
            object value = dictionary[key];
            if (value is T)
            {
                return (T)value;
            }
            return default(T);
        }

        /// <summary>
        /// The list under key with its items of type T; items of another type are left out.
        /// </summary>
        public static List<T> List<T>(this IDictionary dictionary, object key)
        {
            var list = dictionary.Value<IList>(key);
            if (list == null)
            {
                return null;
            }
            return list.ToList<T>();
        }

        /// <summary>
        /// The dictionary under key with string keys and values of type T; entries with another
        /// value type are left out.
        /// </summary>
        public static Dictionary<string, T> Dictionary<T>(this IDictionary dictionary, object key)
        {
            var source = dictionary.Value<IDictionary>(key);
            if (source == null)
            {
                return null;
            }
            var result = new Dictionary<string, T>();
            foreach (DictionaryEntry entry in source)
            {
                if (entry.Value is T)
                {
                    result[entry.Key.ToString()] = (T)entry.Value;
                }
            }
            return result;
        }

        /// <summary>
        /// The items of type T, in order; items of another type are left out.
        /// </summary>
        public static List<T> ToList<T>(this IList list)
        {
            if (list == null)
            {
                return null;
            }
            var result = new List<T>(list.Count);
            foreach (object item in list)
            {
                if (item is T)
                {
                    result.Add((T)item);
                }
            }
            return result;
        }
    }
}
