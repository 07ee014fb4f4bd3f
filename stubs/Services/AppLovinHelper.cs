// Stand-in of the AppLovin ads SDK wrapper: records the rewarded-ad loads it was asked for.
public static class AppLovinHelper
{
    // Number of LoadReward calls; a test resets it.
    public static int LoadRewardCount;

    public static void LoadReward()
    {
        LoadRewardCount++;
    }
}
