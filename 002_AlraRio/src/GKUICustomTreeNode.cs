using System.Collections.Generic;
using UnityEngine;

/// <summary>
/// A node of a GKUICustomTree: a head row (SelfHeight high) with child nodes below it. Child nodes
/// are the GKUICustomTreeNode objects directly under this one's transform, in sibling order. The
/// node's origin is the top of its head; children are placed under the head, Indent to the right,
/// Tree.Space apart. A collapsed node hides its children.
/// Layout values are those of the last PreLayout: PosInTree is the node's origin in the root's
/// space (0 at the top, negative downward) and RealSize the node with its shown children.
/// </summary>
public class GKUICustomTreeNode : MonoBehaviour
{
    // The head row; its height is the node's own height.
    [SerializeField]
    protected UIWidget mHead;
    // Own height when there is no head widget.
    [SerializeField]
    protected float mSelfHeight = 0f;
    // How far right the children sit.
    [SerializeField]
    protected float mIndent = 0f;
    [SerializeField]
    protected bool mCollapsed = false;

    protected List<GKUICustomTreeNode> mChildren = new List<GKUICustomTreeNode>();
    protected GKUICustomTreeNode mParentNode;
    protected Vector2 mPosInTree;
    protected Vector2 mRealSize;
    protected Vector2 mLocalTarget;

    public GKUICustomTreeNode ParentNode
    {
        get { return mParentNode; }
    }

    public List<GKUICustomTreeNode> ChildNodes
    {
        get { return mChildren; }
    }

    public bool IsCollapsed
    {
        get { return mCollapsed; }
    }

    public float Indent
    {
        get { return mIndent; }
        set { mIndent = value; }
    }

    public virtual float SelfHeight
    {
        get { return mHead != null ? mHead.height : mSelfHeight; }
    }

    public float SelfWidth
    {
        get { return mHead != null ? mHead.width : 0f; }
    }

    public Vector2 PosInTree
    {
        get { return mPosInTree; }
    }

    public Vector2 RealSize
    {
        get { return mRealSize; }
    }

    /// <summary>
    /// Where the last layout puts this node, in its parent node's space.
    /// </summary>
    public Vector2 LocalTarget
    {
        get { return mLocalTarget; }
    }

    public GKUICustomTreeNodeRoot Root
    {
        get
        {
            GKUICustomTreeNode node = this;
            while (node.mParentNode != null)
            {
                node = node.mParentNode;
            }
            GKUICustomTreeNodeRoot root = node as GKUICustomTreeNodeRoot;
            return root != null ? root : NGUITools.FindInParents<GKUICustomTreeNodeRoot>(gameObject);
        }
    }

    /// <summary>
    /// Collapses or expands the node and lays the tree out again; animated, the children slide
    /// under the head (or out of it) with the tree's collapse (expand) duration and easing. The
    /// tree then scrolls so the node stays in sight.
    /// </summary>
    public void SetCollapsed(bool collapse, bool animated)
    {
        if (mCollapsed == collapse)
        {
            return;
        }
        mCollapsed = collapse;
        GKUICustomTreeNodeRoot root = Root;
        if (root == null)
        {
            ShowChildren(!collapse);
            return;
        }
        GKUICustomTree tree = root.Tree;
        if (!collapse)
        {
            // Children come out from under the head.
            ShowChildren(true);
            if (animated)
            {
                foreach (GKUICustomTreeNode child in mChildren)
                {
                    child.transform.localPosition = new Vector3(mIndent, 0f, child.transform.localPosition.z);
                }
            }
        }
        if (tree != null)
        {
            root.SetNodePosition(animated, collapse ? tree.collapseDuration : tree.expandDuration,
                collapse ? tree.collapseEaseType : tree.expandEaseType);
            if (collapse)
            {
                tree.CheckMoveDownWhenCollapse(this);
            }
            else if (mChildren.Count > 0)
            {
                tree.CheckMoveUpWhenUnCollapse(this);
            }
        }
        else
        {
            root.SetNodePosition(animated);
        }
    }

    /// <summary>
    /// Takes the node out of this one's children and lets the rest close the gap.
    /// </summary>
    public void RemoveChildNode(GKUICustomTreeNode node, bool animate)
    {
        if (node == null || !mChildren.Remove(node))
        {
            return;
        }
        node.mParentNode = null;
        GKUICustomTreeNodeRoot root = Root;
        if (root == null)
        {
            return;
        }
        root.RepositionWhenNodeRemoved(animate);
    }

    /// <summary>
    /// Finds the child nodes again from the hierarchy, all the way down.
    /// </summary>
    public void CollectChildren()
    {
        mChildren.Clear();
        Transform t = transform;
        for (int i = 0; i < t.childCount; i++)
        {
            GKUICustomTreeNode child = t.GetChild(i).GetComponent<GKUICustomTreeNode>();
            if (child != null)
            {
                child.mParentNode = this;
                mChildren.Add(child);
                child.CollectChildren();
            }
        }
    }

    /// <summary>
    /// Works out RealSize and the children's places, given this node's place in the tree.
    /// </summary>
    public void Measure(Vector2 posInTree, float space)
    {
        mPosInTree = posInTree;
        float self = SelfHeight;
        float width = SelfWidth;
        float y = self > 0f ? self + space : 0f;
        float height = self;
        bool shown = !mCollapsed;
        bool first = true;
        foreach (GKUICustomTreeNode child in mChildren)
        {
            if (child == null || !IsLaidOut(child))
            {
                continue;
            }
            if (!first)
            {
                y += space;
            }
            first = false;
            child.mLocalTarget = shown ? new Vector2(mIndent, -y) : new Vector2(mIndent, 0f);
            child.Measure(posInTree + child.mLocalTarget, space);
            if (shown)
            {
                y += child.mRealSize.y;
                height = y;
                width = Mathf.Max(width, mIndent + child.mRealSize.x);
            }
        }
        mRealSize = new Vector2(width, height);
    }

    /// <summary>
    /// Shows or hides the child nodes.
    /// </summary>
    public void ShowChildren(bool show)
    {
        foreach (GKUICustomTreeNode child in mChildren)
        {
            if (child != null && child.gameObject.activeSelf != show)
            {
                child.gameObject.SetActive(show);
            }
        }
    }

    /// <summary>
    /// A child takes room unless Lua hid it itself; a collapsed parent's children count (they
    /// are hidden by the parent, and come back on expand).
    /// </summary>
    private bool IsLaidOut(GKUICustomTreeNode child)
    {
        return child.gameObject.activeSelf || mCollapsed;
    }
}
