// Stand-in of the Unity engine: Handheld.Vibrate counts in EngineHost.VibrateCount.
namespace UnityEngine
{
    public static class Handheld
    {
        public static void Vibrate()
        {
            EngineHost.VibrateCount++;
        }
    }
}
