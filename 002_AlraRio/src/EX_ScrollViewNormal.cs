/*
 * Lays out items in a freshly cloned UIGrid and keeps the scroll position in step. Initialize
 * clears and recreates the grid, parents the items and sizes the cells from them. When a Pager is
 * assigned, the first reposition is left to the pager's callback. Table-driven resets move items
 * along the scroll axis and then reposition, and removals detach items and animate the grid back
 * into place. Paging snaps each finished drag to the centre item.
 */
using System;
using System.Collections.Generic;
using UnityEngine;
using SLua;
using GameKit;

/// <summary>
/// 通常作为- 一级标题ScrollVIew
/// </summary>
public class EX_ScrollViewNormal : EX_ScrollView
{
    [SerializeField]
    private UIGrid GridPrefab;
    /// <summary>
    /// The current grid clone, recreated by each Clear.
    /// </summary>
    private UIGrid mGrid;

    /// <summary>
    /// Optional. When set, Initialize hands it the items and repositions only through its callback.
    /// </summary>
    [SerializeField]
    private Pager pager;

    protected override UICenterOnChild CenterOnChild
    {
        get { return ComponentUtil.GetComponent<UICenterOnChild>(mGrid.gameObject); }
    }


    void Start()
    {
        if (IsPaging)
        {
            ScrollView.onDragFinished = () => { MakeCenter(currentCenterItem()); };
        }
    }

    public override void Initialize(List<ScrollViewItem> items, int space)
    {
        Clear();
        mItems = items;
        foreach (ScrollViewItem item in mItems)
        {
            GameObjectUtil.BelongToParentGameObject(item.gameObject, mGrid.gameObject);

            // Overwritten on each pass, so the last item plus space sets both cell sizes, e.g. a
            // 200 by 80 item with space 10 gives 210 by 90.
            mGrid.cellHeight = item.ItemHeight + space;
            mGrid.cellWidth = item.ItemWidth + space;
        }

        InitializePageGuide(items);
        
        if (pager == null)
        {
            Reposition(false);
        }
        else
        {
            pager.Setup(items, () => { Reposition(false); });
        }
    }

    public override void Clear()
    {
        if (mGrid != null)
        {
            GameWindow.RemoveChildObjects(mGrid.gameObject, false);
            Destroy(mGrid.gameObject);
        }
        mGrid = GameObjectUtil.CreateGameObject(GridPrefab.gameObject, gameObject, true).GetComponent<UIGrid>();

        // The grid arrangement follows the scroll axis; any other movement keeps the prefab's
        // arrangement.
        switch (ScrollView.movement)
        {
        case UIScrollView.Movement.Horizontal:
            mGrid.arrangement = UIGrid.Arrangement.Horizontal;
            break;
        case UIScrollView.Movement.Vertical:
            mGrid.arrangement = UIGrid.Arrangement.Vertical;
            break;
        default:
            break;
        }
    }

    /// <summary>
    /// Repositions the grid first. Without animation it then resets the scroll position, showing
    /// scrollbars only when needed. Both paths then clamp the content back inside the panel bounds.
    /// </summary>
    public override void Reposition(bool animation)
    {
        mGrid.Reposition(animation);

        if (!animation)
        {
            ScrollView.showScrollBars = UIScrollView.ShowCondition.OnlyIfNeeded;
            ScrollView.ResetPosition();
        }
        ScrollView.RestrictWithinBounds(false);
        // ScrollView为了保持长度自由改变, 时长自由更新等等. 需要以上两个方法重置拉动界面导致的BOUND改变

    }

    public override void RepositionToOld()
    {
        // If the items plus one spare cell still fit the bounds, only an animated grid reposition
        // runs and the scroll state is left alone; e.g. 3 items of width 100 take 400 against a
        // width of 500. Otherwise the grid snaps instantly, and the previous offset is restored
        // and clamped.
        if ((ScrollView.canMoveHorizontally && (mItems.Count + 1) * mGrid.cellWidth < ScrollView.bounds.size.x) ||
            (ScrollView.canMoveVertically && (mItems.Count + 1) * mGrid.cellHeight < ScrollView.bounds.size.y))
        {
            mGrid.Reposition(true);
            return;
        }
        mGrid.Reposition(false);
        ScrollView.showScrollBars = UIScrollView.ShowCondition.OnlyIfNeeded;
        ScrollView.ResetPositionToOld();
        ScrollView.RestrictWithinBounds(false);
    }

    /// <summary>
    /// Every item needs an entry under its ItemId. Its string form is parsed and applied along the
    /// scroll axis, then an instant reposition follows.
    /// </summary>
    public override void ResetPosition(LuaTable table)
    {
        if (mItems == null || table == null) return;

        foreach (ScrollViewItem item in mItems)
        {
            object boxedValue = table[item.ItemId];

            Vector3 direction = Vector3.right;
            if (ScrollView.movement == UIScrollView.Movement.Vertical) {
                direction = Vector3.up;
            }
                
            item.transform.localPosition = direction * float.Parse(boxedValue.ToString());
        }
        Reposition(false);
    }

    /// <summary>
    /// Same moves, ending with an animated reposition.
    /// </summary>
    public override void ResetPositionAnimate(LuaTable table)
    {
        if (mItems == null || table == null) return;

        foreach (ScrollViewItem item in mItems)
        {
            object boxedValue = table[item.ItemId];

            Vector3 direction = Vector3.right;
            if (ScrollView.movement == UIScrollView.Movement.Vertical) {
                direction = Vector3.up;
            }

            item.transform.localPosition = direction * float.Parse(boxedValue.ToString());
        }
        Reposition(true);
    }

    /// <summary>
    /// Same moves, ending with RepositionToOld.
    /// </summary>
    public override void ResetPositionToOld(LuaTable table)
    {
        if (mItems == null || table == null) return;

        foreach (ScrollViewItem item in mItems)
        {
            object boxedValue = table[item.ItemId];

            Vector3 direction = Vector3.right;
            if (ScrollView.movement == UIScrollView.Movement.Vertical) {
                direction = Vector3.up;
            }

            item.transform.localPosition = direction * float.Parse(boxedValue.ToString());
        }

        RepositionToOld();
    }

    /// <summary>
    /// Detaches and removes the first item with the id, then animates the grid. Returning inside
    /// the loop keeps the foreach off the changed list. Returns null when no id matches or no list
    /// is set.
    /// </summary>
    public override ScrollViewItem RemoveItem(int itemId)
    {
        if (mItems == null) return null;
        foreach (ScrollViewItem item in mItems)
        {
            if (item.ItemId == itemId)
            {
                item.transform.parent = null;
                mItems.Remove(item);
                Reposition(true);
                return item;
            }
        }
        return null;
    }

    /// <summary>
    /// Walks backwards because each removal shifts later entries. Unmatched items are refreshed,
    /// and null is returned when nothing matched.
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
            Reposition(true);
            return removeItems;
        }
        return null;
    }
};
