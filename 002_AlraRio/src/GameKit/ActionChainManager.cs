using System;
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

namespace GameKit
{
    /// <summary>
    /// A chain of steps run in order by Execute: plain actions, waits, and asynchronous steps that
    /// are handed a continuation and hold the chain until it is called. The manager is a component
    /// on the object given to Create, so the chain dies with that object. It removes itself when
    /// the chain has run or is disabled; a chain runs once.
    /// </summary>
    public class ActionChainManager : MonoBehaviour
    {
        private class Step
        {
            public Action Action;
            public Action<Action> AsyncAction;
            public float WaitSeconds;
        }

        private readonly List<Step> _Steps = new List<Step>();
        private bool _Executing = false;
        private bool _Finished = false;
        // Set when Create had no object and made one; it is destroyed with the chain.
        private bool _OwnsGameObject = false;

        /// <summary>
        /// Adds a new chain to go. With a null object the chain gets an object of its own.
        /// </summary>
        public static ActionChainManager Create(GameObject go)
        {
            bool owns = false;
            if (go == null)
            {
                go = new GameObject("__ActionChain_");
                owns = true;
            }
            var manager = go.AddComponent<ActionChainManager>();
            manager._OwnsGameObject = owns;
            return manager;
        }

        public bool IsExecuting
        {
            get { return _Executing; }
        }

        public bool IsFinished
        {
            get { return _Finished; }
        }

        public ActionChainManager Add(Action action)
        {
            _Steps.Add(new Step { Action = action });
            return this;
        }

        /// <summary>
        /// The step gets a continuation; the chain goes on when it is called (at once if it is
        /// called inside the step). Later calls of the same continuation do nothing.
        /// </summary>
        public ActionChainManager Add(Action<Action> action)
        {
            _Steps.Add(new Step { AsyncAction = action });
            return this;
        }

        public ActionChainManager Wait(float seconds)
        {
            _Steps.Add(new Step { WaitSeconds = seconds });
            return this;
        }

        /// <summary>
        /// Runs the steps up to the first wait at once. Steps added while the chain runs are run
        /// after the others. A second Execute, or one after Disable, does nothing.
        /// </summary>
        public void Execute()
        {
            if (_Executing || _Finished)
            {
                return;
            }
            _Executing = true;
            StartCoroutine(RunSteps());
        }

        /// <summary>
        /// Stops the chain: no further step runs, and a pending continuation does nothing.
        /// </summary>
        public void Disable()
        {
            if (_Finished)
            {
                return;
            }
            StopAllCoroutines();
            Finish();
        }

        private IEnumerator RunSteps()
        {
            for (int i = 0; i < _Steps.Count; i++)
            {
                if (_Finished)
                {
                    yield break;
                }
                Step step = _Steps[i];
                if (step.Action != null)
                {
                    Run(step.Action);
                }
                else if (step.AsyncAction != null)
                {
                    bool done = false;
                    bool failed = false;
                    try
                    {
                        step.AsyncAction(() => { done = true; });
                    }
                    catch (Exception e)
                    {
                        // A step that throws never calls its continuation; the chain goes on.
                        Debug.LogException(e);
                        failed = true;
                    }
                    while (!done && !failed)
                    {
                        yield return null;
                        if (_Finished)
                        {
                            yield break;
                        }
                    }
                }
                else if (step.WaitSeconds > 0f)
                {
                    yield return new WaitForSeconds(step.WaitSeconds);
                }
            }
            Finish();
        }

        private static void Run(Action action)
        {
            try
            {
                action();
            }
            catch (Exception e)
            {
                Debug.LogException(e);
            }
        }

        private void Finish()
        {
            _Finished = true;
            _Executing = false;
            _Steps.Clear();
            if (_OwnsGameObject)
            {
                Destroy(gameObject);
            }
            else
            {
                Destroy(this);
            }
        }
    }
}
