/*
 * Static settings for ad timing and rating pop-ups. Each getter returns 0, and each setter does
 * nothing, as do the two Firebase methods. The constants pair default values with key strings; for
 * example, first_ad_seconds is 40 and its key is "first_ad_seconds".
 */
using UnityEngine;

public class LCRemoteCfgs
{
	public static void AddToFirebase()
	{
	}

	public static void UpdateFromFirebase()
	{
	}

	/// <summary>
	/// Returns 0, which equals the default_ad constant.
	/// </summary>
	public static int GetDefaultAd()
	{
		return 0;
	}

	public static void SetDefaultAd(int v)
	{
	}

	public static int GetFirstAdSeconds()
	{
		return 0;
	}

	public static int GetFirstAdLevel()
	{
		return 0;
	}

	public static int GetAdFequencySeconds()
	{
		return 0;
	}

	public static int GetAdFequencyLevels()
	{
		return 0;
	}

	public static void SetFirstAdSeconds(int v)
	{
	}

	public static void SetFirstAdLevel(int v)
	{
	}

	public static void SetAdFequencySeconds(int v)
	{
	}

	public static void SetAdFequencyLevels(int v)
	{
	}

	public static int GetRatingPopUp()
	{
		return 0;
	}

	public static void SetRatingPopUp(int v)
	{
	}

	public static int GetPleaseRatePopUp()
	{
		return 0;
	}

	public static void SetPleaseRatePopUp(int v)
	{
	}

	/// <summary>
	/// Default values; each has a matching key string further down.
	/// </summary>
	public const int default_ad = 0;

	public const int first_ad_seconds = 40;

	public const int ad_frequency_seconds = 40;

	public const int first_ad_level = 1;

	public const int ad_frequency_levels = 1;

	public const int rating_pop_up = 2;

	public const int please_rate_pop_up = 5;

	/// <summary>
	/// Key strings for the values above, one per default.
	/// </summary>
	public const string remoteDefault_ad = "defaulf_ad";

	public const string remoteFirst_ad_seconds = "first_ad_seconds";

	public const string remoteAd_frequency_seconds = "ad_frequency_seconds";

	public const string remoteFirst_ad_level = "first_ad_level";

	public const string remoteAd_frequency_levels = "ad_frequency_levels";

	public const string remote_rating_pop_up = "rating_pop_up";

	public const string remote_please_rate_pop_up = "please_rate_pop_up";
}
