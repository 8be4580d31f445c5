using System.Collections.Generic;
using UnityEngine;

/// <summary>
/// A long list shown with a few recycled item views. The data is a list of ids (SetData); the list
/// runs down (vertical scroll view) or right (horizontal) from this object's origin, data index d
/// at -d * itemHeight or d * itemWidth. Only the views around the visible area exist: as the panel
/// scrolls, views that leave it are moved to the slots coming in and onInitializeItem is called for
/// each view that is given new data, with (view, id, view index, data index).
/// View v always shows a data index d with d % poolSize == v, so a view keeps its data while it
/// stays in the window. A child widget sized to the whole list gives the scroll view its bounds.
/// </summary>
public class UIReuseContent : MonoBehaviour
{
    public delegate void OnInitializeItem(GameObject go, int id, int viewIndex, int dataIndex);

    public int itemWidth = 100;
    public int itemHeight = 100;
    // Number of recycled views; 0 works it out from the panel size (the visible count plus two).
    public int cachedItemCount = 0;
    // Cloned for each view; when unset, the children already under this object are the views.
    public GameObject itemPrefab;
    public OnInitializeItem onInitializeItem;

    private const string BoundsName = "__ReuseContentBounds";

    private Transform _Trans;
    private UIPanel _Panel;
    private UIScrollView _Scroll;
    private bool _Horizontal;
    private bool _Inited;
    private UIWidget _Bounds;
    private List<int> _Ids = new List<int>();
    private List<Transform> _Views = new List<Transform>();
    private List<int> _ViewData = new List<int>();

    public UIScrollView ScrollView
    {
        get
        {
            EnsureInit();
            return _Scroll;
        }
    }

    public int ViewCount
    {
        get
        {
            EnsureInit();
            return _Views.Count;
        }
    }

    private int ItemSize
    {
        get { return Mathf.Max(1, _Horizontal ? itemWidth : itemHeight); }
    }

    void Start()
    {
        EnsureInit();
        WrapContent();
    }

    void OnDestroy()
    {
        if (_Panel != null)
        {
            _Panel.onClipMove -= OnClipMove;
        }
    }

    /// <summary>
    /// Replaces the data. Every view is given its data again.
    /// </summary>
    public void SetData(List<int> ids)
    {
        EnsureInit();
        _Ids = ids != null ? new List<int>(ids) : new List<int>();
        DataChanged();
    }

    public void RemoveId(int id)
    {
        EnsureInit();
        if (_Ids.Remove(id))
        {
            DataChanged();
        }
    }

    public void RemoveIdList(List<int> ids)
    {
        EnsureInit();
        if (ids == null)
        {
            return;
        }
        int removed = _Ids.RemoveAll(ids.Contains);
        if (removed > 0)
        {
            DataChanged();
        }
    }

    /// <summary>
    /// No data: every view is hidden and the scroll view goes back to its start.
    /// </summary>
    public void ClearAll()
    {
        EnsureInit();
        _Ids.Clear();
        for (int v = 0; v < _Views.Count; v++)
        {
            HideView(v);
        }
        UpdateBounds();
        if (_Scroll != null)
        {
            _Scroll.ResetPosition();
        }
    }

    /// <summary>
    /// Puts the views on the first slots (data 0, 1, ...) whatever the scroll position, and gives
    /// each its data.
    /// </summary>
    public void ResetChildPositions()
    {
        EnsureInit();
        for (int v = 0; v < _ViewData.Count; v++)
        {
            _ViewData[v] = -1;
        }
        AssignWindow(0);
    }

    /// <summary>
    /// Calls onInitializeItem again for every view that shows data, leaving the views in place.
    /// </summary>
    public void ResetContent()
    {
        EnsureInit();
        for (int v = 0; v < _Views.Count; v++)
        {
            if (_ViewData[v] >= 0)
            {
                InitView(v);
            }
        }
    }

    /// <summary>
    /// Moves views to the slots around the visible area. Runs on every clip move of the panel.
    /// </summary>
    public void WrapContent()
    {
        EnsureInit();
        AssignWindow(FirstSlotForView());
    }

    public void SetDragEnabled(bool enabled)
    {
        EnsureInit();
        foreach (Transform view in _Views)
        {
            UIDragScrollView drag = view.GetComponent<UIDragScrollView>();
            if (drag != null)
            {
                drag.enabled = enabled;
            }
        }
    }

    public void UpdateItemById(int id)
    {
        UpdateItemByIndex(_Ids.IndexOf(id));
    }

    /// <summary>
    /// Calls onInitializeItem again for the view showing the data index, if one does.
    /// </summary>
    public void UpdateItemByIndex(int dataIndex)
    {
        EnsureInit();
        int v = _ViewData.IndexOf(dataIndex);
        if (dataIndex >= 0 && v >= 0)
        {
            InitView(v);
        }
    }

    /// <summary>
    /// The view showing the id, or null when the id is not in the window.
    /// </summary>
    public GameObject GetItemView(int id)
    {
        EnsureInit();
        int dataIndex = _Ids.IndexOf(id);
        int v = dataIndex >= 0 ? _ViewData.IndexOf(dataIndex) : -1;
        return v >= 0 ? _Views[v].gameObject : null;
    }

    /// <summary>
    /// The view with the index, or null when there is none or it shows nothing.
    /// </summary>
    public GameObject GetItemViewAt(int viewIndex)
    {
        EnsureInit();
        if (viewIndex < 0 || viewIndex >= _Views.Count || _ViewData[viewIndex] < 0)
        {
            return null;
        }
        return _Views[viewIndex].gameObject;
    }

    public void ShowItemById(int id)
    {
        ShowItemByIndex(_Ids.IndexOf(id));
    }

    /// <summary>
    /// Scrolls so the item is at the start of the visible area (or as near as the list's end
    /// allows), from the current position; the wraps reset the scroll view first.
    /// </summary>
    public void ShowItemByIndex(int dataIndex)
    {
        EnsureInit();
        if (dataIndex < 0 || dataIndex >= _Ids.Count || _Scroll == null)
        {
            return;
        }
        Vector3[] corners = LocalPanelCorners();
        Vector3 move;
        if (_Horizontal)
        {
            float left = Mathf.Min(corners[0].x, corners[2].x);
            move = new Vector3(left - (dataIndex * itemWidth - itemWidth * 0.5f), 0f, 0f);
        }
        else
        {
            float top = Mathf.Max(corners[0].y, corners[2].y);
            move = new Vector3(0f, top - (-dataIndex * itemHeight + itemHeight * 0.5f), 0f);
        }
        _Scroll.MoveRelative(move);
        _Scroll.RestrictWithinBounds(true);
        WrapContent();
    }

    private void EnsureInit()
    {
        if (_Inited)
        {
            return;
        }
        _Inited = true;
        _Trans = transform;
        _Panel = NGUITools.FindInParents<UIPanel>(gameObject);
        if (_Panel != null)
        {
            _Scroll = _Panel.GetComponent<UIScrollView>();
            _Panel.onClipMove += OnClipMove;
        }
        _Horizontal = _Scroll != null && _Scroll.movement == UIScrollView.Movement.Horizontal;

        CreateBounds();
        CreateViews();
        UpdateBounds();
    }

    private void OnClipMove(UIPanel panel)
    {
        WrapContent();
    }

    private void CreateViews()
    {
        _Views.Clear();
        _ViewData.Clear();
        if (itemPrefab == null)
        {
            for (int i = 0; i < _Trans.childCount; i++)
            {
                Transform child = _Trans.GetChild(i);
                if (child.name != BoundsName)
                {
                    _Views.Add(child);
                }
            }
        }
        else
        {
            int count = cachedItemCount > 0 ? cachedItemCount : DefaultPoolSize();
            for (int i = 0; i < count; i++)
            {
                GameObject go = Instantiate(itemPrefab) as GameObject;
                go.name = itemPrefab.name + "_" + i;
                Transform t = go.transform;
                t.parent = _Trans;
                t.localPosition = Vector3.zero;
                t.localRotation = Quaternion.identity;
                t.localScale = Vector3.one;
                UIRect rect = go.GetComponent<UIRect>();
                if (rect != null)
                {
                    rect.ParentHasChanged();
                }
                _Views.Add(t);
            }
        }
        for (int v = 0; v < _Views.Count; v++)
        {
            _ViewData.Add(-1);
            _Views[v].gameObject.SetActive(false);
        }
    }

    private int DefaultPoolSize()
    {
        if (_Panel == null)
        {
            return 10;
        }
        Vector3[] corners = LocalPanelCorners();
        float length = _Horizontal ? Mathf.Abs(corners[2].x - corners[0].x) : Mathf.Abs(corners[2].y - corners[0].y);
        return Mathf.CeilToInt(length / ItemSize) + 2;
    }

    private void CreateBounds()
    {
        Transform t = _Trans.FindChild(BoundsName);
        GameObject go = t != null ? t.gameObject : new GameObject(BoundsName);
        GameKit.GameObjectUtil.BelongToParentGameObject(go, gameObject);
        _Bounds = NGUITools.AddMissingComponent<UIWidget>(go);
        _Bounds.pivot = UIWidget.Pivot.Center;
        _Bounds.ParentHasChanged();
    }

    /// <summary>
    /// Sizes the bounds widget to the whole list, item 0 to the last.
    /// </summary>
    private void UpdateBounds()
    {
        int count = _Ids.Count;
        _Bounds.gameObject.SetActive(count > 0);
        if (count > 0)
        {
            if (_Horizontal)
            {
                _Bounds.width = itemWidth * count;
                _Bounds.height = itemHeight;
                _Bounds.transform.localPosition = new Vector3((count - 1) * itemWidth * 0.5f, 0f, 0f);
            }
            else
            {
                _Bounds.width = itemWidth;
                _Bounds.height = itemHeight * count;
                _Bounds.transform.localPosition = new Vector3(0f, -(count - 1) * itemHeight * 0.5f, 0f);
            }
        }
        if (_Scroll != null)
        {
            _Scroll.InvalidateBounds();
        }
    }

    private void DataChanged()
    {
        for (int v = 0; v < _ViewData.Count; v++)
        {
            _ViewData[v] = -1;
        }
        UpdateBounds();
        if (_Scroll != null && _Ids.Count > 0)
        {
            // A shorter list may leave the content scrolled past its new end.
            _Scroll.RestrictWithinBounds(true);
        }
        WrapContent();
    }

    /// <summary>
    /// The panel's visible corners in this object's space (0 bottom-left, 2 top-right).
    /// </summary>
    private Vector3[] LocalPanelCorners()
    {
        Vector3[] corners = _Panel.worldCorners;
        Vector3[] local = new Vector3[4];
        for (int i = 0; i < 4; i++)
        {
            local[i] = _Trans.InverseTransformPoint(corners[i]);
        }
        return local;
    }

    /// <summary>
    /// First data index of the window: one slot before the first visible item, kept so the
    /// window does not run past the end of the data.
    /// </summary>
    private int FirstSlotForView()
    {
        if (_Panel == null || _Views.Count == 0)
        {
            return 0;
        }
        Vector3[] corners = LocalPanelCorners();
        int firstVisible;
        if (_Horizontal)
        {
            float left = Mathf.Min(corners[0].x, corners[2].x);
            firstVisible = Mathf.FloorToInt(left / itemWidth - 0.5f) + 1;
        }
        else
        {
            float top = Mathf.Max(corners[0].y, corners[2].y);
            firstVisible = Mathf.FloorToInt(-top / itemHeight - 0.5f) + 1;
        }
        int maxStart = Mathf.Max(0, _Ids.Count - _Views.Count);
        return Mathf.Clamp(firstVisible - 1, 0, maxStart);
    }

    private void AssignWindow(int start)
    {
        int poolSize = _Views.Count;
        if (poolSize == 0)
        {
            return;
        }
        int end = Mathf.Min(_Ids.Count, start + poolSize);
        bool[] used = new bool[poolSize];
        for (int d = start; d < end; d++)
        {
            int v = d % poolSize;
            used[v] = true;
            if (_ViewData[v] == d && _Views[v].gameObject.activeSelf)
            {
                continue;
            }
            _ViewData[v] = d;
            Transform t = _Views[v];
            t.localPosition = _Horizontal ? new Vector3(d * itemWidth, 0f, 0f) : new Vector3(0f, -d * itemHeight, 0f);
            if (!t.gameObject.activeSelf)
            {
                t.gameObject.SetActive(true);
            }
            InitView(v);
        }
        for (int v = 0; v < poolSize; v++)
        {
            if (!used[v])
            {
                HideView(v);
            }
        }
    }

    private void HideView(int v)
    {
        _ViewData[v] = -1;
        if (_Views[v].gameObject.activeSelf)
        {
            _Views[v].gameObject.SetActive(false);
        }
    }

    private void InitView(int v)
    {
        int d = _ViewData[v];
        if (d < 0 || d >= _Ids.Count)
        {
            return;
        }
        if (onInitializeItem != null)
        {
            onInitializeItem(_Views[v].gameObject, _Ids[d], v, d);
        }
    }
}
