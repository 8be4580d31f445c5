using System.Collections.Generic;
using UnityEngine;

/// <summary>
/// The invisible top node of a GKUICustomTree (no head row: its first child starts at 0). It lays
/// the whole tree out and moves the nodes, at once or gliding with an easing; the children of a
/// collapsed node glide under its head and are hidden when they get there.
/// </summary>
public class GKUICustomTreeNodeRoot : GKUICustomTreeNode
{
    private class Move
    {
        public Transform Target;
        public Vector3 From;
        public Vector3 To;
        public float Duration;
        public float Elapsed;
        public Easings Easing;
        public GKUICustomTreeNode HideChildrenOf;
    }

    private GKUICustomTree _Tree;
    private List<Move> _Moves = new List<Move>();

    public GKUICustomTree Tree
    {
        get { return _Tree; }
        set { _Tree = value; }
    }

    public override float SelfHeight
    {
        get { return 0f; }
    }

    private float Space
    {
        get { return _Tree != null ? _Tree.Space : 0f; }
    }

    /// <summary>
    /// Works out every node's place and size from the current collapse states.
    /// </summary>
    public void PreLayout()
    {
        Measure(Vector2.zero, Space);
    }

    /// <summary>
    /// Ends running glides where they are headed.
    /// </summary>
    public void StopAnimate()
    {
        List<Move> moves = new List<Move>(_Moves);
        _Moves.Clear();
        foreach (Move m in moves)
        {
            Finish(m);
        }
    }

    public void SetNodePosition(bool animation)
    {
        if (_Tree != null)
        {
            SetNodePosition(animation, _Tree.expandDuration, _Tree.expandEaseType);
        }
        else
        {
            SetNodePosition(animation, 0.2f, UTweenEaseType.LinearNone);
        }
    }

    /// <summary>
    /// Moves every node to its laid-out place.
    /// </summary>
    public void SetNodePosition(bool animation, float duration, UTweenEaseType easeType)
    {
        PreLayout();
        Easings easing = UTweenEraseHelper.GetErasings(easeType);
        PlaceChildren(this, animation && duration > 0f, duration, easing);
    }

    /// <summary>
    /// After a node went away the others close the gap, gliding with the tree's slide-in duration
    /// and easing when animated.
    /// </summary>
    public void RepositionWhenNodeRemoved(bool animate)
    {
        if (_Tree != null)
        {
            SetNodePosition(animate, _Tree.slideInDuration, _Tree.slideInEaseType);
        }
        else
        {
            SetNodePosition(animate);
        }
    }

    void Update()
    {
        if (_Moves.Count == 0)
        {
            return;
        }
        float dt = Time.deltaTime;
        for (int i = _Moves.Count - 1; i >= 0; i--)
        {
            Move m = _Moves[i];
            if (m.Target == null)
            {
                _Moves.RemoveAt(i);
                continue;
            }
            m.Elapsed += dt;
            if (m.Elapsed >= m.Duration)
            {
                _Moves.RemoveAt(i);
                Finish(m);
                continue;
            }
            float k = m.Easing.Evaluate(m.Elapsed / m.Duration);
            m.Target.localPosition = Vector3.LerpUnclamped(m.From, m.To, k);
        }
    }

    private void PlaceChildren(GKUICustomTreeNode node, bool animation, float duration, Easings easing)
    {
        foreach (GKUICustomTreeNode child in node.ChildNodes)
        {
            if (child == null)
            {
                continue;
            }
            Transform t = child.transform;
            Vector3 to = new Vector3(child.LocalTarget.x, child.LocalTarget.y, t.localPosition.z);
            bool hide = node.IsCollapsed;
            _Moves.RemoveAll(m => m.Target == t);
            if (animation && child.gameObject.activeInHierarchy && (t.localPosition - to).sqrMagnitude > 0.0001f)
            {
                Move move = new Move();
                move.Target = t;
                move.From = t.localPosition;
                move.To = to;
                move.Duration = duration;
                move.Easing = easing;
                move.HideChildrenOf = hide ? node : null;
                _Moves.Add(move);
            }
            else
            {
                t.localPosition = to;
                if (hide && child.gameObject.activeSelf)
                {
                    child.gameObject.SetActive(false);
                }
            }
            PlaceChildren(child, animation, duration, easing);
        }
    }

    private void Finish(Move m)
    {
        if (m.Target == null)
        {
            return;
        }
        m.Target.localPosition = m.To;
        // A collapse hides the children once they are under the head, unless it was undone.
        if (m.HideChildrenOf != null && m.HideChildrenOf.IsCollapsed)
        {
            m.Target.gameObject.SetActive(false);
        }
    }
}
