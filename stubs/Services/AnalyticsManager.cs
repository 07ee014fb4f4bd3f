// Stand-in of the analytics service: records the events it was asked to send.
using System.Collections.Generic;

public static class AnalyticsManager
{
    // Arguments of every OnLevelFail / OnSawUsed call, in order; a test clears them.
    public static List<string> LevelFails = new List<string>();
    public static List<string> SawsUsed = new List<string>();

    public static void OnLevelFail(string reason)
    {
        LevelFails.Add(reason);
    }

    public static void OnSawUsed(string saw)
    {
        SawsUsed.Add(saw);
    }
}
