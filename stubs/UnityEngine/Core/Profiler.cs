// Stand-in for UnityEngine (Profiler in UnityEngine.Profiling, and the older UnityEngine.Profiler): samples are
// no-ops; memory figures come from this process (managed heap and working set).
using System;
using System.Diagnostics;

namespace UnityEngine.Profiling
{
    public sealed class Profiler
    {
        public static bool supported { get { return false; } }
        public static bool enabled { get; set; }
        public static string logFile { get; set; }
        public static bool enableBinaryLog { get; set; }
        public static int maxNumberOfSamplesPerFrame { get; set; }
        public static uint usedHeapSize { get { return (uint)Math.Min(uint.MaxValue, GC.GetTotalMemory(false)); } }
        public static long usedHeapSizeLong { get { return GC.GetTotalMemory(false); } }

        public static void BeginSample(string name) { }
        public static void BeginSample(string name, Object targetObject) { }
        public static void EndSample() { }
        public static void AddFramesFromFile(string file) { }

        public static int GetRuntimeMemorySize(Object o) { return 0; }
        public static long GetRuntimeMemorySizeLong(Object o) { return 0; }
        public static uint GetMonoHeapSize() { return (uint)Math.Min(uint.MaxValue, GetMonoHeapSizeLong()); }
        public static long GetMonoHeapSizeLong() { return Math.Max(GC.GetTotalMemory(false), Process.GetCurrentProcess().PrivateMemorySize64 / 2); }
        public static uint GetMonoUsedSize() { return (uint)Math.Min(uint.MaxValue, GC.GetTotalMemory(false)); }
        public static long GetMonoUsedSizeLong() { return GC.GetTotalMemory(false); }
        public static uint GetTotalAllocatedMemory() { return (uint)Math.Min(uint.MaxValue, GetTotalAllocatedMemoryLong()); }
        public static long GetTotalAllocatedMemoryLong() { return Process.GetCurrentProcess().WorkingSet64; }
        public static uint GetTotalReservedMemory() { return (uint)Math.Min(uint.MaxValue, GetTotalReservedMemoryLong()); }
        public static long GetTotalReservedMemoryLong() { return Process.GetCurrentProcess().PrivateMemorySize64; }
        public static uint GetTotalUnusedReservedMemory() { return (uint)Math.Max(0, GetTotalReservedMemoryLong() - GetTotalAllocatedMemoryLong()); }
        public static long GetTotalUnusedReservedMemoryLong() { return Math.Max(0, GetTotalReservedMemoryLong() - GetTotalAllocatedMemoryLong()); }
    }
}

namespace UnityEngine
{
    // The pre-5.5 name (BindUnity registers Lua_UnityEngine_Profiler); same behaviour as UnityEngine.Profiling.Profiler.
    public sealed class Profiler
    {
        public static bool supported { get { return false; } }
        public static bool enabled { get { return Profiling.Profiler.enabled; } set { Profiling.Profiler.enabled = value; } }
        public static string logFile { get; set; }
        public static bool enableBinaryLog { get; set; }
        public static uint usedHeapSize { get { return Profiling.Profiler.usedHeapSize; } }

        public static void BeginSample(string name) { }
        public static void BeginSample(string name, Object targetObject) { }
        public static void EndSample() { }
        public static void AddFramesFromFile(string file) { }

        public static int GetRuntimeMemorySize(Object o) { return 0; }
        public static uint GetMonoHeapSize() { return Profiling.Profiler.GetMonoHeapSize(); }
        public static uint GetMonoUsedSize() { return Profiling.Profiler.GetMonoUsedSize(); }
        public static uint GetTotalAllocatedMemory() { return Profiling.Profiler.GetTotalAllocatedMemory(); }
        public static uint GetTotalReservedMemory() { return Profiling.Profiler.GetTotalReservedMemory(); }
        public static uint GetTotalUnusedReservedMemory() { return Profiling.Profiler.GetTotalUnusedReservedMemory(); }
    }
}
