// Stand-in for NGUI (UIWrapContent): a few children reused for a long list inside a scroll view: they are
// laid out itemSize apart and, as the view moves, a child that falls more than half the pool's span
// behind is moved to the front and reported through onInitializeItem(go, wrapIndex, realIndex).
using System;
using System.Collections.Generic;
using UnityEngine;

public class UIWrapContent : MonoBehaviour
{
    public delegate void OnInitializeItem(GameObject go, int wrapIndex, int realIndex);

    public int itemSize = 100;
    public bool cullContent = true;

    /// <summary>
    /// Range of real indices (position / itemSize along the scroll axis, so negative going down a
    /// vertical list) children may move to; equal values mean no limit.
    /// </summary>
    public int minIndex = 0;
    public int maxIndex = 0;
    public bool hideInactive = false;

    [NonSerialized] public OnInitializeItem onInitializeItem;

    [NonSerialized] protected Transform mTrans;
    [NonSerialized] protected UIPanel mPanel;
    [NonSerialized] protected UIScrollView mScroll;
    [NonSerialized] protected bool mHorizontal = false;
    [NonSerialized] protected List<Transform> mChildren = new List<Transform>();

    protected virtual void Start()
    {
        SortBasedOnScrollMovement();
        WrapContent();
        if (mScroll != null)
        {
            mPanel.onClipMove += OnMove;
        }
    }

    protected virtual void OnDestroy()
    {
        if (mPanel != null)
        {
            mPanel.onClipMove -= OnMove;
        }
    }

    protected virtual void OnMove(UIPanel panel)
    {
        WrapContent();
    }

    protected bool CacheScrollView()
    {
        mTrans = transform;
        mPanel = NGUITools.FindInParents<UIPanel>(gameObject);
        mScroll = mPanel != null ? mPanel.GetComponent<UIScrollView>() : null;
        if (mScroll == null)
        {
            return false;
        }
        if (mScroll.movement == UIScrollView.Movement.Horizontal)
        {
            mHorizontal = true;
        }
        else if (mScroll.movement == UIScrollView.Movement.Vertical)
        {
            mHorizontal = false;
        }
        else
        {
            return false;
        }
        return true;
    }

    void CollectChildren()
    {
        mChildren.Clear();
        Transform t = transform;
        for (int i = 0; i < t.childCount; ++i)
        {
            Transform c = t.GetChild(i);
            if (!hideInactive || c.gameObject.activeInHierarchy)
            {
                mChildren.Add(c);
            }
        }
    }

    /// <summary>
    /// Orders the children by their position along the scroll axis (left to right, top to bottom)
    /// and lays them out from there.
    /// </summary>
    public void SortBasedOnScrollMovement()
    {
        if (!CacheScrollView())
        {
            return;
        }
        CollectChildren();
        if (mHorizontal)
        {
            UIGrid.StableSort(mChildren, UIGrid.ByX);
        }
        else
        {
            UIGrid.StableSort(mChildren, UIGrid.ByY);
        }
        ResetChildPositions();
    }

    /// <summary>
    /// Puts child i at i * itemSize (right along x, or down along y) and reports each one.
    /// </summary>
    protected virtual void ResetChildPositions()
    {
        for (int i = 0; i < mChildren.Count; ++i)
        {
            Transform t = mChildren[i];
            t.localPosition = mHorizontal ? new Vector3(i * itemSize, 0f, 0f) : new Vector3(0f, -i * itemSize, 0f);
            UpdateItem(t, i);
        }
    }

    /// <summary>
    /// The game's removal: the child is no longer wrapped (the caller detaches it).
    /// </summary>
    public void RemoveChildItem(Transform item)
    {
        mChildren.Remove(item);
    }

    /// <summary>
    /// The game's range check: children whose real index is outside minIndex..maxIndex are hidden,
    /// the others shown (nothing happens without a range).
    /// </summary>
    public void UnableOverRangeItems()
    {
        if (minIndex == maxIndex)
        {
            return;
        }
        foreach (Transform t in mChildren)
        {
            if (t == null)
            {
                continue;
            }
            int realIndex = RealIndex(t.localPosition);
            bool inRange = realIndex >= minIndex && realIndex <= maxIndex;
            if (t.gameObject.activeSelf != inRange)
            {
                t.gameObject.SetActive(inRange);
            }
        }
    }

    int RealIndex(Vector3 pos)
    {
        return Mathf.RoundToInt((mHorizontal ? pos.x : pos.y) / itemSize);
    }

    /// <summary>
    /// Moves children that are more than half the pool's span from the view's centre by whole spans to
    /// the other side (within minIndex..maxIndex), reports them, hides children far outside the view
    /// when cullContent is set, and lets the scroll view stop at the range's ends.
    /// </summary>
    public virtual void WrapContent()
    {
        if (mPanel == null || mScroll == null || mTrans == null)
        {
            if (!CacheScrollView())
            {
                return;
            }
        }
        mChildren.RemoveAll(c => c == null);
        int count = mChildren.Count;
        if (count == 0 || itemSize <= 0)
        {
            return;
        }
        float span = itemSize * count;
        float half = span * 0.5f;
        Vector3[] corners = mPanel.worldCorners;
        for (int i = 0; i < 4; ++i)
        {
            corners[i] = mTrans.InverseTransformPoint(corners[i]);
        }
        Vector3 center = Vector3.Lerp(corners[0], corners[2], 0.5f);
        bool allWithinRange = true;
        float ext = itemSize;
        float min = (mHorizontal ? corners[0].x : corners[0].y) - ext;
        float max = (mHorizontal ? corners[2].x : corners[2].y) + ext;
        for (int i = 0; i < count; ++i)
        {
            Transform t = mChildren[i];
            Vector3 pos = t.localPosition;
            float distance = mHorizontal ? pos.x - center.x : pos.y - center.y;
            if (distance < -half || distance > half)
            {
                float shift = Mathf.RoundToInt(Mathf.Abs(distance) / span) * span;
                if (shift < span)
                {
                    shift = span;
                }
                if (distance > half)
                {
                    shift = -shift;
                }
                Vector3 moved = pos;
                if (mHorizontal)
                {
                    moved.x += shift;
                }
                else
                {
                    moved.y += shift;
                }
                int realIndex = RealIndex(moved);
                if (minIndex == maxIndex || (realIndex >= minIndex && realIndex <= maxIndex))
                {
                    t.localPosition = moved;
                    pos = moved;
                    UpdateItem(t, i);
                }
                else
                {
                    allWithinRange = false;
                }
            }
            if (cullContent)
            {
                float p = mHorizontal ? pos.x : pos.y;
                if (!UICamera.IsPressed(t.gameObject))
                {
                    NGUITools.SetActive(t.gameObject, p > min && p < max, false);
                }
            }
        }
        mScroll.restrictWithinPanel = !allWithinRange;
        if (!allWithinRange)
        {
            mScroll.InvalidateBounds();
        }
    }

    protected virtual void UpdateItem(Transform item, int index)
    {
        if (onInitializeItem == null)
        {
            return;
        }
        int realIndex = RealIndex(item.localPosition);
        onInitializeItem(item.gameObject, index, realIndex);
    }
}
