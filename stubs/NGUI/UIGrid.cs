// Stand-in for NGUI (UIGrid, UITable): laying out the active children in cells of fixed size (grid) or by
// their own widget bounds (table), on demand or when repositionNow is set.
using System;
using System.Collections.Generic;
using UnityEngine;

public class UIGrid : UIWidgetContainer
{
    public enum Arrangement
    {
        Horizontal,
        Vertical,
        CellSnap,
    }

    public enum Sorting
    {
        None,
        Alphabetic,
        Horizontal,
        Vertical,
        Custom,
    }

    public delegate void OnReposition();

    public Arrangement arrangement = Arrangement.Horizontal;
    public Sorting sorting = Sorting.None;
    public UIWidget.Pivot pivot = UIWidget.Pivot.TopLeft;

    /// <summary>
    /// Cells per line before the next line starts (0: a single line).
    /// </summary>
    public int maxPerLine = 0;
    public float cellWidth = 200f;
    public float cellHeight = 200f;
    public bool animateSmoothly = false;
    public bool hideInactive = true;
    public bool keepWithinPanel = false;

    [NonSerialized] public OnReposition onReposition;
    [NonSerialized] public Comparison<Transform> onCustomSort;

    /// <summary>
    /// Set to lay the children out again on the next Update.
    /// </summary>
    [NonSerialized] public bool repositionNow = false;

    /// <summary>
    /// The children that are laid out, in layout order.
    /// </summary>
    public List<Transform> GetChildList()
    {
        return ChildList(transform, hideInactive, sorting, onCustomSort);
    }

    internal static readonly Comparison<Transform> ByX = (a, b) => a.localPosition.x.CompareTo(b.localPosition.x);
    internal static readonly Comparison<Transform> ByY = (a, b) => b.localPosition.y.CompareTo(a.localPosition.y);

    /// <summary>
    /// The children of t (only the active ones when hideInactive is set), sorted by s.
    /// </summary>
    internal static List<Transform> ChildList(Transform t, bool hideInactive, Sorting s, Comparison<Transform> custom)
    {
        List<Transform> children = new List<Transform>();
        for (int i = 0; i < t.childCount; ++i)
        {
            Transform c = t.GetChild(i);
            if (!hideInactive || c.gameObject.activeSelf)
            {
                children.Add(c);
            }
        }
        switch (s)
        {
            case Sorting.Alphabetic:
                StableSort(children, (a, b) => string.CompareOrdinal(a.name, b.name));
                break;
            case Sorting.Horizontal:
                StableSort(children, ByX);
                break;
            case Sorting.Vertical:
                StableSort(children, ByY);
                break;
            case Sorting.Custom:
                if (custom != null)
                {
                    StableSort(children, custom);
                }
                break;
        }
        return children;
    }

    internal static void StableSort(List<Transform> list, Comparison<Transform> cmp)
    {
        for (int i = 1; i < list.Count; ++i)
        {
            Transform item = list[i];
            int j = i - 1;
            while (j >= 0 && cmp(list[j], item) > 0)
            {
                list[j + 1] = list[j];
                --j;
            }
            list[j + 1] = item;
        }
    }

    public void Reposition()
    {
        Reposition(animateSmoothly);
    }

    /// <summary>
    /// Puts child i (in layout order) at column i % maxPerLine and row i / maxPerLine for a horizontal
    /// grid (the other way round for a vertical one), cells cellWidth x cellHeight, the first cell at
    /// the grid's origin and lines growing right and down; pivot then moves the block so the pivot of
    /// the cell area is at the origin. Positions are set at once (animate is accepted, the result is
    /// the same).
    /// </summary>
    public virtual void Reposition(bool animate)
    {
        repositionNow = false;
        List<Transform> children = GetChildList();
        if (arrangement == Arrangement.CellSnap)
        {
            foreach (Transform c in children)
            {
                Vector3 p = c.localPosition;
                if (cellWidth > 0f)
                {
                    p.x = Mathf.Round(p.x / cellWidth) * cellWidth;
                }
                if (cellHeight > 0f)
                {
                    p.y = Mathf.Round(p.y / cellHeight) * cellHeight;
                }
                c.localPosition = p;
            }
        }
        else
        {
            int maxX = 0;
            int maxY = 0;
            List<Vector2> cells = new List<Vector2>(children.Count);
            for (int i = 0; i < children.Count; ++i)
            {
                int line = maxPerLine > 0 ? i / maxPerLine : 0;
                int slot = maxPerLine > 0 ? i % maxPerLine : i;
                int x = arrangement == Arrangement.Horizontal ? slot : line;
                int y = arrangement == Arrangement.Horizontal ? line : slot;
                maxX = Math.Max(maxX, x);
                maxY = Math.Max(maxY, y);
                cells.Add(new Vector2(x, y));
            }
            Vector2 po = UIWidget.GetPivotOffset(pivot);
            float shiftX = -po.x * maxX * cellWidth;
            float shiftY = (1f - po.y) * maxY * cellHeight;
            for (int i = 0; i < children.Count; ++i)
            {
                Transform c = children[i];
                float z = c.localPosition.z;
                c.localPosition = new Vector3(cells[i].x * cellWidth + shiftX, -cells[i].y * cellHeight + shiftY, z);
            }
        }
        AfterReposition(keepWithinPanel, this);
        if (onReposition != null)
        {
            onReposition();
        }
    }

    internal static void AfterReposition(bool keepWithinPanel, Component owner)
    {
        UIScrollView sv = NGUITools.FindInParents<UIScrollView>(owner.gameObject);
        if (sv != null)
        {
            sv.InvalidateBounds();
            if (keepWithinPanel)
            {
                sv.RestrictWithinBounds(true);
            }
            sv.UpdateScrollbars(true);
        }
        UIPanel.SetRenderOrderDirty();
    }

    protected virtual void Start()
    {
        Reposition(false);
    }

    protected virtual void Update()
    {
        if (repositionNow)
        {
            Reposition(false);
        }
    }
}

public class UITable : UIWidgetContainer
{
    public enum Direction
    {
        Down,
        Up,
    }

    public enum Sorting
    {
        None,
        Alphabetic,
        Horizontal,
        Vertical,
        Custom,
    }

    public delegate void OnReposition();

    /// <summary>
    /// Cells per row before the next row starts (0: a single row).
    /// </summary>
    public int columns = 0;
    public Direction direction = Direction.Down;
    public Sorting sorting = Sorting.None;
    public UIWidget.Pivot pivot = UIWidget.Pivot.TopLeft;
    public UIWidget.Pivot cellAlignment = UIWidget.Pivot.TopLeft;
    public bool hideInactive = true;
    public bool keepWithinPanel = false;
    public Vector2 padding = Vector2.zero;

    [NonSerialized] public OnReposition onReposition;
    [NonSerialized] public Comparison<Transform> onCustomSort;
    [NonSerialized] public bool repositionNow = false;

    public List<Transform> GetChildList()
    {
        return UIGrid.ChildList(transform, hideInactive, (UIGrid.Sorting)sorting, onCustomSort);
    }

    /// <summary>
    /// Lays the children out in rows of `columns` cells: a column is as wide as its widest child, a row
    /// as tall as its tallest (widget bounds of each child), with padding around every cell; children
    /// sit in their cell by cellAlignment, rows go down (or up) from the table's origin.
    /// </summary>
    public virtual void Reposition()
    {
        repositionNow = false;
        List<Transform> children = GetChildList();
        int count = children.Count;
        if (count == 0)
        {
            AfterReposition();
            return;
        }
        int cols = columns > 0 ? columns : count;
        int rows = (count + cols - 1) / cols;
        Bounds[] bounds = new Bounds[count];
        float[] colWidth = new float[cols];
        float[] rowHeight = new float[rows];
        for (int i = 0; i < count; ++i)
        {
            bounds[i] = NGUIMath.CalculateRelativeWidgetBounds(children[i], children[i], !hideInactive);
            Vector3 scale = children[i].localScale;
            Vector3 size = Vector3.Scale(bounds[i].size, scale);
            colWidth[i % cols] = Math.Max(colWidth[i % cols], size.x);
            rowHeight[i / cols] = Math.Max(rowHeight[i / cols], size.y);
        }
        Vector2 align = UIWidget.GetPivotOffset(cellAlignment);
        float y = 0f;
        for (int r = 0; r < rows; ++r)
        {
            float x = 0f;
            float cellH = rowHeight[r] + padding.y * 2f;
            for (int c = 0; c < cols; ++c)
            {
                int i = r * cols + c;
                if (i >= count)
                {
                    break;
                }
                float cellW = colWidth[c] + padding.x * 2f;
                Transform child = children[i];
                Vector3 scale = child.localScale;
                Bounds b = bounds[i];
                Vector3 size = Vector3.Scale(b.size, scale);
                float left = x + padding.x + (colWidth[c] - size.x) * align.x;
                float px = left - b.min.x * scale.x;
                float py;
                if (direction == Direction.Down)
                {
                    float top = -y - padding.y - (rowHeight[r] - size.y) * (1f - align.y);
                    py = top - b.max.y * scale.y;
                }
                else
                {
                    float bottom = y + padding.y + (rowHeight[r] - size.y) * align.y;
                    py = bottom - b.min.y * scale.y;
                }
                child.localPosition = new Vector3(px, py, child.localPosition.z);
                x += cellW;
            }
            y += cellH;
        }
        if (pivot != UIWidget.Pivot.TopLeft)
        {
            float totalW = 0f;
            foreach (float w in colWidth)
            {
                totalW += w + padding.x * 2f;
            }
            Vector2 po = UIWidget.GetPivotOffset(pivot);
            float dx = -po.x * totalW;
            float dy = direction == Direction.Down ? (1f - po.y) * y : -po.y * y;
            foreach (Transform child in children)
            {
                child.localPosition += new Vector3(dx, dy, 0f);
            }
        }
        AfterReposition();
    }

    void AfterReposition()
    {
        UIGrid.AfterReposition(keepWithinPanel, this);
        if (onReposition != null)
        {
            onReposition();
        }
    }

    protected virtual void Start()
    {
        Reposition();
    }

    protected virtual void Update()
    {
        if (repositionNow)
        {
            Reposition();
        }
    }
}
