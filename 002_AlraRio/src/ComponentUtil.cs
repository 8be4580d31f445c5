using UnityEngine;

/// <summary>
/// Component lookups shared by the UI and scene code.
/// </summary>
public static class ComponentUtil
{
    /// <summary>
    /// Returns the first T on the object, adding one when there is none, so the caller always gets
    /// a component. The object must not be null.
    /// </summary>
    public static T GetComponent<T>(GameObject go) where T : Component
    {
        return NGUITools.AddMissingComponent<T>(go);
    }

    /// <summary>
    /// The T on the owner's object, looked up once and kept in cache; while none is found (or the
    /// one found was destroyed) each call looks again.
    /// </summary>
    internal static T Cached<T>(Component owner, ref T cache) where T : Component
    {
        if (cache == null)
        {
            cache = owner.GetComponent<T>();
        }
        return cache;
    }
}
