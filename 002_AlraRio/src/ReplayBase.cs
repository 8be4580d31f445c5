/*
 * Polls ReplayUtilsWrap for the state of an asynchronous replay operation and reports the outcome
 * to the Lua callback in _luaFunction. Each Invoke* method is run repeatedly by name and stops
 * itself with CancelInvoke of its own name, while WaitForStop is a coroutine that polls for up to
 * ten seconds. When a target state is reached, the method destroys its own GameObject, reads the
 * prepare error code (non-zero means failure), calls the callback with the success flag and clears
 * the reference. Reaching the CLOSE state ends the wait with false, in some methods only when an
 * error code is set.
 */
using UnityEngine;
using System.Collections;
using SLua;

public class ReplayBase : MonoBehaviour
{
    /// <summary>
    /// Lua callback taking one bool, true on success; each completion path sets it to null after
    /// calling it.
    /// </summary>
    public LuaFunction _luaFunction;
    
    private void InvokeStart()
    {
        // Succeeds at any state whose numeric value is at or above RPLSTATE_RECORDING.
        if (ReplayUtilsWrap.ReplayState() >= (int)RPLSTATE.RPLSTATE_RECORDING)
        {
            CancelInvoke("InvokeStart");
            Destroy(gameObject);
            bool sus = true;
            int erc = ReplayUtilsWrap.ReplayPrepareErrorLog();
            if (erc != 0)
            {
                sus = false;
                // A user cancel is logged but still reported as failure.
                if (erc == ERR.USERCANCEL)
                    Debug.Log("User Declined!");
            }
            _luaFunction.call(sus);
            _luaFunction = null;
        }
        // In CLOSE, a zero error code leaves polling running; only a non-zero code ends it with
        // false.
        if (ReplayUtilsWrap.ReplayState() == (int)RPLSTATE.RPLSTATE_CLOSE)
        {
            int erc = ReplayUtilsWrap.ReplayPrepareErrorLog();
            if (erc != 0)
            {
                if (erc == ERR.USERCANCEL)
                    Debug.Log("User Declined!");
                CancelInvoke("InvokeStart");
                Destroy(gameObject);
                _luaFunction.call(false);
                _luaFunction = null;
            }
        }
    }

    /// <summary>
    /// Checks every 0.1 s of scaled time until ten seconds of real time pass; beginTime holds that
    /// deadline. On timeout the callback gets false but the GameObject is not destroyed.
    /// </summary>
    public IEnumerator WaitForStop()
    {
        Debug.Log("InvokeStop:" + ReplayUtilsWrap.ReplayState());
        float beginTime = Time.realtimeSinceStartup + 10.0f;
        while (Time.realtimeSinceStartup < beginTime)
        {
            yield return new WaitForSeconds(0.1f);
            // BEGINUPLOAD or a later state counts as stopped; success then depends only on the
            // error code.
            if (ReplayUtilsWrap.ReplayState() >= (int)RPLSTATE.RPLSTATE_BEGINUPLOAD)
            {
                Destroy(gameObject);
                bool sus = true;
                int erc = ReplayUtilsWrap.ReplayPrepareErrorLog();
                if (erc != 0)
                {
                    sus = false;
                }
                _luaFunction.call(sus);
                _luaFunction = null;
                yield break;
            }
            // CLOSE ends the wait with false whatever the error code, which is only logged.
            if (ReplayUtilsWrap.ReplayState() == (int)RPLSTATE.RPLSTATE_CLOSE)
            {
                int erc = ReplayUtilsWrap.ReplayPrepareErrorLog();
                Debug.Log("InvokeStop Error:" + erc);

                Destroy(gameObject);
                _luaFunction.call(false);
                _luaFunction = null;
                yield break;
            }
        }
        _luaFunction.call(false);
        _luaFunction = null;
    }

    /// <summary>
    /// Repeating form of WaitForStop with the same success and CLOSE rules but no time limit.
    /// </summary>
    private void InvokeStop()
    {
        Debug.Log("InvokeStop:" + ReplayUtilsWrap.ReplayState());

        //表示异步操作已完成      
        if (ReplayUtilsWrap.ReplayState() >= (int)RPLSTATE.RPLSTATE_BEGINUPLOAD)
        {
            CancelInvoke("InvokeStop");

            Destroy(gameObject);
            bool sus = true;
            int erc = ReplayUtilsWrap.ReplayPrepareErrorLog();
            if (erc != 0)
            {
                sus = false;
            }
            _luaFunction.call(sus);
            _luaFunction = null;
        }
        if (ReplayUtilsWrap.ReplayState() == (int)RPLSTATE.RPLSTATE_CLOSE)
        {
            int erc = ReplayUtilsWrap.ReplayPrepareErrorLog();
            Debug.Log("InvokeStop Error:" + erc);
            CancelInvoke("InvokeStop");
            Destroy(gameObject);
            _luaFunction.call(false);
            _luaFunction = null;
        }
    }

    private void InvokeShow()
    {
        // Completes at RPLSTATE_END or any later state.
        if (ReplayUtilsWrap.ReplayState() >= (int)RPLSTATE.RPLSTATE_END)
        {
            CancelInvoke("InvokeShow");
            Destroy(gameObject);
            bool sus = true;
            int erc = ReplayUtilsWrap.ReplayPrepareErrorLog();
            if (erc != 0)
            {
                sus = false;
            }
            _luaFunction.call(sus);
            _luaFunction = null;
        }
        if (ReplayUtilsWrap.ReplayState() == (int)RPLSTATE.RPLSTATE_CLOSE)
        {
            int erc = ReplayUtilsWrap.ReplayPrepareErrorLog();
            if (erc != 0)
            {
                CancelInvoke("InvokeShow");
                Destroy(gameObject);
                _luaFunction.call(false);
                _luaFunction = null;
            }
        }
    }

    private void InvokeRrepare()
    {
        // Completes as soon as preparation is no longer in progress, whatever the state; the CLOSE
        // branch is checked only while preparation is still reported as ongoing.
        if (!ReplayUtilsWrap.ReplayIsReplayPreparing())
        {
            CancelInvoke("InvokeRrepare");
            Destroy(gameObject);
            bool sus = true;
            int erc = ReplayUtilsWrap.ReplayPrepareErrorLog();
            if (erc != 0)
            {
                sus = false;
                if (erc == ERR.USERCANCEL)
                    Debug.Log("User Declined!");
            }
            _luaFunction.call(sus);
            _luaFunction = null;
        }
        else if (ReplayUtilsWrap.ReplayState() == (int)RPLSTATE.RPLSTATE_CLOSE)
        {
            int erc = ReplayUtilsWrap.ReplayPrepareErrorLog();
            if (erc != 0)
            {
                if (erc == ERR.USERCANCEL)
                    Debug.Log("User Declined!");

                CancelInvoke("InvokeRrepare");
                Destroy(gameObject);
                _luaFunction.call(false);
                _luaFunction = null;
            }
        }
    }
}
