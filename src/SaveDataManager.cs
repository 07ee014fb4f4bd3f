/*
 * Keeps level, diamond, key, gift box, tool, skin and vibration progress, mostly as PlayerPrefs
 * ints where 1 means true. Level and skin values go through GameSettings, so they share its saved
 * keys.
 */
using UnityEngine;

public static class SaveDataManager
{
	public const int KEYS_FOR_GIFT_BOX = 3;

	public const int MAX_DIAMOND_LEVEL = 50;

	public static int GetLevelNumber()
	{
		// PlayerLevel counts passed levels, so a fresh save (0) plays level 1.
		return GameSettings.PlayerLevel + 1;
	}

	public static void IncreaseLevel()
	{
		GameSettings.PlayerLevel++;
	}

	public static int GetMaxDiamondLevel()
	{
		return MAX_DIAMOND_LEVEL;
	}

	public static int GetDiamondNumber()
	{
		return PlayerPrefs.GetInt("Diamonds", 0);
	}

	public static void AddDiamond()
	{
		// Each call reads the saved count and writes it back plus one, e.g. 4 becomes 5.
		PlayerPrefs.SetInt("Diamonds", GetDiamondNumber() + 1);
	}

	/// <summary>
	/// The number of diamonds that counts as all of them collected.
	/// </summary>
	public static float GetTotalDiamond()
	{
		// Stored as a float under its own key, 0 when unset.
		return PlayerPrefs.GetFloat("TotalDiamond", 0f);
	}

	public static void SetAllDiamondCollected()
	{
		PlayerPrefs.SetInt("AllDiamondCollected", 1);
	}

	public static int GetUnlockedKeyCount()
	{
		return PlayerPrefs.GetInt("KeyCount", 0);
	}

	public static void IncreaseKeyCount()
	{
		PlayerPrefs.SetInt("KeyCount", GetUnlockedKeyCount() + 1);
	}

	/// <summary>
	/// Enough keys unlock the gift box.
	/// </summary>
	public static void CheckUnlockCanvasKey()
	{
		// With two keys nothing changes; the third key sets the state to 1.
		if (GetUnlockedKeyCount() >= KEYS_FOR_GIFT_BOX)
		{
			SetGiftBoxUnlockedState(1);
		}
	}

	public static bool IsGiftBoxUnlocked()
	{
		return PlayerPrefs.GetInt("GiftBoxUnlocked", 0) == 1;
	}

	public static void SetGiftBoxUnlockedState(int state)
	{
		PlayerPrefs.SetInt("GiftBoxUnlocked", state);
	}

	public static bool IsClipToolUnlocked()
	{
		return PlayerPrefs.GetInt("ClipToolUnlocked", 0) == 1;
	}

	public static ToolType GetCurrentTool()
	{
		// 0 casts to Saw and 1 to Clip, so an unset save means Saw.
		return (ToolType)PlayerPrefs.GetInt("CurrentTool", 0);
	}

	public static bool IsSkinCollected(int type)
	{
		return GameSettings.IsSkinUnlocked(type);
	}

	public static bool IsVibrateUnlocked()
	{
		return PlayerPrefs.GetInt("VibrateUnlocked", 0) == 1;
	}

	public static bool GetVibratePlayer()
	{
		// Unlike the other flags this defaults to 1, so an unset save reads true.
		return PlayerPrefs.GetInt("VibratePlayer", 1) == 1;
	}

	public static void TutorialChecker(int level)
	{
		PlayerPrefs.SetInt("TutorialLevel", level);
	}
}
