using System.Collections.Generic;
using UnityEngine;

/// <summary>
/// Lays items of differing sizes in one line, each rect as big as its widget: either at a fixed
/// pitch (equal intervals between item starts) or with a fixed gap between one item's end and the
/// next one's start (equal spaces). Until one of the Arrange calls, items follow each other with
/// no gap from top to bottom.
/// </summary>
public class BoundingSheet : GridSheet
{
    private enum ArrangeMode
    {
        Intervals,
        Spaces,
    }

    private ArrangeMode _Mode = ArrangeMode.Spaces;
    private OrientationType _Orientation = OrientationType.TopToBottom;
    private int _Value;
    private float _Interval;

    /// <summary>
    /// The pitch the last arrangement placed the items at (with equal intervals: the first item's
    /// size when the interval asked for was 0 or less).
    /// </summary>
    public float Interval
    {
        get { return _Interval; }
    }

    /// <summary>
    /// Item i starts at i * interval. An interval of 0 or less takes the first item's width (left
    /// to right) or height (top to bottom).
    /// </summary>
    public void ArrangeItemsWithEqualIntervals(OrientationType orientation, int interval)
    {
        _Mode = ArrangeMode.Intervals;
        _Orientation = orientation;
        _Value = interval;
        Arrange();
    }

    /// <summary>
    /// Each item starts spacing units after the previous one ends.
    /// </summary>
    public void ArrangeItemsWithEqualSpaces(OrientationType orientation, int spacing)
    {
        _Mode = ArrangeMode.Spaces;
        _Orientation = orientation;
        _Value = spacing;
        Arrange();
    }

    protected override void Arrange()
    {
        mItemRects = new List<Rect>();
        bool horizontal = _Orientation == OrientationType.LeftToRight;
        float interval = _Value;
        if (_Mode == ArrangeMode.Intervals && interval <= 0f && mItems.Count > 0)
        {
            interval = horizontal ? mItems[0].width : mItems[0].height;
        }
        _Interval = interval;
        float along = 0f;
        float across = 0f;
        float end = 0f;
        for (int i = 0; i < mItems.Count; i++)
        {
            float w = mItems[i].width;
            float h = mItems[i].height;
            float start = _Mode == ArrangeMode.Intervals ? i * interval : along;
            mItemRects.Add(horizontal ? new Rect(start, 0f, w, h) : new Rect(0f, start, w, h));
            float length = horizontal ? w : h;
            end = Mathf.Max(end, start + length);
            across = Mathf.Max(across, horizontal ? h : w);
            along = start + length + _Value;
        }
        mContentSize = horizontal ? new Vector2(end, across) : new Vector2(across, end);
    }
}
