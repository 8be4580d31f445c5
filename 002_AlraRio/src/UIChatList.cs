/*
 * Shows chat records in an NGUI UIScrollView by recycling a fixed pool of cachedItemCount clones
 * of itemPrefab, not one object per record. Start caches the panel and scroll view, builds the
 * pool and hooks panel clip movement to WrapContent, so Start must run before AddRecord or
 * ClearAll touch the pool. Records (time, userId) live in mRecordList, capped at maxDataCount;
 * when it is full the oldest record is dropped and mDataOverCount counts the drops. Each pooled
 * item's local position encodes a row, and row minus mDataOverCount is the record it shows;
 * onInitializeItem fills an item whenever it is bound to a record.
 */
using UnityEngine;

public class UIChatList : MonoBehaviour
{
    public int itemWidth = 100;
    public int itemHeight = 100;
    /// <summary>
    /// Once DataCount reaches this cap, each AddRecord removes the oldest record and reports it
    /// through onRemoveItemData.
    /// </summary>
    public int maxDataCount = 100;
    /// <summary>
    /// When set, WrapContent hides pooled items outside the clip area plus one item of margin on
    /// each side.
    /// </summary>
    public bool cullContent;
    /// <summary>
    /// Size of the item pool built in InitChildren; WrapContent moves items in steps of this many
    /// rows.
    /// </summary>
    public int cachedItemCount;
    /// <summary>
    /// Called with the item object and the record's time and userId each time an item is bound to a
    /// record.
    /// </summary>
    public UIChatList.OnInitializeItem onInitializeItem;
    /// <summary>
    /// Called with the dropped record's values when the cap forces the oldest record out.
    /// </summary>
    public UIChatList.OnRemoveItemData onRemoveItemData;

    /// <summary>
    /// Scratch array shared by worldCorners and localCorners; both overwrite and return it, so a
    /// caller keeping one result sees it change after the next call to either.
    /// </summary>
    private Vector3[] mCorners = new Vector3[4];
    /// <summary>
    /// Records in arrival order; index 0 is the oldest one still kept.
    /// </summary>
    private BetterList<UIChatList.RecordData> mRecordList = new BetterList<UIChatList.RecordData>();

    public GameObject itemPrefab;

    protected Transform mTrans;

    public UIScrollView ScrollView
    {
        get { return mScroll; }
    }
    protected UIPanel mPanel;
    protected UIScrollView mScroll;
    protected bool mHorizontal;

    private Transform[] mChildren;
    /// <summary>
    /// Records dropped from the front since the last ClearAll. Rows keep counting from the first
    /// record ever added, so a row maps to record index row - mDataOverCount; for example row 7
    /// with 3 drops shows mRecordList[4].
    /// </summary>
    private int mDataOverCount;
    /// <summary>
    /// Row pitch along the scroll axis, set in InitChildren to itemWidth or itemHeight.
    /// </summary>
    private int itemSize = 100;
    private bool IsInit;

    public void Start()
    {
        // Guard so a repeated Start call does not build a second pool.
        if (IsInit) return;
        IsInit = true;

        CacheScrollView();
        InitChildren();
        if (mScroll != null)
        {
            // Assignment replaces any earlier onClipMove handler on the panel; each clip movement
            // then runs WrapContent.
            mScroll.GetComponent<UIPanel>().onClipMove = OnMove;
        }
    }

    protected virtual void OnMove(UIPanel panel)
    {
        WrapContent();
    }


    /// <summary>
    /// 初始化头像列表，克隆出所有的头像
    /// </summary>
    private void InitChildren()
    {
        // Depends on mHorizontal, which CacheScrollView sets, so this must run after it.
        itemSize = mHorizontal ? itemWidth : itemHeight;
        //克隆头像节点出来
        mChildren = new Transform[cachedItemCount];

        for (int i = 0; i < cachedItemCount; ++i)
        {
            GameObject go = GameObject.Instantiate(itemPrefab) as GameObject;
            go.transform.parent = mTrans.transform;
            go.transform.localPosition = Vector3.zero;
            go.transform.localEulerAngles = Vector3.zero;
            go.transform.localScale = Vector3.one;

            var widget = go.GetComponent<UIRect>();
            if(widget != null)
            {
                // Lets the NGUI widget re-resolve its parent panel after the reparenting above.
                widget.ParentHasChanged();
            }
            // Items stay hidden until AddRecord activates them one by one.
            go.SetActive(false);
            mChildren[i] = go.transform;
        }

        // With no records yet this only lays the pool out at rows 0 to cachedItemCount-1;
        // UpdateItem skips every row.
        ResetChildPositions();
    }



    /// <summary>
    /// Finds the enclosing UIPanel and its UIScrollView and reads the scroll axis. Returns false
    /// when there is no scroll view or its movement is neither horizontal nor vertical, leaving
    /// mHorizontal false.
    /// </summary>
    protected bool CacheScrollView()
    {
        mTrans = transform;
        mPanel = NGUITools.FindInParents<UIPanel>(gameObject);
        
        mPanel.ResetAndUpdateAnchors();
        mScroll = mPanel.GetComponent<UIScrollView>();
        
        if (mScroll == null)
        {
            return false;
        }
        else if (mScroll.movement == UIScrollView.Movement.Horizontal)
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
    
    
    /// <summary>
    /// Puts pool item i at row i (x = i*itemWidth, or y = -i*itemHeight) and binds it; rows without
    /// a record are left alone by UpdateItem. Binding goes through row - mDataOverCount, so row i
    /// shows record i only while no record has been dropped.
    /// </summary>
    public void ResetChildPositions()
    {
        if (mHorizontal)
        {
            for (int i = 0; i < cachedItemCount; ++i)
            {
                var t = mChildren[i];
                t.localPosition = new Vector3(i * itemWidth, 0f, 0f);   //设置头像列表头

                UpdateItem(t, i);       //创建列表
            }
        }
        else
        {
            for (int i = 0; i < cachedItemCount; ++i)
            {
                Vector3 pos = new Vector3(0f, -i * itemHeight, 0f);     //设置头像列表头
                Transform t = mChildren[i];
                t.localPosition = pos;

                UpdateItem(t, i);
            }
        }
    }

    public int DataCount { get { return mRecordList.size; } }
    /// <summary>
    /// Pool items that can hold a record: the smaller of pool size and record count.
    /// </summary>
    private int IndexMax { get { return cachedItemCount > DataCount ? DataCount : cachedItemCount; } }

    /// <summary>
    /// 重置头像位置，到最初始状态
    /// </summary>
    public void ResetContent()
    {
        // Rebinds the first IndexMax items to whatever record their current position maps to,
        // without moving them.
        int count = IndexMax;

        for (int i = 0; i < count; ++i)
        {
            UpdateItem(mChildren[i], i);
        }
    }

    /// <summary>
    /// 滑动时根据当前滑动进度纠正头像位置
    /// </summary>
    public virtual void WrapContent()
    {
        // The pool spans itemArea along the axis; an item more than halfArea from the clip center
        // is moved by whole multiples of itemArea to the opposite side, so the pool keeps circling
        // around the view.
        float itemArea = itemSize * cachedItemCount;
        float halfArea = itemArea * 0.5f;

        //四个角（panel的世界坐标）
        Vector3[] corners = mPanel.worldCorners;

        //角转成局部坐标
        for (int i = 0; i < 4; ++i)
        {
            // Brings the panel's clip corners into this transform's space so they compare directly
            // with item local positions; the midpoint of corners 0 and 2 below is the clip center.
            Vector3 v = corners[i];
            v = mTrans.InverseTransformPoint(v);
            corners[i] = v;
        }
        //取两个角的中点
        Vector3 pc = Vector3.Lerp(corners[0], corners[2], 0.5f);
        // Cleared when some item could not be wrapped because its target row has no record, i.e.
        // the view has reached an end of the data.
        bool allWithinRange = true;

        int count = IndexMax;

        if (mHorizontal)
        {
            float extents = itemSize;
            float min = corners[0].x - extents;
            float max = corners[2].x + extents;

            for (int i = 0; i < count; ++i)
            {
                Transform t = mChildren[i];

                float distance = t.localPosition.x - pc.x;

                //左侧渲染头像不足，补充数据
                if (distance < -halfArea)
                {
                    Vector3 pos = t.localPosition;
                    pos.x += Mathf.RoundToInt(-distance / itemArea) * itemArea;
                    distance = pos.x - pc.x;

                    // The move is applied only if the target row maps to a stored record;
                    // otherwise the item stays where it is.
                    int realIndex = Mathf.RoundToInt(pos.x / itemSize) - mDataOverCount;
                    if (realIndex >= 0 && realIndex < DataCount)
                    {
                        t.localPosition = pos;
                        UpdateItem(t, i);
                    }
                    else
                    {
                        allWithinRange = false;
                    }
                }
                else if (distance > halfArea)
                {
                    Vector3 pos = t.localPosition;
                    pos.x -= Mathf.RoundToInt(distance / itemArea) * itemArea;
                    distance = pos.x - pc.x;

                    int realIndex = Mathf.RoundToInt(pos.x / itemSize) - mDataOverCount;
                    if (realIndex >= 0 && realIndex < DataCount)
                    {
                        t.localPosition = pos;
                        UpdateItem(t, i);
                    }
                    else
                    {
                        allWithinRange = false;
                    }
                }

                if (cullContent)
                {
                    // Adjusts the distance by the panel clip offset and this transform's local
                    // position before testing it against the window of one item beyond each clip
                    // edge.
                    distance += mPanel.clipOffset.x - mTrans.localPosition.x;

                    if (!UICamera.IsPressed(t.gameObject))
                    {
                        // Items being pressed are not toggled, so a drag that starts on an item is
                        // not cut off by culling it.
                        NGUITools.SetActive(t.gameObject, (distance > min && distance < max), false);
                    }
                }
            }
        }
        else
        {
            float extents = itemSize;
            float min = corners[0].y - extents;
            float max = corners[2].y + extents;

            for (int i = 0; i < count; ++i)
            {
                Transform t = mChildren[i];

                float distance = t.localPosition.y - pc.y;

                if (distance < -halfArea)
                {
                    Vector3 pos = t.localPosition;
                    pos.y += Mathf.RoundToInt(-distance / itemArea) * itemArea;
                    distance = pos.y - pc.y;

                    // Vertical rows grow downward, so the row is -y / itemSize.
                    int realIndex = Mathf.RoundToInt(-pos.y / itemSize) - mDataOverCount;

                    if (realIndex >= 0 && realIndex < DataCount)
                    {
                        t.localPosition = pos;

                        UpdateItem(t, i);
                    }
                    else
                    {
                        allWithinRange = false;
                    }
                }
                else if (distance > halfArea)
                {
                    // Example: itemSize 100, pool 10, so itemArea 1000 and halfArea 500. An item
                    // at y=-100 with the center at y=-700 has distance 600, moves by
                    // RoundToInt(0.6)*1000 to y=-1100, row 11; with no drops it is rebound only if
                    // DataCount is at least 12.
                    Vector3 pos = t.localPosition;
                    pos.y -= Mathf.RoundToInt(distance / itemArea) * itemArea;
                    distance = pos.y - pc.y;

                    int realIndex = Mathf.RoundToInt(-pos.y / itemSize) - mDataOverCount;

                    if (realIndex >= 0 && realIndex < DataCount)
                    {
                        t.localPosition = pos;

                        UpdateItem(t, i);
                    }
                    else
                    {
                        allWithinRange = false;
                    }
                }

                if (cullContent)
                {
                    distance += mPanel.clipOffset.y - mTrans.localPosition.y;

                    if (!UICamera.IsPressed(t.gameObject))
                    {
                        NGUITools.SetActive(t.gameObject, (distance > min && distance < max), false);
                    }
                }
            }
        }
        // Only ever switches restriction on; once an end of the data is reached the scroll view
        // keeps restricting content within the panel.
        mScroll.restrictWithinPanel = mScroll.restrictWithinPanel || !allWithinRange;
    }


    private void UpdateItem(Transform item, int viewIndex)
    {
        // The record is found from the item's position; viewIndex plays no part in the lookup.
        int dataIndex = GetRealIndex(item);

        UpdateItem(item, viewIndex, dataIndex);
    }

    private void UpdateItem(Transform item, int viewIndex, int dataIndex)
    {
        // Rows outside the stored records are ignored, leaving the item showing its previous
        // content.
        if (dataIndex < 0 || dataIndex >= DataCount)
            return;

        var data = mRecordList[dataIndex];
        
        // Item objects are renamed after the user they show.
        item.name = "item_" + data.userId;

        if (onInitializeItem != null)
            onInitializeItem(item.gameObject, data.time, data.userId);
    }

    private int GetRealIndex(Transform item)
    {
        int row = 0;
        
        // Rounds the position to the nearest row; vertical rows sit at negative y, so y = -300
        // with itemSize 100 is row 3.
        row = mScroll.movement == UIScrollView.Movement.Vertical?
            Mathf.RoundToInt(-item.localPosition.y / itemSize) : 
            Mathf.RoundToInt(item.localPosition.x / itemSize);
        
        return row - mDataOverCount;
    }

    //回调事件
    public delegate void OnInitializeItem(GameObject go, long time, long userId);

    public delegate void OnRemoveItemData(long time, long userId);

    /// <summary>
    /// Lazily caches the transform so the corner properties work even before Start.
    /// </summary>
    public Transform cachedTransform
    {
        get
        {
            if (mTrans == null)
                mTrans = transform;
            return mTrans;
        }
    }

    public Vector3[] worldCorners
    {
        get
        {
            float left, right, down, up;

            if (mHorizontal)
            {
                // Bounds cover exactly the stored records, rows mDataOverCount to
                // mDataOverCount+DataCount-1, each row centered with half an item on either side.
                // Example: width 100, 3 drops and 5 records give left 250 and right 750.
                left = -itemWidth * 0.5f + mDataOverCount * itemWidth;
                down = -itemHeight * 0.5f;
                right = left + itemWidth * DataCount;
                up = down + itemHeight;
            }
            else
            {
                left = -itemWidth * 0.5f;
                right = left + itemWidth;
                up = itemHeight * 0.5f - mDataOverCount * itemHeight;
                down = up - itemHeight * DataCount;
            }


            // Corners are ordered bottom-left, top-left, top-right, bottom-right, then taken to
            // world space.
            var localTransform = cachedTransform;
            mCorners[0] = localTransform.TransformPoint(left, down, 0f);
            mCorners[1] = localTransform.TransformPoint(left, up, 0f);
            mCorners[2] = localTransform.TransformPoint(right, up, 0f);
            mCorners[3] = localTransform.TransformPoint(right, down, 0f);

            return mCorners;
        }
    }

    public Vector3[] localCorners
    {
        get
        {
            float left, right, down, up;

            if (mHorizontal)
            {
                left = -itemWidth * 0.5f + itemWidth * mDataOverCount;
                down = -itemHeight * 0.5f;
                right = left + itemWidth * DataCount;
                up = down + itemHeight;
            }
            else
            {
                left = -itemWidth * 0.5f;
                right = left + itemWidth;
                up = itemHeight * 0.5f - itemHeight * mDataOverCount;
                down = up - itemHeight * DataCount;
            }

            // Same bounds as worldCorners but left in this transform's local space.
            mCorners[0] = new Vector3(left, down);
            mCorners[1] = new Vector3(left, up);
            mCorners[2] = new Vector3(right, up);
            mCorners[3] = new Vector3(right, down);

            return mCorners;
        }
    }

    /// <summary>
    /// A struct, so reading one out of mRecordList yields a copy.
    /// </summary>
    public struct RecordData
    {
        public long time;
        public long userId;
    }

    /// <summary>
    /// 增加聊天记录
    /// </summary>
    /// <param name="userId"></param>
    public void AddRecord(long time, long userId, bool update)
    {
        RecordData data;
        // Below the cap a fresh record is appended; the first cachedItemCount records also
        // activate and fill the pool item of the same index directly. That item is still at its
        // laid-out row, because WrapContent only handles the first IndexMax items.
        if (mRecordList.size < maxDataCount)
        {
            data = new RecordData();
            if (mRecordList.size < cachedItemCount)
            {
                mChildren[mRecordList.size].gameObject.SetActive(true);
                Transform item = mChildren[mRecordList.size];
                if (onInitializeItem != null)
                    onInitializeItem(item.gameObject, time, userId);
            }
        }
        else
        {
            // At the cap the oldest record is removed and its struct reused for the new values.
            // Raising mDataOverCount keeps each row on the same record after the list shifts down
            // by one.
            data = mRecordList[0];
            mRecordList.RemoveAt(0);
            mDataOverCount++;
            if (onRemoveItemData != null)
                onRemoveItemData(data.time, data.userId);
        }

        data.time = time;
        data.userId = userId;
        //添加记录
        mRecordList.Add(data);

        if(update)
        {
            // Recomputes the scroll view bounds, pulls content back inside them at once, then
            // refreshes the scroll position.
            mScroll.InvalidateBounds();
            mScroll.RestrictWithinBounds(true);
            mScroll.UpdatePosition();
        }
    }


    /// <summary>
    /// 重置位置
    /// </summary>
    /// <param name="hasAnimation"></param>
    public void UpdatePosition(bool hasAnimation)
    {
        // Same bound refresh as AddRecord; hasAnimation picks an animated reset instead of an
        // immediate update.
        mScroll.InvalidateBounds();
        mScroll.RestrictWithinBounds(true);

        if (hasAnimation)
            mScroll.ResetPositionAnimate(); //播放动画
        else
            mScroll.UpdatePosition();
    }

    public void ClearAll()
    {
        // Hides every pool item, drops all records and the drop count, and lays the pool out again
        // from row 0 so rows equal record indices again.
        foreach (var trans in mChildren)
        {
            trans.gameObject.SetActive(false);
        }
        mRecordList.Clear();
        mDataOverCount = 0;
        ResetChildPositions();
        mScroll.ResetPosition();
    }


    /// <summary>
    /// Turns drag forwarding to the scroll view on or off for every pooled item.
    /// </summary>
    public void SetDragEnabled(bool enabled)
    {
        for (int i = 0; i < cachedItemCount; i++)
        {
            UIDragScrollView cpt = mChildren[i].GetComponent<UIDragScrollView>();
            if (cpt != null) cpt.enabled = enabled;
        }
    }

    /// <summary>
    /// 是否已经滑到了头部（最大值）
    /// </summary>
    /// <returns></returns>
    public bool IsAtHead()
    {
        // True when the scroll bar value scaled by the content length is under one item: 50
        // records of height 100 and value 0.01 give 50, under 100. Also true when the axis cannot
        // scroll or there is no scroll bar.
        if (mScroll.movement == UIScrollView.Movement.Horizontal)
        {
            if (mScroll.shouldMoveHorizontally)
            {
                if (mScroll.horizontalScrollBar)
                {
                    float pos = mScroll.horizontalScrollBar.value;
                    return pos * DataCount * itemWidth < itemWidth;
                }
            }
            else
                return true;
        }
        else
        {
            if (mScroll.shouldMoveVertically)
            {
                if (mScroll.verticalScrollBar)
                {
                    float pos = mScroll.verticalScrollBar.value;
                    return pos * DataCount * itemHeight < itemHeight;
                }
            }
            else
                return true;
        }
        return true;
    }

    /// <summary>
    /// 是否已经滑到了尾部（最小值）
    /// </summary>
    /// <returns></returns>
    public bool IsAtEnd()
    {
        if (mScroll.movement == UIScrollView.Movement.Horizontal)
        {
            if (mScroll.shouldMoveHorizontally)
            {
                if (mScroll.horizontalScrollBar)
                {
                    float pos = mScroll.horizontalScrollBar.value;
                    // Inverting the value measures from the other end; the test is otherwise the
                    // same as IsAtHead.
                    pos = 1 - pos;
                    return pos * DataCount * itemWidth < itemWidth;
                }
            }
            else
                return true;
        }
        else
        {
            if (mScroll.shouldMoveVertically)
            {
                if (mScroll.verticalScrollBar)
                {
                    float pos = mScroll.verticalScrollBar.value;
                    pos = 1 - pos;
                    return pos * DataCount * itemHeight < itemHeight;
                }
            }
            else
                return true;
        }
        return true;
    }
}
