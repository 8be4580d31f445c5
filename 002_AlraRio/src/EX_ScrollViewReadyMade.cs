/*
 * Works with items already placed under a UIGrid in the editor. Start gathers them, orders them by
 * x and sets up paging, while every layout and removal override does nothing.
 */
using System;
using System.Collections.Generic;
using UnityEngine;
using SLua;

/// <summary>
/// ScrollViewItem节点都已经提前存在并编辑好, 代码只是为了丰富界面操作效果
/// </summary>
public class EX_ScrollViewReadyMade : EX_ScrollView
{
    /// <summary>
    /// Start collects the direct children of this grid as the items.
    /// </summary>
    [SerializeField]
    private UIGrid mGrid; // 唯一需要的是自己编辑时必须加上UIGrid ScrollView自带UIPanel 和 UIScrolLView. UICenterOnChild

    protected override UICenterOnChild CenterOnChild
    {
        get { return ComponentUtil.GetComponent<UICenterOnChild>(mGrid.gameObject); }
    }

    void Start()
    {
        if (mGrid != null)
        {
            // 将UIGrid的父节点下的子类添加进来
            mItems = new List<ScrollViewItem>();
            // Searches the whole scene, then keeps only items whose direct parent is the grid.
            // FindObjectsOfType skips inactive objects.
            ScrollViewItem[] scrollViewItems = FindObjectsOfType<ScrollViewItem>();
            foreach (ScrollViewItem item in scrollViewItems)
            {
                if (item.gameObject.transform.parent == mGrid.gameObject.transform)
                {
                    mItems.Add(item);
                }
            }
        }

        mItems.Sort(ByXposition);

        InitializePageGuide(mItems);

        if (IsPaging)
        {
            // Snaps to nearestCenterItem rather than currentCenterItem.
            ScrollView.onDragFinished = () => { MakeCenter(nearestCenterItem()); };
        }
    }

    /// <summary>
    /// Compares items by local x and truncates the difference toward zero. For example, items 0.7
    /// apart count as equal, and a difference of -250.4 becomes -250.
    /// </summary>
    int ByXposition(ScrollViewItem a, ScrollViewItem b) {
        return (int)Math.Truncate(a.gameObject.transform.localPosition.x - b.gameObject.transform.localPosition.x);
    }


    public override void Initialize(List<ScrollViewItem> items, int space)
    {

    }

    public override void Clear()
    {

    }

    public override void Reposition(bool animation)
    {

    }

    public override void RepositionToOld()
    {

    }

    public override void ResetPosition(LuaTable table)
    {

    }

    public override void ResetPositionAnimate(LuaTable table)
    {

    }

    public override void ResetPositionToOld(LuaTable table)
    {

    }

    /// <summary>
    /// Returns null without changing anything; the list removal below does the same.
    /// </summary>
    public override ScrollViewItem RemoveItem(int itemId)
    {
        return null;
    }

    public override List<ScrollViewItem> RemoveItemList(List<int> itemIdList)
    {
        return null;
    }

};
