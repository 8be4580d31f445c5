// Stand-in for NGUI (UIRoot): the virtual screen height the UI is laid out in and the root's scale
// (2 / activeHeight, so an orthographic camera of size 1 shows activeHeight units from bottom to top).
using System.Collections.Generic;
using UnityEngine;

public class UIRoot : MonoBehaviour
{
    public enum Scaling
    {
        Flexible,
        Constrained,
        ConstrainedOnMobiles,
    }

    public static List<UIRoot> list = new List<UIRoot>();

    /// <summary>
    /// Constrained by default here: the game's scene sets the manual size and fit flags, which only
    /// count when constrained (Flexible follows the screen height in pixels).
    /// </summary>
    public Scaling scalingStyle = Scaling.Constrained;
    public int manualWidth = 1280;
    public int manualHeight = 720;
    public int minimumHeight = 320;
    public int maximumHeight = 1536;
    public bool fitWidth = false;
    public bool fitHeight = true;

    public Scaling activeScaling
    {
        get
        {
            if (scalingStyle == Scaling.ConstrainedOnMobiles)
            {
                return Application.isMobilePlatform ? Scaling.Constrained : Scaling.Flexible;
            }
            return scalingStyle;
        }
    }

    /// <summary>
    /// Height of the screen in UI units. Constrained: manualHeight, unless only the width must fit or
    /// both must and the screen is narrower than manualWidth x manualHeight, then the height that
    /// makes manualWidth fill the width. Flexible: the screen height clamped to the min and max.
    /// </summary>
    public int activeHeight
    {
        get
        {
            Vector2 screen = NGUITools.screenSize;
            float aspect = screen.y > 0f ? screen.x / screen.y : 1f;
            if (activeScaling == Scaling.Flexible)
            {
                int h = Mathf.RoundToInt(screen.y);
                if (h < minimumHeight)
                {
                    return minimumHeight;
                }
                return h > maximumHeight ? maximumHeight : h;
            }
            float design = manualHeight > 0 ? (float)manualWidth / manualHeight : 1f;
            bool byWidth = fitWidth && (!fitHeight || aspect < design);
            if (byWidth && aspect > 0f)
            {
                return Mathf.RoundToInt(manualWidth / aspect);
            }
            return manualHeight;
        }
    }

    /// <summary>
    /// Sets the root's scale to 2 / activeHeight.
    /// </summary>
    public void UpdateScale()
    {
        int h = activeHeight;
        if (h <= 0)
        {
            return;
        }
        float s = 2f / h;
        Transform t = transform;
        Vector3 ls = t.localScale;
        if (Mathf.Abs(ls.x - s) > 1e-7f || Mathf.Abs(ls.y - s) > 1e-7f || Mathf.Abs(ls.z - s) > 1e-7f)
        {
            t.localScale = new Vector3(s, s, s);
        }
    }

    protected virtual void Awake()
    {
        UpdateScale();
    }

    protected virtual void OnEnable()
    {
        if (!list.Contains(this))
        {
            list.Add(this);
        }
    }

    protected virtual void OnDisable()
    {
        list.Remove(this);
    }

    protected virtual void Start()
    {
        UpdateScale();
    }

    protected virtual void Update()
    {
        UpdateScale();
    }
}
