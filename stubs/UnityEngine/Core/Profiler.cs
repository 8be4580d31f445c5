// Stand-in for UnityEngine (Profiler in UnityEngine.Profiling, and the older UnityEngine.Profiler): no member is called.

namespace UnityEngine.Profiling
{
    public sealed class Profiler
    {
    }
}

namespace UnityEngine
{
    // The pre-5.5 name (BindUnity registers Lua_UnityEngine_Profiler).
    public sealed class Profiler
    {
    }
}
