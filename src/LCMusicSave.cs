/*
 * Keeps sound and music on/off flags in static fields that Init loads from PlayerPrefs and each
 * toggle saves as 1 or 0. Both flags default to on when nothing is saved, and Init must run before
 * the flags are read.
 */
using UnityEngine;

public static class LCMusicSave
{
	public static void Init()
	{
		LCMusicSave.SoundIsOn = (PlayerPrefs.GetInt(LCMusicSave.SOUND_ON, 1) == 1);
		LCMusicSave.MusicIsOn = (PlayerPrefs.GetInt(LCMusicSave.MUSIC_ON, 1) == 1);
	}

	public static void ToggleSound()
	{
		LCMusicSave.SoundIsOn = !LCMusicSave.SoundIsOn;
		PlayerPrefs.SetInt(LCMusicSave.SOUND_ON, LCMusicSave.SoundIsOn ? 1 : 0);
	}

	public static void ToggleMusic()
	{
		LCMusicSave.MusicIsOn = !LCMusicSave.MusicIsOn;
		PlayerPrefs.SetInt(LCMusicSave.MUSIC_ON, LCMusicSave.MusicIsOn ? 1 : 0);
	}

	private const string MUSIC_ON = "MUSIC_ON";

	private const string SOUND_ON = "SOUND_ON";

	public static bool SoundIsOn;

	public static bool MusicIsOn;
}
