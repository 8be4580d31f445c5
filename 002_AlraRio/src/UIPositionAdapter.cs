/*
 * Moves a widget horizontally so its left or right edge sits padding units inside that side of the
 * virtual UI root. It acts only when LayoutManager reports a cutout screen in the Widescreen
 * layout at Start.
 */
using UnityEngine;

public class UIPositionAdapter : MonoBehaviour 
{
    public enum Anchor
    {
        Left,
        Right,
    }

    public Anchor anchor;

    public int padding = 2;

    void Start ()
    {
        if (LayoutManager.IsiPhoneX && LayoutManager.CurrentLayout == LayoutType.Widescreen)
        {
            ResetPosition();
        }
	}

    void ResetPosition()
    {
        UIWidget target = GetComponent<UIWidget>();
        if (target == null)
        {
            return;
        }

        int width = target.width;
        // pos is the distance from the pivot to the anchored edge: 0 when the pivot is on that
        // edge, the full width when it is on the opposite edge, and half the width for centred
        // pivots.
        float pos = 0;
        if (target.pivot == UIWidget.Pivot.Left || target.pivot == UIWidget.Pivot.TopLeft ||
            target.pivot == UIWidget.Pivot.BottomLeft)
        {
            if (anchor == Anchor.Left)
            {
                pos = 0;
            }
            else
            {
                pos = width;
            }
        }
        else if (target.pivot == UIWidget.Pivot.Right || target.pivot == UIWidget.Pivot.TopRight ||
                    target.pivot == UIWidget.Pivot.BottomRight)
        {
            if (anchor == Anchor.Left)
            {
                pos = width;
            }
            else
            {
                pos = 0;
            }
        }
        else
        {
            pos = width / 2f;
        }

        Vector3 localPos = target.cachedTransform.localPosition;
        // Example: with a virtual width of 1311, a 200-wide centre-pivot widget anchored right
        // with padding 2 gets x = 655.5 - 100 - 2 = 553.5.
        float halfVirtualWidth = UIControlWrap.GetRootManualSize().x * 0.5f;
        if (anchor == Anchor.Left)
        {
            localPos.x = -halfVirtualWidth + pos + padding;
        }
        else
        {
            localPos.x = halfVirtualWidth - pos - padding;
        }
        target.cachedTransform.localPosition = localPos;
    }
}
