/*
 * Lays out NGUI widgets along one axis in a BoundingSheet and wraps them in a smooth
 * SimpleScrollView. Initialize asks the sheet to place items either at a fixed interval or with a
 * fixed gap between them, then binds the sheet to the scroll view. It sets the axis, scroll bar
 * and start position from the orientation, and scroll changes are passed on through
 * OnChangeScrollPosition.
 */
using System;
using System.Collections.Generic;
using UnityEngine;

public class ListScrollView : MonoBehaviour
{
    enum ItemArrangeType
    {
        WithEqualIntervals,
        WithEqualSpaces,
    }

	[SerializeField] ItemArrangeType arrangeType = ItemArrangeType.WithEqualIntervals;
    [SerializeField] GridSheet.OrientationType orientation = global::GridSheet.OrientationType.TopToBottom;
    [Header("If 0, width/height of the 0th given item will be used.")]
    [SerializeField] int itemsInterval;
	[SerializeField] int itemsSpacing;
	[SerializeField] UIScrollBar scrollBar = null;

	public System.Action<Vector2> OnChangeScrollPosition = null;
	SimpleScrollView scrollView = null;

	/// <summary>
	/// Can be called again: the components are reused, and the handler is removed before it is
	/// added so it stays registered once. With no initialFocus the relative position is (0,0) for
	/// horizontal lists and (0,1) for vertical ones, paired with left and top alignment.
	/// </summary>
	public void Initialize(List<UIWidget> items, UIWidget initialFocus = null)
	{
		BoundingSheet boundSheet = NGUITools.AddMissingComponent<BoundingSheet>(gameObject);
		boundSheet.Initialize(items);

		switch (arrangeType)
		{
			case ItemArrangeType.WithEqualIntervals:
				boundSheet.ArrangeItemsWithEqualIntervals(orientation, itemsInterval);
				break;
			case ItemArrangeType.WithEqualSpaces:
				boundSheet.ArrangeItemsWithEqualSpaces(orientation, itemsSpacing);
				break;
		}

		scrollView = NGUITools.AddMissingComponent<SimpleScrollView>(gameObject);
		scrollView.Initialize(boundSheet, SimpleScrollView.Style.Smooth);

		switch (orientation)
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

		scrollView.OnChangeVisibleRange -= OnChangeVisibleRange;
		scrollView.OnChangeVisibleRange += OnChangeVisibleRange;
	}

	void OnChangeVisibleRange(Rect rect)
	{
		// The visible rectangle is ignored; only the current scroll position reaches the listener.
		Vector2 position = scrollView.ScrollPosition;

		if (OnChangeScrollPosition != null)
		{
			OnChangeScrollPosition(position);
		}
	}
}
