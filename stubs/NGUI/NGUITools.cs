// Stand-in for NGUI (NGUITools): child creation, destruction, activation and lookups used by the game.
using UnityEngine;

public static class NGUITools
{
    /// <summary>
    /// The screen size in pixels.
    /// </summary>
    public static Vector2 screenSize
    {
        get { return new Vector2(Screen.width, Screen.height); }
    }

    /// <summary>
    /// A new empty object under parent, on the parent's layer, at the parent's origin.
    /// </summary>
    public static GameObject AddChild(GameObject parent)
    {
        return AddChild(parent, true);
    }

    public static GameObject AddChild(GameObject parent, bool undo)
    {
        GameObject go = new GameObject();
        if (parent != null)
        {
            Attach(go, parent);
        }
        return go;
    }

    /// <summary>
    /// A copy of prefab under parent, on the parent's layer, at the parent's origin.
    /// </summary>
    public static GameObject AddChild(GameObject parent, GameObject prefab)
    {
        GameObject go = Object.Instantiate(prefab) as GameObject;
        if (go != null && parent != null)
        {
            Attach(go, parent);
            MarkParentAsChanged(go);
        }
        return go;
    }

    /// <summary>
    /// Puts go under parent at its origin, unrotated, at scale one, on the parent's layer.
    /// </summary>
    static void Attach(GameObject go, GameObject parent)
    {
        Transform t = go.transform;
        t.parent = parent.transform;
        t.localPosition = Vector3.zero;
        t.localRotation = Quaternion.identity;
        t.localScale = Vector3.one;
        go.layer = parent.layer;
    }

    public static T AddChild<T>(GameObject parent) where T : Component
    {
        GameObject go = AddChild(parent);
        go.name = typeof(T).Name;
        return go.AddComponent<T>();
    }

    /// <summary>
    /// Destroys at the end of the frame; a GameObject is taken off its parent at once so lookups no
    /// longer find it.
    /// </summary>
    public static void Destroy(Object obj)
    {
        if (obj == null)
        {
            return;
        }
        GameObject go = obj as GameObject;
        if (go != null)
        {
            go.transform.parent = null;
        }
        Object.Destroy(obj);
    }

    public static void DestroyImmediate(Object obj)
    {
        if (obj != null)
        {
            Object.DestroyImmediate(obj);
        }
    }

    public static void SetActive(GameObject go, bool state)
    {
        SetActive(go, state, true);
    }

    /// <summary>
    /// Sets the object's own active state; when activating, the rects under it find their panels
    /// again.
    /// </summary>
    public static void SetActive(GameObject go, bool state, bool compatibilityMode)
    {
        if (go == null)
        {
            return;
        }
        if (go.activeSelf != state)
        {
            go.SetActive(state);
        }
        if (state)
        {
            UIPanel.SetRenderOrderDirty();
        }
    }

    /// <summary>
    /// The first T on the object or above it.
    /// </summary>
    public static T FindInParents<T>(GameObject go) where T : Component
    {
        return go != null ? FindInParents<T>(go.transform) : null;
    }

    public static T FindInParents<T>(Transform trans) where T : Component
    {
        for (Transform t = trans; t != null; t = t.parent)
        {
            T comp = t.GetComponent<T>();
            if (comp != null)
            {
                return comp;
            }
        }
        return null;
    }

    public static T AddMissingComponent<T>(GameObject go) where T : Component
    {
        T comp = go.GetComponent<T>();
        if (comp == null)
        {
            comp = go.AddComponent<T>();
        }
        return comp;
    }

    /// <summary>
    /// Tells every rect under the object (itself included) that its parent changed.
    /// </summary>
    public static void MarkParentAsChanged(GameObject go)
    {
        if (go == null)
        {
            return;
        }
        foreach (UIRect rect in go.GetComponentsInChildren<UIRect>(true))
        {
            rect.ParentHasChanged();
        }
    }

    public static void SetLayer(GameObject go, int layer)
    {
        go.layer = layer;
        Transform t = go.transform;
        for (int i = 0; i < t.childCount; ++i)
        {
            SetLayer(t.GetChild(i).gameObject, layer);
        }
    }

    /// <summary>
    /// The UI camera (or else any enabled camera) that draws the given layer.
    /// </summary>
    public static Camera FindCameraForLayer(int layer)
    {
        int mask = 1 << layer;
        foreach (UICamera uc in UICamera.list)
        {
            Camera cam = uc != null ? uc.cachedCamera : null;
            if (cam != null && cam.enabled && (cam.cullingMask & mask) != 0)
            {
                return cam;
            }
        }
        foreach (Camera cam in Camera.allCameras)
        {
            if ((cam.cullingMask & mask) != 0)
            {
                return cam;
            }
        }
        return null;
    }

    /// <summary>
    /// Highest render id of the widgets on or under the object, or -1 without widgets.
    /// </summary>
    public static int CalculateRaycastDepth(GameObject go)
    {
        UIPanel.EnsureRenderOrder();
        int best = -1;
        foreach (UIWidget w in go.GetComponentsInChildren<UIWidget>())
        {
            if (w.enabled && (int)w.renderID > best)
            {
                best = (int)w.renderID;
            }
        }
        return best;
    }
}
