/*
 * Gives Lua a screen-recording and broadcast API in which the private Replay* hooks and the query
 * methods have empty bodies or return the fixed values false and 0. The Lua-facing calls Start,
 * Stop and ShowWindow report back through a LuaFunction callback, and Prepare does the same.
 * Start, Stop and ShowWindow each create a new GameObject with a ReplayBase component that holds
 * the callback and runs it through InvokeRepeating or a coroutine. Because ReplayRecordAvailable
 * returns false, Start and Prepare call back false as written.
 */
using SLua;

[CustomLuaClass]
public class ReplayUtilsWrap {

    /// <summary>
    /// TryDiscard compares ReplayState's int result with these values by casting them, so their
    /// order matters: None is 0, the value ReplayState returns.
    /// </summary>
    public enum RecordState
    {
        None,
        Starting,
        Started,
        Stoping,
        Stoped,
        Showed
    }

    private static void ReplayStartRecording(bool macEnable)
    {
    }

    private static void ReplayStopRecording()
    {
    }

    private static void ReplayShowRecordingWindow()
    {
    }

    private static void ReplayDiscardRecording()
    {
    }

    /// <summary>
    /// CanUseReplay, Start and Prepare all depend on this result, so returning false makes each of
    /// them report that recording is unavailable.
    /// </summary>
    public static bool ReplayRecordAvailable()
    {
        return false;
    }

    private static bool ReplayIsMacEnable()
    {
        return false;
    }

    private static void ReplayPrepareToRecord()
    {
    }

    public static bool ReplayIsReplayPreparing()
    {
        return false;
    }

    public static int ReplayPrepareErrorLog()
    {
        return 0;
    }

    /// <summary>
    /// Returns an int rather than a RecordState, so callers compare it with a cast enum value, as
    /// TryDiscard does.
    /// </summary>
    public static int ReplayState()
    {
        return 0;
    }

    //直播
    public static bool isSupportBroadcast()
    {
        return false;
    }

    public static void ReplayInitBroadcast()
    {
    }

    public static void ReplayStartBroadcast()
    {
    }

    public static void ReplayStopBroadcast()
    {
    }

    public static void ReplayPauseBroadcast()
    {
    }

    public static void ReplayResumeBroadcast()
    {
    }

    public static void ReplaySetCamera(bool status)
    {
    }

    public static void ReplaySetCameraPreView(bool status)
    {
    }

    public static void ReplaySetMicrophone(bool status)
    {
    }

    public static void ReplaySetFloatWindow(bool status)
    {
		
    }

    //Replay相关
    public static bool CanUseReplay()
    {
        return ReplayUtilsWrap.ReplayRecordAvailable();
    }

    /// <summary>
    /// Recording starts only when it is available and no preparation is in progress. Otherwise the
    /// callback receives false at once and no GameObject is created.
    /// </summary>
    public static void Start(LuaFunction luaFunction)
    {
        if (ReplayUtilsWrap.ReplayRecordAvailable() && !ReplayUtilsWrap.ReplayIsReplayPreparing())
        {

            ReplayUtilsWrap.ReplayStartRecording(true);

            // A new GameObject is made on every successful call. InvokeRepeating runs the
            // ReplayBase method named InvokeStart at once and then every 0.1 seconds, so that name
            // must match a method on ReplayBase.
            ReplayBase replay = new UnityEngine.GameObject().AddComponent<ReplayBase>();
            replay._luaFunction = luaFunction;
            replay.InvokeRepeating("InvokeStart", 0, 0.1f);
        }
        else
        {
            luaFunction.call(false);
        }
    }
    public static void Stop(LuaFunction luaFunction)
    {
        ReplayUtilsWrap.ReplayStopRecording();
        // Unlike Start, Stop has no guard: it always issues the stop and always creates a
        // ReplayBase whose WaitForStop coroutine receives the callback.
        ReplayBase replay = new UnityEngine.GameObject().AddComponent<ReplayBase>();
        replay._luaFunction = luaFunction;
        replay.StartCoroutine(replay.WaitForStop());
    }
    //录制完视频后选择DiscardAndSave
    public static void ShowWindow(LuaFunction luaFunction)
    {
        ReplayUtilsWrap.ReplayShowRecordingWindow();
        ReplayBase replay = new UnityEngine.GameObject().AddComponent<ReplayBase>();
        replay._luaFunction = luaFunction;
        // Calls InvokeShow with the callback every 0.1 seconds, the same way Start calls
        // InvokeStart.
        replay.InvokeRepeating("InvokeShow", 0, 0.1f);
    }
    public static void Discard()
    {
        ReplayUtilsWrap.ReplayDiscardRecording();
    }

    public static void TryDiscard()
    {
        // ReplayState returns 0, which equals (int)None, so TryDiscard returns here and never
        // reaches the discard call.
        if (ReplayUtilsWrap.ReplayState() == (int)ReplayUtilsWrap.RecordState.None)
        {
            return;
        }

        ReplayUtilsWrap.ReplayDiscardRecording();
    }
    public static bool Hasmac()
    {
        return ReplayUtilsWrap.ReplayIsMacEnable();
    }

    public static void Prepare(LuaFunction luaFunction)
    {
        // Prepare runs no preparation step. It only tells the callback whether recording is
        // available and idle.
        if (ReplayUtilsWrap.ReplayRecordAvailable() && !ReplayUtilsWrap.ReplayIsReplayPreparing())
        {
            luaFunction.call(true);
        }
        else
        {
            luaFunction.call(false);
        }
    }
}
