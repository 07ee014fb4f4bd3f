/*
 * Reads the saved screw count (0 if unset) and saves any int under a key.
 */
using UnityEngine;

public static class Data_Handler
{
	public static int GetScrewCount()
	{
		return PlayerPrefs.GetInt("ScrewCount", 0);
	}

	public static void SetInt(string key, int value)
	{
		PlayerPrefs.SetInt(key, value);
	}
}
