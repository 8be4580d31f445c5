/*
 * Lets Lua scripts move and resize collider shapes on window controls, each control named by a
 * window handle and a control handle. Every method looks up the 3D collider first and falls back
 * to the 2D one (BoxCollider2D for boxes, CircleCollider2D for spheres) only when no 3D collider
 * is returned, so a control that carries both only ever has its 3D shape touched. Setters take
 * just x and y and set z to 0 on 3D colliders. Getters return zero values when neither collider is
 * found.
 */
using UnityEngine;

[CustomLuaClass]
public class ColliderWrap
{
    public static void SetBoxCenter(int wndHandle, int ctrlHandle, float x, float y)
    {
        BoxCollider boxCollider = GameWindow.GetWindowControl<BoxCollider>(wndHandle, ctrlHandle);
        if (boxCollider != null)
        {
            // z is always forced to 0, so SetBoxCenter(w, c, 1, 2) leaves center at (1, 2, 0) even
            // if it had a depth offset before.
            boxCollider.center = new Vector3(x, y, 0.0f);
        }
        else
        {
            BoxCollider2D boxCollider2D = GameWindow.GetWindowControl<BoxCollider2D>(wndHandle, ctrlHandle);
            if (boxCollider2D != null)
            {
                // On 2D colliders the same x and y become the offset, e.g. (1, 2).
                boxCollider2D.offset = new Vector2(x, y);
            }
        }
    }

    public static Vector3 GetBoxCenter(int wndHandle, int ctrlHandle)
    {
        BoxCollider boxCollider = GameWindow.GetWindowControl<BoxCollider>(wndHandle, ctrlHandle);
        if (boxCollider != null)
        {
            return boxCollider.center;
        }
        else
        {
            BoxCollider2D boxCollider2D = GameWindow.GetWindowControl<BoxCollider2D>(wndHandle, ctrlHandle);
            if (boxCollider2D != null)
            {
                // The Vector2 offset widens implicitly to a Vector3 with z = 0, so an offset of
                // (3, 4) comes back as (3, 4, 0).
                return boxCollider2D.offset;
            }
        }
        // Reached only when neither collider type was found, and callers cannot tell this from a
        // real centre at the origin.
        return Vector3.zero;
    }

    public static void SetBoxSize(int wndHandle, int ctrlHandle, float x, float y)
    {
        BoxCollider boxCollider = GameWindow.GetWindowControl<BoxCollider>(wndHandle, ctrlHandle);
        if (boxCollider != null)
        {
            // Depth is set to 0, so a 3D box sized this way is flat along z.
            boxCollider.size = new Vector3(x, y, 0.0f);
        }
        else
        {
            BoxCollider2D boxCollider2D = GameWindow.GetWindowControl<BoxCollider2D>(wndHandle, ctrlHandle);
            if (boxCollider2D != null)
            {
                boxCollider2D.size = new Vector2(x, y);
            }
        }
    }

    public static Vector3 GetBoxSize(int wndHandle, int ctrlHandle)
    {
        BoxCollider boxCollider = GameWindow.GetWindowControl<BoxCollider>(wndHandle, ctrlHandle);
        if (boxCollider != null)
        {
            return boxCollider.size;
        }
        else
        {
            BoxCollider2D boxCollider2D = GameWindow.GetWindowControl<BoxCollider2D>(wndHandle, ctrlHandle);
            if (boxCollider2D != null)
            {
                return boxCollider2D.size;
            }
        }
        // A missing collider reads as size zero.
        return Vector3.zero;
    }

    public static void SetSphereCenter(int wndHandle, int ctrlHandle, float x, float y)
    {
        SphereCollider sphereCollider = GameWindow.GetWindowControl<SphereCollider>(wndHandle, ctrlHandle);
        if (sphereCollider != null)
        {
            sphereCollider.center = new Vector3(x, y, 0.0f);
        }
        else
        {
            CircleCollider2D circleCollider2D = GameWindow.GetWindowControl<CircleCollider2D>(wndHandle, ctrlHandle);
            if (circleCollider2D != null)
            {
                circleCollider2D.offset = new Vector2(x, y);
            }
        }
    }

    public static Vector3 GetSphereCenter(int wndHandle, int ctrlHandle)
    {
        SphereCollider sphereCollider = GameWindow.GetWindowControl<SphereCollider>(wndHandle, ctrlHandle);
        if (sphereCollider != null)
        {
            return sphereCollider.center;
        }
        else
        {
            CircleCollider2D circleCollider2D = GameWindow.GetWindowControl<CircleCollider2D>(wndHandle, ctrlHandle);
            if (circleCollider2D != null)
            {
                return circleCollider2D.offset;
            }
        }
        return Vector3.zero;
    }

    public static void SetSphereRadius(int wndHandle, int ctrlHandle, float radius)
    {
        SphereCollider sphereCollider = GameWindow.GetWindowControl<SphereCollider>(wndHandle, ctrlHandle);
        if (sphereCollider != null)
        {
            // Whichever collider is found gets the same radius value, and nothing here clamps
            // negative values.
            sphereCollider.radius = radius;
        }
        else
        {
            CircleCollider2D circleCollider2D = GameWindow.GetWindowControl<CircleCollider2D>(wndHandle, ctrlHandle);
            if (circleCollider2D != null)
            {
                circleCollider2D.radius = radius;
            }
        }
    }

    public static float GetSphereRadius(int wndHandle, int ctrlHandle)
    {
        SphereCollider sphereCollider = GameWindow.GetWindowControl<SphereCollider>(wndHandle, ctrlHandle);
        if (sphereCollider != null)
        {
            return sphereCollider.radius;
        }
        else
        {
            CircleCollider2D circleCollider2D = GameWindow.GetWindowControl<CircleCollider2D>(wndHandle, ctrlHandle);
            if (circleCollider2D != null)
            {
                return circleCollider2D.radius;
            }
        }
        // Returned when no sphere or circle collider is found, which looks the same as a real zero
        // radius.
        return 0.0f;
    }
}
