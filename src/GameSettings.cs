using UnityEngine;

/// <summary>
/// Saved progress and skin unlocks. The skin index is the same saved value as
/// PlayerPrefsManager's current saw.
/// </summary>
public static class GameSettings
{
	private const string PLAYER_LEVEL = "PlayerLevel";

	private static readonly int[] FREE_SKINS = new int[] { 0 };

	private static readonly int[] FREE_LASER = new int[] { 0 };

	public static int[] FreeSkins
	{
		get { return FREE_SKINS; }
	}

	public static int[] FreeLaser
	{
		get { return FREE_LASER; }
	}

	/// <summary>
	/// Number of levels passed; the level being played is PlayerLevel + 1.
	/// </summary>
	public static int PlayerLevel
	{
		get { return PlayerPrefs.GetInt(PLAYER_LEVEL, 0); }
		set { PlayerPrefs.SetInt(PLAYER_LEVEL, value); }
	}

	public static int SkinIndex
	{
		get { return PlayerPrefsManager.GetCurrentSaw(); }
		set { PlayerPrefsManager.SetCurrentSaw(value); }
	}

	public static bool IsSkinUnlocked(int id)
	{
		return PlayerPrefs.GetInt("SkinUnlocked_" + id, 0) == 1;
	}

	public static void UnlockedSkin(int id)
	{
		PlayerPrefs.SetInt("SkinUnlocked_" + id, 1);
	}

	public static bool IsLaserUnlocked(int id)
	{
		return PlayerPrefs.GetInt("LaserUnlocked_" + id, 0) == 1;
	}

	public static void UnlockedLaser(int id)
	{
		PlayerPrefs.SetInt("LaserUnlocked_" + id, 1);
	}
}
