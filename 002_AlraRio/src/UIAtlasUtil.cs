/*
 * Keeps a static name-to-atlas map shared by all callers. AddAtlas logs each name and keeps the
 * first atlas added under it; GetAtlas returns null for unknown names.
 */
using UnityEngine;
using System.Collections.Generic;

public class UIAtlasUtil : MonoBehaviour
{
    private static Dictionary<string, UIAtlas> _AtlasMap = new Dictionary<string, UIAtlas>();

    public static void AddAtlas(UIAtlas atlas)
    {
        Debug.Log("atlasName:" + atlas.name);
        if (_AtlasMap.ContainsKey(atlas.name))
        {
            return;
        }

        _AtlasMap.Add(atlas.name, atlas);
    }

    public static UIAtlas GetAtlas(string name)
    {
        UIAtlas atlas;
        _AtlasMap.TryGetValue(name, out atlas);
        return atlas;
    }
}
