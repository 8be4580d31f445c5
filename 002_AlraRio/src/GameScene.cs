using System.Collections.Generic;
using UnityEngine;

/// <summary>
/// Handles for scene objects made through RenderWrap, the scene-side twin of GameWindow's control
/// handles: Lua holds an int, C# looks the object up. An object keeps one handle until it is
/// removed; handles start at 1 and are never reused, and -1 means "none".
/// </summary>
public static class GameScene
{
    private static readonly Dictionary<int, GameObject> _GameObjectMap = new Dictionary<int, GameObject>();
    private static readonly Dictionary<GameObject, int> _GameObjectHandleMap = new Dictionary<GameObject, int>();
    private static int _NextGameObjectHandle = 1;

    /// <summary>
    /// The object's handle, registering it first when it has none. Null gives -1.
    /// </summary>
    public static int AddObject(GameObject go)
    {
        if (go == null)
        {
            return -1;
        }
        int handle;
        if (_GameObjectHandleMap.TryGetValue(go, out handle))
        {
            return handle;
        }
        handle = _NextGameObjectHandle++;
        _GameObjectMap.Add(handle, go);
        _GameObjectHandleMap.Add(go, handle);
        return handle;
    }

    /// <summary>
    /// Null for an unknown handle or an object destroyed since.
    /// </summary>
    public static GameObject GetObject(int handle)
    {
        GameObject go;
        if (_GameObjectMap.TryGetValue(handle, out go) && go != null)
        {
            return go;
        }
        return null;
    }

    /// <summary>
    /// -1 when the object has no handle.
    /// </summary>
    public static int GetObjectHandle(GameObject go)
    {
        int handle;
        if (go != null && _GameObjectHandleMap.TryGetValue(go, out handle))
        {
            return handle;
        }
        return -1;
    }

    /// <summary>
    /// The T on the object of the handle, or null.
    /// </summary>
    public static T GetSceneControl<T>(int handle) where T : Component
    {
        GameObject go = GetObject(handle);
        if (go == null)
        {
            return null;
        }
        return go.GetComponent<T>();
    }

    /// <summary>
    /// Forgets the handle and returns its object (null when unknown); the object is not destroyed.
    /// </summary>
    public static GameObject RemoveObject(int handle)
    {
        GameObject go;
        if (!_GameObjectMap.TryGetValue(handle, out go))
        {
            return null;
        }
        _GameObjectMap.Remove(handle);
        // The reverse map is keyed by the object reference, which stays valid after Destroy.
        if ((object)go != null)
        {
            _GameObjectHandleMap.Remove(go);
        }
        return go;
    }

    /// <summary>
    /// Forgets the object's handle and returns it, or -1 when it had none.
    /// </summary>
    public static int RemoveObject(GameObject go)
    {
        int handle;
        if ((object)go == null || !_GameObjectHandleMap.TryGetValue(go, out handle))
        {
            return -1;
        }
        _GameObjectHandleMap.Remove(go);
        _GameObjectMap.Remove(handle);
        return handle;
    }
}
