using System.Collections.Generic;
using UnityEngine;

/// <summary>
/// A sheet lays widgets out on a content area for SimpleScrollView. Content space has its origin
/// at the content's top-left corner, x to the right and y downward; each item gets a rect there.
/// The scroll view tells the sheet where the content's top-left corner sits in its own space and
/// the sheet moves the widgets accordingly. BoundingSheet and LimitedGridSpreadSheet decide the
/// rects.
/// </summary>
public abstract class GridSheet : MonoBehaviour
{
    public enum OrientationType
    {
        TopToBottom,    // 纵向排列, 纵向滚动
        LeftToRight,    // 横向排列, 横向滚动
    }

    protected List<UIWidget> mItems = new List<UIWidget>();
    protected List<Rect> mItemRects = new List<Rect>();
    protected Vector2 mContentSize;

    public List<UIWidget> Items
    {
        get { return mItems; }
    }

    public int ItemCount
    {
        get { return mItems.Count; }
    }

    /// <summary>
    /// Size of the area the items cover, from the content origin to the far edges.
    /// </summary>
    public Vector2 ContentSize
    {
        get { return mContentSize; }
    }

    /// <summary>
    /// The item's rect in content space (x, y of its top-left corner, y downward).
    /// </summary>
    public Rect GetItemRect(int index)
    {
        return mItemRects[index];
    }

    public int IndexOf(UIWidget widget)
    {
        return mItems.IndexOf(widget);
    }

    /// <summary>
    /// Takes the items (null entries dropped) and lays them out.
    /// </summary>
    public virtual void Initialize(List<UIWidget> items)
    {
        mItems = new List<UIWidget>();
        if (items != null)
        {
            foreach (UIWidget item in items)
            {
                if (item != null)
                {
                    mItems.Add(item);
                }
            }
        }
        Arrange();
    }

    /// <summary>
    /// Fills mItemRects and mContentSize for mItems.
    /// </summary>
    protected abstract void Arrange();

    /// <summary>
    /// Moves every item to its rect with the content's top-left corner at contentTopLeft, a point
    /// in space's local coordinates (y up, as NGUI).
    /// </summary>
    public void Place(Transform space, Vector2 contentTopLeft)
    {
        for (int i = 0; i < mItems.Count; i++)
        {
            UIWidget item = mItems[i];
            if (item == null)
            {
                continue;
            }
            Rect r = mItemRects[i];
            Vector2 pivot = PivotOffset(item.pivot);
            Vector3 local = new Vector3(contentTopLeft.x + r.x + pivot.x * r.width,
                                        contentTopLeft.y - r.y - (1f - pivot.y) * r.height, 0f);
            Transform t = item.transform;
            if (t.parent == space)
            {
                local.z = t.localPosition.z;
                t.localPosition = local;
            }
            else
            {
                t.position = space.TransformPoint(local);
            }
        }
    }

    /// <summary>
    /// Where the pivot lies in the widget: x from 0 (left) to 1 (right), y from 0 (bottom) to 1
    /// (top).
    /// </summary>
    public static Vector2 PivotOffset(UIWidget.Pivot pivot)
    {
        switch (pivot)
        {
            case UIWidget.Pivot.TopLeft: return new Vector2(0f, 1f);
            case UIWidget.Pivot.Top: return new Vector2(0.5f, 1f);
            case UIWidget.Pivot.TopRight: return new Vector2(1f, 1f);
            case UIWidget.Pivot.Left: return new Vector2(0f, 0.5f);
            case UIWidget.Pivot.Right: return new Vector2(1f, 0.5f);
            case UIWidget.Pivot.BottomLeft: return new Vector2(0f, 0f);
            case UIWidget.Pivot.Bottom: return new Vector2(0.5f, 0f);
            case UIWidget.Pivot.BottomRight: return new Vector2(1f, 0f);
            default: return new Vector2(0.5f, 0.5f);
        }
    }
}
