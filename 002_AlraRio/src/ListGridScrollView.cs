/*
 * Sets up a grid of NGUI widgets inside a scrolling panel and reports scroll position changes.
 * Initialize adds or reuses a SimpleScrollView and a LimitedGridSpreadSheet on the same object,
 * sizes the grid cells from the first item, hands the items to the sheet and binds the sheet to
 * the scroll view. It then picks the scroll axis, scroll bar and start position from the
 * orientation. Afterwards each visible-range change from the scroll view is passed on as a scroll
 * position through OnChangeScrollPosition.
 */
using UnityEngine;

public class ListGridScrollView : MonoBehaviour
{
    [SerializeField]
    UIScrollBar scrollBar = null;

    [SerializeField]
    GridSheet.OrientationType orientation = global::GridSheet.OrientationType.TopToBottom;

    SimpleScrollView scrollView = null;

    /// <summary>
    /// Holds the same list object passed to Initialize, and stays null until Initialize gets a
    /// non-null list.
    /// </summary>
    public System.Collections.Generic.List<UIWidget> Items { get; private set; }

    public System.Action<Vector2> OnChangeScrollPosition { get; set; }

    public void Initialize(System.Collections.Generic.List<UIWidget> items, UIWidget initialFocus = null)
    {
        // A null list leaves the component untouched, with no sheet, scroll view or event
        // subscription added.
        if (items == null)
        {
            return;
        }

        Items = items;

        this.scrollView = NGUITools.AddMissingComponent<SimpleScrollView>(gameObject);
        LimitedGridSpreadSheet gridSheet = NGUITools.AddMissingComponent<LimitedGridSpreadSheet>(gameObject);
        gridSheet.Orientation = orientation;

        if (items.Count > 0)
        {
            // All cells are spaced by the first item's width and height.
            gridSheet.ItemsIntervalX = items[0].width;
            gridSheet.ItemsIntervalY = items[0].height;

            switch (gridSheet.Orientation)
            {
                case GridSheet.OrientationType.TopToBottom:
                    // Cells per row are the whole cells that fit the panel width: a 600-wide panel
                    // with 200-wide items gives 3. Left-to-right uses the panel height and item
                    // height instead.
                    gridSheet.ItemCountInRow = (int)scrollView.GetComponent<UIPanel>().width / gridSheet.ItemsIntervalX;
                    break;
                case GridSheet.OrientationType.LeftToRight:
                    gridSheet.ItemCountInRow = (int)scrollView.GetComponent<UIPanel>().height / gridSheet.ItemsIntervalY;
                    break;
            }
        }


        gridSheet.Initialize(items);
        scrollView.Initialize(gridSheet, SimpleScrollView.Style.Smooth);

        switch (this.orientation)
        {
            case GridSheet.OrientationType.LeftToRight:
                scrollView.HorizontalScrollBar = this.scrollBar;
                scrollView.SetMovements(true, false);

                scrollView.HorizontalAlign = SimpleScrollView.HorizontalAlignType.Left;

                if (initialFocus != null)
                {
                    scrollView.AdjustScrollPosition(initialFocus, SimpleScrollView.AdjustType.LeftEdge);
                }
                else
                {
                    scrollView.RelativeScrollPosition = new Vector2(0.0f, 0.0f);
                }
                break;
            case GridSheet.OrientationType.TopToBottom:
                scrollView.VerticalScrollBar = this.scrollBar;
                scrollView.SetMovements(false, true);

                scrollView.VerticalAlign = SimpleScrollView.VerticalAlignType.Top;

                if (initialFocus != null)
                {
                    scrollView.AdjustScrollPosition(initialFocus, SimpleScrollView.AdjustType.TopEdge);
                }
                else
                {
                    scrollView.RelativeScrollPosition = new Vector2(0.0f, 1.0f);
                }
                break;
        }


        // Removing before adding keeps a repeated Initialize from subscribing the handler twice.
        scrollView.OnChangeVisibleRange -= OnChangeVisibleRange;
        scrollView.OnChangeVisibleRange += OnChangeVisibleRange;
    }

    void OnChangeVisibleRange(Rect rect)
    {
        Vector2 position = scrollView.ScrollPosition;

        if (OnChangeScrollPosition != null)
        {
            this.OnChangeScrollPosition(position);
        }
    }
}
