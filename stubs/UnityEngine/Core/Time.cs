// Stand-in for UnityEngine (Time): clocks advanced by EngineHost.RunFrame (fixed 1/60 s per frame unless EngineHost.UseRealTime).
using System;

namespace UnityEngine
{
    public sealed class Time
    {
        internal static float s_Time, s_DeltaTime, s_UnscaledDeltaTime, s_FixedTime, s_Realtime;
        internal static int s_FrameCount;
        internal static bool s_InFixedStep;
        static float s_TimeScale = 1f;
        static float s_FixedDeltaTime = 0.02f;
        static float s_MaximumDeltaTime = 1f / 3f;

        // Game-time clocks; inside FixedUpdate, time/deltaTime answer the fixed step's values (like Unity).
        public static float time { get { return s_InFixedStep ? s_FixedTime : s_Time; } }
        public static float deltaTime { get { return s_InFixedStep ? s_FixedDeltaTime : s_DeltaTime; } }
        public static float unscaledDeltaTime { get { return s_UnscaledDeltaTime; } }
        public static int frameCount { get { return s_FrameCount; } }

        // With EngineHost.UseRealTime the wall clock since start; otherwise the unscaled game clock, so that
        // waits written against it follow the frames.
        public static float realtimeSinceStartup { get { return EngineHost.UseRealTime ? (float)EngineHost.WallSeconds : s_Realtime; } }

        public static float timeScale
        {
            get { return s_TimeScale; }
            set
            {
                if (value < 0f || value > 100f) throw new ArgumentException("Time.timeScale is out of range. Needs to be between 0 and 100.");
                s_TimeScale = value;
            }
        }

        public static float fixedDeltaTime
        {
            get { return s_FixedDeltaTime; }
            set { s_FixedDeltaTime = Math.Max(0.0001f, value); }
        }

        public static float maximumDeltaTime
        {
            get { return s_MaximumDeltaTime; }
            set { s_MaximumDeltaTime = Math.Max(s_FixedDeltaTime, value); }
        }

        internal static void Advance(float unscaledDelta, float wall)
        {
            s_FrameCount++;
            s_UnscaledDeltaTime = unscaledDelta;
            s_DeltaTime = unscaledDelta * s_TimeScale;
            s_Time += s_DeltaTime;
            s_Realtime = wall >= 0f ? wall : s_Realtime + unscaledDelta;
        }

        internal static void ResetClock()
        {
            s_Time = s_DeltaTime = s_UnscaledDeltaTime = s_FixedTime = s_Realtime = 0f;
            s_FrameCount = 0;
            s_InFixedStep = false;
            s_TimeScale = 1f;
        }
    }
}
