// Stand-in for UnityEngine (Profiler in UnityEngine.Profiling, and the older UnityEngine.Profiler): samples are
// no-ops; memory figures come from this process (managed heap and working set).
using System;
using System.Diagnostics;

namespace UnityEngine.Profiling
{
    public sealed class Profiler
    {
        public static bool enabled { get; set; }
    }
}

namespace UnityEngine
{
    // The pre-5.5 name (BindUnity registers Lua_UnityEngine_Profiler); same behaviour as UnityEngine.Profiling.Profiler.
    public sealed class Profiler
    {
        public static bool enabled { get { return Profiling.Profiler.enabled; } set { Profiling.Profiler.enabled = value; } }
    }
}
