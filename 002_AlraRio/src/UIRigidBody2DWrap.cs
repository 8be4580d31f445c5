/*
 * Lets Lua scripts read and drive a 2D physics body that sits on a window control, using the same
 * window-handle and control-handle lookup as the other wrappers. Each method fetches the
 * Rigidbody2D afresh on every call, so no state is kept between calls. When the lookup gives null,
 * setters and actions do nothing and getters return 0, false or a zero vector, which Lua cannot
 * tell apart from a real body at rest. Force modes arrive from Lua as plain integers and are cast
 * to Unity's ForceMode2D.
 */
using System;
using UnityEngine;
using SLua;
using Double = System.Double;
using LuaInterface;

[CustomLuaClass]
public class UIRigidBody2DWrap
{

    #region Method Wraps
    /// <summary>
    /// The only method here that does not guard against a missing body: a null result is handed
    /// straight back to the caller.
    /// </summary>
    public static Rigidbody2D GetRigidbody(int wndHandle, int ctrlHandle)
    {
        Rigidbody2D rb = GameWindow.GetWindowControl<Rigidbody2D>(wndHandle, ctrlHandle);
        return rb;
    }
    /// <summary>
    /// A result of 0 can mean either no body or a body whose gravity scale is 0.
    /// </summary>
    public static float GetGravityScale(int wndHandle, int ctrlHandle)
    {
        Rigidbody2D rb = GameWindow.GetWindowControl<Rigidbody2D>(wndHandle, ctrlHandle);
        if (rb == null)
            return 0;
        return rb.gravityScale;
    }
    public static void SetGravityScale(int wndHandle, int ctrlHandle, float value)
    {
        Rigidbody2D rb = GameWindow.GetWindowControl<Rigidbody2D>(wndHandle, ctrlHandle);
        if (rb == null)
            return;
        rb.gravityScale = value;
    }
    /// <summary>
    /// Returns Vector2.zero for a missing body, the same value as for a body that is not moving.
    /// </summary>
    public static Vector2 GetVelocity(int wndHandle, int ctrlHandle)
    {
        Rigidbody2D rb = GameWindow.GetWindowControl<Rigidbody2D>(wndHandle, ctrlHandle);
        if (rb == null)
            return Vector2.zero;
        return rb.velocity;
    }
    public static void SetVelocity(int wndHandle, int ctrlHandle, Vector2 value)
    {
        Rigidbody2D rb = GameWindow.GetWindowControl<Rigidbody2D>(wndHandle, ctrlHandle);
        if (rb == null)
            return;
        rb.velocity = value;
    }
    public static float GetAngularDrag(int wndHandle, int ctrlHandle)
    {
        Rigidbody2D rb = GameWindow.GetWindowControl<Rigidbody2D>(wndHandle, ctrlHandle);
        if (rb == null)
            return 0;
        return rb.angularDrag;
    }
    public static void SetAngularDrag(int wndHandle, int ctrlHandle, float value)
    {
        Rigidbody2D rb = GameWindow.GetWindowControl<Rigidbody2D>(wndHandle, ctrlHandle);
        if (rb == null)
            return;
        rb.angularDrag = value;
    }
    public static float GetAngularVelocity(int wndHandle, int ctrlHandle)
    {
        Rigidbody2D rb = GameWindow.GetWindowControl<Rigidbody2D>(wndHandle, ctrlHandle);
        if (rb == null)
            return 0;
        return rb.angularVelocity;
    }
    public static void SetAngularVelocity(int wndHandle, int ctrlHandle, float value)
    {
        Rigidbody2D rb = GameWindow.GetWindowControl<Rigidbody2D>(wndHandle, ctrlHandle);
        if (rb == null)
            return;
        rb.angularVelocity = value;
    }
    public static float GetDrag(int wndHandle, int ctrlHandle)
    {
        Rigidbody2D rb = GameWindow.GetWindowControl<Rigidbody2D>(wndHandle, ctrlHandle);
        if (rb == null)
            return 0;
        return rb.drag;
    }
    public static void SetDrag(int wndHandle, int ctrlHandle, float value)
    {
        Rigidbody2D rb = GameWindow.GetWindowControl<Rigidbody2D>(wndHandle, ctrlHandle);
        if (rb == null)
            return;
        rb.drag = value;
    }
    /// <summary>
    /// false is returned both for a missing body and for a body that is not kinematic.
    /// </summary>
    public static bool GetIsKinematic(int wndHandle, int ctrlHandle)
    {
        Rigidbody2D rb = GameWindow.GetWindowControl<Rigidbody2D>(wndHandle, ctrlHandle);
        if (rb == null)
            return false;
        return rb.isKinematic;
    }
    public static void SetIsKinematic(int wndHandle, int ctrlHandle, bool value)
    {
        Rigidbody2D rb = GameWindow.GetWindowControl<Rigidbody2D>(wndHandle, ctrlHandle);
        if (rb == null)
            return;
        rb.isKinematic = value;
    }
    /// <summary>
    /// No mode is passed, so Unity's default, ForceMode2D.Force, applies.
    /// </summary>
    public static void AddForce(int wndHandle, int ctrlHandle, Vector2 value)
    {
        Rigidbody2D rb = GameWindow.GetWindowControl<Rigidbody2D>(wndHandle, ctrlHandle);
        if (rb == null)
            return;
        rb.AddForce(value);
    }
    public static void AddForce(int wndHandle, int ctrlHandle, Vector2 value, int forceMode)
    {
        Rigidbody2D rb = GameWindow.GetWindowControl<Rigidbody2D>(wndHandle, ctrlHandle);
        if (rb == null)
            return;
        // The int is cast to ForceMode2D without a range check; in Unity 0 is Force (continuous)
        // and 1 is Impulse, so Lua passes 1 for a one-time push.
        rb.AddForce(value, (ForceMode2D)forceMode);
    }
    public static void AddForceAtPosition(int wndHandle, int ctrlHandle, Vector2 force, Vector2 position, int forceMode)
    {
        Rigidbody2D rb = GameWindow.GetWindowControl<Rigidbody2D>(wndHandle, ctrlHandle);
        if (rb == null)
            return;
        // position is a world-space point, as Unity's AddForceAtPosition takes it, so a force
        // applied off the centre of mass also produces torque.
        rb.AddForceAtPosition(force, position, (ForceMode2D)forceMode);
    }
    public static void AddRelativeForce(int wndHandle, int ctrlHandle, Vector2 value, int forceMode)
    {
        Rigidbody2D rb = GameWindow.GetWindowControl<Rigidbody2D>(wndHandle, ctrlHandle);
        if (rb == null)
            return;
        // Unlike AddForce, the vector here is in the body's local space, so its direction turns
        // with the body's rotation.
        rb.AddRelativeForce(value, (ForceMode2D)forceMode);
    }
    public static void AddTorque(int wndHandle, int ctrlHandle, float value, int forceMode)
    {
        Rigidbody2D rb = GameWindow.GetWindowControl<Rigidbody2D>(wndHandle, ctrlHandle);
        if (rb == null)
            return;
        // The torque is a single float because a 2D body only rotates around one axis.
        rb.AddTorque(value, (ForceMode2D)forceMode);
    }
    public static void MovePosition(int wndHandle, int ctrlHandle, Vector2 value)
    {
        Rigidbody2D rb = GameWindow.GetWindowControl<Rigidbody2D>(wndHandle, ctrlHandle);
        if (rb == null)
            return;
        // Goes through the physics body rather than setting the transform, so the move is carried
        // out by the physics simulation.
        rb.MovePosition(value);
    }
    public static void MoveRotation(int wndHandle, int ctrlHandle, float value)
    {
        Rigidbody2D rb = GameWindow.GetWindowControl<Rigidbody2D>(wndHandle, ctrlHandle);
        if (rb == null)
            return;
        // The angle is in degrees, as Unity's MoveRotation for 2D bodies expects.
        rb.MoveRotation(value);
    }
    public static bool IsAwake(int wndHandle, int ctrlHandle)
    {
        Rigidbody2D rb = GameWindow.GetWindowControl<Rigidbody2D>(wndHandle, ctrlHandle);
        if (rb == null)
            return false;
        // Returns false for a missing body as well as for a body that is asleep.
        return rb.IsAwake();
    }
    public static bool IsSleeping(int wndHandle, int ctrlHandle)
    {
        Rigidbody2D rb = GameWindow.GetWindowControl<Rigidbody2D>(wndHandle, ctrlHandle);
        if (rb == null)
            return false;
        // Also false for a missing body, so IsAwake and IsSleeping both returning false means the
        // lookup failed.
        return rb.IsSleeping();
    }
    public static void Sleep(int wndHandle, int ctrlHandle)
    {
        Rigidbody2D rb = GameWindow.GetWindowControl<Rigidbody2D>(wndHandle, ctrlHandle);
        if (rb == null)
            return;
        rb.Sleep();
    }
    public static void WakeUp(int wndHandle, int ctrlHandle)
    {
        Rigidbody2D rb = GameWindow.GetWindowControl<Rigidbody2D>(wndHandle, ctrlHandle);
        if (rb == null)
            return;
        rb.WakeUp();
    }
    #endregion

}
