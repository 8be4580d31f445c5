// Stand-in for NGUI (UIDragDropItem): an item that follows the touch while dragged (or a copy of it when
// cloneOnDrag is set) and on release is put back under its parent; the game overrides the release.
using System;
using System.Collections;
using UnityEngine;

public class UIDragDropItem : MonoBehaviour
{
    public enum Restriction
    {
        None,
        Horizontal,
        Vertical,
        PressAndHold,
    }

    public Restriction restriction = Restriction.None;
    public bool cloneOnDrag = false;
    public float pressAndHoldDelay = 1f;
    public bool interactable = true;

    [NonSerialized] protected Transform mTrans;
    [NonSerialized] protected Transform mParent;
    [NonSerialized] protected Collider mCollider;
    [NonSerialized] protected UIButton mButton;
    [NonSerialized] protected UIRoot mRoot;
    [NonSerialized] protected UIGrid mGrid;
    [NonSerialized] protected UITable mTable;
    [NonSerialized] protected float mDragStartTime = 0f;
    [NonSerialized] protected UIDragScrollView mDragScrollView = null;
    [NonSerialized] protected bool mPressed = false;
    [NonSerialized] protected bool mDragging = false;
    [NonSerialized] protected UICamera.MouseOrTouch mTouch;

    protected virtual void Start()
    {
        Cache();
    }

    void Cache()
    {
        if (mTrans != null)
        {
            return;
        }
        mTrans = transform;
        mCollider = GetComponent<Collider>();
        mButton = GetComponent<UIButton>();
        mDragScrollView = GetComponent<UIDragScrollView>();
    }

    protected virtual void OnPress(bool isPressed)
    {
        if (!interactable)
        {
            return;
        }
        Cache();
        mPressed = isPressed;
        if (isPressed)
        {
            mTouch = UICamera.currentTouch;
            mDragStartTime = Time.realtimeSinceStartup + pressAndHoldDelay;
        }
    }

    protected virtual void Update()
    {
        if (restriction == Restriction.PressAndHold && mPressed && !mDragging && mDragStartTime < Time.realtimeSinceStartup)
        {
            StartDragging();
        }
    }

    protected virtual void OnDragStart()
    {
        if (!interactable || !enabled || mTouch != UICamera.currentTouch)
        {
            return;
        }
        if (restriction != Restriction.None)
        {
            Vector2 delta = mTouch.totalDelta;
            if (restriction == Restriction.Horizontal && Mathf.Abs(delta.x) < Mathf.Abs(delta.y))
            {
                return;
            }
            if (restriction == Restriction.Vertical && Mathf.Abs(delta.x) > Mathf.Abs(delta.y))
            {
                return;
            }
            if (restriction == Restriction.PressAndHold)
            {
                return;
            }
        }
        StartDragging();
    }

    /// <summary>
    /// Starts dragging this item, or a copy of it under the same parent when cloneOnDrag is set; the
    /// dragged object then becomes the touch's dragged object.
    /// </summary>
    protected virtual void StartDragging()
    {
        if (mDragging)
        {
            return;
        }
        Cache();
        if (cloneOnDrag)
        {
            mPressed = false;
            GameObject clone = NGUITools.AddChild(mTrans.parent.gameObject, gameObject);
            clone.transform.localPosition = mTrans.localPosition;
            clone.transform.localRotation = mTrans.localRotation;
            clone.transform.localScale = mTrans.localScale;
            UIDragDropItem item = clone.GetComponent<UIDragDropItem>();
            if (item != null)
            {
                item.mTouch = mTouch;
                item.mPressed = true;
                item.mDragging = true;
                item.Cache();
                item.OnDragDropStart();
                if (mTouch != null)
                {
                    mTouch.dragged = clone;
                    mTouch.pressed = clone;
                }
            }
            return;
        }
        mDragging = true;
        OnDragDropStart();
    }

    protected virtual void OnDrag(Vector2 delta)
    {
        if (!interactable || !mDragging || !enabled || mTouch != UICamera.currentTouch)
        {
            return;
        }
        OnDragDropMove(delta);
    }

    protected virtual void OnDragEnd()
    {
        if (!interactable || !enabled || mTouch != UICamera.currentTouch)
        {
            return;
        }
        StopDragging(UICamera.currentTouch.current);
    }

    public void StopDragging(GameObject go)
    {
        if (!mDragging)
        {
            return;
        }
        mDragging = false;
        OnDragDropRelease(go);
    }

    /// <summary>
    /// The item stops taking touches (so the surface under it can be found) and leaves grids/scrolling.
    /// </summary>
    protected virtual void OnDragDropStart()
    {
        Cache();
        SetTouchable(false);
        if (mDragScrollView != null)
        {
            mDragScrollView.enabled = false;
        }
        mParent = mTrans.parent;
        mRoot = NGUITools.FindInParents<UIRoot>(mParent);
        Reflow();
    }

    /// <summary>
    /// The item's button (or else its collider) takes touches or not.
    /// </summary>
    void SetTouchable(bool on)
    {
        if (mButton != null)
        {
            mButton.isEnabled = on;
        }
        else if (mCollider != null)
        {
            mCollider.enabled = on;
        }
    }

    /// <summary>
    /// The grid or table above mParent lays its children out again.
    /// </summary>
    void Reflow()
    {
        mGrid = NGUITools.FindInParents<UIGrid>(mParent);
        mTable = NGUITools.FindInParents<UITable>(mParent);
        NGUITools.MarkParentAsChanged(gameObject);
        if (mTable != null)
        {
            mTable.repositionNow = true;
        }
        if (mGrid != null)
        {
            mGrid.repositionNow = true;
        }
    }

    /// <summary>
    /// Follows the touch: the screen movement turned into the item's parent space.
    /// </summary>
    protected virtual void OnDragDropMove(Vector2 delta)
    {
        Camera cam = UICamera.currentCamera;
        if (cam == null)
        {
            cam = NGUITools.FindCameraForLayer(gameObject.layer);
        }
        if (cam == null)
        {
            return;
        }
        Vector3 screen = cam.WorldToScreenPoint(mTrans.position);
        Vector3 world = cam.ScreenToWorldPoint(new Vector3(screen.x + delta.x, screen.y + delta.y, screen.z));
        mTrans.position = world;
    }

    /// <summary>
    /// Put back under the parent it was dragged from (a copy made by cloneOnDrag is destroyed), taking
    /// touches again.
    /// </summary>
    protected virtual void OnDragDropRelease(GameObject surface)
    {
        if (cloneOnDrag)
        {
            NGUITools.Destroy(gameObject);
            OnDragDropEnd();
            return;
        }
        SetTouchable(true);
        mTrans.parent = mParent;
        if (mDragScrollView != null)
        {
            StartCoroutine(EnableDragScrollView());
        }
        Reflow();
        OnDragDropEnd();
    }

    protected virtual void OnDragDropEnd()
    {
    }

    /// <summary>
    /// Turns scrolling from this item back on at the end of the frame.
    /// </summary>
    protected IEnumerator EnableDragScrollView()
    {
        yield return new WaitForEndOfFrame();
        if (mDragScrollView != null)
        {
            mDragScrollView.enabled = true;
        }
    }
}
