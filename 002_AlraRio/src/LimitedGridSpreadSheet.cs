using System.Collections.Generic;
using UnityEngine;

/// <summary>
/// Lays items out on a grid of ItemsIntervalX by ItemsIntervalY cells with at most ItemCountInRow
/// items per line. Top to bottom fills each row left to right and adds rows downward; left to
/// right fills each column top to bottom and adds columns to the right.
/// </summary>
public class LimitedGridSpreadSheet : GridSheet
{
    public OrientationType Orientation = OrientationType.TopToBottom;
    public int ItemsIntervalX = 100;
    public int ItemsIntervalY = 100;
    public int ItemCountInRow = 1;

    protected override void Arrange()
    {
        mItemRects = new List<Rect>();
        int perLine = Mathf.Max(1, ItemCountInRow);
        int lines = (mItems.Count + perLine - 1) / perLine;
        for (int i = 0; i < mItems.Count; i++)
        {
            int inLine = i % perLine;
            int line = i / perLine;
            int col = Orientation == OrientationType.TopToBottom ? inLine : line;
            int row = Orientation == OrientationType.TopToBottom ? line : inLine;
            mItemRects.Add(new Rect(col * ItemsIntervalX, row * ItemsIntervalY, mItems[i].width, mItems[i].height));
        }
        int usedInLine = Mathf.Min(perLine, mItems.Count);
        if (Orientation == OrientationType.TopToBottom)
        {
            mContentSize = new Vector2(usedInLine * ItemsIntervalX, lines * ItemsIntervalY);
        }
        else
        {
            mContentSize = new Vector2(lines * ItemsIntervalX, usedInLine * ItemsIntervalY);
        }
    }
}
