/*
 * A timer driven by frame time: while running, each Update adds deltaTime and calls the Lua tick
 * function every Delay seconds. A positive RepeatCount stops it after that many ticks and then
 * calls the completion function; 0 repeats until stopped. Its owner must call Update every frame.
 * The timer owns its Lua functions and disposes them when they are replaced or when it is
 * destroyed.
 */
using UnityEngine;
using SLua;

public class Timer
{ 
    public int RepeatCount = 0;
    private LuaFunction _TimerCallback;
    private LuaFunction _TimerCompleteCallback;
    public int WndHandle = -1;
    public float Delay = 0.5f;

    private float Stamp = 0;
    // current timer count
    public int CurrentCount { get; private set; }

    public bool Running {get; private set; }

    public Timer(float delay = 0.5f, int repeatCount = 0)
    {
        Delay = delay;
        RepeatCount = repeatCount;
        CurrentCount = 0;
        Running = false;
    }

    public void SetTimerCallback(LuaFunction timerCallback)
    {
        // The old function is disposed only if it is a different reference, so setting the same
        // one again keeps it valid.
        if (_TimerCallback != timerCallback && _TimerCallback != null)
        {
            _TimerCallback.Dispose();
        }
        _TimerCallback = timerCallback;
    }

    public void SetCompleteCallback(LuaFunction timerCompleteCallback)
    {
        if (_TimerCompleteCallback != timerCompleteCallback && _TimerCompleteCallback != null)
        {
            _TimerCompleteCallback.Dispose();
        }
        _TimerCompleteCallback = timerCompleteCallback;
    }

    public void Reset()
    {
        Stop();
        CurrentCount = 0;
        Stamp = 0;
    }

    /// <summary>
    /// To run again, a counted timer that has finished needs Reset first; Start alone returns
    /// without running.
    /// </summary>
    public void Start()
    {
        // no callback function
        if (_TimerCallback == null && _TimerCompleteCallback == null)
        {
            return;
        }

        if (RepeatCount > 0 && CurrentCount >= RepeatCount)
        {
            return;
        }

        Running = true;
    }

    public void Stop()
    {
        Running = false;
    }


    public void Update()
    {
        if (Running)
        {
            Stamp += Time.deltaTime;

            // Strictly greater, so exactly Delay does not fire. Keeping the overshoot holds the
            // pace, e.g. Delay 0.5 and Stamp 0.53 fire and leave 0.03. At most one tick fires per
            // frame.
            if (Stamp > Delay)
            {
                Stamp -= Delay;
                CurrentCount++;

                if (_TimerCallback != null)
                {
                    _TimerCallback.call();
                }

                if (RepeatCount > 0 && CurrentCount >= RepeatCount)
                {
                    Stop();

                    if (_TimerCompleteCallback != null)
                    {
                        _TimerCompleteCallback.call();
                    }
                }
            }
        }
    }

    public void Destroy()
    {
        Stop();
        if (_TimerCallback != null)
        {
            _TimerCallback.Dispose();
            _TimerCallback = null;
        }
        if (_TimerCompleteCallback != null)
        {
            _TimerCompleteCallback.Dispose();
            _TimerCompleteCallback = null;
        }
    }
}
