/*
 * Keeps the coin balance and the chosen saw and laser indices as PlayerPrefs ints, each 0 when
 * unset. Each coin change reads the saved balance and writes back the result, e.g. 10 coins with
 * AddCoins(5) saves 15.
 */
using UnityEngine;

public static class PlayerPrefsManager
{
	private const string COINS = "Coins";

	private const string CURRENT_SAW = "CurrentSaw";

	private const string CURRENT_LASER = "CurrentLaser";

	public static int GetCoins()
	{
		return PlayerPrefs.GetInt(COINS, 0);
	}

	public static void AddCoins(int coins)
	{
		PlayerPrefs.SetInt(COINS, GetCoins() + coins);
	}

	public static void DecreaseCoins(int coins)
	{
		PlayerPrefs.SetInt(COINS, GetCoins() - coins);
	}

	public static int GetCurrentSaw()
	{
		return PlayerPrefs.GetInt(CURRENT_SAW, 0);
	}

	public static void SetCurrentSaw(int index)
	{
		PlayerPrefs.SetInt(CURRENT_SAW, index);
	}

	public static int GetCurrentLaser()
	{
		return PlayerPrefs.GetInt(CURRENT_LASER, 0);
	}

	public static void SetCurrentLaser(int index)
	{
		PlayerPrefs.SetInt(CURRENT_LASER, index);
	}
}
