/*
 * Shows a modal tip dialog, built from a Resources prefab under the UI root, with either one
 * button (Ok) or two buttons. ShowDialog returns the window and runs callbacks when a button is
 * clicked. TryShowCoroutineDialog opens only when no dialog is open and returns an integer handle;
 * a coroutine polls that handle with IsOkClicked or IsCancelClicked, then passes it to HideDialog.
 * The open count, the latest handle, the clicked flags and the close-on-click settings are static,
 * so only the most recent coroutine dialog can be polled. Opening a dialog raises the UICamera
 * raycast force count, and each button press lowers it.
 */
using UnityEngine;
using System;

public class BasicTipWindow : MonoBehaviour
{
    [SerializeField]
    private UILabel LabelContent = null;
    [SerializeField]
    private UILabel LabelButton = null;
    [SerializeField]
    private UILabel LabelTitle = null;

    public GameObject BtnConfirm = null;
    public GameObject BtnOK = null;
    public GameObject BtnCancel = null;
    public Action OnClick = null;
    public Action OnCancel = null;

    private bool _OpenForCoroutine = false;
    /// <summary>
    /// These flags are static, so the instance properties below change them for every window.
    /// </summary>
    private static bool _OnClickOkToClose = true;
    private static bool _OnClickCancelToClose = true;
    public bool OnClickOkToClose {
        get { return _OnClickOkToClose; }
        set { _OnClickOkToClose = value; }
    }

    public bool OnClickCancelToClose {
        get { return _OnClickCancelToClose; }
        set { _OnClickCancelToClose = value; }
    }

    //오류창 핸들등
    private static int _CurTipWindowHandle = -1;
    public static int CurTipWindow {
        get { return _CurTipWindowHandle; }
    }

    private static UnityEngine.Object PrefabWindow = null;

    /// <summary>
    /// Windows from ShowDialog decrement this count when clicked; coroutine windows decrement it
    /// only in HideDialog.
    /// </summary>
    private static int _OpenWindowCount = 0;
    public static bool hasAnyOpenDialog {
        get { return _OpenWindowCount > 0; }
    }

    public static int OpenedWindowCount {
        get { return _OpenWindowCount; }
    }

    static bool _OKButtonHasClicked = false;
    static bool _CancelButtonHasClicked = false;
    static BasicTipWindow _NetTipWindow = null;
    static int _LastTipWindowHandle;
    BasicTipWindowType _LastWindowType = BasicTipWindowType.Ok;

    /// <summary>
    /// Example: if the latest handle is 4, this returns 5. It returns -1 while any dialog is open,
    /// including one from ShowDialog.
    /// </summary>
    public static int TryShowCoroutineDialog(BasicTipWindowType windowType, string wwwError, string title = null, string okLabel = null, string cancelLabel = null)
    {
        if (hasAnyOpenDialog == false)
        {
            _CurTipWindowHandle = _LastTipWindowHandle = _LastTipWindowHandle + 1;
            _NetTipWindow = CreateWindow ();
            _NetTipWindow.InitializeDialog(windowType, wwwError, title, okLabel, cancelLabel, null, null, true);
            return _LastTipWindowHandle;
        }
        else {
            return -1;
        }
    }

    public static BasicTipWindow ShowDialog(BasicTipWindowType windowType, string wwwError, string title, string okLabel = null, string cancelLabel = null, Action okAction = null, Action cancelAction = null)
    {
        BasicTipWindow window = CreateWindow();
        window.InitializeDialog(windowType, wwwError, title, okLabel, cancelLabel, okAction, cancelAction, false);
        return window;
    }

    private static BasicTipWindow CreateWindow()
    {
        if (PrefabWindow == null)
        {
            PrefabWindow = Resources.Load ("UI/BasicTipWindow");
        }

        GameObject obj = UnityEngine.Object.Instantiate (PrefabWindow) as GameObject;
        Transform trans = obj.transform;

        trans.parent = AppMain.Instance.UIRoot.transform;
        trans.localScale = Vector3.one;
        trans.localPosition = Vector3.zero;
        trans.localEulerAngles = Vector3.zero;
        UIPanel panel = obj.GetComponent<UIPanel>();
        panel.ParentHasChanged();
        panel.MoveToUnderTopmost(10);

        return obj.GetComponent<BasicTipWindow>();
    }

    /// <summary>
    /// A handle other than the latest counts as clicked. After HideDialog advances handle 5 to 6,
    /// polling 5 returns true.
    /// </summary>
    public static bool IsOkClicked(int tipWindowHandle)
    {
        if (tipWindowHandle != _LastTipWindowHandle) {
            return true;
        } else if (tipWindowHandle == _LastTipWindowHandle) {
            return _OKButtonHasClicked;
        } else {
            return false;
        }
    }

    public static bool IsCancelClicked(int tipWindowHandle)
    {
        if (tipWindowHandle == _LastTipWindowHandle) {
            return _CancelButtonHasClicked;
        } else {
            return false;
        }
    }

    /// <summary>
    /// Only the matching handle lowers the open count and advances the latest handle, which
    /// invalidates that handle. The caller's variable is reset to -1 in every case. The window
    /// object is not destroyed here.
    /// </summary>
    public static void HideDialog(ref int windowHandle)
    {
        if (windowHandle == _LastTipWindowHandle) {
            _CurTipWindowHandle = -1;
            _OpenWindowCount--;
            _LastTipWindowHandle++;
        }

        windowHandle = -1;
    }

    /// <summary>
    /// The clicked flags are static, so opening any window clears the result of the one before it.
    /// </summary>
    private void InitializeDialog(BasicTipWindowType windowType, string content, string title, string okLabel, string cancelLabel, Action okAction, Action cancelAction, bool openForCoroutine)
    {
        _OpenWindowCount++;
        _OpenForCoroutine = openForCoroutine;

        UICamera.IncRaycastForceEnableCount();
        _OKButtonHasClicked = false;
        _CancelButtonHasClicked = false;
        _LastWindowType = windowType;

        LabelContent.text = content;
	    // In dev-meta mode, the window type name is appended to the text.
	    if( AppMain.Instance.HasDevMeta() ) {
		    LabelContent.text = content + "  " + windowType.ToString();
	    }

        if (String.IsNullOrEmpty(title) == false) {
            LabelTitle.text = title;
        } else {
			LabelTitle.text = BootStringTable.Get("BtnOk");
        }

        if (windowType == BasicTipWindowType.Ok) {
            if (String.IsNullOrEmpty(okLabel) == false) {
                SetButtonText(BtnConfirm, okLabel);
            } else {
				SetButtonText(BtnConfirm, BootStringTable.Get("BtnOk"));
            }
            BtnOK.SetActive(false);
            BtnCancel.SetActive(false);
            BtnConfirm.SetActive(true);
        } else {
            // A custom okLabel also sets the cancel button to cancelLabel, even when cancelLabel
            // is null.
            if (String.IsNullOrEmpty(okLabel) == false) {
                SetButtonText(BtnOK, okLabel);
                SetButtonText(BtnCancel, cancelLabel);
            } else if (windowType == BasicTipWindowType.Retry_Ignore) {
				SetButtonText(BtnOK, BootStringTable.Get("BtnRetry"));
				SetButtonText(BtnCancel, BootStringTable.Get("BtnIgnore"));
            } else if (windowType == BasicTipWindowType.Relogin_QuitApp ){
				SetButtonText(BtnOK, BootStringTable.Get("BtnReLogin"));
				SetButtonText(BtnCancel, BootStringTable.Get("BtnQuitApp"));
			} else if (windowType == BasicTipWindowType.Retry_QuitApp){
				SetButtonText(BtnOK, BootStringTable.Get("BtnRetry"));
				SetButtonText(BtnCancel, BootStringTable.Get("BtnQuitApp"));
            } else if (windowType == BasicTipWindowType.Ok_Cancel ) {
				SetButtonText(BtnOK, BootStringTable.Get("BtnOk"));
				SetButtonText(BtnCancel, BootStringTable.Get("BtnCancel"));
			} else {
				SetButtonText(BtnOK, BootStringTable.Get("BtnOk"));
				SetButtonText(BtnCancel, BootStringTable.Get("BtnCancel"));
			}

            BtnOK.SetActive(true);
            BtnCancel.SetActive(true);
            BtnConfirm.SetActive(false);
        }

        OnClick = okAction;
        OnCancel = cancelAction;
    }

    /// <summary>
    /// If the button has no child named "Label" with a UILabel, the text is left unchanged.
    /// </summary>
    private void SetButtonText(GameObject btn, string text)
    {
        Transform trans = btn.transform;
        Transform childTrans = trans.FindChild("Label");
        if (childTrans != null) {
            UILabel label = childTrans.GetComponent<UILabel>();
            if (label != null) {
                label.text = text;
            }
        }
    }

    public static string GetWWWErrorTip(string wwwError)
    {
        if (NetClient.IsResourceNotFound(wwwError)) {
            return BootStringTable.Get("NetResourceNotFound");
        } else if (NetClient.IsNetUnreachable(wwwError, 1000f)) {
            return BootStringTable.Get("NetNotAvailable");
        } else {
            return BootStringTable.Get("NetGeneralError");
        }
    }

    /// <summary>
    /// A coroutine dialog records the click for polling; any other dialog lowers the open count
    /// here. The callback runs before the window closes.
    /// </summary>
    public void OnButtonClick()
    {
        UICamera.DecRaycastForceEnableCount();

        if (_OpenForCoroutine) {
            _OKButtonHasClicked = true;
        } else {
            _OpenWindowCount--;
        }

        if (OnClick != null) {
            OnClick();
        }

        if (OnClickOkToClose) {
            DoClose ();
        }
    }

    public void OnBtnClickCancel()
    {
        UICamera.DecRaycastForceEnableCount();

        if (_OpenForCoroutine) {
            _CancelButtonHasClicked = true;
        } else {
            _OpenWindowCount--;
        }

        if (OnCancel != null) {
            OnCancel();
        }

        if (OnClickCancelToClose) {
            DoClose ();
        }

        // On QuitApp window types, the app exits after Cancel, even when close-on-cancel is off.
        if (_LastWindowType == BasicTipWindowType.Retry_QuitApp || _LastWindowType == BasicTipWindowType.Relogin_QuitApp) {
            NativeUtils.Exit();
        }
    }

    private void DoClose()
    {
        // Destroy takes effect at the end of the frame, so the window is deactivated first to hide
        // it at once.
        base.gameObject.SetActive (false);
        UnityEngine.Object.Destroy (base.gameObject);

        _NetTipWindow = null;
    }
}
