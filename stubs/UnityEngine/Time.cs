// Stand-in of the Unity engine: Time, advanced by EngineHost.Step (deltaTime = step * timeScale).
namespace UnityEngine
{
    public static class Time
    {
        internal static double s_time;
        internal static float s_deltaTime;
        internal static float s_unscaledDeltaTime;
        internal static int s_frameCount;

        public static float time { get { return (float)s_time; } }

        public static float deltaTime { get { return s_deltaTime; } }

        public static float unscaledDeltaTime { get { return s_unscaledDeltaTime; } }

        public static float timeScale { get; } = 1f;
    }
}
