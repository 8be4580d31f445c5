// Stand-in for NGUI (UIRect): the base of widgets and panels, with the game's depth, z-order and render-id members.
using System;
using UnityEngine;

public abstract class UIRect : MonoBehaviour
{
    /// <summary>
    /// Depth of the top-most group: MoveTopMost(n) puts a rect at TopmostDepth + n and
    /// MoveToUnderTopmost(n) at TopmostDepth - 1 - n. Depths from ReservedDepth up belong to those
    /// groups, and MoveToFront/MoveToBottom leave them out when they look at the siblings.
    /// </summary>
    public const int TopmostDepth = 1000000;
    public const int ReservedDepth = TopmostDepth - 100000;

    [NonSerialized] Transform _Trans;
    [NonSerialized] GameObject _Go;

    [NonSerialized] internal BetterList<UIRect> _SortedChildren = new BetterList<UIRect>();

    /// <summary>
    /// First and last render id of the range this rect and its contents took in the last sort
    /// (SetAndUpdateRenderID sets them, overrides included).
    /// </summary>
    [NonSerialized] protected uint _StartRenderID;
    [NonSerialized] protected uint _EndRenderID;

    /// <summary>
    /// Order in which the rect is drawn, given by the panels' sort (UIPanel.UpdateRenderOrder): a rect
    /// with a higher id is drawn over, and touched before, one with a lower id. It is the first id of
    /// the rect's range.
    /// </summary>
    public uint renderID
    {
        get { return _StartRenderID; }
    }

    public Transform cachedTransform
    {
        get
        {
            if (_Trans == null)
            {
                _Trans = transform;
            }
            return _Trans;
        }
    }

    public GameObject cachedGameObject
    {
        get
        {
            if (_Go == null)
            {
                _Go = gameObject;
            }
            return _Go;
        }
    }

    public abstract float alpha { get; set; }

    public abstract int depth { get; set; }

    /// <summary>
    /// Corners in the rect's own space: bottom-left, top-left, top-right, bottom-right.
    /// </summary>
    public abstract Vector3[] localCorners { get; }

    /// <summary>
    /// localCorners in world space.
    /// </summary>
    public Vector3[] worldCorners
    {
        get
        {
            Vector3[] corners = localCorners;
            Transform t = cachedTransform;
            for (int i = 0; i < 4; ++i)
            {
                corners[i] = t.TransformPoint(corners[i]);
            }
            return corners;
        }
    }

    /// <summary>
    /// The rects drawn inside this one (widgets below it in the hierarchy and child panels, not the
    /// contents of child panels), sorted by depth, as the last render-order sort found them.
    /// </summary>
    public BetterList<UIRect> SortedChildren
    {
        get { return _SortedChildren; }
    }

    /// <summary>
    /// Gives this rect the id curRenderID and its sorted children the ids after it; returns the next
    /// free id. Widgets that draw other content override it to reserve a range.
    /// </summary>
    public virtual uint SetAndUpdateRenderID(uint curRenderID)
    {
        _StartRenderID = curRenderID++;
        for (int i = 0; i < _SortedChildren.size; ++i)
        {
            curRenderID = _SortedChildren.buffer[i].SetAndUpdateRenderID(curRenderID);
        }
        _EndRenderID = curRenderID - 1;
        return curRenderID;
    }

    /// <summary>
    /// Called after the rect was moved under another parent: it finds its panel again and the draw
    /// order is sorted again.
    /// </summary>
    public virtual void ParentHasChanged()
    {
        UIPanel.SetRenderOrderDirty();
    }

    /// <summary>
    /// This stand-in keeps no anchors (the prefabs place widgets directly), so these only refresh the
    /// draw order.
    /// </summary>
    public void ResetAndUpdateAnchors()
    {
        UpdateAnchors();
    }

    public virtual void UpdateAnchors()
    {
        UIPanel.SetRenderOrderDirty();
    }

    /// <summary>
    /// Places the rect so that its bottom-left corner is at (x, y) in its parent's space with the
    /// given size.
    /// </summary>
    public abstract void SetRect(float x, float y, float width, float height);

    protected virtual void OnTransformParentChanged()
    {
        ParentHasChanged();
    }

    protected virtual void OnTransformChildrenChanged()
    {
        UIPanel.SetRenderOrderDirty();
    }

    protected virtual void OnDestroy()
    {
        UIPanel.SetRenderOrderDirty();
    }

    #region Z-order

    /// <summary>
    /// The panel a rect sorts within: for a widget its panel, for a panel the panel above it.
    /// </summary>
    internal abstract UIPanel sortParent { get; }

    bool IsSiblingOf(UIRect other)
    {
        if (other == this || other == null || !other.isActiveAndEnabled)
        {
            return false;
        }
        if ((other is UIPanel) != (this is UIPanel))
        {
            return false;
        }
        return other.sortParent == sortParent;
    }

    /// <summary>
    /// Depths of the other rects this one is ordered against (panels against the panels under the same
    /// parent panel, widgets against the widgets of the same panel), leaving out the top-most groups.
    /// </summary>
    bool SiblingDepthRange(out int min, out int max)
    {
        min = int.MaxValue;
        max = int.MinValue;
        bool any = false;
        if (this is UIPanel)
        {
            foreach (UIPanel p in UIPanel.list)
            {
                if (IsSiblingOf(p) && p.depth < ReservedDepth)
                {
                    min = Math.Min(min, p.depth);
                    max = Math.Max(max, p.depth);
                    any = true;
                }
            }
        }
        else
        {
            UIPanel owner = sortParent;
            UIWidget[] widgets = owner != null ? owner.GetComponentsInChildren<UIWidget>(true) :
                cachedTransform.root.GetComponentsInChildren<UIWidget>(true);
            foreach (UIWidget w in widgets)
            {
                if (IsSiblingOf(w) && w.depth < ReservedDepth)
                {
                    min = Math.Min(min, w.depth);
                    max = Math.Max(max, w.depth);
                    any = true;
                }
            }
        }
        return any;
    }

    /// <summary>
    /// Puts the rect one above the highest of its siblings (or at 1 when it has none), below the
    /// top-most groups.
    /// </summary>
    public void MoveToFront()
    {
        int min, max;
        int target = SiblingDepthRange(out min, out max) ? max + 1 : Math.Max(depth, 1);
        if (target >= ReservedDepth)
        {
            target = ReservedDepth - 1;
        }
        depth = target;
    }

    /// <summary>
    /// Puts the rect one below the lowest of its siblings; without siblings it keeps its depth.
    /// </summary>
    public void MoveToBottom()
    {
        int min, max;
        if (SiblingDepthRange(out min, out max))
        {
            depth = min - 1;
        }
    }

    /// <summary>
    /// Puts the rect into the top-most group, at depthInTopMostGroup within it.
    /// </summary>
    public void MoveTopMost(int depthInTopMostGroup)
    {
        depth = TopmostDepth + depthInTopMostGroup;
    }

    /// <summary>
    /// Puts the rect just under the top-most group: 0 is right under it, larger values further down
    /// (the tap effect uses 0, tip windows 10, the modal backdrop 20000).
    /// </summary>
    public void MoveToUnderTopmost(int depthUnderTopmost)
    {
        depth = TopmostDepth - 1 - depthUnderTopmost;
    }

    /// <summary>
    /// Numbers the rects inside this one in hierarchy order (depth first): for a panel from 0, for a
    /// widget from its own depth + 1. Child panels get a number too, their contents keep theirs.
    /// </summary>
    public void AutoDepthChild()
    {
        int next = (this is UIPanel) ? 0 : depth + 1;
        NumberChildren(cachedTransform, ref next);
        UIPanel.SetRenderOrderDirty();
    }

    void NumberChildren(Transform parent, ref int next)
    {
        for (int i = 0; i < parent.childCount; ++i)
        {
            Transform child = parent.GetChild(i);
            UIPanel childPanel = child.GetComponent<UIPanel>();
            if (childPanel != null)
            {
                childPanel.depth = next++;
                continue;
            }
            foreach (UIWidget w in child.GetComponents<UIWidget>())
            {
                w.depth = next++;
            }
            NumberChildren(child, ref next);
        }
    }

    #endregion
}
