/*
 * Plays a whole level built by LevelScene.Build, feeding mouse input through EngineHost.SetMouse
 * and advancing frames of F seconds. Play stores the screw count and builds the scene, Touch holds
 * the pointer at one height for some frames, Tap presses and releases, and Drag presses and then
 * holds the pointer lower by some pixels. Results are read back from the level's managers and
 * singletons, from stored preferences, and from EngineHost's records of loaded scenes, logged
 * errors and vibrations. Each test calls EngineHost.Reset before Play, and several set stored
 * values first because the scene reads them while building.
 */
using UnityEngine;
using Xunit;

// A level played through LevelManager in the example's LevelScene, frames stepped.
public class LevelTests
{
	/// <summary>
	/// One frame lasts 0.02 s, so 50 frames make one second; the cooldown tests below step 49
	/// frames (0.98 s) or 51 (1.02 s) to land either side of it.
	/// </summary>
	const float F = 0.02f;

	/// <summary>
	/// ScrewCount is stored before LevelScene.Build so the built level reads it; the one step of F
	/// runs the scene's first frame before any assertion.
	/// </summary>
	static LevelManager Play(int screws = 0)
	{
		Data_Handler.SetInt("ScrewCount", screws);
		LevelManager lm = LevelScene.Build();
		EngineHost.Step(F);
		return lm;
	}

	static void Touch(float y, bool down, int frames)
	{
		EngineHost.SetMouse(new Vector3(540f, y, 0f), down);
		EngineHost.Steps(frames, F);
	}

	static void Tap()
	{
		Touch(1000f, true, 1);
		Touch(1000f, false, 1);
	}

	static void Drag(float px, int frames)
	{
		// The 0.06 s hand into the cut (three frames of F) lets it start before the pointer moves;
		// lowering y by px over the given frames is what cuts deeper.
		Touch(1000f, true, 1);
		Touch(1000f - px, true, frames);
	}

	[Theory]
	[InlineData(2, true)]
	[InlineData(0, false)]
	public void StartSpawnsTheSavedLevelWithDiamondsKeyAndScrew(int screws, bool screwShown)
	{
		EngineHost.Reset();
		LevelManager lm = Play(screws);
		LevelEntity level = lm.m_currLevel;
		Assert.Same(level.transform, lm.m_levelHolder.GetChild(0));
		// Level_1(Clone) is the saved level's prefab copy, and it is the holder's first child.
		Assert.Equal("Level_1(Clone)", level.name);
		Diamond[] diamonds = Object.FindObjectsOfType<Diamond>();
		Assert.Equal(2, diamonds.Length);
		Assert.Equal(level.m_diamondPlacementList[1].position, diamonds[1].transform.position);
		Key key = Object.FindObjectOfType<Key>();
		Assert.Equal(new Vector3(0f, -4f, 0f), key.transform.position);
		Assert.True(key.GetComponent<Collider>().enabled);
		Assert.NotNull(level.ListOfParts[0].m_rgBody);
		Assert.True(lm.m_driller.m_screwDown.gameObject.activeSelf);
		Assert.Equal(screwShown, WoodSaw.I.m_screw.activeSelf);
		Assert.Equal(screwShown, EffectManager.I.m_skinEffect.activeSelf);
		Assert.Empty(EngineHost.LoggedErrors);
	}

	[Fact]
	public void TapOnlyStartsTheSawAndReadiesTheGame()
	{
		EngineHost.Reset();
		LevelManager lm = Play();
		// Before the first tap the saw is in BeforeStart. The tap only moves it to Playing with
		// full progress 1; nothing is cut yet.
		Assert.Equal(WoodSaw.State.BeforeStart, WoodSaw.I.state);
		Tap();
		Assert.Equal(WoodSaw.State.Playing, WoodSaw.I.state);
		Assert.Equal(1f, WoodSaw.I.m_progress);
		Assert.Null(Object.FindObjectOfType<UIHome>());
		Assert.True(Tutorial.I.gameObject.activeSelf);
		Assert.True(lm.m_lvlProgress.gameObject.activeSelf);
		// The failed text is already filled in for level 1 at start, before any loss.
		Assert.Equal("LEVEL 1 FAILED", lm.m_lvlFailedText.text);
		Assert.True(lm.m_keyWorldMarker.gameObject.activeSelf);
		// With no saved screws, the HUD screw counter stays hidden.
		Assert.False(CanvasManager.I.m_inGameUIHandler.m_screws.gameObject.activeSelf);
	}

	[Fact]
	public void DragSawsDeeperHoldTurnsCameraReleaseHidesSawAndPressShowsIt()
	{
		EngineHost.Reset();
		LevelManager lm = Play(screws: 1);
		Tap();
		Drag(5f, 10);
		// A 5 px drag over 10 frames takes progress from 1 to 0.8.
		Assert.Equal(0.8f, WoodSaw.I.m_progress, 3);
		IngameUIHandler hud = CanvasManager.I.m_inGameUIHandler;
		Assert.True(hud.m_screws.m_on.activeSelf);
		Assert.Equal("MORE SCREWS<size=85%>\nWith Ad</size>", hud.m_btnMoreScrew.m_text.text);
		Assert.False(hud.m_skinHand.gameObject.activeSelf);
		Assert.False(Tutorial.I.gameObject.activeSelf);
		Assert.True(CanvasManager.I.m_ingameToolUI.m_toolIcons[(int)ToolType.Saw].activeSelf);
		Quaternion view = lm.m_cameraView.m_destination.localRotation;
		// Touch moves the pointer back to y 1000. Held there, the camera view is unchanged after
		// 56 frames (1.12 s) but has turned by 66 (1.32 s). Going back up does not undo the cut,
		// so progress stays 0.8.
		Touch(1000f, true, 56);
		Assert.Equal(view, lm.m_cameraView.m_destination.localRotation);
		Touch(1000f, true, 10);
		Assert.NotEqual(view, lm.m_cameraView.m_destination.localRotation);
		Assert.Equal(0.8f, WoodSaw.I.m_progress, 3);
		Touch(1000f, false, 1);
		// Releasing hides the saw, and pressing again shows it.
		Assert.False(lm.m_saw.m_isVisible);
		Touch(1000f, true, 1);
		Assert.True(lm.m_saw.m_isVisible);
	}

	[Theory]
	[InlineData(0, true)]
	[InlineData(50, false)]
	public void CuttingTheWholeDistanceWinsOnceAndNextLevelPlaysTheNextOne(int playerLevel, bool nextButton)
	{
		EngineHost.Reset();
		GameSettings.PlayerLevel = playerLevel;
		LevelManager lm = Play();
		Tap();
		// A 20 px drag over 13 frames cuts the whole distance.
		Drag(20f, 13);
		Assert.False(lm.m_gameplayLight.activeSelf);
		Assert.True(lm.m_lvlCompletedText.gameObject.activeSelf);
		// 130 frames (2.6 s) later the win UI is up, showing 5 coins; no interstitial ad has been
		// shown.
		EngineHost.Steps(130, F);
		Assert.True(lm.m_winUI.activeSelf);
		Assert.Equal("LEVEL 1 COMPLETED", lm.m_lvlCompletedText.text);
		Assert.Equal("5", UIWin.I.m_txtCoins.text);
		Assert.Equal(lm.m_currLevel.m_finishedCamPoint.position, lm.m_cameraView.m_target.position);
		Assert.Equal(nextButton, UIIngame.I.m_nextLevelButton.gameObject.activeSelf);
		Assert.Equal(nextButton ? 0 : 1, GameCenterManager.I.ShownLeaderboards.Count);
		Assert.Equal(!nextButton, lm.m_winEffect.m_pSys.isPlaying);
		Assert.Equal(0, AdManager.I.ShowInterCount);
		// Coins are stored and PlayerLevel raised only after 200 more frames (4 s).
		EngineHost.Steps(200, F);
		Assert.Equal(5, PlayerPrefsManager.GetCoins());
		Assert.Equal(playerLevel + 1, GameSettings.PlayerLevel);
		lm.NextLevel();
		// The next level's ID is two above the starting PlayerLevel, because the win has already
		// raised PlayerLevel by one.
		Assert.Equal(playerLevel + 2, LoadLevel.GetLevelID());
	}

	[Fact]
	public void ThreeHitsPastTheCooldownLoseAndBlockTheWin()
	{
		EngineHost.Reset();
		LevelManager lm = Play();
		Tap();
		// A second hit in the same frame falls inside the cooldown, so only life01 is lost.
		lm.OnCollideWithSaw();
		lm.OnCollideWithSaw();
		Assert.False(lm.m_lifeHandler.m_life01.enabled);
		Assert.True(lm.m_lifeHandler.m_life02.enabled);
		// Each 51-frame wait (1.02 s) clears the cooldown. The third counted hit removes life03
		// and shows the death panel.
		EngineHost.Steps(51, F);
		lm.OnCollideWithSaw();
		EngineHost.Steps(51, F);
		Assert.False(LCDeath().activeSelf);
		lm.OnCollideWithSaw();
		Assert.False(lm.m_lifeHandler.m_life03.enabled);
		Assert.True(LCDeath().activeSelf);
		// Even after a full cut, a lost level shows the lose UI, pays no coins and keeps
		// PlayerLevel at 0.
		Drag(20f, 80);
		Assert.True(lm.m_loseUI.activeSelf);
		Assert.Equal("LEVEL 1 FAILED", lm.m_lvlFailedText.text);
		Assert.False(lm.m_winUI.activeSelf);
		Assert.Equal(0, PlayerPrefsManager.GetCoins());
		Assert.Equal(0, GameSettings.PlayerLevel);
	}

	static GameObject LCDeath()
	{
		return Object.FindObjectOfType<LCUIPaper>().m_deathPanel;
	}

	[Fact]
	public void CollectedDiamondsFlyToTheCounterAndGivenOnesComeFromThePool()
	{
		EngineHost.Reset();
		PlayerPrefs.SetFloat("TotalDiamond", 2f);
		LevelManager lm = Play();
		Diamond[] level = Object.FindObjectsOfType<Diamond>();
		// With a delay of 0.1, the diamond is marked collected at once. It is still visible after
		// 0.4 s and has reached the counter marker, hidden and counted, by 0.8 s.
		lm.CollectDiamond(level[0], 0.1f);
		Assert.True(level[0].isCollected);
		EngineHost.Steps(20, F);
		Assert.True(level[0].gameObject.activeSelf);
		Assert.Equal(0, PlayerPrefs.GetInt("AllDiamondCollected", 0));
		EngineHost.Steps(20, F);
		Assert.False(level[0].gameObject.activeSelf);
		Assert.Equal(lm.m_diamondWorldMarker.position, level[0].transform.position);
		Assert.Equal(1, SaveDataManager.GetDiamondNumber());

		Vector3 pos = new Vector3(4f, 0f, 0f);
		// Giving zero diamonds still shows the top info bar but moves nothing.
		lm.GiveDiamonds(pos, 0);
		Assert.True(UITopInfo.I.gameObject.activeSelf);
		Assert.NotEqual(pos + Vector3.up * 2f, level[1].transform.position);
		// Giving two leaves two Diamond objects in the scene, so the level's own diamonds are
		// reused. They are moved to 2 units above pos with the inactive icon on.
		lm.GiveDiamonds(pos, 2);
		Diamond[] all = Object.FindObjectsOfType<Diamond>();
		Assert.Equal(2, all.Length);
		Assert.Equal(pos + Vector3.up * 2f, level[1].transform.position);
		Assert.Equal(pos + Vector3.up * 2f, all[1].transform.position);
		Assert.True(all[1].m_inactiveIcon.activeSelf);
		// With TotalDiamond stored as 2, this second collection sets AllDiamondCollected to 1.
		lm.CollectDiamond(level[1]);
		Assert.Equal(1, PlayerPrefs.GetInt("AllDiamondCollected", 0));
	}

	[Fact]
	public void KeyGoesToTheSpinnerAndCounts()
	{
		EngineHost.Reset();
		LevelManager lm = Play();
		Key key = Object.FindObjectOfType<Key>();
		// The key is parented to the spinner and its collider turned off. The spark plays at the
		// key's position moved to z −0.1, and the pickup clip is the first one-shot sound played.
		lm.OnCollideWithKey(key);
		Assert.Same(lm.m_saw.aniKeyGetSpinner, key.transform.parent);
		Assert.False(key.GetComponent<Collider>().enabled);
		Assert.Equal(new Vector3(0f, -4f, -0.1f), EffectManager.I.m_keySpark.transform.position);
		Assert.True(EffectManager.I.m_keySpark.isPlaying);
		Assert.Equal(0.5f, lm.m_saw.m_keyPieceAppearTimer);
		Assert.Equal(1, SaveDataManager.GetUnlockedKeyCount());
		Assert.True(CanvasManager.I.m_inGameUIHandler.m_keys.m_on.activeSelf);
		Assert.Same(SoundManager.I.m_clipKeyPickup, SoundManager.I.m_sfxSource.PlayedOneShots[0]);
	}

	[Theory]
	[InlineData(1, 1)]
	[InlineData(0, 0)]
	public void SawHitBreaksVibratesAndIgnoresHitsForOneSecond(int vibrateUnlocked, int vibrations)
	{
		EngineHost.Reset();
		// Vibration happens only when VibrateUnlocked is 1.
		PlayerPrefs.SetInt("VibrateUnlocked", vibrateUnlocked);
		LevelManager lm = Play();
		lm.OnCollideWithSaw();
		Assert.True(EffectManager.I.m_breakEffect.isPlaying);
		Assert.Equal(vibrations, EngineHost.VibrateCount);
		// A hit 49 frames (0.98 s) later is ignored; two more frames (1.02 s in all) and the next
		// hit counts, logging a second "saw" fail.
		EngineHost.Steps(49, F);
		lm.OnCollideWithSaw();
		Assert.Single(AnalyticsManager.LevelFails);
		EngineHost.Steps(2, F);
		lm.OnCollideWithSaw();
		Assert.Equal(new[] { "saw", "saw" }, AnalyticsManager.LevelFails);
	}

	[Theory]
	[InlineData(0, 0, 1)]
	[InlineData(1, 0, 0)]
	[InlineData(1, 1, 1)]
	public void NextLevelFadesLoadsTheSceneAndAsksForARewardAd(int keys, int giftBox, int rewardLoads)
	{
		EngineHost.Reset();
		PlayerPrefs.SetInt("KeyCount", keys);
		PlayerPrefs.SetInt("GiftBoxUnlocked", giftBox);
		LevelManager lm = Play();
		lm.NextLevel();
		Assert.True(CanvasManager.I.m_windowUI.m_fade.activeSelf);
		Assert.Equal(new[] { "LoadLevel1Scene" }, EngineHost.LoadedScenes);
		Assert.Equal(rewardLoads, AppLovinHelper.LoadRewardCount);
	}

	[Fact]
	public void CheatsRaiseOrReplayTheLevel()
	{
		EngineHost.Reset();
		// At level 18, replay loads LoadLevel1Scene, and next raises PlayerLevel to 19 and loads
		// LoadLevel2Scene.
		GameSettings.PlayerLevel = 18;
		LevelManager lm = Play();
		lm.CheatReplayLevel();
		lm.CheatNextLevel();
		Assert.Equal(19, GameSettings.PlayerLevel);
		Assert.Equal(new[] { "LoadLevel1Scene", "LoadLevel2Scene" }, EngineHost.LoadedScenes);
	}

	[Fact]
	public void ToggleRobotActivatesItWhenOnAndLogsEitherWay()
	{
		EngineHost.Reset();
		LevelManager lm = Play();
		// Each call flips the static USE_ROBOT and logs "paint". Turning it on activates the
		// robot. The robot is deactivated by hand before the second call and stays off, so turning
		// off does not re-activate it.
		lm.ToggleRobot();
		Assert.True(LevelManager.USE_ROBOT);
		Assert.True(lm.m_lazerRobot.gameObject.activeSelf);
		lm.m_lazerRobot.gameObject.SetActive(false);
		lm.ToggleRobot();
		Assert.False(LevelManager.USE_ROBOT);
		Assert.False(lm.m_lazerRobot.gameObject.activeSelf);
		Assert.Equal(new[] { "paint", "paint" }, AnalyticsManager.SawsUsed);
	}

	[Fact]
	public void UpdateSkinSetsLayersAndWoodMaterial()
	{
		EngineHost.Reset();
		LevelManager lm = Play();
		Renderer wood = lm.m_currLevel.Woodpart.m_renderers[0];
		Material own = wood.sharedMaterial;
		Material chosen = new Material(Shader.Find("Standard"));
		CouchManager.current_wood = chosen;
		CouchManager.wood_color = new Color(1f, 0f, 0f, 1f);
		// With skin type 4, the holder and the level's first child go to layer 2. The wood gets a
		// red-tinted material that is not chosen itself, and chosen stays white.
		setskin.currentType = 4;
		lm.UpdateSkin(reset: false);
		Assert.Equal(2, lm.m_levelHolder.gameObject.layer);
		Assert.Equal(2, lm.m_currLevel.transform.GetChild(0).gameObject.layer);
		Assert.NotSame(chosen, wood.sharedMaterial);
		Assert.Equal(new Color(1f, 0f, 0f, 1f), wood.sharedMaterial.color);
		Assert.Equal(Color.white, chosen.color);
		// Resetting gives the wood its own shared material back.
		lm.UpdateSkin(reset: true);
		Assert.Same(own, wood.sharedMaterial);
		// With type 0 and a default colour, layer 0 is used and the wood gets chosen itself,
		// untinted.
		setskin.currentType = 0;
		CouchManager.wood_color = default(Color);
		lm.UpdateSkin(reset: false);
		Assert.Equal(0, lm.m_levelHolder.gameObject.layer);
		Assert.Same(chosen, wood.sharedMaterial);
		// With type 5, the layer is 2 but the wood keeps its own material.
		setskin.currentType = 5;
		lm.UpdateSkin(reset: true);
		lm.UpdateSkin(reset: false);
		Assert.Equal(2, lm.m_levelHolder.gameObject.layer);
		Assert.Same(own, wood.sharedMaterial);
	}

	[Fact]
	public void ScreenPointsMapToTheWorldAndTheAdLineGreysAtSkin14()
	{
		EngineHost.Reset();
		Play();
		// Screen point (540, 960) maps to x 0 on the plane 5 units deep, and GetWorldPos gives
		// zero for it at 1.
		Vector3 p = LevelManager.GetWorldPositionOnPlane(new Vector3(540f, 960f, 0f), 5f);
		Assert.Equal(0f, p.x, 4);
		Assert.Equal(5f, p.z, 4);
		Assert.Equal(Vector3.zero, LevelManager.GetWorldPos(new Vector3(540f, 960f, 0f), 1f));
		Assert.Equal("A<size=85%>\nWith Ad</size>", LevelManager.GetWithAdString("A"));
		// Once skin 14 is unlocked, the "With Ad" line is wrapped in a grey colour tag.
		GameSettings.UnlockedSkin(14);
		Assert.Equal("A<size=85%>\n<color=#414141>With Ad</color></size>", LevelManager.GetWithAdString("A"));
	}

	[Fact]
	public void SawCutsOnTheScrewContactTunesItsEffectHidesAndFollows()
	{
		EngineHost.Reset();
		WoodSaw saw = Play().m_saw;
		GameObject contact = new GameObject("ScrewSoundCollider");
		// A trigger from an object named ScrewSoundCollider starts cutting and deactivates that
		// object.
		saw.gameObject.SendMessage("OnTriggerEnter", contact.AddComponent<MeshCollider>());
		Assert.True(saw.IsCutting());
		Assert.False(contact.activeSelf);
		// After 0.06 s the holder's scale is still one; by 0.12 s, past the 0.1 s given, it is
		// zero. The effect's interval and vibrate amount are then both 0.2.
		saw.SetInvisibleSaw(0.1f);
		EngineHost.Steps(3, F);
		Assert.Equal(Vector3.one, saw.m_holder.localScale);
		EngineHost.Steps(3, F);
		Assert.Equal(Vector3.zero, saw.m_holder.localScale);
		Assert.Equal(0.2f, saw.m_effect.m_interval, 4);
		Assert.Equal(0.2f, saw.m_effect.m_vibrateAmount, 4);
		// Toward x 3, the saw reaches about 2.2 after 0.2 s and 3 after 2 s in all.
		saw.SetNextPart(new Vector3(3f, 0f, 1f));
		EngineHost.Steps(10, F);
		Assert.Equal(2.2f, saw.transform.position.x, 1);
		EngineHost.Steps(90, F);
		Assert.Equal(3f, saw.transform.position.x, 1);
	}

	[Fact]
	public void SawDiesOnceSwapsSkinAtTenAndResets()
	{
		EngineHost.Reset();
		WoodSaw saw = Play().m_saw;
		saw.transform.position = Vector3.zero;
		saw.transform.rotation = Quaternion.identity;
		saw.Death();
		saw.Death();
		// √(335.41² + 670.82²) ≈ 750 along (1, 0, 2). This is the force expected after both Death
		// calls, and the collider is off.
		Assert.True((saw.m_deathRgBodies[0].AddedForce - new Vector3(335.41f, 0f, 670.82f)).magnitude < 0.01f);
		Assert.False(saw.GetComponent<MeshCollider>().enabled);
		// Saw 10 shows the second skin and hides the first.
		PlayerPrefsManager.SetCurrentSaw(10);
		saw.UpdateSkin();
		Assert.True(saw.m_skins[1].activeSelf);
		Assert.False(saw.m_skins[0].activeSelf);
		// ResetMe clears death, moves the saw to (0, 0, −20) and turns its collider back on.
		saw.ResetMe();
		Assert.False(saw.IsDeath());
		Assert.Equal(new Vector3(0f, 0f, -20f), saw.transform.position);
		Assert.True(saw.GetComponent<MeshCollider>().enabled);
	}
}
