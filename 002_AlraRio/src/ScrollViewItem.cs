using System;
using System.Collections.Generic;
using UnityEngine;
using SLua;

/// <summary>
/// One item of an EX_ScrollView list. It carries the data id Lua gave it, its size for the layout,
/// a selection flag, and named child controls found through a ControllerTable on the item (or by
/// path under it).
/// Lazy init: the item watches whether it lies inside its panel's visible area. The first time it
/// does, the lazy-init function runs with the item id, so content is filled only for items that
/// get seen; Refresh asks for it to run again. The init-state function hears (id, inited) each
/// time that state changes.
/// View events (names case-insensitive, each called with the item id first):
///   "show" / "hide"  the item came into / left the visible area
///   "select"         the selection changed (id, selected)
///   "refresh"        Refresh was called
///   "center"         the list centred on this item
/// </summary>
[CustomLuaClass]
public class ScrollViewItem : MonoBehaviour
{
    public const string EventShow = "show";
    public const string EventHide = "hide";
    public const string EventSelect = "select";
    public const string EventRefresh = "refresh";
    public const string EventCenter = "center";

    [SerializeField]
    private int mItemId;
    // The widget whose size is the item's size; when unset, the item's own widget, else the
    // bounds of all widgets under it.
    [SerializeField]
    private UIWidget mSizeWidget;
    // Shown while the item is selected, when set.
    [SerializeField]
    private GameObject mSelectedMark;

    private bool _IsSelected;
    private int _WndHandle = -1;
    private bool _Inited;
    private bool _Visible;
    private ControllerTable _Table;
    private LuaFunction _LazyInitFunc;
    private LuaFunction _InitStateChangedFunc;
    private Dictionary<string, LuaFunction> _ViewEvents = new Dictionary<string, LuaFunction>(StringComparer.OrdinalIgnoreCase);
    private Dictionary<string, LuaFunction> _ButtonEvents = new Dictionary<string, LuaFunction>();

    public int ItemId
    {
        get { return mItemId; }
        set { mItemId = value; }
    }

    /// <summary>
    /// Handle of the window whose scripts own this item, -1 until one is recorded.
    /// </summary>
    public int WndHandle
    {
        get { return _WndHandle; }
        set { _WndHandle = value; }
    }

    public float ItemWidth
    {
        get { return GetSize().x; }
    }

    public float ItemHeight
    {
        get { return GetSize().y; }
    }

    public bool IsSelected
    {
        get { return _IsSelected; }
        set
        {
            if (_IsSelected == value)
            {
                return;
            }
            _IsSelected = value;
            if (mSelectedMark != null)
            {
                mSelectedMark.SetActive(value);
            }
            FireViewEvent(EventSelect, value);
        }
    }

    public bool IsInited
    {
        get { return _Inited; }
    }

    public bool IsVisible
    {
        get { return _Visible; }
    }

    public void SwitchSelected()
    {
        IsSelected = !IsSelected;
    }

    /// <summary>
    /// The item's content is out of date: the lazy init runs again the next time the item is
    /// checked while visible.
    /// </summary>
    public void Refresh()
    {
        SetInited(false);
        FireViewEvent(EventRefresh);
    }

    public void RegisterLazyInit(LuaFunction func)
    {
        _LazyInitFunc = func;
        // A new function has not seen the item yet.
        SetInited(false);
    }

    public void RegisterInitStateChanged(LuaFunction func)
    {
        _InitStateChangedFunc = func;
    }

    /// <summary>
    /// One function per event name; a later one replaces it, null removes it.
    /// </summary>
    public void RegisterViewEvent(string eventName, LuaFunction func)
    {
        if (string.IsNullOrEmpty(eventName))
        {
            return;
        }
        if (func == null)
        {
            _ViewEvents.Remove(eventName);
        }
        else
        {
            _ViewEvents[eventName] = func;
        }
    }

    /// <summary>
    /// Clicks on the child control under key call func with the item id. One function per key, so
    /// a reused item does not pile up handlers.
    /// </summary>
    public void RegisterButtonEvent(string key, LuaFunction func)
    {
        GameObject go = GetGameObject(key);
        if (go == null)
        {
            return;
        }
        bool hadHandler = _ButtonEvents.ContainsKey(key);
        _ButtonEvents[key] = func;
        if (!hadHandler)
        {
            TouchEventListener.Get(go).onClick += delegate (GameObject obj, Vector2 pos)
            {
                LuaFunction f;
                if (_ButtonEvents.TryGetValue(key, out f) && f != null)
                {
                    f.call(mItemId);
                }
            };
        }
    }

    public void FireViewEvent(string eventName, params object[] args)
    {
        LuaFunction func;
        if (!_ViewEvents.TryGetValue(eventName, out func) || func == null)
        {
            return;
        }
        object[] callArgs = new object[(args == null ? 0 : args.Length) + 1];
        callArgs[0] = mItemId;
        if (args != null)
        {
            Array.Copy(args, 0, callArgs, 1, args.Length);
        }
        func.call(callArgs);
    }

    /// <summary>
    /// The child control under key: the item's ControllerTable first, then the path under the
    /// item. An empty key is the item itself.
    /// </summary>
    public GameObject GetGameObject(string key)
    {
        if (string.IsNullOrEmpty(key))
        {
            return gameObject;
        }
        if (_Table == null)
        {
            _Table = GetComponent<ControllerTable>();
        }
        if (_Table != null)
        {
            GameObject go = _Table.GetValue(key);
            if (go != null)
            {
                return go;
            }
        }
        Transform t = transform.FindChild(key);
        return t != null ? t.gameObject : null;
    }

    public T GetTableValue<T>(string key) where T : Component
    {
        GameObject go = GetGameObject(key);
        return go != null ? go.GetComponent<T>() : null;
    }

    public void SetText(string key, string content)
    {
        UILabel label = GetTableValue<UILabel>(key);
        if (label == null)
        {
            return;
        }
        // As UILabelWrap.SetText: a literal \n from data tables becomes a line break.
        if (!string.IsNullOrEmpty(content))
        {
            content = content.Replace(@"\n", "\n");
        }
        label.text = content;
    }

    public void SetTexture(string key, string textureKey, AssetResourceType resType)
    {
        UITexture texture = GetTableValue<UITexture>(key);
        if (texture == null)
        {
            return;
        }
        texture.SetTextureAsync(textureKey, string.Empty, resType);
    }

    /// <summary>
    /// An empty atlas name keeps the sprite's atlas; the atlas is set before the name so the name
    /// resolves against it.
    /// </summary>
    public void SetSprite(string key, string spriteName, string atlasName)
    {
        UISprite sprite = GetTableValue<UISprite>(key);
        if (sprite == null)
        {
            return;
        }
        if (!string.IsNullOrEmpty(atlasName))
        {
            UIAtlas atlas = UIAtlasUtil.GetAtlas(atlasName);
            if (atlas != null)
            {
                sprite.atlas = atlas;
            }
        }
        sprite.spriteName = spriteName;
    }

    public void SetButtionEnabled(string key, bool enabled)
    {
        GameObject go = GetGameObject(key);
        if (go != null)
        {
            UIButtonWrap.SetEnabled(go, enabled);
        }
    }

    public void SetActive(string key, bool value)
    {
        GameObject go = GetGameObject(key);
        if (go != null && go.activeSelf != value)
        {
            go.SetActive(value);
        }
    }

    /// <summary>
    /// Checks visibility against the panel and runs the lazy init when due. Its own LateUpdate
    /// runs it every frame.
    /// </summary>
    public void CheckVisible()
    {
        bool visible = ComputeVisible();
        if (visible != _Visible)
        {
            _Visible = visible;
            FireViewEvent(visible ? EventShow : EventHide);
        }
        if (visible && !_Inited)
        {
            if (_LazyInitFunc != null)
            {
                SetInited(true);
                _LazyInitFunc.call(mItemId);
            }
        }
    }

    void Start()
    {
        if (mSelectedMark != null)
        {
            mSelectedMark.SetActive(_IsSelected);
        }
    }

    void LateUpdate()
    {
        CheckVisible();
    }

    void OnDisable()
    {
        if (_Visible)
        {
            _Visible = false;
            FireViewEvent(EventHide);
        }
    }

    void OnDestroy()
    {
        _LazyInitFunc = null;
        _InitStateChangedFunc = null;
        _ViewEvents.Clear();
        _ButtonEvents.Clear();
    }

    private void SetInited(bool inited)
    {
        if (_Inited == inited)
        {
            return;
        }
        _Inited = inited;
        if (_InitStateChangedFunc != null)
        {
            _InitStateChangedFunc.call(mItemId, inited);
        }
    }

    private Vector2 GetSize()
    {
        UIWidget widget = mSizeWidget != null ? mSizeWidget : GetComponent<UIWidget>();
        if (widget != null)
        {
            return new Vector2(widget.width, widget.height);
        }
        Bounds b = NGUIMath.CalculateRelativeWidgetBounds(transform, transform);
        return new Vector2(b.size.x, b.size.y);
    }

    /// <summary>
    /// True when the item's area overlaps the panel's visible area (its clip region, or the whole
    /// screen area of an unclipped panel), compared in the panel's space.
    /// </summary>
    private bool ComputeVisible()
    {
        if (!gameObject.activeInHierarchy)
        {
            return false;
        }
        // Found again each time: Initialize moves items from the scroll view to the grid.
        UIPanel panel = NGUITools.FindInParents<UIPanel>(gameObject);
        if (panel == null)
        {
            return true;
        }
        Transform panelTrans = panel.transform;
        Vector3[] panelCorners = panel.worldCorners;
        Vector3 pMin = panelTrans.InverseTransformPoint(panelCorners[0]);
        Vector3 pMax = panelTrans.InverseTransformPoint(panelCorners[2]);

        Bounds b = NGUIMath.CalculateRelativeWidgetBounds(panelTrans, transform);
        if (b.size.x <= 0f && b.size.y <= 0f)
        {
            Vector3 p = panelTrans.InverseTransformPoint(transform.position);
            Vector2 size = GetSize();
            b = new Bounds(p, new Vector3(size.x, size.y, 0f));
        }
        return b.max.x > Mathf.Min(pMin.x, pMax.x) && b.min.x < Mathf.Max(pMin.x, pMax.x)
            && b.max.y > Mathf.Min(pMin.y, pMax.y) && b.min.y < Mathf.Max(pMin.y, pMax.y);
    }
}
