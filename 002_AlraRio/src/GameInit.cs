/*
 * Boots the game from a component on the UI root. Awake logs startup timing, resets user-tracking
 * state and sets up screen layout. Start then runs a one-time setup of the platform SDK, the app
 * core, the preloader window and a touch-effect object. Each frame it updates AppMain and then
 * runs actions queued with InvokeLater once their frame delay has passed. Quit, focus and pause
 * events go to user tracking, AppMain, its registered callbacks and PlayerPrefs saving.
 */
using System;
using System.Collections.Generic;
using UnityEngine;

[RequireComponent(typeof(CatchException))]
public class GameInit : MonoBehaviour
{
    private static uint GAME_ID = 2592;
    public GameObject PreloaderWindow;

    private bool _isInitGame = false;

    [NonSerialized] public SdkPlatformBridge sdkPlatformBridge;
    public Camera MainCamera;
    public Camera SubCamera;
    public SdkPlatformManager sdkManager;

    public GameObject SystemFont;


    private void Awake()
    {
        Application.stackTraceLogType = StackTraceLogType.ScriptOnly;

        // Startup time in whole milliseconds: 1.234 seconds since start is logged as 1234.
        var t = (int) (Time.realtimeSinceStartup * 1000);
        int i = 0;
        var tmpString1 =
            string.Format("TestinLog-Event>>>> ID Times, Key {0}, Value {1}", "firstclick", i.ToString());
        var tmpString2 = string.Format("TestinLog-Event>>>> ID Times, Key {0}, Value {1}", "logo", t.ToString());
        Util.LogInfo("TestinExternalLog", tmpString1);
        Util.LogInfo("TestinExternalLog", tmpString2);

        UserTracker.Logout(true);
        UserTracker.UserPerformance(10);
        UserTracker.IsFirstOpen = false;


        ComponentUtil.GetComponent<CatchException>(gameObject);
        var uiRoot = this.GetComponent<UIRoot>();


        /***** 自适应初始化 *****/
        LayoutManager.Init(uiRoot, MainCamera, SubCamera);
    }

    void InitTencentTest()
    {
    }


    void Start()
    {
        InitGame();
    }

    private void InitGame()
    {
        // 单次初始化
        if (this._isInitGame)
            return;

        // The flag is set before any step runs, so a later call returns even if a step below
        // throws.
        _isInitGame = true;

        sdkPlatformBridge = new SdkPlatformBridge();
        // The SDK is set up before AppMain.InitializeApp runs.
        sdkManager.CallInit(sdkPlatformBridge);
        UserTracker.UserPerformance(20);


        AppMain.InitializeApp(this);
        LayoutManager.OnScreenResize();

        if (PreloaderWindow != null)
        {
            PreloaderWindow.SetActive(true);
        }


        // Must come after AppMain.InitializeApp, because it hands the new object to
        // AppMain.Instance.
        InitTouchEffect();

        InitTencentTest();

        AppsFlyerHelper.Instance.Init();
    }


    void InitTouchEffect()
    {
        var go = NGUITools.AddChild(this.gameObject);
        go.name = "TouchEffector";
        var te = go.AddComponent<TouchEffect>();
        te.MainCamera = MainCamera;

        AppMain.Instance.SetTouchEffector(go);
    }

    void Update()
    {
        if (AppMain.Instance != null)
        {
            AppMain.Instance.Update();
        }

        // Deferred actions run after AppMain's update in the same frame.
        ExecuteLaterAction();
    }


    static LinkedList<LaterAction> _LaterAction = new LinkedList<LaterAction>();

    /// <summary>
    /// Walks the queue once per frame. A node whose lastFrame is 0 or less runs and is removed, and
    /// every other node counts down by one. With the default frame of 1, an action is decremented
    /// on the first pass and runs on the second. node.Next is read after the action runs, so
    /// actions it appends are reached in the same pass. If an action throws, it stays queued and
    /// the nodes after it wait until the next frame.
    /// </summary>
    static void ExecuteLaterAction()
    {
        var node = _LaterAction.First;
        while (node != null)
        {
            var action = node.Value;
            if (action.lastFrame <= 0)
            {
                action.action();
                var tmp = node;
                node = node.Next;
                _LaterAction.Remove(tmp);
            }
            else
            {
                action.lastFrame--;
                node = node.Next;
            }
        }
    }

    /// <summary>
    /// A frame of 0 runs on the very next pass. A frame of n waits n passes, then runs on the one
    /// after.
    /// </summary>
    public static void InvokeLater(Action action, int frame = 1)
    {
        var a = new LaterAction(action, frame);
        _LaterAction.AddLast(a);
    }


    void OnApplicationQuit()
    {
        UserTracker.Logout(false);


        if (AppMain.Instance != null)
        {
            AppMain.Instance.OnApplicationQuit();
        }

        if (AppMain.Instance != null && AppMain.Instance.GetQuitCallback() != null)
        {
            AppMain.Instance.GetQuitCallback().call();
        }
        // Prefs are saved last, after AppMain and the quit callback have run.
        PlayerPrefs.Save();
    }

    private void OnApplicationFocus(bool hasFocus)
    {
        if (hasFocus)
        {
            UserTracker.Logout(false);
            Superpowered.OnForegournd();
            CheckAutoRotate();
            if (AppMain.Instance != null)
            {
                AppMain.Instance.CheckUpdate();
            }
        }
        else
        {
            UserTracker.Logout(true);
            Superpowered.OnBackground();
            // Prefs are saved whenever the app loses focus, not only on quit.
            PlayerPrefs.Save();
        }
    }

    private void OnApplicationPause(bool pauseStatus)
    {
        if (AppMain.Instance != null && AppMain.Instance.GetPauseCallback() != null)
        {
            AppMain.Instance.GetPauseCallback().call(pauseStatus);
        }
    }

    private void CheckAutoRotate()
    {
        bool isAutoRotate = IsAutoRotate();
        if (isAutoRotate)
        {
            Screen.autorotateToLandscapeLeft = true;
            Screen.autorotateToLandscapeRight = true;
        }
        else
        {
            Screen.autorotateToLandscapeLeft = false;
            Screen.autorotateToLandscapeRight = false;
        }
    }

    /// <summary>
    /// Any exception from the native call is logged and counted as autorotate on, so landscape
    /// autorotation stays enabled.
    /// </summary>
    private bool IsAutoRotate()
    {
        try
        {
            AndroidJavaObject util = new AndroidJavaObject(
                "com.beltedor.kirara.NativeUtil");
            bool res = util.CallStatic<bool>("isAutoRotateOn");
            return res;
        }
        catch (Exception e)
        {
            Debug.Log(e);
            return true;
        }
    }
}

internal class LaterAction
{
    public Action action;
    public int lastFrame = 1; //下一帧就执行

    public LaterAction(Action action, int frame)
    {
        this.action = action;
        this.lastFrame = frame;
    }
}
