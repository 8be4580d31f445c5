/*
 * Endless scroll view variant whose paging centre search always applies the wrap range and shifts
 * each item's index down by one.
 */
using System;
using UnityEngine;
using SLua;

public class EX_ScrollViewEndlessCustom : EX_ScrollViewEndless
{
    /// <summary>
    /// Only wires up paging; unlike the base Start, it does not deactivate WrapContentPrefab.
    /// </summary>
    void Start()
    {
        if (IsPaging)
        {
            ScrollView.onDragFinished = () => { MakeCenter(currentCenterItem()); };
        }
    }

    // Paging functions
    public override ScrollViewItem currentCenterItem()
    {
        // Same nearest-to-centre search as the base class, but every item is range-checked. There
        // is no bypass when minIndex equals maxIndex.
        ScrollViewItem candicate = null;
        Vector3[] corners = GetComponent<UIPanel>().localCorners;
        Vector3 center = (corners[2] + corners[0]) * 0.5f;
        foreach (ScrollViewItem item in mItems)
        {            
            Transform c = null;
            if (candicate != null)
            {
                c = candicate.transform;
            }
            Transform t = item.transform;

            // UIWrapContent的 minIndex indexstart maxIndex都是数据表的行索引
            Vector3 pos = t.localPosition;
            float value = pos.x;
            if (ScrollView.movement == UIScrollView.Movement.Vertical)
            {
                value = pos.y;
            }
            // One less than the base mapping, e.g. x 330 with itemSize 110 gives 2. With a 0..0
            // range, only items rounding to one itemSize from the origin qualify.
            int index = Mathf.RoundToInt(value / mWrapContent.itemSize) - 1;
            if (index < mWrapContent.minIndex || index > mWrapContent.maxIndex)
            {
                continue;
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
}
