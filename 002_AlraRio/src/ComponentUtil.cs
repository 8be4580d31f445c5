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
        T component = go.GetComponent<T>();
        if (component == null)
        {
            component = go.AddComponent<T>();
        }
        return component;
    }
}
