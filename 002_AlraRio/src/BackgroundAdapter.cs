/*
 * Stretches a background widget to fill wide screens and wraps it in its own panel on one fixed
 * layer. Start does nothing and disables the component unless the screen is wide and the layout is
 * not Center. Otherwise it moves the widget to layer 25 and widens it when the screen is wider
 * than the widget's aspect ratio. It then calls CreateBackgroundPanel, which acts only on iPhone X
 * layouts.
 */
using UnityEngine;

[RequireComponent (typeof(UIWidget))]
public class BackgroundAdapter : MonoBehaviour
{
    public UIWidget mWidget;
    public bool AutoCreatePanel = true;

    public static readonly int LayerId = 25;

    public void Start ()
    {
        if (LayoutManager.IsWideScreen == false ||
            LayoutManager.CurrentLayout == LayoutType.Center)
        {
            this.enabled = false;
            return;
        }

        this.mWidget = GetComponent<UIWidget> ();

        // レイヤーを置き換えておく
        this.mWidget.gameObject.layer = LayerId;

        // 比率
        Vector2 screenSize = NGUITools.screenSize;
        float ratio = screenSize.x / screenSize.y;

        // 縦幅だけを伸ばすとアスペクト比を壊す
        // 横幅を引き伸ばす
        if (mWidget.keepAspectRatio == UIWidget.AspectRatioSource.BasedOnHeight &&
            mWidget.aspectRatio < ratio)
        {
            mWidget.keepAspectRatio = UIWidget.AspectRatioSource.BasedOnWidth;
            mWidget.width = Mathf.RoundToInt (AppMain.Instance.UIRoot.activeHeight * ratio);
        }

        if (AutoCreatePanel == true)
        {
            CreateBackgroundPanel (this.gameObject);
        }
    }

    /// <summary>
    /// No new panel is made when the nearest parent panel is already on LayerId.
    /// </summary>
    static public void CreateBackgroundPanel (GameObject go)
    {
        if (LayoutManager.IsiPhoneX == false ||
            LayoutManager.CurrentLayout == LayoutType.Center)
        {
            return;
        }

        UIRect widget = go.GetComponent<UIRect> ();
        if (widget == null)
        {
            return;
        }

        UIPanel parent = NGUITools.FindInParents<UIPanel>(widget.cachedTransform);
        if (parent == null || parent.gameObject.layer != LayerId)
        {
            Transform oldParent = widget.transform.parent;
            GameObject panelObj = new GameObject ("BackgroundPanel");
            panelObj.layer = LayerId;
            panelObj.transform.parent = oldParent;
            panelObj.transform.localScale = Vector3.one;

            UIPanel panel = panelObj.AddComponent<UIPanel>();
            panel.depth = widget.depth;

            // Setting transform.parent keeps the world transform, so the local scale is saved and
            // then restored afterwards.
            Vector3 scale = widget.transform.localScale;
            widget.transform.parent = panelObj.transform;
            widget.transform.localScale = scale;
            widget.ParentHasChanged ();
        }
    }
}
