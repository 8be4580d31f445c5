/*
 * Lays out items in a freshly cloned UITable, so rows may differ in size, and keeps the scroll
 * view's position in step. Initialize clears and recreates the table, parents the items and sets
 * vertical padding from space. When a Pager is assigned, the first reposition is left to the
 * pager's callback. Table-driven resets move items along the scroll axis before repositioning, and
 * removals detach items and reposition. Paging snaps each finished drag to the centre item.
 */
using System;
using System.Collections.Generic;
using UnityEngine;
using SLua;
using GameKit;

/// <summary>
/// 适用于滑动区域大小改变
/// </summary>
public class EX_ScrollViewTable : EX_ScrollView
{
    [SerializeField]
    private UITable TablePrefab; // 编辑时没提供好的最好用nGUI的plugin的菜单添加一个
    /// <summary>
    /// The current table clone, recreated by each Clear.
    /// </summary>
    private UITable mTable;

    [SerializeField]
    private Pager pager;

    protected override UICenterOnChild CenterOnChild
    {
        get { return ComponentUtil.GetComponent<UICenterOnChild>(mTable.gameObject); }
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
        // Padding is applied on y only, e.g. space 10 gives (0, 10).
        Vector2 paddingVector = new Vector2(0, space);
        foreach (ScrollViewItem item in mItems)
        {
            GameObjectUtil.BelongToParentGameObject(item.gameObject, mTable.gameObject);
        }
        mTable.padding = paddingVector;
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
        if (mTable != null)
        {
            GameWindow.RemoveChildObjects(mTable.gameObject, false);
            Destroy(mTable.gameObject);
        }
        mTable = GameObjectUtil.CreateGameObject(TablePrefab.gameObject, gameObject, true).GetComponent<UITable>();

        // Horizontal lists get columns 0; vertical and any other movement get a single column.
        switch (ScrollView.movement)
        {
            case UIScrollView.Movement.Horizontal:
                mTable.columns = 0;
                break;
            case UIScrollView.Movement.Vertical:
                mTable.columns = 1;
                break;
            default:
                mTable.columns = 1;
                break;
        }
    }

    /// <summary>
    /// UITable.Reposition takes no flag, so animation only decides whether the scroll position is
    /// reset. The content is always clamped back into bounds.
    /// </summary>
    public override void Reposition(bool animation)
    {
        mTable.Reposition();
        if (!animation)
        {
            ScrollView.showScrollBars = UIScrollView.ShowCondition.OnlyIfNeeded;
            ScrollView.ResetPosition();
        }
        ScrollView.RestrictWithinBounds(false);
    }

    /// <summary>
    /// Unlike the grid version, this always restores the old scroll offset, whatever the content
    /// size.
    /// </summary>
    public override void RepositionToOld()
    {
        mTable.Reposition();
        ScrollView.showScrollBars = UIScrollView.ShowCondition.OnlyIfNeeded;
        ScrollView.ResetPositionToOld();
        ScrollView.RestrictWithinBounds(false);
    }

    /// <summary>
    /// Each item needs an entry under its ItemId. The parsed value is applied along the scroll
    /// axis, then an instant reposition follows.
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
    /// Same moves, ending with Reposition(true), which skips the scroll reset.
    /// </summary>
    public override void ResetPositionAnimate(LuaTable table)
    {
        if (mItems == null || table == null) return;

        foreach (ScrollViewItem item in mItems)
        {
            object boxedValue = table[item.ItemId];

            Vector3 direction = Vector3.right;
            if (ScrollView.movement == UIScrollView.Movement.Vertical)
            {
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
            if (ScrollView.movement == UIScrollView.Movement.Vertical)
            {
                direction = Vector3.up;
            }
            item.transform.localPosition = direction * float.Parse(boxedValue.ToString());
        }
        RepositionToOld();
    }

    /// <summary>
    /// Detaches and removes the first matching item, then repositions. Returns null when no id
    /// matches or no list is set.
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
    /// Walks backwards so removals do not skip entries. Survivors are refreshed, and null is
    /// returned when nothing matched.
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
