/*
 * Lets Lua create and control timers held by TimerManager through integer handles. CreateTimer
 * ties a new timer to a window and returns its handle. Every other call looks the timer up again
 * by handle and does nothing, or returns false or 0, when the handle is unknown. Callbacks, delay
 * and repeat count are set through the handle before or after Start, and Destroy removes the timer
 * from the manager.
 */
using UnityEngine;
using SLua;

[CustomLuaClass]
public class TimerWrap
{
    public static int CreateTimer(int wnd, float delay)
    {
        // Delays below 0.01, including zero and negative values, are replaced by 0.5; for example
        // 0.005 becomes 0.5, while 0.01 stays 0.01.
        delay = delay < 0.01 ? 0.5f : delay;
        int timer = TimerManager.AddTimer(wnd, delay);
        return timer;
    }

    public static void RegisterTimerEvent(int handle, LuaFunction timerCallback)
    {
        Timer timer = TimerManager.GetTimer(handle);
        if (timer != null)
        {
            timer.SetTimerCallback(timerCallback);
        }
    }

    public static void RegisterTimerCompleteEvent(int handle, LuaFunction callback)
    {
        Timer timer = TimerManager.GetTimer(handle);
        if (timer != null)
        {
            timer.SetCompleteCallback(callback);
        }
    }

    public static void SetDelay(int handle, float delay)
    {
        Timer timer = TimerManager.GetTimer(handle);
        if (timer != null)
        {
            // SetDelay has no such floor, so it can still give an existing timer a delay below
            // 0.01.
            timer.Delay = delay;
        }
    }

    public static void SetRepeatCount(int handle, int repeat)
    {
        Timer timer = TimerManager.GetTimer(handle);
        if (timer != null)
        {
            timer.RepeatCount = repeat;
        }
    }

    public static void Start(int handle)
    {
        Timer timer = TimerManager.GetTimer(handle);
        if (timer != null)
        {
            timer.Start();
        }
    }

    public static bool Running(int handle)
    {
        Timer timer = TimerManager.GetTimer(handle);
        if (timer != null)
        {
            // An unknown or destroyed handle reads as not running.
            return timer.Running;
        }
        return false;
    }

    public static void Stop(int handle)
    {
        Timer timer = TimerManager.GetTimer(handle);
        if (timer != null)
        {
            timer.Stop();
        }
    }

    public static void Reset(int handle)
    {
        Timer timer = TimerManager.GetTimer(handle);
        if (timer != null)
        {
            timer.Reset();
        }
    }

    public static int CurrentCount(int handle)
    {
        Timer timer = TimerManager.GetTimer(handle);
        if (timer != null)
        {
            return timer.CurrentCount;
        }
        // An unknown handle reports a count of 0, the same as a timer that has not fired yet.
        return 0;
    }


    public static void Destroy(int handle)
    {
        // After removal, every other method here treats the handle as unknown.
        TimerManager.RemoveTimer(handle);
    }
}
