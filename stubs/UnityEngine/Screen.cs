// Stand-in of the Unity engine: Screen, the size EngineHost.SetScreen gives (1080x1920 after Reset).
namespace UnityEngine
{
    public static class Screen
    {
        internal static int s_width = 1080;
        internal static int s_height = 1920;

        public static int width { get { return s_width; } }

        public static int height { get { return s_height; } }
    }
}
