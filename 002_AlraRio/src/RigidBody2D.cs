/*
 * Lets Lua scripts read and set the gravity scale and velocity of a Unity Rigidbody2D and push it
 * with a force. The body is named by a window handle and a control handle. Every method looks the
 * body up again on each call. When that lookup yields null, the getters return 0 or Vector2.zero
 * and the other methods do nothing.
 */
using SLua;
using UnityEngine;

[CustomLuaClass]
public class RigidBody2D : UIControlWrap 
{ 
    public RigidBody2D()
    {
    }

    public static float GetGravityScale(int wndHandle, int ctrlHandle)
    {
        Rigidbody2D r2d = GameWindow.GetWindowControl<Rigidbody2D>(wndHandle, ctrlHandle);

        if (r2d == null)
        {
            return 0;
        }

        return r2d.gravityScale;
    }

    public static void SetGravityScale(int wndHandle, int ctrlHandle, float value)
    {
        Rigidbody2D r2d = GameWindow.GetWindowControl<Rigidbody2D>(wndHandle, ctrlHandle);

        if (r2d == null)
        {
            return;
        }

        r2d.gravityScale = value;
    }

    public static Vector2 GetVelocity(int wndHandle, int ctrlHandle)
    {
        Rigidbody2D r2d = GameWindow.GetWindowControl<Rigidbody2D>(wndHandle, ctrlHandle);

        if (r2d == null)
        {
            return Vector2.zero;
        }

        return r2d.velocity;
    }

    public static void SetVelocity(int wndHandle, int ctrlHandle, Vector2 value)
    {
        Rigidbody2D r2d = GameWindow.GetWindowControl<Rigidbody2D>(wndHandle, ctrlHandle);

        if (r2d == null)
        {
            return;
        }

        r2d.velocity = value;
    }

    public static void AddForce(int wndHandle, int ctrlHandle, Vector2 value)
    {
        Rigidbody2D r2d = GameWindow.GetWindowControl<Rigidbody2D>(wndHandle, ctrlHandle);

        if (r2d == null)
        {
            return;
        }

        // Uses Rigidbody2D's default force mode, so the force is applied over the physics step
        // rather than as an impulse.
        r2d.AddForce(value);
    }
}
