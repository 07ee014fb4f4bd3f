// Stand-in of the Unity engine: Input, the mouse (button 0) that EngineHost.SetMouse drives.
namespace UnityEngine
{
    public static class Input
    {
        internal static Vector3 s_mousePosition;
        internal static bool s_button;
        internal static bool s_down;
        internal static bool s_up;

        public static Vector3 mousePosition { get { return s_mousePosition; } }

        public static bool GetMouseButton(int button)
        {
            // Other buttons always read false, unlike Unity.
            return button == 0 && s_button;
        }

        public static bool GetMouseButtonDown(int button)
        {
            return button == 0 && s_down;
        }

        public static bool GetMouseButtonUp(int button)
        {
            return button == 0 && s_up;
        }
    }
}
