/*
 * String constants for an ads game identifier and two ad placement names.
 */
namespace Info {
    public class UnityAds  {
        public const string GAME_ID = "YOUR_UNITY_ADS_GAME_ID";
        public const string INTERSTITIAL = "video";
        public const string REWARED_VIDEO = "rewardedVideo";

    }
}
