/*
 * Resizes the attached UIWidget, or scales the GameObject, to fit the UI root size reported by
 * UIControlWrap, against a 1136 by 640 design size. Resize runs once on Start and can be called
 * again. It first checks the screen-class scope against LayoutManager's flags, then switches the
 * component off when out of scope or when the scale type is None. Widget mode sets width, height
 * or both from the root size plus padding on each side, while GameObject mode sets localScale and
 * only acts on wide or narrow screens.
 */
using UnityEngine;

public class ScaleManager : MonoBehaviour
{
    [CustomLuaClass]
    public enum ScaleTarget
    {
        GameObject,
        Widget,
    }

    [CustomLuaClass]
    public enum ScaleType
    {
        None,
        Width,
        Height,
        FillFree,
        FillKeepingRatio,
    }

    /// <summary>
    /// Although the values are bit flags, Resize compares them by equality, so All or any combined
    /// value skips every scope check.
    /// </summary>
    [CustomLuaClass]
    public enum ScopeType
    {
        All = 0,
        OnlyWide = 1 << 0,
        OnlyNarrow = 1 << 1,
        OnlyiPhoneX = 1 << 2,
    }

    /// <summary>
    /// When set, BackgroundAdapter.CreateBackgroundPanel is called on this object before each
    /// resize or scale.
    /// </summary>
    public bool autoCreatPanel;
    /// <summary>
    /// Added on each side, so a dimension grows by twice this amount.
    /// </summary>
    public int padding;
    public ScaleTarget target = ScaleTarget.Widget;
    public ScaleType scaleType = ScaleType.FillKeepingRatio;
    public ScopeType scopeType = ScopeType.OnlyWide;

    void Start()
    {
        Resize();
    }

    public void Resize()
    {
        // A scope mismatch disables the component for this call while keeping the configured
        // scaleType, so later Resize calls can apply it when the scope matches.
        bool outOfScope = false;
        if (scopeType == ScopeType.OnlyNarrow && !LayoutManager.IsNarrowScreen)
        {
            outOfScope = true;
        }
        else if (scopeType == ScopeType.OnlyWide && !LayoutManager.IsWideScreen)
        {
            outOfScope = true;
        }
        else if (scopeType == ScopeType.OnlyiPhoneX && !LayoutManager.IsiPhoneX)
        {
            outOfScope = true;
        }

        if (outOfScope || scaleType == ScaleType.None)
        {
            enabled = false;
            return;
        }

        enabled = true;
        if (target == ScaleTarget.Widget)
        {
            ResizeWidget();
        }
        else
        {
            ScaleGameObject();
        }
    }

    /// <summary>
    /// Does nothing when there is no UIWidget on this object.
    /// </summary>
    private void ResizeWidget()
    {
        UIWidget target = GetComponent<UIWidget>();
        if (target == null)
        {
            return;
        }

        if (autoCreatPanel)
        {
            BackgroundAdapter.CreateBackgroundPanel(gameObject);
        }

        Vector2 size = UIControlWrap.GetRootSize();
        if (scaleType == ScaleType.Width)
        {
            // An aspect lock based on height is released so the width assigned here stands on its
            // own. For example, a root 1386 wide with padding 10 gives a width of 1406.
            if (target.keepAspectRatio == UIWidget.AspectRatioSource.BasedOnHeight)
            {
                target.keepAspectRatio = UIWidget.AspectRatioSource.Free;
            }
            target.width = Mathf.RoundToInt(size.x) + padding * 2;
        }
        else if (scaleType == ScaleType.Height)
        {
            if (target.keepAspectRatio == UIWidget.AspectRatioSource.BasedOnWidth)
            {
                target.keepAspectRatio = UIWidget.AspectRatioSource.Free;
            }
            target.height = Mathf.RoundToInt(size.y) + padding * 2;
        }
        else if (scaleType == ScaleType.FillFree)
        {
            // Both dimensions are set here, so any aspect lock is released first.
            if (target.keepAspectRatio != UIWidget.AspectRatioSource.Free)
            {
                target.keepAspectRatio = UIWidget.AspectRatioSource.Free;
            }
            target.width = Mathf.RoundToInt(size.x) + padding * 2; ;
            target.height = Mathf.RoundToInt(size.y) + padding * 2; ;
        }
        else
        {
            // 要考虑WIDTH height 不同锚点的问题
            float w = target.width * 1.0f;
            float h = target.height * 1.0f;
            // Keeps the widget's current aspect and grows it to cover the root plus padding. A
            // 1136x640 widget (1.775) in a 1386x640 root is the narrower of the two, so its width
            // becomes 1386 and its height round(1386 / 1.775) = 781.
            float ssRatio = w / h;

            Debug.LogWarning(target.width.ToString() + " " + target.height.ToString() + " " + size.x / size.y);
            // Padding is added only to the axis that is matched to the root; the other axis
            // follows from the ratio.
            if (ssRatio < size.x / size.y)
            {
                size.x = size.x + padding * 2;
                target.width = Mathf.RoundToInt(size.x);
                target.height = Mathf.RoundToInt(size.x / ssRatio);
            }
            else
            {
                size.y = size.y + padding * 2;
                target.height = Mathf.RoundToInt(size.y);
                target.width = Mathf.RoundToInt(size.y * ssRatio);
            }

            // A non-centred pivot is moved so that side of the widget lines up with the matching
            // edge of the root area. x and y are handled separately, so a plain Left pivot only
            // changes x. size here includes padding only on the axis chosen above.
            if (target.pivot != UIWidget.Pivot.Center)
            {
                Vector3 position = target.cachedTransform.localPosition;
                if (target.pivot == UIWidget.Pivot.Left || target.pivot == UIWidget.Pivot.TopLeft ||
                    target.pivot == UIWidget.Pivot.BottomLeft)
                {
                    position.x = -size.x / 2;
                }
                else if (target.pivot == UIWidget.Pivot.Right || target.pivot == UIWidget.Pivot.TopRight ||
                         target.pivot == UIWidget.Pivot.BottomRight)
                {
                    position.x = size.x / 2;
                }
                if (target.pivot == UIWidget.Pivot.Top || target.pivot == UIWidget.Pivot.TopLeft ||
                    target.pivot == UIWidget.Pivot.TopRight)
                {
                    position.y = size.y / 2;
                }
                else if (target.pivot == UIWidget.Pivot.Bottom ||
                         target.pivot == UIWidget.Pivot.BottomLeft || target.pivot == UIWidget.Pivot.BottomRight)
                {
                    position.y = -size.y / 2;
                }
                target.cachedTransform.localPosition = position;
            }
        }
    }

    private void ScaleGameObject()
    {
        // Screens with a normal ratio keep their existing scale.
        if (!LayoutManager.IsNarrowScreen && !LayoutManager.IsWideScreen)
        {
            return;
        }

        if (autoCreatPanel)
        {
            BackgroundAdapter.CreateBackgroundPanel(gameObject);
        }

        Vector2 size = UIControlWrap.GetRootSize();
        // Factors are relative to 1136 by 640. Width applies only on wide screens and Height only
        // on narrow ones; otherwise those types fall through to the uniform case below.
        if (scaleType == ScaleType.Width && LayoutManager.IsWideScreen)
        {
            float x = size.x/1136f;
            gameObject.transform.localScale = new Vector3(x, 1, 1);
        }
        else if (scaleType == ScaleType.Height && LayoutManager.IsNarrowScreen)
        {
            float y = size.y/640f;
            gameObject.transform.localScale = new Vector3(1, y, 1);
        }
        else if (scaleType == ScaleType.FillFree)
        {
            float x = size.x / 1136f;
            float y = size.y / 640f;
            gameObject.transform.localScale = new Vector3(x, y, 1);
        }
        else
        {
            // Uniform scale uses the width ratio on wide screens and the height ratio on narrow
            // ones. For example, a root 1386 wide gives 1386 / 1136 ≈ 1.22.
            float val = 1;
            if (LayoutManager.IsWideScreen)
            {
                val = size.x / 1136f;
            }
            else
            {
                val = size.y / 640f;
            }
            gameObject.transform.localScale = new Vector3(val, val, 1);
        }
    }
}
