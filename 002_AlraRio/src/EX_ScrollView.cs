using System;
using System.Collections.Generic;
using UnityEngine;
using SLua;

/// <summary>
/// Base of the list variants GKUIScrollView drives (Normal on a UIGrid, Table on a UITable,
/// Endless on a UIWrapContent, ReadyMade on items already in the prefab). It sits on the scroll
/// view's object and keeps the items in list order; the variant lays them out. What is shared:
/// the centre item, neighbours, centring (through the variant's UICenterOnChild), paging, the
/// selected ids and the page guide.
/// </summary>
public abstract class EX_ScrollView : MonoBehaviour
{
    public enum PagingDirection
    {
        PagingNext,
        PagingPrevious,
    }

    [SerializeField]
    private UIScrollView mScrollView;
    [SerializeField]
    private GameObject mScrollViewItemPrefab;
    // When set, a release after dragging snaps to the item nearest the centre, page by page.
    [SerializeField]
    protected bool IsPaging = false;
    [SerializeField]
    private AbstractPageGuide mPageGuide;
    // Spring strength used when centring without a UICenterOnChild.
    [SerializeField]
    private float mSpringStrength = 8f;

    protected List<ScrollViewItem> mItems = new List<ScrollViewItem>();
    private LuaFunction _OnCenterCallback;

    public UIScrollView ScrollView
    {
        get
        {
            if (mScrollView == null)
            {
                mScrollView = GetComponent<UIScrollView>();
                if (mScrollView == null)
                {
                    mScrollView = NGUITools.FindInParents<UIScrollView>(gameObject);
                }
            }
            return mScrollView;
        }
    }

    public List<ScrollViewItem> Items
    {
        get { return mItems; }
    }

    /// <summary>
    /// The template GKUIScrollView.CreateScrollViewItem clones.
    /// </summary>
    public GameObject ScrollViewItemPrefab
    {
        get { return mScrollViewItemPrefab; }
    }

    public AbstractPageGuide PageGuide
    {
        get { return mPageGuide; }
        set { mPageGuide = value; }
    }

    /// <summary>
    /// Called with the centred item's id (set up by GKUIScrollView.SetOnCenterCallback).
    /// </summary>
    public LuaFunction OnCenterCallback
    {
        get { return _OnCenterCallback; }
        set { _OnCenterCallback = value; }
    }

    protected abstract UICenterOnChild CenterOnChild { get; }

    public abstract void Initialize(List<ScrollViewItem> items, int space);
    public abstract void Clear();
    public abstract void Reposition(bool animation);
    public abstract void RepositionToOld();
    public abstract void ResetPosition(LuaTable table);
    public abstract void ResetPositionAnimate(LuaTable table);
    public abstract void ResetPositionToOld(LuaTable table);
    public abstract ScrollViewItem RemoveItem(int itemId);
    public abstract List<ScrollViewItem> RemoveItemList(List<int> itemIdList);

    /// <summary>
    /// The centring component of the current layout, or null while there is no layout yet (the
    /// grid, table or wrap is built by the first Initialize).
    /// </summary>
    public UICenterOnChild getCenterOnChild()
    {
        try
        {
            return CenterOnChild;
        }
        catch (NullReferenceException)
        {
            return null;
        }
    }

    /// <summary>
    /// The item at the middle of the visible area; the variants may narrow the choice.
    /// </summary>
    public virtual ScrollViewItem currentCenterItem()
    {
        return nearestCenterItem();
    }

    /// <summary>
    /// The active item closest to the middle of the panel, measured along the scroll direction
    /// (both axes for free movement). The earlier item wins a tie.
    /// </summary>
    public ScrollViewItem nearestCenterItem()
    {
        if (mItems == null || ScrollView == null)
        {
            return null;
        }
        UIPanel panel = ScrollView.panel;
        Transform panelTrans = panel.transform;
        Vector3 center = PanelCenter(panel);

        ScrollViewItem best = null;
        float bestDistance = float.MaxValue;
        foreach (ScrollViewItem item in mItems)
        {
            if (item == null || !item.gameObject.activeInHierarchy)
            {
                continue;
            }
            Vector3 pos = panelTrans.InverseTransformPoint(item.transform.position);
            float distance = AxisDistance(pos, center);
            if (distance < bestDistance)
            {
                bestDistance = distance;
                best = item;
            }
        }
        return best;
    }

    /// <summary>
    /// The item after the centre item in list order, or null at the end.
    /// </summary>
    public virtual ScrollViewItem nextItem()
    {
        return NeighbourItem(1);
    }

    /// <summary>
    /// The item before the centre item in list order, or null at the start.
    /// </summary>
    public virtual ScrollViewItem previousItem()
    {
        return NeighbourItem(-1);
    }

    public void Paging(PagingDirection direction)
    {
        ScrollViewItem target = direction == PagingDirection.PagingNext ? nextItem() : previousItem();
        if (target != null)
        {
            MakeCenter(target);
        }
    }

    /// <summary>
    /// Springs the list so the item sits in the middle of the panel. With a UICenterOnChild the
    /// centring (and its onCenter, which reaches Lua) goes through it; otherwise the spring is
    /// started here and the Lua callback called directly.
    /// </summary>
    public void MakeCenter(ScrollViewItem item)
    {
        if (item == null || ScrollView == null)
        {
            return;
        }
        UICenterOnChild center = getCenterOnChild();
        if (center != null && center.enabled)
        {
            center.CenterOn(item.transform);
        }
        else
        {
            SpringTo(item);
            if (_OnCenterCallback != null)
            {
                _OnCenterCallback.call(item.ItemId);
            }
        }
        if (mPageGuide != null && mItems != null)
        {
            int index = mItems.IndexOf(item);
            if (index >= 0)
            {
                mPageGuide.CurrentIndex = index;
            }
        }
        item.FireViewEvent(ScrollViewItem.EventCenter);
    }

    /// <summary>
    /// Ids of the selected items in list order.
    /// </summary>
    public List<int> GetSelectedData()
    {
        List<int> ids = new List<int>();
        if (mItems == null)
        {
            return ids;
        }
        foreach (ScrollViewItem item in mItems)
        {
            if (item != null && item.IsSelected)
            {
                ids.Add(item.ItemId);
            }
        }
        return ids;
    }

    /// <summary>
    /// One page per item, starting at the first.
    /// </summary>
    protected void InitializePageGuide(List<ScrollViewItem> items)
    {
        if (mPageGuide == null)
        {
            return;
        }
        mPageGuide.Initialize(items != null ? items.Count : 0);
        mPageGuide.CurrentIndex = 0;
    }

    private ScrollViewItem NeighbourItem(int step)
    {
        if (mItems == null || mItems.Count == 0)
        {
            return null;
        }
        ScrollViewItem current = currentCenterItem();
        int index = current != null ? mItems.IndexOf(current) : -1;
        if (index < 0)
        {
            return null;
        }
        index += step;
        if (index < 0 || index >= mItems.Count)
        {
            return null;
        }
        return mItems[index];
    }

    private float AxisDistance(Vector3 a, Vector3 b)
    {
        switch (ScrollView.movement)
        {
            case UIScrollView.Movement.Horizontal:
                return Mathf.Abs(a.x - b.x);
            case UIScrollView.Movement.Vertical:
                return Mathf.Abs(a.y - b.y);
            default:
                return Vector2.Distance(new Vector2(a.x, a.y), new Vector2(b.x, b.y));
        }
    }

    /// <summary>
    /// The middle of the panel's visible area, in the panel's own space.
    /// </summary>
    private static Vector3 PanelCenter(UIPanel panel)
    {
        Vector3[] corners = panel.worldCorners;
        return panel.transform.InverseTransformPoint((corners[0] + corners[2]) * 0.5f);
    }

    private void SpringTo(ScrollViewItem item)
    {
        UIPanel panel = ScrollView.panel;
        Transform panelTrans = panel.transform;
        Vector3 offset = panelTrans.InverseTransformPoint(item.transform.position) - PanelCenter(panel);
        if (!ScrollView.canMoveHorizontally)
        {
            offset.x = 0f;
        }
        if (!ScrollView.canMoveVertically)
        {
            offset.y = 0f;
        }
        offset.z = 0f;
        SpringPanel.Begin(panel.gameObject, panelTrans.localPosition - offset, mSpringStrength);
    }
}
