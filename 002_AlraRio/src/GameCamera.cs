using System;
using System.Collections.Generic;
using UnityEngine;
using SLua;

/// <summary>
/// Lua hooks on a scene camera (RenderWrap.SetCameraRayCast / SetCameraUpdate). Every frame it
/// calls UpdateFunc, then on a press of the first mouse button or touch it casts a ray from the
/// camera through the press position and, for each ray-cast function, calls it with the scene
/// handle of the nearest collider hit on its layers and the hit point: f(handle, point). A
/// function whose layers are not hit is not called.
/// </summary>
[RequireComponent(typeof(Camera))]
public class GameCamera : MonoBehaviour
{
    private class RayCastFunc
    {
        public LuaFunction Func;
        public int LayerMask;
    }

    private readonly List<RayCastFunc> _RayCastFuncs = new List<RayCastFunc>();
    private Camera _Camera;

    /// <summary>
    /// Called with no arguments each frame; one per camera.
    /// </summary>
    public LuaFunction UpdateFunc { get; set; }

    /// <summary>
    /// Adds a function called when a press hits a collider on the layers of layerMask. Adding the
    /// same function again replaces its mask.
    /// </summary>
    public void AddRayCastFunc(LuaFunction func, int layerMask)
    {
        if (func == null)
        {
            return;
        }
        foreach (var item in _RayCastFuncs)
        {
            if (item.Func == func)
            {
                item.LayerMask = layerMask;
                return;
            }
        }
        _RayCastFuncs.Add(new RayCastFunc { Func = func, LayerMask = layerMask });
    }

    void Update()
    {
        if (UpdateFunc != null)
        {
            UpdateFunc.call();
        }

        if (_RayCastFuncs.Count > 0 && Input.GetMouseButtonDown(0))
        {
            RayCast(Input.mousePosition);
        }
    }

    /// <summary>
    /// Casts from a screen position, as a press there would.
    /// </summary>
    public void RayCast(Vector3 screenPosition)
    {
        if (_Camera == null)
        {
            _Camera = GetComponent<Camera>();
        }
        if (_Camera == null || !_Camera.enabled)
        {
            return;
        }
        Ray ray = _Camera.ScreenPointToRay(screenPosition);
        // A copy, since a callback may add or remove functions.
        foreach (var item in _RayCastFuncs.ToArray())
        {
            RaycastHit hit;
            if (Physics.Raycast(ray, out hit, _Camera.farClipPlane, item.LayerMask))
            {
                int handle = GameScene.AddObject(hit.collider.gameObject);
                item.Func.call(handle, hit.point);
            }
        }
    }
}
