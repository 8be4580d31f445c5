/*
 * Shows a modal progress window built from a prefab under the app's UI root, and drives its bar,
 * content, title and tip labels. Show loads the prefab once into a static field, instantiates and
 * places it, then Initialize fills the labels and zeroes the bar. Callers then push values through
 * SetProgress, which tweens the bar and closes the window once a call passes 100 or more.
 * Initialize raises the UICamera raycast force-enable count and Close lowers it, so a window's
 * Close balances the raise made when it was shown.
 */
using UnityEngine;

namespace Assets.Scripts.App.UI
{
    public class ProgressWindow : MonoBehaviour
    {

        [SerializeField]
        private UILabel LabelContent;
        [SerializeField]
        private UILabel LabelTip;
        [SerializeField]
        private UIProgressBar ProgressBar;
        [SerializeField]
        private UILabel LabelTitle;

        // 类成员变量
        private static UnityEngine.Object PrefabWindow;
        /// <summary>
        /// Highest progress seen so far, kept in 0–100. The bar is tweened toward this value rather
        /// than toward the raw argument.
        /// </summary>
        private float _progressBar = 0;

        public static ProgressWindow Show(string content, string title)
        {
            ProgressWindow window = CreateWindow();
            window.Initialize(content, title);

            return window;
        }

        private static ProgressWindow CreateWindow()
        {
            // 加载并缓存预制体实例
            if (PrefabWindow == null)
            {
                PrefabWindow = Resources.Load("UI/ProgressWindow");
            }

            // Resources.Load returns an Object, so this cast expects the asset at
            // UI/ProgressWindow to be a GameObject carrying both UIPanel and ProgressWindow
            // components.
            GameObject go = UnityEngine.Object.Instantiate(PrefabWindow) as GameObject;
            Transform t = go.transform;

            // 设置父容器
            t.parent = AppMain.Instance.UIRoot.transform;
            t.localScale = Vector3.one;
            t.localPosition = Vector3.zero;
            t.localEulerAngles = Vector3.zero;

            // After reparenting, the panel is told its parent changed and is then moved in the
            // panel order with MoveToUnderTopmost(10).
            UIPanel panel = go.GetComponent<UIPanel>();
            panel.ParentHasChanged();
            panel.MoveToUnderTopmost(10);

            return go.GetComponent<ProgressWindow>();
        }

        public void SetProgress(int progress)
        {
            // Progress only moves forward. After 60, a call with 40 leaves _progressBar at 60, and
            // a call with 150 clamps it to 100.
            if (progress > _progressBar)
            {
                _progressBar = Mathf.Clamp(progress, 0, 100);
            }

            // Zero snaps the bar to empty without a tween, and _progressBar is left as it was.
            if (progress == 0)
            {
                ProgressBar.value = 0;
                return;
            }

            // The tween targets the stored value scaled to the bar's 0–1 range, so 60 becomes 0.6.
            GameKit.TweenValF tween = GameKit.TweenValF.Add(ProgressBar.gameObject, 0.5f, _progressBar / 100f);
            tween.Easing = UTweenEraseHelper.GetErasings(UTweenEaseType.LinearNone);

            // Each call adds its own tween and completion handler. Only a call whose raw argument
            // was 100 or more closes the window when its tween ends.
            tween.OnComplete += delegate ()
            {
                if (progress >= 100)
                {
                    Close();
                }
            };
        }

        public void Close()
        {
            if (gameObject != null)
            {
                UICamera.DecRaycastForceEnableCount();
                gameObject.SetActive(false);
                UnityEngine.Object.Destroy(gameObject);
                // Clearing the cached prefab makes the next Show load it again from Resources.
                PrefabWindow = null;
                _progressBar = 0;
            }
        }

        private void Initialize(string content, string title)
        {
            UICamera.IncRaycastForceEnableCount();

            LabelContent.text = content;
            if (LabelTip != null)
            {
                LabelTip.text = string.Empty;
            }

            // An empty or null title keeps whatever title text the prefab already holds.
            if (!string.IsNullOrEmpty(title))
            {
                LabelTitle.text = title;
            }
            _progressBar = 0;
            ProgressBar.value = 0;
        }

        public void SetTip(string content)
        {
            // Null or empty content leaves the current tip unchanged, so only Initialize empties
            // the tip.
            if (LabelTip != null && !string.IsNullOrEmpty(content))
            {
                LabelTip.text = content;
            }
        }
    }
}
