/*
 * Drives an NGUI scroll view whose items sit under a UIWrapContent cloned from a prefab. The list
 * can wrap endlessly, or, with IsRangLimit, stay bounded to indexes 0..count-1. Initialize clears
 * and recreates the wrap content, parents and stacks the items, sets itemSize and the index range,
 * then resets the panel and the scroll position. Each table-driven position reset and each removal
 * re-sorts and rewraps the children before repositioning. Reposition and RepositionToOld resize
 * the nearly transparent WrapBg to the bounded range. For paging, the centre item is the one
 * closest to the panel centre within the range, and next/previous wrap around when the range is
 * 0..0.
 */
using System;
using System.Collections.Generic;
using UnityEngine;
using SLua;
using GameKit;

public class EX_ScrollViewEndless : EX_ScrollView
{
    /// <summary>
    /// Template for the wrap content that Clear clones; Start deactivates it so only the clones
    /// appear.
    /// </summary>
    [SerializeField]
    private UIWrapContent WrapContentPrefab;
    /// <summary>
    /// The live clone that owns the items, replaced on every Clear. CenterOnChild, UpdateBg and
    /// every reset read it, so Initialize or Clear must have run first.
    /// </summary>
    protected UIWrapContent mWrapContent;
    /// <summary>
    /// Held here so OnDestroy can dispose it; nothing in this class calls it.
    /// </summary>
    protected LuaFunction mInitItemCallback;

    /// <summary>
    /// UpdateBg sizes this to cover the bounded range, and it is shown only while IsRangLimit is
    /// set.
    /// </summary>
    [SerializeField]
    private UISprite WrapBg; // 滑动范围背景
    /// <summary>
    /// When true, Initialize and both removal methods pin the wrap range to 0..count-1. When false,
    /// the range carried by the prefab clone is left as is.
    /// </summary>
    [SerializeField]
    private bool IsRangLimit = true; // 是否是有限制的循环标签

    public UIWrapContent WrapContent
    {
        get { return mWrapContent; }
    }
    public LuaFunction InitItemCallback
    {
        get { return mInitItemCallback; }
        set { mInitItemCallback = value; }
    }

    /// <summary>
    /// Looks the component up on the current wrap content, so the result changes after each Clear.
    /// </summary>
    protected override UICenterOnChild CenterOnChild
    {
        get { return ComponentUtil.GetComponent<UICenterOnChild>(mWrapContent.gameObject); }
    }

    /// <summary>
    /// Stretches WrapBg along the scroll axis to itemSize times maxIndex; the other side keeps its
    /// size. For example, 5 items with itemSize 120 give maxIndex 4 and a length of 480. Does
    /// nothing when no WrapBg is assigned.
    /// </summary>
    private void UpdateBg()
    {
        if (WrapBg == null) return;

        WrapBg.gameObject.SetActive(IsRangLimit);
        if (IsRangLimit)
        {            
            // Almost invisible while still active.
            WrapBg.alpha = 0.01f;
            if (ScrollView.movement == UIScrollView.Movement.Horizontal)
            {
                WrapBg.width = mWrapContent.itemSize * mWrapContent.maxIndex;
            }
            else
            {
                WrapBg.height = mWrapContent.itemSize * mWrapContent.maxIndex;
            }
        }
    }
    /// <summary>
    /// With paging on, every finished drag snaps to the item nearest the panel centre.
    /// </summary>
    void Start()
    {
        if (IsPaging)
        {
            ScrollView.onDragFinished = () => { MakeCenter(currentCenterItem()); };
        }
        WrapContentPrefab.gameObject.SetActive(false);
    }

    /// <summary>
    /// Releases the Lua reference, if one was set, when the component is destroyed.
    /// </summary>
    void OnDestroy()
    {
        if (mInitItemCallback != null)
        {
            mInitItemCallback.Dispose();
        }
    }

    /// <summary>
    /// Rebuilds the wrap content and keeps the given list itself as mItems, which RemoveItem and
    /// RemoveItemList later shrink. Items are parented in list order and placed at steps of one
    /// unit per index; for example, the third horizontal item lands at x 2.
    /// </summary>
    public override void Initialize(List<ScrollViewItem> items, int space)
    {
        Clear();
        mItems = items;
        int itemCount = 0;
        foreach (ScrollViewItem item in mItems)
        {
            GameObjectUtil.BelongToParentGameObject(item.gameObject, mWrapContent.gameObject);

            // 这个坐标应该和UIGrid的重排坐标思路一样, 和UIWrapContent的重排坐标一样
            if (ScrollView.movement == UIScrollView.Movement.Horizontal) { // X轴
                item.transform.localPosition = Vector3.right * itemCount;
                itemCount++;
                // Overwritten on each pass, so the last item's size decides itemSize. The int cast
                // truncates, e.g. width 110.6 with space 10 gives 120.
                mWrapContent.itemSize = (int)item.ItemWidth + space;
            } else if (ScrollView.movement == UIScrollView.Movement.Vertical) { // Y轴
                item.transform.localPosition = Vector3.up * itemCount;
                // With a Top content pivot, vertical items count downwards instead, e.g. the third
                // at y -2.
                if (ScrollView.contentPivot == UIWidget.Pivot.Top) {
                    item.transform.localPosition = Vector3.down * itemCount;
                }
                itemCount++;
                mWrapContent.itemSize = (int)item.ItemHeight + space;
            }
        }

        // With 4 items this gives the range 0..3; an empty list gives 0..-1.
        if (IsRangLimit)
        {
            mWrapContent.minIndex = 0;
            mWrapContent.maxIndex = mItems.Count - 1;
        }
                
        InitializePageGuide(items);
        
        // Anchors are refreshed first, then Reposition resets the scroll position and resizes
        // WrapBg.
        GetComponent<UIPanel>().ResetAndUpdateAnchors();
        Reposition(false);
    }

    /// <summary>
    /// Destroys the old wrap content with its children and clones a new one from WrapContentPrefab
    /// under this object. mItems is left untouched; Initialize calls this before taking its new
    /// list.
    /// </summary>
    public override void Clear()
    {
        // WrapContent只能在初始化一次后调用SortBasedOnScrollMovement()方法重置items集合.遗憾的是重置集合 排序显示无法刷新
        if (mWrapContent != null)
        {
            GameWindow.RemoveChildObjects(mWrapContent.gameObject, false);
            Destroy(mWrapContent.gameObject);
        }
        mWrapContent = GameObjectUtil.CreateGameObject(WrapContentPrefab.gameObject, gameObject, true).GetComponent<UIWrapContent>();        
    }

    /// <summary>
    /// Resets the UIScrollView on this object, either instantly or animated, then resizes WrapBg
    /// for the current range.
    /// </summary>
    public override void Reposition(bool animation)
    {
        if (!animation)
        {
            GetComponent<UIScrollView>().ResetPosition();
        }
        else
        {
            GetComponent<UIScrollView>().ResetPositionAnimate();
        }
        UpdateBg();
    }

    /// <summary>
    /// Here WrapBg is resized before the scroll view restores its previous offset.
    /// </summary>
    public override void RepositionToOld()
    {
        UpdateBg();
        GetComponent<UIScrollView>().ResetPositionToOld();
    }

    /// <summary>
    /// Moves each item to the offset stored in the table under its ItemId; an item with no entry
    /// goes to 0. The value is parsed from its string form, so 240 on a vertical list gives (0,
    /// 240, 0). Each item is refreshed, then the wrap content re-sorts and rewraps its children
    /// before an instant reposition.
    /// </summary>
    public override void ResetPosition(LuaTable table)
    {
        if (mItems == null || table == null) return;

        foreach (ScrollViewItem item in mItems)
        {
            object boxedValue = table[item.ItemId];
            float value = boxedValue != null ? float.Parse(boxedValue.ToString()) : 0;

            // The value is applied along the scroll axis: Y for vertical lists, X otherwise.
            item.transform.localPosition = (ScrollView.movement == UIScrollView.Movement.Vertical ? Vector3.up : Vector3.right) * value;
            item.Refresh(); // 界面item几乎都会监听界面的显示变化分别做出相应的业务逻辑和相应数据事件. 
        }

        mWrapContent.SortBasedOnScrollMovement();
        mWrapContent.WrapContent();

        Reposition(false);
    }

    /// <summary>
    /// Same steps as ResetPosition, but ends with an animated reposition.
    /// </summary>
    public override void ResetPositionAnimate(LuaTable table)
    {
        if (mItems == null || table == null) return;

        foreach (ScrollViewItem item in mItems)
        {
            object boxedValue = table[item.ItemId];
            float value = boxedValue != null ? float.Parse(boxedValue.ToString()) : 0;

            item.transform.localPosition = (ScrollView.movement == UIScrollView.Movement.Vertical ? Vector3.up : Vector3.right) * value;
            item.Refresh(); // 界面item几乎都会监听界面的显示变化分别做出相应的业务逻辑和相应数据事件. 
        }
        mWrapContent.SortBasedOnScrollMovement();
        mWrapContent.WrapContent();

        Reposition(true);
    }

    /// <summary>
    /// Same steps as ResetPosition, but ends with RepositionToOld.
    /// </summary>
    public override void ResetPositionToOld(LuaTable table)
    {
        if (mItems == null || table == null) return;

        foreach (ScrollViewItem item in mItems)
        {
            object boxedValue = table[item.ItemId];
            float value = boxedValue != null ? float.Parse(boxedValue.ToString()) : 0;

            item.transform.localPosition = (ScrollView.movement == UIScrollView.Movement.Vertical ? Vector3.up : Vector3.right) * value;
            item.Refresh(); // 界面item几乎都会监听界面的显示变化分别做出相应的业务逻辑和相应数据事件. 
        }
        mWrapContent.SortBasedOnScrollMovement();
        mWrapContent.WrapContent();

        RepositionToOld();
    }

    /// <summary>
    /// Removes the first item with the given id from the wrap content and from mItems, detaches it
    /// from the hierarchy and returns it. Returns null when no id matches or no list is set.
    /// Returning straight after the removal keeps the foreach from continuing over the changed
    /// list.
    /// </summary>
    public override ScrollViewItem RemoveItem(int itemId)
    {
        if (mItems == null) return null;
        foreach (ScrollViewItem item in mItems)
        {
            if (item.ItemId == itemId)
            {
                mWrapContent.RemoveChildItem(item.gameObject.transform);
                mItems.Remove(item);
                item.transform.parent = null;

                # region 设置UIWrapContent
                // Shrinks the range. With one item left it becomes 0..0, which currentCenterItem,
                // nextItem and previousItem treat as an unbounded loop.
                if (IsRangLimit)
                {
                    mWrapContent.minIndex = 0;
                    mWrapContent.maxIndex = mItems.Count - 1;
                }
                mWrapContent.SortBasedOnScrollMovement();
                mWrapContent.WrapContent();
                #endregion

                RepositionToOld();
                
                return item;
            }
        }
        return null;
    }

    /// <summary>
    /// Walks mItems backwards so a removal does not shift entries still to be visited. Matching
    /// items are detached and collected, and the rest are refreshed. Returns the removed items in
    /// reverse list order, or null when nothing matched; in that case the wrap content is not
    /// touched.
    /// </summary>
    public override List<ScrollViewItem> RemoveItemList(List<int> itemIdList)
    {
        if (mItems == null) return null;
        List<ScrollViewItem> removeItems = new List<ScrollViewItem>();
        for (int i = mItems.Count - 1; i >= 0; i--)
        {
            ScrollViewItem target = mItems[i];
            if (itemIdList.Contains(target.ItemId))
            {
                target.transform.parent = null;
                mItems.Remove(target);
                removeItems.Add(target);
            }
            else
            {
                target.Refresh();
            }
        }

        if (removeItems.Count > 0)
        {
            # region 设置UIWrapContent
            if (IsRangLimit)
            {
                mWrapContent.minIndex = 0;
                mWrapContent.maxIndex = mItems.Count - 1;
            }
            mWrapContent.SortBasedOnScrollMovement();
            mWrapContent.WrapContent();
            #endregion

            RepositionToOld();

            return removeItems;
        }
        return null;
    }


    // Paging functions
    public override ScrollViewItem currentCenterItem()
    {
        // Picks the item whose position along the scroll axis lies closest to the panel centre.
        // Ties keep the earlier item because the comparison is strict. Returns null for an empty
        // list or when every item falls outside the range.
        ScrollViewItem candicate = null;
        Vector3[] corners = GetComponent<UIPanel>().localCorners;        
        // Midpoint of opposite panel corners 0 and 2, in panel-local space.
        Vector3 center = (corners[2] + corners[0]) * 0.5f;
        foreach (ScrollViewItem item in mItems)
        {
            Transform c = null;
            if (candicate != null)
            {
                c = candicate.transform;
            }
            Transform t = item.transform;

            // 循环标签界面UIWrapContent. item.transform
            // UIWrapContent的 minIndex indexstart maxIndex都是数据表的行索引. minIndex 0 maxIndex 0 为非法值
            // mWrapContent.minIndex == mWrapContent.maxIndex == 0 时不做范围限制, 可以显示任何方向的item
            if (mWrapContent.minIndex != mWrapContent.maxIndex) 
            {
                Vector3 pos = t.localPosition;
                float value = pos.x;
                if (ScrollView.movement == UIScrollView.Movement.Vertical)
                {
                    value = pos.y;
                }

                // Maps a position back to a range index, e.g. x 330 with itemSize 110 gives 3;
                // items outside the range are skipped.
                int index = Mathf.RoundToInt(value / mWrapContent.itemSize);
                if (index < mWrapContent.minIndex || index > mWrapContent.maxIndex)
                {
                    continue;
                }
            }

            switch (ScrollView.movement)
            {
                case UIScrollView.Movement.Horizontal:
                    if (c == null || Math.Abs(t.localPosition.x - center.x) < Math.Abs(c.localPosition.x - center.x))  {
                        candicate = item;
                    }
                    break;
                case UIScrollView.Movement.Vertical:
                    if (c == null || Math.Abs(t.localPosition.y - center.y) < Math.Abs(c.localPosition.y - center.y)) {
                        candicate = item;
                    }
                    break;
                default:
                    break;
            }

        }
        return candicate;
    }

    /// <summary>
    /// Keeps the base result. Only when that result is null, there are at least two items and the
    /// range is 0..0 does it wrap to the first item, e.g. after the last of 5 items comes
    /// mItems[0].
    /// </summary>
    public override ScrollViewItem nextItem()
    {
        ScrollViewItem curItem = base.nextItem();
        
        if (curItem == null && mItems.Count > 1) {
            // UIWrapContent在本例有特殊的情况, wrapContent.minIndex 和 wrapContent.maxIndex都为0
            if (mWrapContent.minIndex == mWrapContent.maxIndex  &&  mWrapContent.maxIndex == 0)
            {
                curItem = mItems[0];
            }
        }
        return curItem;
    }

    /// <summary>
    /// Mirror of nextItem: from the first item it wraps to the last one.
    /// </summary>
    public override ScrollViewItem previousItem()
    {
        ScrollViewItem curItem = base.previousItem();
        if (curItem == null && mItems.Count > 1)
        {
            // UIWrapContent在本例有特殊的情况, wrapContent.minIndex 和 wrapContent.maxIndex都为0
            if (mWrapContent.minIndex == mWrapContent.maxIndex  &&  mWrapContent.maxIndex == 0)
            {
                curItem = mItems[mItems.Count - 1];
            }
        }
        return curItem;
    }
}
