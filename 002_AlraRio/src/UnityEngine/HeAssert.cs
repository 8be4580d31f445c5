/*
 * Logs an error when the condition is false; outside UNITY_EDITOR builds, calls and their argument
 * expressions are removed.
 */
using System.Diagnostics;

namespace UnityEngine
{
    public class HeAssert
    {
        [Conditional("UNITY_EDITOR")]
        public static void Assert(bool comparison)
        {
            if (!comparison)
            {
                Debug.LogError("Assertion failed");
            }
        }
    }
}
