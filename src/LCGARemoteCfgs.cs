/*
 * Stores three ad settings in PlayerPrefs, each read with a built-in default when no value is
 * saved: ad on is 0 (off), first ad is 90 and frequency is 60. UpdateConfigs copies remote values
 * from LCGARemoteSettings under the keys ad_on, first_ad and freq_ad, passing the currently stored
 * value as each default.
 */
using UnityEngine;
using UnityEngine.UI;

public class LCGARemoteCfgs
{
	public static void UpdateConfigs()
	{
		LCGARemoteCfgs.m_isUpdate = true;
		LCGARemoteCfgs.SetAdOn(LCGARemoteSettings.GetBool(LCGARemoteCfgs.remote_ad_on, LCGARemoteCfgs.IsAdOn()));
		LCGARemoteCfgs.SetFirstAd(LCGARemoteSettings.GetInt(LCGARemoteCfgs.remote_first_ad, LCGARemoteCfgs.GetFirstAd()));
		LCGARemoteCfgs.SetFreqAd(LCGARemoteSettings.GetInt(LCGARemoteCfgs.remote_freq_ad, LCGARemoteCfgs.GetFreqAd()));
	}

	public static void Init()
	{
	}

	public static int GetFirstAd()
	{
		return PlayerPrefs.GetInt("ad_first_ad", LCGARemoteCfgs.first_ad);
	}

	public static void SetFirstAd(int v)
	{
		PlayerPrefs.SetInt("ad_first_ad", v);
	}

	public static int GetFreqAd()
	{
		return PlayerPrefs.GetInt("ad_freq_ad", LCGARemoteCfgs.freq_ad);
	}

	public static void SetFreqAd(int v)
	{
		PlayerPrefs.SetInt("ad_freq_ad", v);
	}

	public static bool IsAdOn()
	{
		// Only a stored 1 counts as on.
		return PlayerPrefs.GetInt("ad_adOn", LCGARemoteCfgs.ad_on) == 1;
	}

	public static void SetAdOn(bool isOn)
	{
		PlayerPrefs.SetInt("ad_adOn", isOn ? 1 : 0);
	}

	public const int ad_on = 0;

	public const int first_ad = 90;

	public const int freq_ad = 60;

	public const string remote_ad_on = "ad_on";

	public const string remote_first_ad = "first_ad";

	public const string remote_freq_ad = "freq_ad";

	private static bool m_isUpdate;
}
