using System;
using System.Collections.Generic;
using UnityEngine;

/// <summary>
/// A one-line list that always comes to rest with one item in the middle of the view, and cannot
/// be scrolled past the first or last item's centre. Items sit at a fixed pitch (itemsInterval, or
/// the first item's size); a released drag glides to the nearest item, and paging moves one item.
/// Built on SimpleScrollView with a BoundingSheet; swipes come through SimpleScrollDragListener.
/// </summary>
public class LimitedCenteringScrollView : MonoBehaviour
{
    [SerializeField]
    GridSheet.OrientationType orientation = GridSheet.OrientationType.LeftToRight;
    [Header("If 0, width/height of the 0th given item will be used.")]
    [SerializeField]
    int itemsInterval;
    [SerializeField]
    UIScrollBar scrollBar = null;

    /// <summary>
    /// Called with the scroll position whenever the visible range changes.
    /// </summary>
    public Action<Vector2> OnChangeScrollPosition = null;

    private SimpleScrollView _ScrollView;
    private BoundingSheet _Sheet;
    private float _Pitch;

    private bool Horizontal
    {
        get { return orientation == GridSheet.OrientationType.LeftToRight; }
    }

    public int ItemCount
    {
        get { return _Sheet != null ? _Sheet.ItemCount : 0; }
    }

    /// <summary>
    /// Index of the item nearest the middle of the view, -1 with no items.
    /// </summary>
    public int CurrentCenterItemIndex
    {
        get
        {
            if (_ScrollView == null || ItemCount == 0 || _Pitch <= 0f)
            {
                return -1;
            }
            float position = Horizontal ? _ScrollView.ScrollPosition.x : _ScrollView.ScrollPosition.y;
            return Mathf.Clamp(Mathf.RoundToInt(position / _Pitch), 0, ItemCount - 1);
        }
    }

    public void Initialize(List<UIWidget> items, UIWidget initialFocus = null)
    {
        _Sheet = NGUITools.AddMissingComponent<BoundingSheet>(gameObject);
        _Sheet.Initialize(items);
        _Sheet.ArrangeItemsWithEqualIntervals(orientation, itemsInterval);
        _Pitch = _Sheet.Interval;

        _ScrollView = NGUITools.AddMissingComponent<SimpleScrollView>(gameObject);
        _ScrollView.Initialize(_Sheet, SimpleScrollView.Style.Smooth);
        _ScrollView.SetMovements(Horizontal, !Horizontal);
        _ScrollView.HorizontalAlign = SimpleScrollView.HorizontalAlignType.Left;
        _ScrollView.VerticalAlign = SimpleScrollView.VerticalAlignType.Top;

        // Room before the first and after the last item, so each can be brought to the middle:
        // item i is centred exactly at scroll position i * pitch, and a page is one item.
        Vector2 view = _ScrollView.ViewSize;
        if (Horizontal)
        {
            _ScrollView.HorizontalScrollBar = scrollBar;
            _ScrollView.ContentMargin = new Vector2(Mathf.Max(0f, (view.x - _Pitch) * 0.5f), 0f);
            _ScrollView.PageSize = new Vector2(_Pitch, 0f);
        }
        else
        {
            _ScrollView.VerticalScrollBar = scrollBar;
            _ScrollView.ContentMargin = new Vector2(0f, Mathf.Max(0f, (view.y - _Pitch) * 0.5f));
            _ScrollView.PageSize = new Vector2(0f, _Pitch);
        }

        int focus = initialFocus != null ? _Sheet.IndexOf(initialFocus) : 0;
        CenterOn(Mathf.Max(0, focus), false);

        _ScrollView.OnChangeVisibleRange -= OnChangeVisibleRange;
        _ScrollView.OnChangeVisibleRange += OnChangeVisibleRange;
        _ScrollView.OnDragFinished -= OnDragFinished;
        _ScrollView.OnDragFinished += OnDragFinished;
    }

    public void PagingNext()
    {
        CenterOn(CurrentCenterItemIndex + 1, true);
    }

    public void PagingPrevious()
    {
        CenterOn(CurrentCenterItemIndex - 1, true);
    }

    /// <summary>
    /// Brings item index (clamped to the list) to the middle.
    /// </summary>
    public void CenterOn(int index, bool smooth)
    {
        if (_ScrollView == null || ItemCount == 0)
        {
            return;
        }
        index = Mathf.Clamp(index, 0, ItemCount - 1);
        float position = index * _Pitch;
        _ScrollView.MoveTo(Horizontal ? new Vector2(position, 0f) : new Vector2(0f, position), smooth);
    }

    private void OnDragFinished()
    {
        CenterOn(CurrentCenterItemIndex, true);
    }

    void OnChangeVisibleRange(Rect rect)
    {
        if (OnChangeScrollPosition != null)
        {
            OnChangeScrollPosition(_ScrollView.ScrollPosition);
        }
    }
}
