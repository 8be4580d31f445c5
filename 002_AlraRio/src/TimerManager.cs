/*
 * Keeps Timers in a static dictionary keyed by integer handles. A TimerManager on each window's
 * panel ticks the handles it holds. AddTimer finds the window, gets that panel's manager, stores a
 * new endlessly repeating timer and records its handle. RemoveTimer and panel destruction destroy
 * timers at once but queue the dictionary removal for LateUpdate. Because the queue is shared, any
 * manager's LateUpdate clears it.
 */
using UnityEngine;
using System.Collections.Generic;

public class TimerManager : MonoBehaviour {

    private List<int> TimerList = new List<int>();

    private static int CurrentIndex = 0;
    private static Dictionary<int, Timer> TimerDic = new Dictionary<int, Timer>();
    private static List<int> DestroyList = new List<int>();

    public static int AddTimer(int wnd, float delay)
    {
        GameWindow gameWnd = GameWindow.GetGameWindow(wnd);
        if (gameWnd == null || gameWnd.Panel == null)
        {
            return -1;
        }
        TimerManager timerMgr = ComponentUtil.GetComponent<TimerManager>(gameWnd.Panel.gameObject);
        Timer t = new Timer(delay, 0);
        TimerDic[CurrentIndex] = t;
        t.WndHandle = wnd;
        timerMgr.TimerList.Add(CurrentIndex);

        // Handles start at 0 and the counter increments after each add; -1 means the window or its
        // panel was missing.
        return CurrentIndex ++;
    }

    /// <summary>
    /// The handle stays in the panel's TimerList; Update skips it once LateUpdate has removed it
    /// from the dictionary.
    /// </summary>
    public static void RemoveTimer(int timerHandle)
    {
         Timer t;
         TimerDic.TryGetValue(timerHandle, out t);
         if (t != null)
         {
            t.Destroy();
            t = null;
            DestroyList.Add(timerHandle); 
         }
    }

    public static Timer GetTimer(int handle)
    {
        Timer t;
        TimerDic.TryGetValue(handle, out t);
        return t;
    }

    void Update()
    {
        // Up to the count at the start: a Lua tick may create a timer for this window, which
        // appends to the list.
        for (int i = 0, n = TimerList.Count; i < n; i++)
        {
            int handle = TimerList[i];
            Timer t;
            if (TimerDic.TryGetValue(handle, out t))
            {
                t.Update();
            }
        }
    }

    void OnDestroy()
    {
        foreach (int t in TimerList)
        {
            if (TimerDic.ContainsKey(t))
            {
                Timer to = TimerDic[t];
                if (to != null)
                {
                    to.Destroy();
                }
                DestroyList.Add(t);
            }
        }
        // Called directly because a destroyed component gets no further LateUpdate; this also
        // clears handles queued by other managers.
        LateUpdate();
    }

    void LateUpdate()
    {
        foreach (int item in DestroyList)
        {
            TimerDic.Remove(item);
        }
        DestroyList.Clear();
    }
}
