/*
 * Extension methods wrap an IEnumerator in a Task and start that Task as a coroutine on the given
 * MonoBehaviour, optionally handing the Task back to the caller, while Ninja exposes two shared
 * marker objects.
 */
using System.Collections;
using CielaSpike;
using UnityEngine;

namespace CielaSpike
{
    public static class Ninja
    {
        public static readonly object JumpToUnity = new object();
        public static readonly object JumpBack = new object();
    }

    public static class ThreadNinjaMonoBehaviourExtensions
    {
        public static Coroutine StartCoroutineAsync(this MonoBehaviour behaviour, IEnumerator routine, out Task task)
        {
            task = new Task(routine);
            return behaviour.StartCoroutine(task);
        }

        public static Coroutine StartCoroutineAsync(this MonoBehaviour behaviour, IEnumerator routine)
        {
            Task task;

            // The Task is discarded here, so callers of this overload cannot wait on it.
            return StartCoroutineAsync(behaviour, routine, out task);
        }
    }
}
