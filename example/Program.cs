using System;
using UnityEngine;

/// <summary>
/// Plays level 1 with scripted touches and prints what the game shows, up to the next level.
/// </summary>
public static class Program
{
	private const float FRAME = 0.02f;

	private static readonly Vector3 TOUCH = new Vector3(540f, 1000f, 0f);

	private static float s_shownProgress = 1f;

	public static int Main()
	{
		EngineHost.Reset();
		// The player owns screws, so the saw carries its screw.
		Data_Handler.SetInt("ScrewCount", 3);
		LevelManager level = LevelScene.Build();
		Frames(1);
		Console.WriteLine("Level " + level.m_currLevel.Level + " spawned: " + UnityEngine.Object.FindObjectsOfType<Diamond>().Length + " diamonds, key: " + level.m_currLevel.m_hasKey);

		// A tap: the saw starts and the game is ready.
		EngineHost.SetMouse(TOUCH, true);
		Frames(1);
		EngineHost.SetMouse(TOUCH, false);
		Frames(1);
		Console.WriteLine("Tap: saw " + WoodSaw.I.state + ", tutorial shown: " + Tutorial.I.gameObject.activeSelf);

		// A drag 5 px down for 0.4 s, then a hold in place until past 1.35 s.
		EngineHost.SetMouse(TOUCH, true);
		Frames(1);
		EngineHost.SetMouse(TOUCH - new Vector3(0f, 5f, 0f), true);
		Frames(20);
		Console.WriteLine("First cut: screws shown: " + CanvasManager.I.m_inGameUIHandler.m_screws.gameObject.activeSelf);
		Quaternion camera = level.m_cameraView.m_destination.localRotation;
		EngineHost.SetMouse(TOUCH, true);
		Frames(50);
		Console.WriteLine("Hold past 1.35 s: camera turned toward the screw: " + (camera != level.m_cameraView.m_destination.localRotation));
		EngineHost.SetMouse(TOUCH, false);
		Frames(1);
		Console.WriteLine("Release: saw visible: " + level.m_saw.m_isVisible);

		// The saw hits an obstacle, picks up the key and a diamond.
		level.OnCollideWithSaw();
		Frames(1);
		Console.WriteLine("Saw hit: lives left " + Lives(level));
		level.OnCollideWithKey(UnityEngine.Object.FindObjectOfType<Key>());
		Console.WriteLine("Key: keys " + SaveDataManager.GetUnlockedKeyCount());
		level.CollectDiamond(UnityEngine.Object.FindObjectOfType<Diamond>());
		Frames(30);
		Console.WriteLine("Diamond: diamonds " + SaveDataManager.GetDiamondNumber());

		// A drag 20 px down until the level is cut through.
		EngineHost.SetMouse(TOUCH, true);
		Frames(1);
		EngineHost.SetMouse(TOUCH - new Vector3(0f, 20f, 0f), true);
		for (int i = 0; i < 400 && !level.m_winUI.activeSelf; i++)
		{
			Frames(1);
		}
		EngineHost.SetMouse(TOUCH, false);
		Frames(1);
		if (!level.m_winUI.activeSelf)
		{
			Console.WriteLine("The level was not won.");
			return 1;
		}
		Console.WriteLine(level.m_lvlCompletedText.text);
		Console.WriteLine("Diamonds " + SaveDataManager.GetDiamondNumber() + ", keys " + SaveDataManager.GetUnlockedKeyCount() + ", coins " + UIWin.I.m_txtCoins.text);
		level.NextLevel();
		Console.WriteLine("Next level loads " + EngineHost.LoadedScenes[EngineHost.LoadedScenes.Count - 1] + " to play level " + LoadLevel.GetLevelID());
		return EngineHost.LoggedErrors.Count == 0 ? 0 : 1;
	}

	/// <summary>
	/// Steps n frames and prints the saw's progress each time it has moved by a tenth.
	/// </summary>
	private static void Frames(int n)
	{
		for (int i = 0; i < n; i++)
		{
			EngineHost.Step(FRAME);
			if (WoodSaw.I != null && Mathf.Abs(s_shownProgress - WoodSaw.I.m_progress) >= 0.1f)
			{
				s_shownProgress = WoodSaw.I.m_progress;
				Console.WriteLine("  progress " + Mathf.Round(s_shownProgress * 100f) + "%");
			}
		}
	}

	private static int Lives(LevelManager level)
	{
		LifeHandler l = level.m_lifeHandler;
		return (l.m_life01.enabled ? 1 : 0) + (l.m_life02.enabled ? 1 : 0) + (l.m_life03.enabled ? 1 : 0);
	}
}
