/*
 * Manages Lua-driven UI windows addressed by integer handles. AsyncShowWindow registers a window
 * under a new handle and loads its UI bundle asynchronously; when loading ends, the prefab is
 * instantiated under the UI root and the Lua table gets __OnNativeShow. Static maps shared by all
 * windows link handles and GameObjects, and one counter issues window and control handles alike,
 * so a window's handle also addresses its panel. Each asynchronous step rechecks ShowStatus so a
 * window hidden or closed mid-load is not shown, and Close notifies Lua, drops the window's
 * handles, then destroys the panel and releases its assets at once or later.
 */
using UnityEngine;
using System.Collections;
using System;
using System.Collections.Generic;
using SLua;

public class GameWindow
{
    public enum ShowStatus
    {
        Closed = 0,     // 未显示
        Showing = 1,  // 显示中(Show函数已经被调用但显示动画未结束)
        Shown = 2,      // 已经显示(显示动画播放完毕，可见状态)
        Hidden = 3,     // 已经隐藏
    }

    /// <summary>
    /// A new window starts as Showing, so a load that finishes while it is still Showing displays
    /// it; a Hide or Close during the load changes the status, and the loaded result is then not
    /// shown.
    /// </summary>
    private ShowStatus showStatus = ShowStatus.Showing;
    public virtual bool isShowScreenCover { get{ return true; } }
    public virtual bool isShowMainMenu { get{ return true; } }
    public virtual bool isShowPlayerInfo { get{ return true; } }
    public virtual string mutexShowGroup { get{ return string.Empty; } }
    UIPanel panel;
    AssetReference assetReference;
    AssetCollectionInstance assetCollection;

    string windowResPath;
    LuaTable luaObject;

    /// <summary>
    /// Issued from the same counter as object handles; once the panel is attached it is also the
    /// panel's object handle, and Close resets it to -1.
    /// </summary>
    private int _WindowHandle = -1;

    // 点击窗口 框外的背景区域
    private UITexture _ModalBackgroundTexture=null;

    //Control快速查找表
    private ControllerTable ControllerTable;

    // 当前窗口产生的GameObject句柄
    private Dictionary<IGameWindowDestroy, int> _DestroyListeners=new Dictionary<IGameWindowDestroy, int>();
    /// <summary>
    /// Handles registered through this window; Close removes each of them from the shared maps.
    /// </summary>
    private List<int> _ObjectHandlesOfTheWindow = new List<int>();

    //// 存放GameObject 映射，使得Lua 可以按照句柄访问GameObject
    static Dictionary<int, GameObject> _GameObjectMap = new Dictionary<int, GameObject>();
    // GameObject映射到句柄
    static Dictionary<GameObject, int> _GameObjectHandleMap = new Dictionary<GameObject, int>();

    // 子对象容器表格的映射(ControllerTable)   窗口句柄
    static Dictionary<int, ControllerTable> ChildControllerTableMap = new Dictionary<int, ControllerTable>();

    // 下一个GameObject 的句柄, 用于给lua使用
    static int _NextGameObjectHandle = 1;

    // 记录GameWindow 映射关系      窗口句柄
    static Dictionary<int, GameWindow> gameWindowsIndices = new Dictionary<int, GameWindow>();

    //
    // 对象管理
    //  为lua对象管理用
    //
    public int AddObject(GameObject obj)
    {
        // An object that is already registered keeps its handle, even one registered by another
        // window, and it joins this window's list only the first time. Otherwise it gets the next
        // counter value: with the counter at 5, the object gets 5 and the counter moves to 6.
        int handle = -1;
        if (_GameObjectHandleMap.TryGetValue(obj, out handle))
        {
            return handle;
        }
        _GameObjectMap.Add(_NextGameObjectHandle, obj);
        _GameObjectHandleMap.Add(obj, _NextGameObjectHandle);
        _ObjectHandlesOfTheWindow.Add(_NextGameObjectHandle);
        return _NextGameObjectHandle++;
    }

    public static GameObject GetObject(int handle)
    {
        // -1 is the failure value the lookup methods return; it and any unregistered handle give
        // null.
        if (handle == -1)
            return null;
        GameObject obj;
        _GameObjectMap.TryGetValue(handle, out obj);
        return obj;
    }

    public static int GetObjectHandle(GameObject obj)
    {
        // TryGetValue writes the default on a miss, so an unregistered object yields 0, not the
        // initial -1.
        int handle = -1;
        _GameObjectHandleMap.TryGetValue(obj, out handle);
        return handle;
    }
    public void RemoveGameObjectHandles(int handle)
    {
        // Unlike RemoveObject alone, this also drops the handle from the window's own list, so
        // Close will not visit it.
        RemoveObject(handle);
        if (_ObjectHandlesOfTheWindow.Contains(handle))
        {
            _ObjectHandlesOfTheWindow.Remove(handle);
        }
    }
    public GameObject RemoveObject(int handle)
    {
        GameObject obj;
        // Removes the handle from both maps and from the cached ControllerTable lookups; an
        // unknown handle returns null and changes nothing.
        if (_GameObjectMap.TryGetValue(handle, out obj))
        {
            _GameObjectMap.Remove(handle);
            ChildControllerTableMap.Remove(handle);
        }
        if (obj != null && _GameObjectHandleMap.ContainsKey(obj))
        {
            _GameObjectHandleMap.Remove(obj);
        }
        return obj;
    }
    public int RemoveObject(GameObject obj)
    {
        // Handles start at 1, so 0 means "not registered".
        int handle = 0;
        if (_GameObjectHandleMap.TryGetValue(obj, out handle))
        {
            _GameObjectHandleMap.Remove(obj);
        }
        if (handle > 0 && _GameObjectMap.ContainsKey(handle))
        {
            _GameObjectMap.Remove(handle);
            ChildControllerTableMap.Remove(handle);
        }
        return handle;
    }
    public static void RemoveChildObjects(GameObject obj, bool incursively)
    {
        // Unregisters each child, or with incursively set each descendant in post-order, from both
        // handle maps, visiting children from last to first; obj itself stays registered.
        Transform t = obj.transform;
        int nChild = t.childCount;
        int ibj = 0;
        for (int i = nChild - 1; i >= 0; i--)
        {
            GameObject childObj = t.GetChild(i).gameObject;
            if (incursively)
            {
                RemoveChildObjects(childObj, incursively);
            }

            // ibj is reused across iterations, but TryGetValue resets it to 0 on a miss, so the
            // previous child's handle is never removed by mistake.
            if (_GameObjectHandleMap.TryGetValue(childObj, out ibj))
            {
                _GameObjectHandleMap.Remove(childObj);
            }
            if (ibj > 0 && _GameObjectMap.ContainsKey(ibj))
            {
                _GameObjectMap.Remove(ibj);
            }
        }
    }

    public bool IsShown()
    {
        return showStatus == ShowStatus.Shown;
    }

    public bool IsShowing()
    {
        return showStatus == ShowStatus.Showing;
    }

    public bool IsHidden()
    {
        return showStatus == ShowStatus.Hidden;
    }

    public bool IsClosed()
    {
        return showStatus == ShowStatus.Closed;
    }

    public UIPanel Panel
    {
        get { return panel; }
    }
    
    /// <summary>
    /// Called only after a load has attached the panel, not by Show.
    /// </summary>
    void OnShow()
    {
        AppMain.Instance.FirstWindowOpen();
    }

    public void Hide()
    {
        // Hide before the panel exists only sets the status; the pending load then sends
        // __OnNativeHide instead of showing the window.
        showStatus = ShowStatus.Hidden;
        if (luaObject != null)
        {
            LuaMethodCallV("__OnNativeHide");
        }
        if (panel != null)
        {
            panel.gameObject.SetActive(false);
        }
    }

    public void Show()
    {
        // Before the load has built the panel, the window is left Showing, so it appears when the
        // load finishes. Otherwise the status is set to Shown without passing through Showing.
        if (panel == null)
        {
            showStatus = ShowStatus.Showing;
            return;
        }
        showStatus = ShowStatus.Shown;
        Panel.gameObject.SetActive(true);
        if (luaObject != null)
        {
            Util.LuaMethodCallV1(luaObject, "__OnNativeShow",_WindowHandle);
        }
    }

    public void Close(bool delayClose=false)
    {
        // A second Close returns at once, so Lua is notified and resources are released only once.
        if (showStatus==GameWindow.ShowStatus.Closed)
        {
            return;
        }
        // Setting Closed first makes an asset load that is still in flight stop in
        // DoShowForAssetReference instead of building a panel for a closed window.
        showStatus = ShowStatus.Closed;

        if (delayClose && panel!=null)
        {
            //关闭非缓存窗口时，由于有动画会存在1帧，这会导致lua层的特效组件没被销毁。
            //但是脚本层先被销毁了，然后面这帧还是会执行，这样就会存在脚本层的引用为空
            //所以先把这些组件都给处理了
            this.DestroyComponents<FixedFrameUpdateFunction>();
            this.DestroyComponents<FrameUpdateFunction>();
            this.DestroyComponents<TimerManager>();
            this.DestroyComponents<Tween>();
            this.DestroyComponents<iTween>();
            this.DestroyComponents<GameKit.CallBackPerInterval>();

            // Coroutines on the panel's behaviours are stopped only when the panel is active.
            bool isActive = panel.gameObject.activeSelf;
            if (isActive)
            {
                 panel.gameObject.BroadcastMessage("StopAllCoroutines", SendMessageOptions.DontRequireReceiver);
            }
        }
        // The Lua table receives __OnNativeClose before it is disposed; afterwards luaObject is
        // null, so Hide and Show no longer call into Lua.
        if (luaObject != null)
        {
            LuaMethodCallV("__OnNativeClose");
            luaObject.Dispose();
            luaObject = null;
        }
        // RemoveObject does not modify _ObjectHandlesOfTheWindow, so iterating it here is allowed;
        // once attached, the window's own handle is in this list.
        foreach (int objHandle in _ObjectHandlesOfTheWindow)
        {
            RemoveObject(objHandle);
        }

        // From here GetGameWindow no longer finds this window under its old handle.
        gameWindowsIndices.Remove(_WindowHandle);
        _WindowHandle = -1;

        // With delayClose the panel stays in the scene until InvokeLater runs CloseLater;
        // otherwise it is destroyed now.
        if (delayClose)
        {
            GameInit.InvokeLater(CloseLater, 1);
        }
        else
        {
            CloseLater();
        }
    }

    private void DestroyComponents<T>() where T: MonoBehaviour
    {
        // Requires a non-null panel; Close calls this only inside its panel check.
        T[] components = panel.GetComponentsInChildren<T>();
        for (int i = components.Length -1; i >= 0; --i)
        {
            NGUITools.Destroy(components[i]);
        }
    }

    //
    // 帮助函数, 供GameWindow内部或者外部调用访问GameWindow
    //

    static Color ModalColor = new Color(0.01f, 0f,0f, 0.5f);

    private void CloseLater()
    {
        // Listeners are told before the panel and assets are gone, whether the close was immediate
        // or delayed.
        NotifyDestroyListeners();


        // After a successful attach, the modal background is a descendant of the panel and is
        // destroyed with it; only when no panel was attached does it still hang under the UI root
        // and need its own destroy.
        if (panel != null)
        {
            Util.DestroyGameObject(panel.gameObject);

            panel = null;
            _ModalBackgroundTexture = null;
        }
        else if (_ModalBackgroundTexture!=null)
        {
            Util.DestroyGameObject(_ModalBackgroundTexture.gameObject);
            _ModalBackgroundTexture = null;
        }

        // Releases the bundle grabbed when the prefab loaded.
        AssetManager.UnGrabAsset(ref assetReference);
        if (assetCollection != null)
        {
            assetCollection.Clear();
        }

    }

    /// <summary>
    /// Null for an unknown handle or for a window that has closed.
    /// </summary>
    public static GameWindow GetGameWindow(int gameWindowHandle)
    {
        GameWindow gw;
        gameWindowsIndices.TryGetValue(gameWindowHandle, out gw);
        return gw;
    }

    public static GameObject GetWindowControl(int gameWindowHandle, int ctrlHandle)
    {
        // 0 stands for the window itself: the window handle doubles as the panel's object handle,
        // so Lua can pass 0 to reach the root control.
        if (ctrlHandle == 0)
            ctrlHandle = gameWindowHandle;
        return GetObject(ctrlHandle);
    }

    /// <summary>
    /// Same handle rule, then the component of type T on that object, or null.
    /// </summary>
    public static T GetWindowControl<T>(int gameWindowHandle, int ctrlHandle) where T:UnityEngine.Component
    {
        if (ctrlHandle == 0)
            ctrlHandle = gameWindowHandle;
        GameObject o = GetObject(ctrlHandle);
        if (o != null)
        {
            return o.GetComponent<T>();
        }
        return null;
    }

    public int GetControlByKey(string key)
    {
        // Lookup order is the prefab's ControllerTable, then a Transform path under the panel,
        // then an empty key meaning the panel itself; -1 means nothing matched. The panel must
        // already exist, so this works only after the load has attached it.
        if (ControllerTable != null)
        {
            GameObject obj = ControllerTable.GetValue(key);
            if (obj != null)
            {
                return AddObject(obj);
            }
        }

        Transform t = panel.transform.FindChild(key);
        if (t != null)
        {
            return AddObject(t.gameObject);
        }

        if (string.IsNullOrEmpty(key))
        {
            return AddObject(panel.gameObject);
        }
        return -1;
    }


    public int GetControlChildByKey(int ctrlHandle,string key)
    {
        ControllerTable childTable = null;
        // Caches each control's ControllerTable by handle; controls without one are not cached and
        // are checked again on every call.
        if (!ChildControllerTableMap.TryGetValue(ctrlHandle, out childTable))
        {
            GameObject parent = GetObject(ctrlHandle);
            if (parent != null)
            {
                childTable = parent.GetComponent<ControllerTable>();
                if (childTable != null)
                {
                    ChildControllerTableMap.Add(ctrlHandle, childTable);
                }
            }
        }
        if (childTable != null)
        {
            GameObject obj = childTable.GetValue(key);
            if (obj != null)
            {
                return AddObject(obj);
            }
        }
     

        // Falls back to a Transform path under the control; -1 when neither lookup finds a match.
        GameObject parent2 = GetObject(ctrlHandle);
        if (parent2 != null)
        {
            Transform t = parent2.transform.FindChild(key);
            if (t != null)
            {
                return AddObject(t.gameObject);
            }
        }
        return -1;

    }

    public int CloneWidget(int templatHandle, int parentHandle, bool active=true)
    {
        // Both handles must resolve, else -1. The copy is set active or inactive before
        // reparenting, gets a reset local position, rotation and scale so it sits at the parent's
        // origin, and a UIRect on it is told its parent changed so NGUI refreshes it.
        GameObject widget = GetObject(templatHandle);
        GameObject parent = GetObject(parentHandle);
        if (widget == null || parent == null)
            return -1;

        GameObject o = UnityEngine.Object.Instantiate(widget) as GameObject;

        o.SetActive(active);

        o.transform.parent = parent.transform;
        o.transform.localPosition = Vector3.zero;
        o.transform.localEulerAngles = Vector3.zero;
        o.transform.localScale = Vector3.one;

        var uiRec = o.GetComponent<UIRect>();
        if (uiRec != null)
        {
            uiRec.ParentHasChanged();
        }
        return AddObject(o);
    }

    public int CloneWidget(int parentHandle, AssetReference assetRef, string prefabName, bool active = true)
    {
        GameObject widget;
        // Same as the template overload, but the source is a prefab loaded by name from the given
        // bundle; a null bundle or a missing prefab gives -1.
        if (assetRef != null)
        {
            widget = assetRef.LoadFromAssetBundle(prefabName, AssetResourceType.GameObject) as GameObject;
        }
        else
        {
            return -1;
        }

        GameObject parent = GetObject(parentHandle);
        if (widget == null || parent == null)
            return -1;

        GameObject o = UnityEngine.Object.Instantiate(widget) as GameObject;

        o.SetActive(active);

        o.transform.parent = parent.transform;
        o.transform.localPosition = Vector3.zero;
        o.transform.localEulerAngles = Vector3.zero;
        o.transform.localScale = Vector3.one;

        var uiRec = o.GetComponent<UIRect>();
        if (uiRec != null)
        {
            uiRec.ParentHasChanged();
        }
        return AddObject(o);
    }


    public AssetReference GetAssetReference(string keyName)
    {
        // An empty key returns the window's own bundle; any other key goes to the prefab's asset
        // collection, or gives null if the prefab had none.
        if (string.IsNullOrEmpty(keyName))
        {
            return assetReference;
        }
        if (assetCollection != null)
        {
            return assetCollection.GetAssetReference(keyName);
        }
        return null;
    }

    public void SetModalBackgroundTexture(AssetReference resRef, string resName)
    {
        // Has no effect on a non-modal window, which never creates the background texture.
        if (_ModalBackgroundTexture != null)
        {
            _ModalBackgroundTexture.SetTexture(resRef, resName);
        }
    }


    //调用此函数后，UIPanel还没产生，直到资源加载完毕，才调用 AttachToGameObject产生
    public static int AsyncShowWindow(string uiPathName, string prefabName, LuaTable luaTable, bool isModal)
    {
        //这里用的不是GameKit.Updatable,避免和窗口挂钩
        GameWindow g = new GameWindow();
        // The window handle comes from the object-handle counter, so it never equals a control
        // handle; it is returned before anything has loaded.
        g._WindowHandle = _NextGameObjectHandle++;
        gameWindowsIndices.Add(g._WindowHandle, g);
        g.AsyncShow(uiPathName, prefabName, luaTable, isModal);
        return g._WindowHandle;
    }

    // 异步加载窗口, isModal 是否模式窗口, 如果是模式窗口, 会创建一个背景
    private void AsyncShow(string uiResPath, string prefabName, LuaTable luaTable, bool isModal)
    {
        // Stored before loading, so Hide and Close can reach Lua while the load is pending.
        windowResPath = uiResPath;
        luaObject = luaTable;

        if (isModal)
        {
            // Built at once, before the panel exists: a tinted UITexture with a BoxCollider of the
            // same size, 1.5 times the UI root size, for example 1920×1080 for a 1280×720 root.
            GameObject rootObj = new GameObject("__ModalRoot");

            rootObj.layer = 25;
            _ModalBackgroundTexture = rootObj.AddComponent<UITexture>();

            Vector2 texSize = (UIControlWrap.GetRootSize()) * 1.5f;
            _ModalBackgroundTexture.MoveToUnderTopmost(20000);
            _ModalBackgroundTexture.useCustomDrawingDimensions = true;
            _ModalBackgroundTexture.SetDimensions((int)texSize.x, (int)texSize.y);
            _ModalBackgroundTexture.color = ModalColor;

            BoxCollider c = rootObj.AddComponent<BoxCollider>();
            c.size = texSize;
            //更改parent需要在设置属性之后
            _ModalBackgroundTexture.transform.parent = AppMain.Instance.UIRoot.transform;
        }


        //防止加载的时候点击的点击
        UICamera.IncRaycastDepressCount();
        // The raycast suppression raised just above is lowered by
        // CoroutineDelayedDecRaycastDepressCount, which starts only in the load callback.
        AssetReference resReferencer = AssetManager.LoadAssetBundle(uiResPath, AssetResourceType.UIGameObject);
        AppMain.Instance.StartCoroutine(
            AssetReference.CoroutineLoadAssetBundle(resReferencer,BasicTipWindowType.Retry_QuitApp,new AssetLoadContext(), (_assetRef,context) =>
            {
                // The delayed decrement starts before the show work, so touches stay blocked for
                // 0.6 s of real time after loading, even if the prefab then needs its asset
                // collection or a retry.
                AppMain.Instance.StartCoroutine(CoroutineDelayedDecRaycastDepressCount());
                DoShowForAssetReference(uiResPath, prefabName, resReferencer);
            }));
    }

    /// <summary>
    /// Handle of the retry dialog; 0 or less means none is shown.
    /// </summary>
    int _ReloadWindowTipHandle = -1;
    IEnumerator CouroutineTipErrorAndReLoad(string uiResPath,string prefabName)
    {
        _ReloadWindowTipHandle = -1;
        while (true)
        {
            // With no dialog up, it waits 2 s and tries to show one; if another dialog blocks it,
            // it waits until no dialog is open and tries again.
            if (_ReloadWindowTipHandle <= 0)
            {
                yield return new WaitForSeconds(2);
            _ReloadWindowTipHandle = BasicTipWindow.TryShowCoroutineDialog(
                BasicTipWindowType.Retry_QuitApp, string.Format(BootStringTable.Get("ResourceError"), uiResPath));
                if (_ReloadWindowTipHandle<=0)
                {
                    while (BasicTipWindow.hasAnyOpenDialog)
                    {
                        yield return null;
                    }
                    continue;
                }
            }
            // OK leaves the loop to reload the bundle; Cancel only hides the dialog and the loop
            // continues, so the window keeps waiting instead of loading.
            if (BasicTipWindow.IsOkClicked(_ReloadWindowTipHandle))
            {
                BasicTipWindow.HideDialog(ref _ReloadWindowTipHandle);
                break;
            }
            else if (BasicTipWindow.IsCancelClicked(_ReloadWindowTipHandle))
            {
                //当上面有别的弹的时候，下面不能继续循环产生新的弹出框
                BasicTipWindow.HideDialog(ref _ReloadWindowTipHandle);
                yield return null;
            }
            else
            {
                yield return null;
            }
        }
        // As on the first load, touches are blocked until shortly after the load finishes.
        UICamera.IncRaycastDepressCount();
        AssetReference resReferencer = AssetManager.LoadAssetBundle(uiResPath, AssetResourceType.UIGameObject);
        AppMain.Instance.StartCoroutine(
            AssetReference.CoroutineLoadAssetBundle(resReferencer, BasicTipWindowType.Retry_QuitApp, new AssetLoadContext(), (_assetRef, context) =>
            {
                AppMain.Instance.StartCoroutine(CoroutineDelayedDecRaycastDepressCount());
                // The reloaded bundle goes through the same status checks as the first load, so a
                // window closed while the dialog was up is not shown.
                DoShowForAssetReference(uiResPath, prefabName, resReferencer);
            }));
    }

    IEnumerator CoroutineDelayedDecRaycastDepressCount()
    {
        // Uses real time, so a changed Time.timeScale does not alter the 0.6 s wait; the do-while
        // yields at least one frame.
        float startTime = Time.realtimeSinceStartup;
        do
        {
            yield return null;
        } while (Time.realtimeSinceStartup - startTime < 0.6f);

        UICamera.DecRaycastDepressCount();
    }



    void DoShowForAssetReference(string uiResPath, string prefabName, AssetReference assetRef)
    {
        // A pending load can finish after Close; nothing is done then, because Close has already
        // notified and disposed the Lua table.
        if (IsClosed())
        {
            //如果现在已经处于被关闭的状态的话，就不执行接下去的流程了。
            return;
        }
        if (IsShowing())//窗口有可能在加载过程中被关闭掉，这时就不继续了
        {
            // A prefab missing from the loaded bundle starts the retry dialog; the window stays
            // Showing, and the reload comes back here.
            GameObject prefab = assetRef.LoadFromAssetBundle(prefabName, AssetResourceType.GameObject) as GameObject;
            if (prefab == null)
            {
                AppMain.Instance.StartCoroutine(CouroutineTipErrorAndReLoad(uiResPath,prefabName));
                return;
            }

            // The name is derived from the path only after the bundle lookup, so it sets the
            // clone's name but does not change which prefab was loaded.
            if (string.IsNullOrEmpty(prefabName))
            {
                prefabName = Util.GetGameObjectNameFromPathName(uiResPath);
            }

            assetRef.ManualGrab();  // 之前加载的资源会在UI销毁时自动释放, 这里增加计数以保证不会被意外释放

            // Grabbing the new bundle before releasing the old one means that a reload returning
            // the same reference is not released in between.
            AssetManager.UnGrabAsset(ref assetReference);
            assetReference = assetRef;

            // When the prefab carries an AssetCollection, its assets load first and the status is
            // checked again when they finish, because Hide or Close may have come in between.
            AssetCollection c = prefab.GetComponent<AssetCollection>();
            if (c!=null)
            {
                assetCollection = c.CreateInstance();
                assetCollection.AsyncLoad(() =>
                {
                    if (IsShowing())
                    {
                        DoShowOnPrefabReady(prefab, prefabName);
                    }
                    else
                    {
                        LuaMethodCallV("__OnNativeHide");
                    }
                });
            }
            else
            {
                DoShowOnPrefabReady(prefab, prefabName);
            }   
        }
        else
        {
            LuaMethodCallV("__OnNativeHide");
        }
    }

    void DoShowOnPrefabReady(GameObject prefab, string prefabName)
    {
        // Close comes before the dialog here and after it in the attach-failure branch below;
        // either way, pressing OK in the dialog exits the app.
        if (prefab == null)
        {
            string content = string.Format(BootStringTable.Get("WrongBundle"), prefabName);
            Close(false);
            BasicTipWindow.ShowDialog(BasicTipWindowType.Ok, content,null,null,null, () =>
            {
                NativeUtils.Exit();
            });
            return;
        }
        
        GameObject clone = UnityEngine.Object.Instantiate(prefab) as GameObject;
        // The clone takes the resolved prefab name instead of the "(Clone)" suffix that
        // Instantiate adds.
        clone.name = prefabName;

        if (AttachToGameObject(clone))
        {
            OnShow();
            Util.LuaMethodCallV1(luaObject, "__OnNativeShow",_WindowHandle);
        }
        else
        {
            string content = string.Format(BootStringTable.Get("WrongBundle"), prefabName);
            BasicTipWindow.ShowDialog(BasicTipWindowType.Ok, content,null,null,null, () =>
            {
                NativeUtils.Exit();
            });
            Close(false);
        }
    }

    void LuaMethodCallV(string funcName)
    {
        Util.LuaMethodCallV(luaObject, funcName);
    }

    bool AttachToGameObject(GameObject goSelf)
    {
        // Fails, leaving the window without a panel, when the prefab root has no UIPanel.
        // Otherwise the panel is registered under the window handle in both maps, and
        // Dictionary.Add allows that only once per handle.
        goSelf.SetActive(true);
       
        panel = goSelf.GetComponent<UIPanel>();
        if (panel==null)
        {
            return false;
        }
        panel.GameWindow = this;
        _GameObjectMap.Add(_WindowHandle, panel.gameObject);
        _GameObjectHandleMap.Add(panel.gameObject, _WindowHandle);
        _ObjectHandlesOfTheWindow.Add(_WindowHandle);
        // 设置为全局UI Roots 的子节点
        goSelf.transform.parent = AppMain.Instance.UIRoot.transform;

        // The modal background moves from the UI root into a child panel at depth -1 under the
        // window, so from now on it moves and is destroyed with the window.
        if (_ModalBackgroundTexture != null)
        {
            GameObject bgPanelGo = new GameObject("ModalBgPanel");
            bgPanelGo.layer = 25;
            bgPanelGo.transform.parent = goSelf.transform;
            UIPanel bgPanel = bgPanelGo.AddComponent<UIPanel>();
            bgPanel.depth = -1;
           
            _ModalBackgroundTexture.transform.parent = bgPanelGo.transform;
            _ModalBackgroundTexture.depth = -1;
            _ModalBackgroundTexture.ParentHasChanged();
        }
        // 设置本地空间归零
        panel.transform.localPosition = Vector3.zero;
        // Reset after reparenting so the window sits at the UI root's origin at unit scale;
        // ParentHasChanged then lets NGUI pick up the new parent.
        panel.transform.localScale = Vector3.one;
        panel.ParentHasChanged();
        this.ControllerTable = panel.transform.GetComponent<ControllerTable>();

        // 设置图层方便点击相机获取
        SetNGUILayer(panel.gameObject);

        goSelf.SetActive(true);
        //如果是手动设置过深度的窗口就不再设置深度了
        //但是UIPanel还是要修正，才能正确的显示
        if (panel.depth == 0)
        {
            panel.MoveToFront();
        }
        return true;
    }

    public void RegisterDestroyListener(IGameWindowDestroy uiCtrl)
    {
        // The dictionary serves as a set; registering the same listener twice throws from
        // Dictionary.Add.
        _DestroyListeners.Add(uiCtrl, 0);
    }


    void NotifyDestroyListeners()
    {
        // Runs from CloseLater, once per close, because Close returns early when the window is
        // already closed.
        foreach(var p in _DestroyListeners)
        {
            p.Key.OnGameWindowDestroy();
        }
    }


    /// <summary>
    /// Layer given to every window object except objects already on BackgroundAdapter.LayerId,
    /// which keep their layer.
    /// </summary>
    static int mNGUILayerId = 26;
    static void SetNGUILayer(GameObject go)
    {
        // 避免遍历到底层
        if (go == null)
        {
            return;
        }
        // Each object is checked on its own, so a child of a background-layer object still gets
        // the NGUI layer.
        if (go.layer != mNGUILayerId && go.layer != BackgroundAdapter.LayerId)
        {
            go.layer = mNGUILayerId;
        }
        int numChildern = go.transform.childCount;
        for (int i = 0; i < numChildern; i++)
        {
            SetNGUILayer(go.transform.GetChild(i).gameObject);
        }
    }
}
