/*
 * Shows a modal prompt with a title, content text and one to three buttons, built from a prefab
 * under the app's UI root. ShowDialog creates the window through CreateWindow, then
 * InitializeDialog fills the labels, lays out and activates the buttons and stores one callback
 * per button. Each button handler releases the raycast force-enable count taken at initialization,
 * runs its callback if set, and destroys the window.
 */
using System;
using UnityEngine;

public class UpdateWindow : MonoBehaviour
{
    [SerializeField]
    private UILabel LabelContent;

    [SerializeField]
    private UILabel LabelTitle;

    public GameObject BtnOne;

    public GameObject BtnTwo;

    public GameObject BtnThree;

    public Action OnOne = null;

    public Action OnTwo = null;

    public Action OnThree = null;

    /// <summary>
    /// Loaded from Resources on the first CreateWindow call and reused by every later window.
    /// </summary>
    private static UnityEngine.Object PrefabWindow;

    public static UpdateWindow ShowDialog(UpdateWindowType windowType,
      string content, string title, string oneLabel, string twoLabel, string threeLabel, Action oneAction, Action twoAction, Action threelAction)
    {
        var Window = CreateWindow();
        Window.InitializeDialog(windowType, content, title, oneLabel, twoLabel, threeLabel, oneAction, twoAction, threelAction);
        return Window;
    }

    private static UpdateWindow CreateWindow()
    {
        if (PrefabWindow == null)
        {
            PrefabWindow = Resources.Load("UI/UpdateWindow");
        }

        // The local transform is reset after reparenting so the window sits centred and unscaled
        // under the UI root.
        var gameObject = Instantiate(PrefabWindow) as GameObject;
        var transform = gameObject.transform;
        transform.parent = AppMain.Instance.UIRoot.transform;
        transform.localScale = Vector3.one;
        transform.localPosition = Vector3.zero;
        transform.localEulerAngles = Vector3.zero;
        var panel = gameObject.GetComponent<UIPanel>();
        // The panel is told of its new parent before being moved to the basic tip layer, just
        // under the topmost one.
        panel.ParentHasChanged();
        panel.MoveToUnderTopmost(Constants.BasicTipWindowLayerUnderTopMost);
        return gameObject.GetComponent<UpdateWindow>();
    }

    private void InitializeDialog(UpdateWindowType windowType, string content, string title, string oneLabel, string twoLabel, string threeLabel, Action oneAction, Action twoAction, Action threelAction)
    {
        // Each button handler decrements this count once, so it stays balanced only when the
        // window closes through a button.
        UICamera.IncRaycastForceEnableCount();

        // Null or empty text leaves the prefab's own label text in place.
        if (!string.IsNullOrEmpty(content))
        {
            LabelContent.text = content;
        }

        if (!string.IsNullOrEmpty(title))
        {
            LabelTitle.text = title;
        }

        // Buttons are laid out along x: One at 0, Two at 0 and 100, Three at -200, 0 and 200; an
        // unlisted type leaves positions as in the prefab.
        switch (windowType)
        {
            case UpdateWindowType.One:
                {
                    SetButtonText(BtnOne, oneLabel, 0f);
                    BtnOne.SetActive(true);
                    BtnTwo.SetActive(false);
                    BtnThree.SetActive(false);
                }
                break;
            case UpdateWindowType.Two:
                {
                    SetButtonText(BtnOne, oneLabel, 0f);
                    SetButtonText(BtnTwo, twoLabel, 100f);
                    BtnOne.SetActive(true);
                    BtnTwo.SetActive(true);
                    BtnThree.SetActive(false);
                }
                break;
            case UpdateWindowType.Three:
                {
					SetButtonText(BtnOne, oneLabel, -200f);
					SetButtonText(BtnTwo, twoLabel, 0f);
					SetButtonText(BtnThree, threeLabel, 200f);
                    BtnOne.SetActive(true);
                    BtnTwo.SetActive(true);
                    BtnThree.SetActive(true);
                }
                break;
        }
		// This overrides the switch for button two: it is hidden only for type One and shown for
		// every other value.
		BtnTwo.SetActive(windowType != UpdateWindowType.One);
        OnOne = oneAction;
        OnTwo = twoAction;
        OnThree = threelAction;
    }

    /// <summary>
    /// A button without a child named "Label" or without a UILabel on it is still moved, but its
    /// text is left unchanged.
    /// </summary>
    private void SetButtonText(GameObject btn, string text, float x)
    {
        btn.transform.localPosition = new Vector3(x, 0f, 0f);
        var label = btn.transform.FindChild("Label");
        if (label != null)
        {
            var uiLabel = label.GetComponent<UILabel>();
            if (uiLabel != null)
            {
                uiLabel.text = text;
            }
        }
    }

    /// <summary>
    /// The callback runs before the window is destroyed, so it can still read this window's state.
    /// </summary>
    public void OnButtonOneClick()
    {
        UICamera.DecRaycastForceEnableCount();
        if (OnOne != null)
        {
            OnOne();
        }
        DoClose();
    }

    public void OnButtoTwoClick()
    {
        UICamera.DecRaycastForceEnableCount();
        if (OnTwo != null)
        {
            OnTwo();
        }
        DoClose();
    }

    public void OnButtoThreeClick()
    {
        UICamera.DecRaycastForceEnableCount();
        if (OnThree != null)
        {
            OnThree();
        }
        DoClose();
    }

    /// <summary>
    /// Destroy is deferred to the end of the frame, so deactivating first hides the window at once.
    /// </summary>
    private void DoClose()
    {
        gameObject.SetActive(false);
        Destroy(gameObject);
    }
}
