using System;
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

namespace GameKit
{
    /// <summary>
    /// Runs task chains: a chain maps each action to the seconds to wait after it. Reached through
    /// Service&lt;TaskChainService&gt;.SharedInstance, so the chains run on the service's own object
    /// and outlive the objects that started them.
    /// </summary>
    public class TaskChainService : Service<TaskChainService>
    {
        /// <summary>
        /// A new, empty chain. Its entries keep the order they were added in.
        /// </summary>
        public Dictionary<Action, float> TaskQueue()
        {
            return new Dictionary<Action, float>();
        }

        /// <summary>
        /// Runs the first action at once, then each next one after the previous one's seconds; an
        /// action with 0 seconds is followed in the same frame. The chain is copied first, so
        /// adding to it afterwards does not change this run. An action that throws is logged and
        /// the chain goes on.
        /// </summary>
        public void DoTaskChain(Dictionary<Action, float> tasks)
        {
            if (tasks == null || tasks.Count == 0)
            {
                return;
            }
            var steps = new List<KeyValuePair<Action, float>>(tasks);
            StartCoroutine(RunTaskChain(steps));
        }

        private IEnumerator RunTaskChain(List<KeyValuePair<Action, float>> steps)
        {
            foreach (var step in steps)
            {
                try
                {
                    if (step.Key != null)
                    {
                        step.Key();
                    }
                }
                catch (Exception e)
                {
                    Debug.LogException(e);
                }

                if (step.Value > 0f)
                {
                    yield return new WaitForSeconds(step.Value);
                }
            }
        }
    }
}
