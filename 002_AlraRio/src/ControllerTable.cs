using System;
using System.Collections.Generic;
using UnityEngine;

/// <summary>
/// Key to control table kept on a window prefab (and on item prefabs), so scripts can reach a
/// control by a short key instead of its path. The pairs are serialized as a list, written in
/// prefab JSON as "Controls": [ { "Key": "BtnOk", "Value": "Window/Ok" } ].
/// </summary>
public class ControllerTable : MonoBehaviour
{
    [Serializable]
    public class Entry
    {
        public string Key;
        public GameObject Value;
    }

    [SerializeField]
    private List<Entry> Controls = new List<Entry>();

    // Built on first use from Controls; never serialized, so a clone builds its own from its own
    // (remapped) list.
    [NonSerialized]
    private Dictionary<string, GameObject> _Map;

    /// <summary>
    /// The control stored under the key, or null when the key is unknown or its object was
    /// destroyed. When a key appears twice the first entry wins.
    /// </summary>
    public GameObject GetValue(string key)
    {
        if (key == null)
        {
            return null;
        }
        if (_Map == null)
        {
            BuildMap();
        }
        GameObject go;
        if (_Map.TryGetValue(key, out go) && go != null)
        {
            return go;
        }
        return null;
    }

    private void BuildMap()
    {
        if (Controls == null)
        {
            Controls = new List<Entry>();
        }
        _Map = new Dictionary<string, GameObject>();
        foreach (Entry entry in Controls)
        {
            if (entry != null && entry.Key != null && !_Map.ContainsKey(entry.Key))
            {
                _Map.Add(entry.Key, entry.Value);
            }
        }
    }
}
