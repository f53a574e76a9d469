// Stand-in for the Unity engine: frame time, advanced by the frame loop (EngineLoop).
using System;
using System.Diagnostics;

namespace UnityEngine
{
    /// <summary>
    /// Time advances only by what the frame loop passes to BeginFrame, scaled by timeScale but
    /// never capped: Unity limits deltaTime to maximumDeltaTime, and this stub has no such limit.
    /// </summary>
    public static class Time
    {
        static readonly Stopwatch clock_ = Stopwatch.StartNew();
        static float time_, unscaledTime_, deltaTime_, unscaledDeltaTime_, fixedTime_;
        static float fixedDeltaTime_ = 0.02f, timeScale_ = 1f;
        static int frameCount_;
        static bool inFixedStep_;

        public static float time { get { return inFixedStep_ ? fixedTime_ : time_; } }
        public static float deltaTime { get { return inFixedStep_ ? fixedDeltaTime_ : deltaTime_; } }
        public static float unscaledTime { get { return unscaledTime_; } }
        public static float unscaledDeltaTime { get { return unscaledDeltaTime_; } }
        public static float fixedTime { get { return fixedTime_; } }
        public static float fixedDeltaTime { get { return fixedDeltaTime_; } set { fixedDeltaTime_ = Math.Max(value, 0.0001f); } }
        public static float timeScale { get { return timeScale_; } set { timeScale_ = Math.Max(value, 0f); } }
        public static int frameCount { get { return frameCount_; } }
        public static float realtimeSinceStartup { get { return (float)clock_.Elapsed.TotalSeconds; } }

        internal static void BeginFrame(float dt)
        {
            frameCount_++;
            unscaledDeltaTime_ = dt;
            unscaledTime_ += dt;
            deltaTime_ = dt * timeScale_;
            time_ += deltaTime_;
        }
        internal static void BeginFixedStep() { fixedTime_ += fixedDeltaTime_; inFixedStep_ = true; }
        internal static void EndFixedStep() { inFixedStep_ = false; }
        internal static void Reset()
        {
            time_ = unscaledTime_ = deltaTime_ = unscaledDeltaTime_ = fixedTime_ = 0f;
            fixedDeltaTime_ = 0.02f; timeScale_ = 1f; frameCount_ = 0; inFixedStep_ = false;
        }
    }
}
