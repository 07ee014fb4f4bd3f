// Stand-in of the Unity engine: Application (platform and network from EngineHost; OpenURL is
// recorded in EngineHost.OpenedUrls), RuntimePlatform, NetworkReachability.
namespace UnityEngine
{
    public static class Application
    {
        internal static RuntimePlatform s_platform = RuntimePlatform.OSXEditor;
        internal static NetworkReachability s_reachability = NetworkReachability.ReachableViaLocalAreaNetwork;

        public static bool isPlaying { get { return true; } }

        // Unity's default for a project whose company and product were never set.
        public static string identifier { get { return "com.DefaultCompany.Game"; } }

        public static RuntimePlatform platform { get { return s_platform; } }

        public static NetworkReachability internetReachability { get { return s_reachability; } }

        public static void OpenURL(string url)
        {
            EngineHost.OpenedUrls.Add(url);
        }
    }

    public enum RuntimePlatform
    {
        OSXEditor = 0,
        IPhonePlayer = 8,
        Android = 11
    }

    public enum NetworkReachability
    {
        NotReachable,
        ReachableViaLocalAreaNetwork = 2
    }
}
