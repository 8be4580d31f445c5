using System;
using System.Collections;
using CielaSpike;
using UnityEngine;

namespace GameKit
{
    /// <summary>
    /// MonoBehaviour that can run multithreaded task and use callback to notify once task is complete.
    /// To use this, just simply call Run static method to get the object created.
    /// </summary>
    public class AsyncTaskRunner : MonoBehaviour
    {
        private IEnumerator routine;
        private Action completion;

        /// <summary>
        /// Create this instance.
        /// </summary>
        /// <returns>The created runner.</returns>
        public static AsyncTaskRunner Create()
        {
            // Each runner gets its own GameObject, which is destroyed after completion, so runners
            // never share state.
            var gameObject = new GameObject();
            return gameObject.AddComponent<AsyncTaskRunner>();
        }
 
        /// <summary>
        /// Run the specified routine.
        /// </summary>
        /// <param name="routine">Routine.</param>
        /// <param name="completion">Completion.</param>
        public void Run(IEnumerator routine, Action completion)
        {
            this.routine = routine;
            this.completion = completion;

            StartCoroutine(run());
        }

        /// <summary>
        /// Runs the routine through Thread Ninja, then waits on the Unity thread until the task
        /// ends. completion must not be null, and if it throws the object is not destroyed.
        /// </summary>
        private IEnumerator run()
        {
            Task task;
            this.StartCoroutineAsync(routine, out task);
            yield return StartCoroutine(task.Wait());
            completion();
            Destroy(gameObject);
        }

        /// <summary>
        /// Runs the coroutine.
        /// </summary>
        /// <param name="routine">Routine.</param>
        /// <param name="completion">Completion.</param>
        public static void RunCoroutine(IEnumerator routine, Action completion)
        {
            // The runner is not returned, so completion is the only signal that the work ended.
            Create().Run(routine, completion);
        }
    }
}
