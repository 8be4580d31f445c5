/*
 * Exposes Lua-callable static helpers that find UI controls by integer handles and read or change
 * their transform, activity, depth, alpha, components and input callbacks. Most methods first turn
 * a window handle plus control handle into a GameObject or component through
 * GameWindow.GetWindowControl, and return quietly with a default such as a zero vector, -1, false
 * or null when nothing is found. Each N-suffixed variant first maps a control name to a handle
 * with GameWindowWrap.GetControlByKey, then hands off to the handle-based method of the same name.
 * New or found objects are registered with the owning GameWindow through AddObject, and the handle
 * it returns is what Lua keeps. The UI root size is cached in two static fields until
 * RecalcRootSize clears it.
 */
using System;
using SLua;
using System.Collections.Generic;
using UnityEngine;

/// <summary>
/// SLua generates Lua bindings for classes with this attribute, so every public static method below
/// is callable from Lua except those tagged DoNotToLua.
/// </summary>
[CustomLuaClass]
public class UIControlWrap
{

    /// <summary>
    /// A width of zero means the root size has not been computed yet, and both getters test only
    /// this field; _RootHeight is meaningful only once the width is nonzero.
    /// </summary>
    private static int _RootWidth = 0;
    private static int _RootHeight;

    /// <summary>
    /// The class holds only static members, so the protected constructor keeps outside code from
    /// creating instances.
    /// </summary>
    protected UIControlWrap()
    {
    }

    /// <summary>
    /// Raw Lua C function: it pushes width and then height onto the Lua stack and returns 2, the
    /// count of values the Lua caller receives, so Lua sees two integer results.
    /// </summary>
    [LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
    public static int GetRootSize(IntPtr l)
    {
        if (_RootWidth == 0)
        {
            // The returned Vector2 is discarded; the call is made only to fill _RootWidth and
            // _RootHeight before they are pushed.
            UIControlWrap.GetRootSize();
        }
        LuaInterface.LuaDLL.lua_pushinteger(l, _RootWidth);
        LuaInterface.LuaDLL.lua_pushinteger(l, _RootHeight);
        return 2;
    }

    [DoNotToLua]
    public static Vector2 GetRootSize()
    {
        if (_RootWidth == 0)
        {
            _RootHeight = AppMain.Instance.UIRoot.activeHeight;
            Vector2 root = NGUITools.screenSize;
            float rate = root.x / root.y;
            _RootWidth = (int)(_RootHeight * rate);
            // This check runs only while the cache is empty, so a layout change after the first
            // call has no effect until RecalcRootSize is called.
            if (LayoutManager.IsWideScreen && LayoutManager.CurrentLayout == LayoutType.Center)
            {
                _RootWidth = AppMain.Instance.UIRoot.manualWidth;
            }
        }
        return new Vector2(_RootWidth, _RootHeight);
    }

    /// <summary>
    /// Only the width is reset because both getters test the width alone; the next GetRootSize call
    /// then recomputes both fields from the current screen and layout.
    /// </summary>
    public static void RecalcRootSize()
    {
        _RootWidth = 0;
    }

    /// <summary>
    /// Reads manualWidth and manualHeight fresh on every call, with no caching, so it can differ
    /// from GetRootSize, which derives the width from the aspect ratio.
    /// </summary>
    public static Vector2 GetRootManualSize()
    {
        int width = AppMain.Instance.UIRoot.manualWidth;
        int height = AppMain.Instance.UIRoot.manualHeight;
        return new Vector2(width, height);
    }

    /// <summary>
    /// A missing UIRoot yields Vector3.zero, which callers can tell apart from any usable scale.
    /// </summary>
    public static Vector3 GetRootScale()
    {
        UIRoot root = AppMain.Instance.UIRoot;
        if (root == null)
        {
            return Vector3.zero;
        }
        return root.transform.localScale;
    }

    /// <summary>
    /// Renames the control's GameObject; an unknown handle is ignored without error.
    /// </summary>
    public static void SetGameObjectName(int wndHandle, int ctrlHandle, string name)
    {
        GameObject go = GameWindow.GetWindowControl(wndHandle, ctrlHandle);
        if (go == null)
        {
            return;
        }
        go.name = name;
    }

    public static void SetActiveN(int wndHandle, string ctrlName, bool active)
    {
        int ctrlHandle = GameWindowWrap.GetControlByKey(wndHandle, ctrlName);
        UIControlWrap.SetActive(wndHandle, ctrlHandle, active);
    }

    /// <summary>
    /// Returns early when the object's own active flag already matches, so SetActive is called only
    /// on a real change.
    /// </summary>
    public static void SetActive(int wndHandle, int ctrlHandle, bool active)
    {
        GameObject go = GameWindow.GetWindowControl(wndHandle, ctrlHandle);
        if (go == null || go.activeSelf == active)
        {
            return;
        }
        if (go.activeSelf != active)
        {        
            go.SetActive(active);            
        }
    }

    public static bool IsActiveN(int wndHandle, string ctrlName)
    {
        int ctrlHandle = GameWindowWrap.GetControlByKey(wndHandle, ctrlName);
        return UIControlWrap.IsActive(wndHandle, ctrlHandle);
    }

    /// <summary>
    /// Reports activeSelf, the object's own flag, so a control whose parent is inactive can still
    /// read as active here; a missing control reads as inactive.
    /// </summary>
    public static bool IsActive(int wndHandle, int ctrlHandle)
    {
        GameObject go = GameWindow.GetWindowControl(wndHandle, ctrlHandle);
        if (go == null)
        {
            return false;
        }
        return go.activeSelf;
    }

    /// <summary>
    /// Looks up the parent by name, then uses the handle-based overload, so a name that cannot be
    /// found yields -1 there.
    /// </summary>
    public static int CreateGameObject(int wndHandle, string parent, string goName = null)
    {
        int parentHandle = GameWindowWrap.GetControlByKey(wndHandle, parent);
        return CreateGameObject(wndHandle, parentHandle, goName);
    }

    /// <summary>
    /// Creates an empty child under the parent control, registers it with the window and returns
    /// the new handle, or -1 when the parent cannot be found.
    /// </summary>
    public static int CreateGameObject(int wndHandle, int parentHandle, string goName = null)
    {
        GameObject parentGo = GameWindow.GetWindowControl(wndHandle, parentHandle);
        if (parentGo == null)
        {
            return -1;
        }
        // Without a name, the object is called "GO_" plus the seconds since startup, such as
        // "GO_12.5"; two calls in the same frame can therefore get the same name.
        goName = goName ?? ("GO_" + Time.realtimeSinceStartup);
        GameObject go = new GameObject(goName);
        Transform trans = go.transform;
        // In Unity, assigning Transform.parent keeps the world position, rotation and scale, so
        // the next two lines reset the local values to put the object at the parent's origin with
        // the parent's scale.
        trans.parent = parentGo.transform;
        trans.localScale = Vector3.one;
        trans.localPosition = Vector3.zero;
        GameWindow gameWnd = GameWindow.GetGameWindow(wndHandle);
        int handle = gameWnd.AddObject(go);
        return handle;
    }

    /// <summary>
    /// Destroys every direct child of the control. A missing window or control means nothing
    /// happens.
    /// </summary>
    public static void DestoryChildren(int wndHandle, int ctrlHandle)
    {
        GameWindow gameWnd = GameWindow.GetGameWindow(wndHandle);
        if (gameWnd == null)
        {
            return;
        }
        GameObject go = GameWindow.GetWindowControl(wndHandle, ctrlHandle);
        if (go == null)
        {
            return;
        }

        Transform transform = go.transform;
        int count = transform.childCount;
        // Walks from the last child index down, so if destroying a child takes it out of the
        // hierarchy at once, the indices still to be visited are not shifted.
        for (int i = count - 1; i >= 0; --i)
        {
            GameObject child = transform.GetChild(i).gameObject;
            // Unregisters the child from the window before destroying it, so its handle stops
            // resolving; deactivating it first hides it and stops its scripts at once, whatever
            // Util.DestroyGameObject does afterwards.
            gameWnd.RemoveObject(child);
            child.SetActive(false);
            Util.DestroyGameObject(child);
        }

    }

    /// <summary>
    /// Returns a handle for the control's parent by registering the parent GameObject with the
    /// window through AddObject; -1 means the control is missing or sits at the top of the
    /// hierarchy.
    /// </summary>
    public static int GetParent(int wndHandle, int ctrlHandle)
    {
        GameObject go = GameWindow.GetWindowControl(wndHandle, ctrlHandle);
        if (go == null)
        {
            return -1;
        }

        Transform parentTransform = go.transform.parent;
        if (parentTransform == null)
        {
            return -1;
        }

        GameWindow gameWnd = GameWindow.GetGameWindow(wndHandle);
        int parentHandle = gameWnd.AddObject(parentTransform.gameObject);
        return parentHandle;
    }

    [DoNotToLua]
    public static int CreateAsChild<ComopnentT>(int wndHandle, int parentHandle, string ctrlName)
    {
        GameWindow gameWin = GameWindow.GetGameWindow(wndHandle);
        if (gameWin == null)
        {
            return -1;
        }
        // A parent handle of 0 means the window's own root object. The parent is then found with
        // the global GameWindow.GetObject, not the per-window lookup.
        if (parentHandle == 0)
        {
            parentHandle = wndHandle;
        }
        GameObject parent = GameWindow.GetObject(parentHandle);
        if (parent != null)
        {
            GameObject go = new GameObject(ctrlName);
            go.transform.parent = parent.transform;
            Transform transform = go.transform;
            transform.localScale = Vector3.one;
            transform.localPosition = Vector3.zero;
            go.AddComponent(typeof(ComopnentT));
            // Copies the parent's layer so the new object is on the same layer as the parent, not
            // the default layer a new GameObject gets.
            go.layer = parent.layer;
            // Flags the window panel's render IDs as dirty before the new object is registered and
            // its handle returned.
            gameWin.Panel.OnRenderIDDirty(0);
            return gameWin.AddObject(go);
        }
        return 0;
    }

    /// <summary>
    /// Unregisters the object by handle and destroys what RemoveObject returns; an unknown window
    /// or handle does nothing.
    /// </summary>
    public static void DestroyGameObject(int wndHandle, int goHandle)
    {
        GameWindow gameWnd = GameWindow.GetGameWindow(wndHandle);
        if (gameWnd == null)
        {
            return;
        }
        GameObject go = gameWnd.RemoveObject(goHandle);
        if (go != null)
        {
            go.SetActive(false);
            Util.DestroyGameObject(go);
        }
    }

    /// <summary>
    /// The coroutine runs on the AppMain instance, so it lasts only as long as that object stays
    /// active, not as long as the window.
    /// </summary>
    public static void DestroyGameObjectLater(int wndHandle, int goHandle, float delay, LuaFunction completionFunc)
    {
        AppMain.Instance.StartCoroutine(CoroutineDestoryGameObjectLater(wndHandle, goHandle, delay, completionFunc));
    }

    public static System.Collections.IEnumerator CoroutineDestoryGameObjectLater(int wndHandle, int goHandle, float delay, LuaFunction completionFunc)
    {
        // WaitForSeconds counts scaled game time, so a Time.timeScale of 0 holds the destruction
        // back indefinitely.
        yield return new WaitForSeconds(delay);
        // The handles are resolved only after the delay, so if the window or object is already
        // gone nothing is destroyed, yet the completion callback below still runs.
        UIControlWrap.DestroyGameObject(wndHandle, goHandle);
        if (completionFunc != null)
        {
            completionFunc.call();
        }
    }

	/// <summary>
	/// Moves a control under a new parent and resets its local position, scale and rotation so it
	/// sits at the parent's origin. It returns the control handle, or -1 if either object is
	/// missing.
	/// </summary>
	public static int SetParent(int wndHandle, int ctrlHandle, int newParentCtrlHandle)
	{
        // A handle of 0 for either argument stands for the window itself; because of this
        // substitution, passing 0 as ctrlHandle returns wndHandle.
        if (ctrlHandle == 0)
        {
            ctrlHandle = wndHandle;
        }
        if (newParentCtrlHandle == 0)
        {
            newParentCtrlHandle = wndHandle;
        }
        GameObject go = GameWindow.GetObject(ctrlHandle);
		if (go == null)
		{
			return -1;
		}
		GameObject parentGo = GameWindow.GetObject(newParentCtrlHandle);
		if (parentGo == null)
		{
			return -1;
		}

		go.transform.parent = parentGo.transform;
		go.transform.localPosition = Vector3.zero;
		go.transform.localScale = Vector3.one;
		go.transform.localRotation = Quaternion.identity;

		// When the control is an NGUI rect, it is told that its parent changed, so state that
		// depends on the parent can be refreshed.
		UIRect rect = go.GetComponent<UIRect>();
		if (rect != null)
		{
			rect.ParentHasChanged();
		}
		return ctrlHandle;
	}

	/// <summary>
	/// Takes no window handle, because both objects are looked up with the global
	/// GameWindow.GetObject; this lets a control move under a parent that belongs to a different
	/// window.
	/// </summary>
	public static void SetParentFromAnotherWindow(int ctrlHandle, int newParentCtrlHandle)
	{
		GameObject go = GameWindow.GetObject(ctrlHandle);
		GameObject parentGo = GameWindow.GetObject(newParentCtrlHandle);
		if (go != null && parentGo != null)
		{
			go.transform.parent = parentGo.transform;
			go.transform.localPosition = Vector3.zero;
			go.transform.localScale = Vector3.one;
			go.transform.localRotation = Quaternion.identity;
			// Here the rect notification goes through Util with the transform, instead of the
			// single UIRect lookup used in SetParent.
			Util.SetUIRectParentHasChanged(go.transform);
		}
	}

    public static Vector3 GetWorldPosistionN(int wndHandle, string ctrlName)
    {
        int ctrlHandle = GameWindowWrap.GetControlByKey(wndHandle, ctrlName);
        return UIControlWrap.GetWorldPosistion(wndHandle, ctrlHandle);
    }

    /// <summary>
    /// Returns the world-space position. A missing control gives Vector3.zero, which looks the same
    /// as a control standing at the world origin.
    /// </summary>
    public static Vector3 GetWorldPosistion(int wndHandle, int ctrlHandle)
    {
        GameObject go = GameWindow.GetWindowControl(wndHandle, ctrlHandle);
        if (go == null)
        {
            return Vector3.zero;
        }
        return go.transform.position;
    }

    public static Vector3 GetPositionN(int wndHandle, string ctrlName)
    {
        int ctrlHandle = GameWindowWrap.GetControlByKey(wndHandle, ctrlName);
        return UIControlWrap.GetPosition(wndHandle, ctrlHandle);
    }

    /// <summary>
    /// Unlike GetWorldPosistion, this returns the position relative to the parent.
    /// </summary>
    public static Vector3 GetPosition(int wndHandle, int ctrlHandle)
    {
        GameObject go = GameWindow.GetWindowControl(wndHandle, ctrlHandle);
        if (go == null)
        {
            return Vector3.zero;
        }
        return go.transform.localPosition;
    }

    /// <summary>
    /// Both handles must resolve: neither lookup is checked for null before the binder is fetched
    /// from src and bound to target.
    /// </summary>
    public static void TransformBinder(int srcWndHandle, int srcCtrl, int targetWndHandle, int targetCtrl)
    {
        GameObject src = GameWindow.GetWindowControl(srcWndHandle, srcCtrl);
        GameObject target = GameWindow.GetWindowControl(targetWndHandle, targetCtrl);
        ComponentUtil.GetComponent<TransformBinder>(src).Bind(target);
    }

    public static void TransformBinder2(int srcWndHandle, int srcCtrl, int targetWndHandle, int targetCtrl, Vector3 diff)
    {
        GameObject src = GameWindow.GetWindowControl(srcWndHandle, srcCtrl);
        GameObject target = GameWindow.GetWindowControl(targetWndHandle, targetCtrl);
        // The cast to Vector2 drops the z part of diff, so only the x and y offset reach Bind.
        ComponentUtil.GetComponent<TransformBinder>(src).Bind(target, (Vector2)diff);
    }

    public static void TransformBinder3(int srcWndHandle, int srcCtrl, int targetWndHandle, int targetCtrl, Vector2 diffPostion, Vector2 diffScale, Vector3 diffRotation)
    {
        GameObject src = GameWindow.GetWindowControl(srcWndHandle, srcCtrl);
        GameObject target = GameWindow.GetWindowControl(targetWndHandle, targetCtrl);
        // The rotation offset is given as Euler angles in degrees and turned into a quaternion for
        // Bind.
        ComponentUtil.GetComponent<TransformBinder>(src).Bind(target, diffPostion, diffScale, Quaternion.Euler(diffRotation));
    }

    public static void TransformUnBind(int srcWndHandle, int srcCtrl)
    {
        // The typed lookup returns null when the control has no TransformBinder, so unbinding an
        // unbound control does nothing.
        TransformBinder src = GameWindow.GetWindowControl<TransformBinder>(srcWndHandle, srcCtrl);
        if (src != null)
        {
            src.UnBind();
        }
    }

    public static void SetWorldPositionN(int wndHandle, string ctrlName, Vector3 pos)
    {
        int ctrlHandle = GameWindowWrap.GetControlByKey(wndHandle, ctrlName);
        UIControlWrap.SetWorldPosition(wndHandle, ctrlHandle, pos);
    }

    public static void SetWorldPosition(int wndHandle, int ctrlHandle, Vector3 pos)
    {
        GameObject go = GameWindow.GetWindowControl(wndHandle, ctrlHandle);
        if (go == null)
        {
            return;
        }
        go.transform.position = pos;
    }

    public static void SetWorldPositionXYN(int wndHandle, string ctrlName, float x, float y)
    {
        int ctrlHandle = GameWindowWrap.GetControlByKey(wndHandle, ctrlName);
        UIControlWrap.SetWorldPositionXY(wndHandle, ctrlHandle, x, y);
    }

    /// <summary>
    /// Replaces only x and y of the world position and keeps the current world z, for example a
    /// control at (5, 5, 3) with x=1, y=2 ends at (1, 2, 3).
    /// </summary>
    public static void SetWorldPositionXY(int wndHandle, int ctrlHandle, float x, float y)
    {
        GameObject go = GameWindow.GetWindowControl(wndHandle, ctrlHandle);
        if (go == null)
        {
            return;
        }

        Vector3 pos = go.transform.position;
        pos.x = x;
        pos.y = y;
        go.transform.position = pos;
    }

    public static Vector3 WorldToLocalVectorN(int wndHandle, string ctrlName, Vector3 pos)
    {
        int ctrlHandle = GameWindowWrap.GetControlByKey(wndHandle, ctrlName);
        return UIControlWrap.WorldToLocalVector(wndHandle, ctrlHandle, pos);
    }

    /// <summary>
    /// Turns a world-space direction into the control's local space. This differs from
    /// InverseTransformPoint below.
    /// </summary>
    public static Vector3 WorldToLocalVector(int wndHandle, int ctrlHandle, Vector3 pos)
    {
        GameObject go = GameWindow.GetWindowControl(wndHandle, ctrlHandle);
        if (go == null)
        {
            return Vector3.zero;
        }
        // MultiplyVector applies only rotation and scale from the matrix, not translation; with
        // the control at world (10,0,0), no rotation and unit scale, (1,0,0) stays (1,0,0), while
        // InverseTransformPoint would give (-9,0,0).
        return go.transform.worldToLocalMatrix.MultiplyVector(pos);
    }

    public static void SetPositionN(int wndHandle, string ctrlName, Vector3 pos)
    {
        int ctrlHandle = GameWindowWrap.GetControlByKey(wndHandle, ctrlName);
        UIControlWrap.SetPosition(wndHandle, ctrlHandle, pos);
    }

    public static void SetPosition(int wndHandle, int ctrlHandle, Vector3 pos)
    {
        GameObject go = GameWindow.GetWindowControl(wndHandle, ctrlHandle);
        if (go == null)
        {
            return;
        }
        go.transform.localPosition = pos;
    }

    public static void SetPositionIndexN(int wndHandle, string ctrlName, int index, float value)
    {
        int ctrlHandle = GameWindowWrap.GetControlByKey(wndHandle, ctrlName);
        UIControlWrap.SetPositionIndex(wndHandle, ctrlHandle, index, value);
    }

    /// <summary>
    /// Sets one axis of the local position: index 0 is x, 1 is y, 2 is z; the Vector3 indexer
    /// throws IndexOutOfRangeException for any other index.
    /// </summary>
    public static void SetPositionIndex(int wndHandle, int ctrlHandle, int index, float value)
    {
        GameObject go = GameWindow.GetWindowControl(wndHandle, ctrlHandle);
        if (go == null)
        {
            return;
        }

        // localPosition returns a copy of the struct, so the copy is changed and written back;
        // changing it in place would not move the control.
        Vector3 p = go.transform.localPosition;
        p[index] = value;
        go.transform.localPosition = p;
    }

    public static void MovePosition(int wndHandle, int ctrlHandle, Vector3 distance)
    {
        GameObject go = GameWindow.GetWindowControl(wndHandle, ctrlHandle);
        if (go == null)
        {
            return;
        }

        // Offsets the local position by distance, for example (10, 0, 0) moved by (0, 5, 0)
        // becomes (10, 5, 0).
        Vector3 p = go.transform.localPosition;
        go.transform.localPosition = p + distance;
    }

    public static void MovePositionIndex(int wndHandle, int ctrlHandle, int index, float value)
    {
        GameObject go = GameWindow.GetWindowControl(wndHandle, ctrlHandle);
        if (go == null)
        {
            return;
        }

        Vector3 p = go.transform.localPosition;
        // Adds value to a single axis, with the same 0 to 2 index range as SetPositionIndex.
        p[index] += value;
        go.transform.localPosition = p;
    }

    public static void SetPositionScalarN(int wndHandle, string ctrlName, float x, float y, float z)
    {
        int ctrlHandle = GameWindowWrap.GetControlByKey(wndHandle, ctrlName);
        UIControlWrap.SetPositionScalar(wndHandle, ctrlHandle, x, y, z);
    }

    public static void SetPositionScalar(int wndHandle, int ctrlHandle, float x, float y, float z)
    {
        GameObject go = GameWindow.GetWindowControl(wndHandle, ctrlHandle);
        if (go == null)
        {
            return;
        }
        go.transform.localPosition = new Vector3(x, y, z);
    }

    public static Vector3 GetScaleN(int wndHandle, string ctrlName)
    {
        int ctrlHandle = GameWindowWrap.GetControlByKey(wndHandle, ctrlName);
        return UIControlWrap.GetScale(wndHandle, ctrlHandle);
    }

    /// <summary>
    /// A missing control yields Vector3.zero, which is also a scale a real control could have.
    /// </summary>
    public static Vector3 GetScale(int wndHandle, int ctrlHandle)
    {
        GameObject go = GameWindow.GetWindowControl(wndHandle, ctrlHandle);
        if (go == null)
        {
            return Vector3.zero;
        }
        return go.transform.localScale;
    }

    public static void SetScaleN(int wndHandle, string ctrlName, Vector3 scale)
    {
        int ctrlHandle = GameWindowWrap.GetControlByKey(wndHandle, ctrlName);
        UIControlWrap.SetScale(wndHandle, ctrlHandle, scale);
    }

    public static void SetScale(int wndHandle, int ctrlHandle, Vector3 scale)
    {
        GameObject go = GameWindow.GetWindowControl(wndHandle, ctrlHandle);
        if (go == null)
        {
            return;
        }
        go.transform.localScale = scale;
    }

    public static void SetScaleScalarN(int wndHandle, string ctrlName, float x, float y, float z)
    {
        int ctrlHandle = GameWindowWrap.GetControlByKey(wndHandle, ctrlName);
        UIControlWrap.SetScaleScalar(wndHandle, ctrlHandle, x, y, z);
    }

    public static void SetScaleScalar(int wndHandle, int ctrlHandle, float x, float y, float z)
    {
        GameObject go = GameWindow.GetWindowControl(wndHandle, ctrlHandle);
        if (go == null)
        {
            return;
        }
        go.transform.localScale = new Vector3(x, y, z);
    }

    public static Quaternion GetRotationN(int wndHandle, string ctrlName)
    {
        int ctrlHandle = GameWindowWrap.GetControlByKey(wndHandle, ctrlName);
        return UIControlWrap.GetRotation(wndHandle, ctrlHandle);
    }

    public static Quaternion GetRotation(int wndHandle, int ctrlHandle)
    {
        GameObject go = GameWindow.GetWindowControl(wndHandle, ctrlHandle);
        if (go == null)
        {
            // A missing control yields Quaternion.identity, the same as an unrotated control.
            return Quaternion.identity;
        }
        return go.transform.localRotation;
    }

    public static void SetRotationN(int wndHandle, string ctrlName, Quaternion rotation)
    {
        int ctrlHandle = GameWindowWrap.GetControlByKey(wndHandle, ctrlName);
        UIControlWrap.SetRotation(wndHandle, ctrlHandle, rotation);
    }

    public static void SetRotation(int wndHandle, int ctrlHandle, Quaternion rotation)
    {
        GameObject go = GameWindow.GetWindowControl(wndHandle, ctrlHandle);
        if (go == null)
        {
            return;
        }
        go.transform.localRotation = rotation;
    }

    public static Vector3 GetRotationEuler(int wndHandle, int ctrlHandle)
    {
        GameObject go = GameWindow.GetWindowControl(wndHandle, ctrlHandle);
        if (go == null)
        {
            return Vector3.zero;
        }
        // eulerAngles reports each angle in the range 0 to 360, so a rotation set as -90 about z
        // reads back as 270.
        return go.transform.localRotation.eulerAngles;
    }

    public static void SetRotationEuler(int wndHandle, int ctrlHandle, Vector3 euler)
    {
        GameObject go = GameWindow.GetWindowControl(wndHandle, ctrlHandle);
        if (go == null)
        {
            return;
        }
        go.transform.localRotation = Quaternion.Euler(euler);
    }

    /// <summary>
    /// Converts a world point into the control's local space, translation included.
    /// </summary>
    public static Vector3 InverseTransformPoint(int wndHandle, int ctrlHandle, Vector3 point)
    {
        GameObject go = GameWindow.GetWindowControl(wndHandle, ctrlHandle);
        if (go == null)
        {
            // Unlike the other getters, a missing control returns the input point unchanged
            // instead of zero.
            return point;
        }
        return go.transform.InverseTransformPoint(point);
    }

    /// <summary>
    /// Searches the whole subtree, not only direct children.
    /// </summary>
    public static bool HasChildWithName(int wndHandle, int ctrlHandle, string childName)
    {
        GameObject go = GameWindow.GetWindowControl(wndHandle, ctrlHandle);
        if (go == null)
        {
            return false;
        }
        // GetComponentsInChildren includes the control itself and, with no includeInactive
        // argument, skips inactive descendants; so a match on the control's own name returns true
        // and inactive children are not found.
        Transform[] children = go.GetComponentsInChildren<Transform>();
        foreach (Transform child in children)
        {
            if (child.name == childName)
            {
                return true;
            }
        }
        return false;
    }

    /// <summary>
    /// Lists only direct children, inactive ones included, in sibling order.
    /// </summary>
    public static string[] GetChildrenNames(int wndHandle, int ctrlHandle)
    {
        GameObject go = GameWindow.GetWindowControl(wndHandle, ctrlHandle);
        if (go == null)
        {
            return null;
        }
        Transform transform = go.transform;
        int count = transform.childCount;
        // Returns null instead of an empty array when there are no children, so Lua callers must
        // handle nil.
        if (count == 0)
        {
            return null;
        }
        string[] names = new string[count];
        for (int i = 0; i < count; ++i)
        {
            names[i] = transform.GetChild(i).name;
        }
        return names;
    }

    /// <summary>
    /// Finds the first object with the given name in the control's active subtree, the control
    /// itself included, registers it and returns its handle; -1 when the window or control is
    /// missing or no name matches.
    /// </summary>
    public static int GetChildrenByName(int wndHandle, int ctrlHandle, string name)
    {
        GameWindow gameWnd = GameWindow.GetGameWindow(wndHandle);
        GameObject go = GameWindow.GetWindowControl(wndHandle, ctrlHandle);
        if (gameWnd == null || go == null)
        {
            return -1;
        }
        Transform[] children = go.GetComponentsInChildren<Transform>();
        foreach (Transform child in children)
        {
            if (child.name.Equals(name))
            {
                return gameWnd.AddObject(child.gameObject);
            }
        }
        return -1;
    }

    public static void SetDepthN(int wndHandle, string ctrlName, int depth)
    {
        int ctrlHandle = GameWindowWrap.GetControlByKey(wndHandle, ctrlName);
        UIControlWrap.SetDepth(wndHandle, ctrlHandle, depth);
    }

    /// <summary>
    /// Only controls with an NGUI UIRect component have a depth; others are ignored.
    /// </summary>
    public static void SetDepth(int wndHandle, int ctrlHandle, int depth)
    {
        UIRect rect = GameWindow.GetWindowControl<UIRect>(wndHandle, ctrlHandle);
        if (rect == null)
        {
            return;
        }

        rect.depth = depth;
    }

    /// <summary>
    /// A missing rect reads as depth 0, which is also a valid depth.
    /// </summary>
    public static int GetDepth(int wndHandle, int ctrlHandle)
    {
        UIRect rect = GameWindow.GetWindowControl<UIRect>(wndHandle, ctrlHandle);
        if (rect == null)
        {
            return 0;
        }
        return rect.depth;
    }

    public static void SetAlphaN(int wndHandle, string ctrlName, float alpha)
    {
        int ctrlHandle = GameWindowWrap.GetControlByKey(wndHandle, ctrlName);
        UIControlWrap.SetAlpha(wndHandle, ctrlHandle, alpha);
    }

    /// <summary>
    /// The alpha is written only when it differs, so repeated calls with the same value do not set
    /// the property again.
    /// </summary>
    public static void SetAlpha(int wndHandle, int ctrlHandle, float alpha)
    {
        UIRect rect = GameWindow.GetWindowControl<UIRect>(wndHandle, ctrlHandle);
        if (rect == null)
        {
            return;
        }

        if (rect.alpha != alpha)
        {
            rect.alpha = alpha;
        }
    }

    public static float GetAlphaN(int wndHandle, string ctrlName)
    {
        int ctrlHandle = GameWindowWrap.GetControlByKey(wndHandle, ctrlName);
        return UIControlWrap.GetAlpha(wndHandle, ctrlHandle);
    }

    /// <summary>
    /// A missing rect reads as 0, the same as a fully transparent control.
    /// </summary>
    public static float GetAlpha(int wndHandle, int ctrlHandle)
    {
        UIRect rect = GameWindow.GetWindowControl<UIRect>(wndHandle, ctrlHandle);
        if (rect == null)
        {
            return 0;
        }
        return rect.alpha;
    }

    /// <summary>
    /// Hands the four values straight to the rect's SetRect; controls without a UIRect are ignored.
    /// </summary>
    public static void SetRect(int wndHandle, int ctrlHandle, float x, float y, float width, float height)
    {
        UIRect rect = GameWindow.GetWindowControl<UIRect>(wndHandle, ctrlHandle);
        if (rect == null)
        {
            return;
        }
        rect.SetRect(x, y, width, height);
    }

    public static void BindLuaBehavourN(int wndHandle, string ctrlName, LuaTable table, string clzName)
    {
        int ctrlHandle = GameWindowWrap.GetControlByKey(wndHandle, ctrlName);
        UIControlWrap.BindLuaBehavour(wndHandle, ctrlHandle, table, clzName);
    }

    /// <summary>
    /// Adds a new LuaBehaviour on every call, so binding twice leaves two components on the object,
    /// each bound to a Lua class.
    /// </summary>
    public static void BindLuaBehavour(int wndHandle, int ctrlHandle, LuaTable table, string clzName)
    {
        GameObject go = GameWindow.GetWindowControl(wndHandle, ctrlHandle);
        if (go == null)
        {
            return;
        }

        LuaBehaviour ui3DBehaviour = go.AddComponent<LuaBehaviour>();
        ui3DBehaviour.BindLuaClass(table, clzName);
    }

    public static void BindBehavourN(int wndHandle, string ctrlName, string componentTypee)
    {
        int ctrlHandle = GameWindowWrap.GetControlByKey(wndHandle, ctrlName);
        UIControlWrap.BindBehavour(wndHandle, ctrlHandle, componentTypee);
    }

    /// <summary>
    /// Adds a component chosen by type name at run time.
    /// </summary>
    public static void BindBehavour(int wndHandle, int ctrlHandle, string componentType)
    {
        GameObject go = GameWindow.GetWindowControl(wndHandle, ctrlHandle);
        if (go == null)
        {
            return;
        }

        // Type.GetType finds a plain type name only in the calling assembly or mscorlib; other
        // types need an assembly-qualified name, and an unknown name adds nothing.
        Type type = Type.GetType(componentType);
        if (type != null)
        {
            go.AddComponent(type);
        }
    }

    public static void SetComponentEnabledN(int wndHandle, string ctrlName, string componentType, bool value)
    {
        int ctrlHandle = GameWindowWrap.GetControlByKey(wndHandle, ctrlName);
        UIControlWrap.SetComponentEnabled(wndHandle, ctrlHandle, componentType, value);
    }

    /// <summary>
    /// Turns a component found by its type name on or off.
    /// </summary>
    public static void SetComponentEnabled(int wndHandle, int ctrlHandle, string componentType, bool value)
    {
        GameObject go = GameWindow.GetWindowControl(wndHandle, ctrlHandle);
        if (go == null)
        {
            return;
        }

        Component component = go.GetComponent(componentType);
        if (component != null)
        {
            // Only Behaviour, Collider and Collider2D components are switched; any other kind of
            // component is found but left unchanged.
            if (component is Behaviour)
            {
                (component as Behaviour).enabled = value;
            }
            else if (component is Collider)
            {
                (component as Collider).enabled = value;
            }
            else if (component is Collider2D)
            {
                (component as Collider2D).enabled = value;
            }
        }
    }

    /// <summary>
    /// Removes a component found by its type name. Unity's Object.Destroy is deferred to the end of
    /// the frame, so the component is still there for the rest of the current frame.
    /// </summary>
    public static void DestoryComponent(int wndHandle, int ctrlHandle, string componentType)
    {
        GameObject go = GameWindow.GetWindowControl(wndHandle, ctrlHandle);
        if (go == null)
        {
            return;
        }

        Component component = go.GetComponent(componentType);
        if (component != null)
        {
            UnityEngine.Object.Destroy(component);
        }
    }

    /// <summary>
    /// Update and LateUpdate callbacks live on the same FrameUpdateFunction component, and each
    /// call replaces the earlier callback instead of adding to it.
    /// </summary>
    public static void SetFunction_Update(int wndHandle, int ctrlHandle, LuaFunction callback)
    {
        GameObject go = GameWindow.GetWindowControl(wndHandle, ctrlHandle);
        if (go == null)
        {
            return;
        }
        FrameUpdateFunction script = ComponentUtil.GetComponent<FrameUpdateFunction>(go);
        script.UpdateFunc = callback;
    }

    public static void SetFunction_LateUpdate(int wndHandle, int ctrlHandle, LuaFunction callback)
    {
        GameObject go = GameWindow.GetWindowControl(wndHandle, ctrlHandle);
        if (go == null)
        {
            return;
        }
        FrameUpdateFunction script = ComponentUtil.GetComponent<FrameUpdateFunction>(go);
        script.LateUpdateFunc = callback;
    }

    /// <summary>
    /// Destroying the shared component removes both the Update and the LateUpdate callback at once.
    /// </summary>
    public static void RemoveFrameUpdate(int wndHandle, int ctrlHandle)
    {
        GameObject go = GameWindow.GetWindowControl(wndHandle, ctrlHandle);
        if (go == null)
        {
            return;
        }
        FrameUpdateFunction script = go.GetComponent<FrameUpdateFunction>();
        if (script != null)
        {
            UnityEngine.Object.Destroy(script);
        }
    }

    /// <summary>
    /// Fixed-update callbacks use a separate component, so RemoveFrameUpdate leaves them in place
    /// and RemoveFixedUpdate is needed.
    /// </summary>
    public static void SetFunction_FixedUpdate(int wndHandle, int ctrlHandle, LuaFunction callback)
    {
        GameObject go = GameWindow.GetWindowControl(wndHandle, ctrlHandle);
        if (go == null)
        {
            return;
        }
        FixedFrameUpdateFunction script = ComponentUtil.GetComponent<FixedFrameUpdateFunction>(go);
        script.UpdateFunc = callback;
    }

    public static void RemoveFixedUpdate(int wndHandle, int ctrlHandle)
    {
        GameObject go = GameWindow.GetWindowControl(wndHandle, ctrlHandle);
        if (go == null)
        {
            return;
        }
        FixedFrameUpdateFunction script = go.GetComponent<FixedFrameUpdateFunction>();
        if (script != null)
        {
            UnityEngine.Object.Destroy(script);
        }
    }

    public static ActionChain CreateActionChainN(int wndHandle, string ctrlName)
    {
        int ctrlHandle = GameWindowWrap.GetControlByKey(wndHandle, ctrlName);
        return UIControlWrap.CreateActionChain(wndHandle, ctrlHandle);
    }

    /// <summary>
    /// Returns null to Lua when the control cannot be found, so no chain is created.
    /// </summary>
    public static ActionChain CreateActionChain(int wndHandle, int ctrlHandle)
    {
        GameObject go = GameWindow.GetWindowControl(wndHandle, ctrlHandle);
        if (go == null)
        {
            return null;
        }
        return ActionChain.Create(go);
    }

    /// <summary>
    /// Each Add call appends one more delegate, so callbacks build up until the matching Clear
    /// call. The closure keeps func referenced for as long as the listener holds the delegate.
    /// </summary>
    public static void AddOnEnable(int wndHandle, int ctrlHandle, LuaFunction func)
    {
        GameObject go = GameWindow.GetWindowControl(wndHandle, ctrlHandle);
        if (go == null)
        {
            return;
        }
        // func is not checked, so it must be non-null; otherwise invoking the delegate throws when
        // the event fires.
        TouchEventListener.Get(go).onEnable += delegate (GameObject obj)
        {
            func.call();
        };
    }

    /// <summary>
    /// Clearing sets the delegate field to null, which drops every subscriber of that event,
    /// including ones added by other code; controls without a TouchEventListener are ignored.
    /// </summary>
    public static void ClearOnEnable(int wndHandle, int ctrlHandle)
    {
        TouchEventListener listener = GameWindow.GetWindowControl<TouchEventListener>(wndHandle, ctrlHandle);
        if (listener == null)
        {
            return;
        }
        listener.onEnable = null;
    }

    public static void AddOnDisable(int wndHandle, int ctrlHandle, LuaFunction func)
    {
        GameObject go = GameWindow.GetWindowControl(wndHandle, ctrlHandle);
        if (go == null)
        {
            return;
        }
        TouchEventListener.Get(go).onDisable += delegate (GameObject obj)
        {
            func.call();
        };
    }

    public static void ClearOnDisable(int wndHandle, int ctrlHandle)
    {
        TouchEventListener listener = GameWindow.GetWindowControl<TouchEventListener>(wndHandle, ctrlHandle);
        if (listener == null)
        {
            return;
        }
        listener.onDisable = null;
    }

    public static void AddOnHover(int wndHandle, int ctrlHandle, LuaFunction func)
    {
        GameObject go = GameWindow.GetWindowControl(wndHandle, ctrlHandle);
        if (go == null)
        {
            return;
        }
        TouchEventListener.Get(go).onHover += delegate (GameObject obj, Vector2 pos, bool hover)
        {
            // The GameObject argument is dropped; Lua receives x, y and the hover flag as three
            // separate arguments.
            func.call(new System.Object[3] { pos.x, pos.y, hover });
        };
    }

    public static void ClearOnHover(int wndHandle, int ctrlHandle)
    {

        TouchEventListener listener = GameWindow.GetWindowControl<TouchEventListener>(wndHandle, ctrlHandle);
        if (listener == null)
        {
            return;
        }
        listener.onHover = null;
    }

    public static void AddOnPressN(int wndHandle, string ctrlName, LuaFunction func)
    {
        int ctrlHandle = GameWindowWrap.GetControlByKey(wndHandle, ctrlName);
        UIControlWrap.AddOnPress(wndHandle, ctrlHandle, func);
    }

    public static void AddOnPress(int wndHandle, int ctrlHandle, LuaFunction func)
    {
        GameObject go = GameWindow.GetWindowControl(wndHandle, ctrlHandle);
        if (go == null)
        {
            return;
        }
        TouchEventListener.Get(go).onPress += delegate (GameObject obj, Vector2 pos, bool pressed)
        {
            // Lua receives x, y and whether the press started (true) or ended (false), in that
            // order.
            func.call(new System.Object[3] { pos.x, pos.y, pressed });
        };
    }

    public static void ClearOnPress(int wndHandle, int ctrlHandle)
    {

        TouchEventListener listener = GameWindow.GetWindowControl<TouchEventListener>(wndHandle, ctrlHandle);
        if (listener == null)
        {
            return;
        }
        listener.onPress = null;
    }


    public static void AddOnPressing(int wndHandle, int ctrlHandle, LuaFunction func)
    {
        GameObject go = GameWindow.GetWindowControl(wndHandle, ctrlHandle);
        if (go == null)
        {
            return;
        }
        TouchEventListener.Get(go).onPressing += delegate (GameObject obj, Vector2 pos)
        {
            // While pressing, Lua gets only the current x and y.
            func.call(new System.Object[2] { pos.x, pos.y });
        };
    }

    public static void ClearOnPressing(int wndHandle, int ctrlHandle)
    {

        TouchEventListener listener = GameWindow.GetWindowControl<TouchEventListener>(wndHandle, ctrlHandle);
        if (listener == null)
        {
            return;
        }
        listener.onPressing = null;
    }

    public static void AddOn3DPressN(int wndHandle, string ctrlName, LuaFunction func)
    {
        int ctrlHandle = GameWindowWrap.GetControlByKey(wndHandle, ctrlName);
        UIControlWrap.AddOn3DPress(wndHandle, ctrlHandle, func);
    }

    public static void AddOn3DPress(int wndHandle, int ctrlHandle, LuaFunction func)
    {
        GameObject go = GameWindow.GetWindowControl(wndHandle, ctrlHandle);
        if (go == null)
        {
            return;
        }
        // Lua receives the x and y of the 3D press.
        TouchEventListener.Get(go).on3DPress += delegate (GameObject obj, Vector2 pos)
        {
            func.call(new System.Object[2] { pos.x, pos.y });
        };
    }

    public static void ClearOn3DPress(int wndHandle, int ctrlHandle)
    {

        TouchEventListener listener = GameWindow.GetWindowControl<TouchEventListener>(wndHandle, ctrlHandle);
        if (listener == null)
        {
            return;
        }
        listener.on3DPress = null;
    }


    public static void AddOn3DPressureN(int wndHandle, string ctrlName, LuaFunction func)
    {
        int ctrlHandle = GameWindowWrap.GetControlByKey(wndHandle, ctrlName);
        UIControlWrap.AddOn3DPressure(wndHandle, ctrlHandle, func);
    }

    public static void AddOn3DPressure(int wndHandle, int ctrlHandle, LuaFunction func)
    {
        GameObject go = GameWindow.GetWindowControl(wndHandle, ctrlHandle);
        if (go == null)
        {
            return;
        }
        TouchEventListener.Get(go).on3DPressure += delegate (GameObject obj, float delta)
        {
            // The single float delta is passed to Lua as its only argument.
            func.call(new System.Object[1] { delta });
        };
    }

    public static void ClearOn3DPressure(int wndHandle, int ctrlHandle)
    {

        TouchEventListener listener = GameWindow.GetWindowControl<TouchEventListener>(wndHandle, ctrlHandle);
        if (listener == null)
        {
            return;
        }
        listener.on3DPressure = null;
    }


    /// <summary>
    /// The click callback gets the click position as x and y.
    /// </summary>
    public static void AddOnClick(int wndHandle, int ctrlHandle, LuaFunction func)
    {
        GameObject go = GameWindow.GetWindowControl(wndHandle, ctrlHandle);
        if (go == null)
        {
            return;
        }
        TouchEventListener.Get(go).onClick += delegate (GameObject obj, Vector2 pos)
        {
            func.call(new System.Object[2] { pos.x, pos.y });
        };
    }

    public static void ClearOnClick(int wndHandle, int ctrlHandle)
    {

        TouchEventListener listener = GameWindow.GetWindowControl<TouchEventListener>(wndHandle, ctrlHandle);
        if (listener == null)
        {
            return;
        }
        listener.onClick = null;
    }

    public static void AddOnDoubleClick(int wndHandle, int ctrlHandle, LuaFunction func)
    {
        GameObject go = GameWindow.GetWindowControl(wndHandle, ctrlHandle);
        if (go == null)
        {
            return;
        }
        TouchEventListener.Get(go).onDoubleClick += delegate (GameObject obj, Vector2 pos)
        {
            func.call(new System.Object[2] { pos.x, pos.y });
        };
    }

    public static void ClearOnDoubleClick(int wndHandle, int ctrlHandle)
    {
        TouchEventListener listener = GameWindow.GetWindowControl<TouchEventListener>(wndHandle, ctrlHandle);
        if (listener == null)
        {
            return;
        }
        listener.onDoubleClick = null;
    }

    public static void AddOnSelect(int wndHandle, int ctrlHandle, LuaFunction func)
    {
        GameObject go = GameWindow.GetWindowControl(wndHandle, ctrlHandle);
        if (go == null)
        {
            return;
        }
        TouchEventListener.Get(go).onSelect += delegate (GameObject obj, Vector2 pos, bool selected)
        {
            func.call(new System.Object[3] { pos.x, pos.y, selected });
        };
    }

    public static void ClearOnSelect(int wndHandle, int ctrlHandle)
    {

        TouchEventListener listener = GameWindow.GetWindowControl<TouchEventListener>(wndHandle, ctrlHandle);
        if (listener == null)
        {
            return;
        }
        listener.onSelect = null;
    }

    /// <summary>
    /// Delegates to the listener's ClearAllEvent, which covers events that have no single Clear
    /// method here.
    /// </summary>
    public static void ClearAllEvent(int wndHandle, int ctrlHandle)
    {
        TouchEventListener listener = GameWindow.GetWindowControl<TouchEventListener>(wndHandle, ctrlHandle);
        if (listener == null)
        {
            return;
        }
        listener.ClearAllEvent();
    }

    public static void AddOnDrag(int wndHandle, int ctrlHandle, LuaFunction func)
    {
        GameObject go = GameWindow.GetWindowControl(wndHandle, ctrlHandle);
        if (go == null)
        {
            return;
        }

        TouchEventListener.Get(go).onDrag += delegate (GameObject obj, Vector2 pos, Vector2 delta)
        {
            // Lua receives position then delta, flattened to four numbers: x, y, dx, dy.
            func.call(new System.Object[4] { pos.x, pos.y, delta.x, delta.y });
        };
    }

    public static void ClearOnDrag(int wndHandle, int ctrlHandle)
    {

        TouchEventListener listener = GameWindow.GetWindowControl<TouchEventListener>(wndHandle, ctrlHandle);
        if (listener == null)
        {
            return;
        }
        listener.onDrag = null;
    }

    public static void AddOnDragMove(int wndHandle, int ctrlHandle, LuaFunction func)
    {
        GameObject go = GameWindow.GetWindowControl(wndHandle, ctrlHandle);
        if (go == null)
        {
            return;
        }

        // Same four-number argument layout as onDrag, attached to the onDragMove event.
        TouchEventListener.Get(go).onDragMove += delegate (GameObject obj, Vector2 pos, Vector2 delta)
        {
            func.call(new System.Object[4] { pos.x, pos.y, delta.x, delta.y });
        };
    }

    public static void ClearOnDragMove(int wndHandle, int ctrlHandle)
    {

        TouchEventListener listener = GameWindow.GetWindowControl<TouchEventListener>(wndHandle, ctrlHandle);
        if (listener == null)
        {
            return;
        }
        listener.onDragMove = null;
    }

    public static void AddOnDragMove2(int wndHandle, int ctrlHandle, LuaFunction func)
    {
        GameObject go = GameWindow.GetWindowControl(wndHandle, ctrlHandle);
        if (go == null)
        {
            return;
        }

        // Same argument layout again, attached to onDragMove2.
        TouchEventListener.Get(go).onDragMove2 += delegate (GameObject obj, Vector2 pos, Vector2 delta)
        {
            func.call(new System.Object[4] { pos.x, pos.y, delta.x, delta.y });
        };
    }

    public static void ClearOnDragMove2(int wndHandle, int ctrlHandle)
    {

        TouchEventListener listener = GameWindow.GetWindowControl<TouchEventListener>(wndHandle, ctrlHandle);
        if (listener == null)
        {
            return;
        }
        listener.onDragMove2 = null;
    }

    public static void AddOnDragHover(int wndHandle, int ctrlHandle, LuaFunction func)
    {
        GameObject go = GameWindow.GetWindowControl(wndHandle, ctrlHandle);
        if (go == null)
        {
            return;
        }
        // Drag-hover passes only the position, as x and y.
        TouchEventListener.Get(go).onDragHover += delegate (GameObject obj, Vector2 pos)
        {
            func.call(new System.Object[2] { pos.x, pos.y });
        };
    }

    public static void ClearOnDragHover(int wndHandle, int ctrlHandle)
    {
        TouchEventListener listener = GameWindow.GetWindowControl<TouchEventListener>(wndHandle, ctrlHandle);
        if (listener == null)
        {
            return;
        }
        listener.onDragHover = null;
    }

    /// <summary>
    /// Unlike the touch events above, both wrappers check their Lua function for null, so either
    /// side of the swipe may be passed as nil.
    /// </summary>
    public static void AddOnSwipe(int wndHandle, int ctrlHandle, LuaFunction onLeftFunc, LuaFunction onRightFunc)
    {
        GameObject go = GameWindow.GetWindowControl(wndHandle, ctrlHandle);
        if (go == null)
        {
            return;
        }

        SwipeEventListener eventListener = ComponentUtil.GetComponent<SwipeEventListener>(go);
        eventListener.AddHorizontalEvent(delegate
        {
            if (onLeftFunc != null)
            {
                onLeftFunc.call();
            }
        }, delegate
        {
            if (onRightFunc != null)
            {
                onRightFunc.call();
            }
        });
    }

    /// <summary>
    /// Same pattern for vertical swipes: top and down callbacks are each optional.
    /// </summary>
    public static void AddOnSwipeVertical(int wndHandle, int ctrlHandle, LuaFunction onTopFunc, LuaFunction onDownFunc)
    {
        GameObject go = GameWindow.GetWindowControl(wndHandle, ctrlHandle);
        if (go == null)
        {
            return;
        }

        SwipeEventListener eventListener = ComponentUtil.GetComponent<SwipeEventListener>(go);
        eventListener.AddVerticalEvent(delegate
        {
            if (onTopFunc != null)
            {
                onTopFunc.call();
            }
        }, delegate
        {
            if (onDownFunc != null)
            {
                onDownFunc.call();
            }
        });
    }


    public static void MoveTopMostN(int wndHandle, string ctrlName, int depthInTopMostGroup)
    {
        int ctrlHandle = GameWindowWrap.GetControlByKey(wndHandle, ctrlName);
        UIControlWrap.MoveTopMost(wndHandle, ctrlHandle, depthInTopMostGroup);
    }

    /// <summary>
    /// All depth-ordering methods from here on need a UIRect on the control and pass their argument
    /// straight to it.
    /// </summary>
    public static void MoveTopMost(int wndHandle, int ctrlHandle, int depthInTopMostGroup)
    {
        UIRect rect = GameWindow.GetWindowControl<UIRect>(wndHandle, ctrlHandle);
        if (rect == null)
        {
            return;
        }

        rect.MoveTopMost(depthInTopMostGroup);
    }

    public static void MoveToUnderTopmost(int wndHandle, int ctrlHandle, int depthUnderTopmost)
    {
        UIRect rect = GameWindow.GetWindowControl<UIRect>(wndHandle, ctrlHandle);
        if (rect == null)
        {
            return;
        }

        rect.MoveToUnderTopmost(depthUnderTopmost);
    }

    public static void MoveToFrontN(int wndHandle, string ctrlName)
    {
        int ctrlHandle = GameWindowWrap.GetControlByKey(wndHandle, ctrlName);
        UIControlWrap.MoveToFront(wndHandle, ctrlHandle);
    }

    public static void MoveToFront(int wndHandle, int ctrlHandle)
    {
        UIRect rect = GameWindow.GetWindowControl<UIRect>(wndHandle, ctrlHandle);
        if (rect == null)
        {
            return;
        }

        rect.MoveToFront();
    }

    public static void MoveToBottom(int wndHandle, string ctrlName)
    {
        int ctrlHandle = GameWindowWrap.GetControlByKey(wndHandle, ctrlName);
        UIControlWrap.MoveToBottom(wndHandle, ctrlHandle);
    }

    public static void MoveToBottom(int wndHandle, int ctrlHandle)
    {
        UIRect rect = GameWindow.GetWindowControl<UIRect>(wndHandle, ctrlHandle);
        if (rect == null)
        {
            return;
        }

        rect.MoveToBottom();
    }

    public static void AutoDepthChild(int wndHandle, int ctrlHandle)
    {
        UIRect rect = GameWindow.GetWindowControl<UIRect>(wndHandle, ctrlHandle);
        if (rect == null)
        {
            return;
        }

        rect.AutoDepthChild();
    }

    /// <summary>
    /// Returns the rect's localCorners, or null when the control has no UIRect.
    /// </summary>
    public static Vector3[] GetLocalCorners(int wndHandle, int ctrlHandle)
    {
        UIRect rect = GameWindow.GetWindowControl<UIRect>(wndHandle, ctrlHandle);
        if (rect == null)
        {
            return null;
        }
        return rect.localCorners;
    }

    /// <summary>
    /// Sets a vector shader property on a UITexture's material; controls that are not UITextures
    /// log a warning and do nothing.
    /// </summary>
    public static void SetMaterialParameterVector4(int wndHandle, int ctrlHandle, string paramName, Vector4 vec)
    {
        UITexture rect = GameWindow.GetWindowControl<UITexture>(wndHandle, ctrlHandle);
        if (rect == null)
        {
            Debug.LogWarning("UIControlWrap:SetMaterialParameterVector Control Must be UI Texture");
            return;
        }

        Material mat = rect.runtimeMaterial;
        if (mat == null)
        {
            return;
        }
        // The value is written to the texture's runtime material and then, when present, to its
        // draw call's dynamic material, so both carry the parameter; if there is no draw call or
        // dynamic material yet, only the runtime material is updated.
        mat.SetVector(paramName, vec);
        UIDrawCall call = rect.drawCall;
        if (call == null)
        {
            return;
        }
        if(call.dynamicMaterial == null)
        {
            return;
        }
        call.dynamicMaterial.SetVector(paramName, vec);
    }
}
