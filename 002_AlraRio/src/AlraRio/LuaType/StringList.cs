/*
 * List and dictionary wrappers that expose counts, indexed reads and key lookups as plain methods.
 * Out-of-range indices and empty keys return null or are ignored instead of throwing.
 */
using System.Collections.Generic;
using UnityEngine;

namespace AlraRio.LuaType
{
    /// <summary>
    /// 存储字符串列表
    /// </summary>
    public class StringList: List<string>
    {
        public void AddItem(string s)
        {
            Add(s);
        }
        public int GetItemCount()
        {
            return Count;
        }
        /// <summary>
        /// Out-of-range indices, including negatives, return null instead of throwing
        /// ArgumentOutOfRangeException.
        /// </summary>
        public string GetItem(int i)
        {
            if (i >= 0 && i < Count)
            {
                return this[i];
            }
            return null;
        }
    }

    public class UObjectList : List<UnityEngine.Object>
    {
        public void AddItem(UnityEngine.Object obj)
        {
            Add(obj);
        }

        public int GetItemCount()
        {
            return Count;
        }

        public UnityEngine.Object GetItem(int i)
        {
            if (i >= 0 && i < Count)
            {
                return this[i];
            }
            return null;
        }
    }
    /// <summary>
    /// 存储UnityObject字典
    /// </summary>
    public class UObjectDictionary : Dictionary<string, UnityEngine.Object>
    {
        public int GetCount()
        {
            return this.Count;
        }
        /// <summary>
        /// Copies the keys into a new StringList, so later dictionary changes do not affect it.
        /// </summary>
        public StringList GetAllKeys()
        {
            StringList list = new StringList();
            list.AddRange(Keys);
            return list;
        }
        public UObjectList GetAllValues()
        {
            UObjectList list = new UObjectList();
            list.AddRange(Values);
            return list;
        }
        public bool HasHey(string key)
        {
            return ContainsKey(key);
        }
        public UnityEngine.Object GetValue(string key)
        {
            // Empty or null keys return null; checking first also avoids the ArgumentNullException
            // that TryGetValue throws for a null key.
            if (string.IsNullOrEmpty(key))
            {
                return null;
            }
            UnityEngine.Object ret = null;
            if (TryGetValue(key, out ret))
            {
                return ret;
            }
            return null;
        }

        public void SetValue(string key, UnityEngine.Object value)
        {
            if (string.IsNullOrEmpty(key))
            {
                return;
            }
            // The indexer adds a new key or overwrites an existing one; empty or null keys are
            // silently ignored.
            this[key] = value;
        }
    }
}
