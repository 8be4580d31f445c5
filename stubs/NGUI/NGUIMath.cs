// Stand-in for NGUI (NGUIMath): widget bounds in a transform's space or in world space, and small helpers.
using UnityEngine;

public static class NGUIMath
{
    public static Bounds CalculateRelativeWidgetBounds(Transform relativeTo, Transform content)
    {
        return CalculateRelativeWidgetBounds(relativeTo, content, false);
    }

    /// <summary>
    /// Bounds, in relativeTo's space, of the corners of every enabled widget under content (content
    /// included) and of every UIChatList's record span there. With nothing found: a zero-size box at
    /// content's position.
    /// </summary>
    public static Bounds CalculateRelativeWidgetBounds(Transform relativeTo, Transform content, bool considerInactive)
    {
        Bounds b;
        if (content == null || relativeTo == null || !Collect(content, relativeTo, considerInactive, out b))
        {
            Vector3 p = (content != null && relativeTo != null) ? relativeTo.InverseTransformPoint(content.position) : Vector3.zero;
            return new Bounds(p, Vector3.zero);
        }
        return b;
    }

    static bool Collect(Transform content, Transform relativeTo, bool considerInactive, out Bounds bounds)
    {
        bounds = new Bounds();
        bool any = false;
        foreach (UIWidget w in content.GetComponentsInChildren<UIWidget>(considerInactive))
        {
            if (!considerInactive && !w.enabled)
            {
                continue;
            }
            Encapsulate(ref bounds, ref any, w.worldCorners, relativeTo);
        }
        // The chat list's rows are a small pool; its span covers all of its records.
        foreach (UIChatList chat in content.GetComponentsInChildren<UIChatList>(considerInactive))
        {
            if (chat.DataCount > 0)
            {
                Encapsulate(ref bounds, ref any, chat.worldCorners, relativeTo);
            }
        }
        return any;
    }

    static void Encapsulate(ref Bounds bounds, ref bool any, Vector3[] corners, Transform relativeTo)
    {
        for (int i = 0; i < 4; ++i)
        {
            Vector3 v = relativeTo.InverseTransformPoint(corners[i]);
            if (!any)
            {
                bounds = new Bounds(v, Vector3.zero);
                any = true;
            }
            else
            {
                bounds.Encapsulate(v);
            }
        }
    }

    /// <summary>
    /// How far content spanning min..max must move along one axis: content larger than the view must
    /// cover it, smaller content must lie inside it.
    /// </summary>
    public static float ConstrainAxis(float min, float max, float viewMin, float viewMax)
    {
        float contentSize = max - min;
        float viewSize = viewMax - viewMin;
        if (contentSize > viewSize)
        {
            if (min > viewMin)
            {
                return viewMin - min;
            }
            if (max < viewMax)
            {
                return viewMax - max;
            }
        }
        else
        {
            if (min < viewMin)
            {
                return viewMin - min;
            }
            if (max > viewMax)
            {
                return viewMax - max;
            }
        }
        return 0f;
    }

    /// <summary>
    /// Moves current towards target by a spring of the given strength over deltaTime.
    /// </summary>
    public static Vector3 SpringLerp(Vector3 current, Vector3 target, float strength, float deltaTime)
    {
        float t = 1f - Mathf.Exp(-strength * deltaTime);
        return Vector3.Lerp(current, target, t);
    }
}
