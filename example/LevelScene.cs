/*
 * Assembles the level scene in code and hands back its LevelManager. Build first resets the game's
 * statics, then hangs every object under an inactive root and wires each reference between them.
 * Only then does it activate the root, so components that Awake on activation already find their
 * fields set. The Go, Hidden and Add helpers make child objects, and Saw, Level, Effect, OnOff,
 * Button and BuildUI use them to build the composite pieces. The level, diamond and key templates
 * sit under a Prefabs holder that stays inactive, so they never run themselves.
 */
using TMPro;
using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// Builds in code what the game's level scene would hold: the LevelManager with the fields a level
/// uses, the managers and UI it calls, and the prefabs it spawns (one level, a diamond, a key).
/// Nothing runs until the first EngineHost.Step, which starts the LevelManager.
/// </summary>
public static class LevelScene
{
	/// <summary>The distance the saw has to go to win the level.</summary>
	public const float LEVEL_DISTANCE = 5f;

	public static LevelManager Build()
	{
		// A fresh game: the game's statics as they are at launch, the stand-ins' records cleared.
		LevelManager.USE_ROBOT = false;
		setskin.currentType = 0;
		CouchManager.current_wood = null;
		CouchManager.wood_color = default(Color);
		AnalyticsManager.LevelFails.Clear();
		AnalyticsManager.SawsUsed.Clear();
		AppLovinHelper.LoadRewardCount = 0;

		// Everything is built inactive and woken at the end, once every field is set.
		Transform scene = new GameObject("Scene").transform;
		// Components added under an inactive root do not Awake until it is activated at the end of
		// Build.
		scene.gameObject.SetActive(false);
		Transform prefabs = Go(scene, "Prefabs").transform;
		// The holder's own activeSelf stays false, so the templates below it stay dormant even
		// after the root is activated.
		prefabs.gameObject.SetActive(false);

		Go(scene, "Main Camera").AddComponent<Camera>().transform.position = new Vector3(0f, 0f, -10f);
		LevelManager lm = Add<LevelManager>(scene, "LevelManager");
		lm.m_levelHolder = Go(scene, "LevelHolder").transform;
		lm.m_saw = Saw(scene);
		lm.m_lazerRobot = Add<LazeRobot>(scene, "LazerRobot");
		// Stays hidden until EffectManager.ActivateLazerRobot turns it on.
		lm.m_lazerRobot.gameObject.SetActive(false);
		lm.m_cameraView = Add<TransfromMovHelper>(scene, "CameraView");
		lm.m_cameraView.m_destination = Go(lm.m_cameraView.transform, "Destination").transform;
		lm.m_keyWorldMarker = Go(scene, "KeyMarker").transform;
		lm.m_diamondWorldMarker = Go(scene, "DiamondMarker").transform;
		// This is the target a collected Diamond lerps toward. A diamond starting at (-1,-2,0) is
		// at (-0.5,4,0) after 0.25 s of its 0.5 s flight.
		lm.m_diamondWorldMarker.position = new Vector3(0f, 10f, 0f);
		lm.m_driller = Add<ScrewDriller>(scene, "Driller");
		lm.m_driller.m_rgBody = lm.m_driller.gameObject.AddComponent<Rigidbody>();
		lm.m_driller.m_screwDown = Hidden(lm.m_driller.transform, "ScrewDown").transform;
		lm.m_gameplayLight = Go(scene, "GameplayLight");
		// Only the gameplay light starts lit; the finished light starts hidden.
		lm.m_finishedLight = Hidden(scene, "FinishedLight");
		lm.m_winEffect = Effect(scene, "WinEffect");
		lm.m_sawDustEffect = Effect(scene, "SawDust");
		lm.m_lifeHandler = Add<LifeHandler>(scene, "Lives");
		lm.m_lifeHandler.m_life01 = Add<Image>(lm.m_lifeHandler.transform, "Life1");
		lm.m_lifeHandler.m_life02 = Add<Image>(lm.m_lifeHandler.transform, "Life2");
		lm.m_lifeHandler.m_life03 = Add<Image>(lm.m_lifeHandler.transform, "Life3");
		lm.m_diamondPrefab = Add<Diamond>(prefabs, "Diamond");
		lm.m_diamondPrefab.m_inactiveIcon = Hidden(lm.m_diamondPrefab.transform, "InactiveIcon");
		// The UI is built before GameManager because GameManager.m_canvasManager takes the
		// CanvasManager it returns.
		CanvasManager canvas = BuildUI(scene, lm);

		GameObject gameManager = Go(scene, "GameManager");
		gameManager.AddComponent<GameManager>().m_canvasManager = canvas;
		// With one prefab, SpawnLevel's PlayerLevel % 1 is always 0, so every level number spawns
		// this same level.
		gameManager.AddComponent<SpawnerManager>().m_levels = new LevelEntity[] { Level(prefabs) };
		EffectManager effects = gameManager.AddComponent<EffectManager>();
		effects.m_keySpark = Add<ParticleSystem>(scene, "KeySpark");
		effects.m_breakEffect = Add<ParticleSystem>(scene, "BreakEffect");
		effects.m_skinEffect = Hidden(scene, "SkinEffect");
		SoundManager sound = gameManager.AddComponent<SoundManager>();
		sound.m_sfxSource = gameManager.AddComponent<AudioSource>();
		sound.m_clipKeyPickup = new AudioClip();
		gameManager.AddComponent<AdManager>();
		gameManager.AddComponent<GameCenterManager>();
		gameManager.AddComponent<AchievementManager>();

		scene.gameObject.SetActive(true);
		// Their Awake has set their static I; they stay hidden until the game shows them.
		UITopInfo.I.gameObject.SetActive(false);
		Tutorial.I.gameObject.SetActive(false);
		return lm;
	}

	private static CanvasManager BuildUI(Transform scene, LevelManager lm)
	{
		Transform canvas = Go(scene, "Canvas").transform;
		Add<UIHome>(canvas, "Home");
		Add<UITopInfo>(canvas, "TopInfo");
		Add<Tutorial>(canvas, "Tutorial");
		lm.m_lvlProgress = Add<UILevelProgress>(canvas, "LevelProgress");
		lm.m_lvlProgress.gameObject.SetActive(false);
		// Both result panels start hidden; their texts are children so they appear with them.
		lm.m_winUI = Hidden(canvas, "WinUI");
		lm.m_loseUI = Hidden(canvas, "LoseUI");
		lm.m_lvlCompletedText = Add<TextMeshProUGUI>(lm.m_winUI.transform, "LevelCompleted");
		lm.m_lvlFailedText = Add<TextMeshProUGUI>(lm.m_loseUI.transform, "LevelFailed");
		// The coin text sits under the WinUI panel, not under the Win object, so it shows when
		// WinUI does.
		Add<UIWin>(canvas, "Win").m_txtCoins = Add<TextMeshProUGUI>(lm.m_winUI.transform, "Coins");
		UIIngame ingame = Add<UIIngame>(canvas, "Ingame");
		// The in-game UI shares the LevelManager's completed text rather than a copy.
		ingame.m_txtLevelCompleted = lm.m_lvlCompletedText;
		ingame.m_nextLevelButton = Button(ingame.transform, "NextLevel", "NEXT LEVEL", false);
		ingame.m_destroyButton = Go(ingame.transform, "Destroy");
		// The death panel starts hidden; LCUIPaper.ShowDeath activates it.
		Add<LCUIPaper>(canvas, "Paper").m_deathPanel = Hidden(canvas, "Death");

		CanvasManager cm = canvas.gameObject.AddComponent<CanvasManager>();
		cm.m_inGameUIHandler = Add<IngameUIHandler>(canvas, "InGameUI");
		Transform hud = cm.m_inGameUIHandler.transform;
		cm.m_inGameUIHandler.m_screws = OnOff(hud, "Screws");
		// The screw counter starts hidden, and the program checks whether the first cut has shown
		// it.
		cm.m_inGameUIHandler.m_screws.gameObject.SetActive(false);
		cm.m_inGameUIHandler.m_keys = OnOff(hud, "Keys");
		cm.m_inGameUIHandler.m_btnMoreScrew = Button(hud, "MoreScrew", "MORE SCREWS", true);
		cm.m_inGameUIHandler.m_btnMoreScrew.gameObject.SetActive(false);
		cm.m_inGameUIHandler.m_skinHand = Go(hud, "SkinHand").transform;
		cm.m_ingameToolUI = Add<UIIngameTool>(canvas, "ToolUI");
		// Both icons start hidden and are listed in ToolType's member order, Saw then Clip.
		cm.m_ingameToolUI.m_toolIcons = new GameObject[] { Hidden(cm.m_ingameToolUI.transform, "Saw"), Hidden(cm.m_ingameToolUI.transform, "Clip") };
		cm.m_ingameToolUI.gameObject.SetActive(false);
		cm.m_windowUI = Add<UIWindow>(canvas, "Windows");
		cm.m_windowUI.m_fade = Hidden(cm.m_windowUI.transform, "Fade");
		cm.m_windowUI.m_windows = new GameObject[] { Hidden(cm.m_windowUI.transform, "Shop") };
		return cm;
	}

	private static WoodSaw Saw(Transform scene)
	{
		WoodSaw saw = Add<WoodSaw>(scene, "Saw");
		saw.gameObject.AddComponent<MeshCollider>();
		saw.m_animator = saw.gameObject.AddComponent<Animator>();
		saw.m_effect = Effect(saw.transform, "CutEffect");
		saw.m_holder = Go(saw.transform, "Holder").transform;
		// Holder and holder object are the same GameObject, reached as a Transform and as a
		// GameObject.
		saw.m_sawHolderObj = saw.m_holder.gameObject;
		saw.m_screw = Go(saw.m_holder, "Screw");
		saw.aniKeyGetSpinner = Go(saw.m_holder, "KeySpinner").transform;
		// Skin0 starts shown and Skin1 hidden.
		saw.m_skins = new GameObject[] { Go(saw.m_holder, "Skin0"), Hidden(saw.m_holder, "Skin1") };
		saw.m_deathRgBodies = new Rigidbody[] { Add<Rigidbody>(saw.transform, "Piece") };
		// The death piece starts offset from the saw, at world (1,0,2).
		saw.m_deathRgBodies[0].transform.position = new Vector3(1f, 0f, 2f);
		saw.m_deathColliders = new GameObject[] { Hidden(saw.transform, "DeathCollider") };
		return saw;
	}

	/// <summary>
	/// Level 1: a wood part, one part, two diamond placements, a key and the finish camera point.
	/// </summary>
	private static LevelEntity Level(Transform prefabs)
	{
		LevelEntity level = Add<LevelEntity>(prefabs, "Level_1");
		level.m_levelData = new LevelData { LevelNumber = 1 };
		// The saw's progress runs over LEVEL_DISTANCE, 5 units.
		level.m_minProgressDistance = LEVEL_DISTANCE;
		MeshRenderer wood = Add<MeshRenderer>(level.transform, "Wood");
		// The wood part's WoodSaw only carries the saw's start distance, so its object stays
		// inactive: it must neither take WoodSaw.I from the player's saw nor move.
		level.Woodpart = Add<WoodPart>(level.transform, "WoodPart");
		level.Woodpart.gameObject.SetActive(false);
		level.Woodpart.gameObject.AddComponent<WoodSaw>().m_distance = 0f;
		level.Woodpart.ListOfWood = new Material[] { new Material(Shader.Find("Standard")) };
		level.Woodpart.m_renderers = new Renderer[] { wood };
		// The renderer starts with the first, and only, wood material.
		wood.sharedMaterial = level.Woodpart.ListOfWood[0];
		level.ListOfParts = new ObjectPart[] { Add<ObjectPart>(level.transform, "Part_1") };
		level.m_diamondPlacementList = new Transform[] { Go(level.transform, "DiamondPos1").transform, Go(level.transform, "DiamondPos2").transform };
		level.m_diamondPlacementList[0].position = new Vector3(-1f, -2f, 0f);
		// The two placements sit below the origin, at y -2 and y -3, apart in x.
		level.m_diamondPlacementList[1].position = new Vector3(1f, -3f, 0f);
		level.m_finishedCamPoint = Go(level.transform, "FinishCam").transform;
		level.m_finishedCamPoint.position = new Vector3(0f, 2f, -8f);
		level.m_hasKey = true;
		level.m_keyPos = Go(level.transform, "KeyPos").transform;
		level.m_keyPos.position = new Vector3(0f, -4f, 0f);
		// The key template also lives under the inactive Prefabs holder, with a MeshCollider for
		// hits.
		level.m_keyPrefab = Add<Key>(prefabs, "Key");
		level.m_keyPrefab.gameObject.AddComponent<MeshCollider>();
		return level;
	}

	/// <summary>
	/// CombineEffect.POP activates and plays the child particle system made here.
	/// </summary>
	private static CombineEffect Effect(Transform parent, string name)
	{
		CombineEffect effect = Add<CombineEffect>(parent, name);
		effect.m_pSys = Add<ParticleSystem>(effect.transform, "Particles");
		return effect;
	}

	/// <summary>
	/// The indicator starts in its off state: On hidden, Off shown.
	/// </summary>
	private static UIOnOff OnOff(Transform parent, string name)
	{
		UIOnOff ui = Add<UIOnOff>(parent, name);
		ui.m_on = Hidden(ui.transform, "On");
		ui.m_off = Go(ui.transform, "Off");
		return ui;
	}

	/// <summary>
	/// Only the more-screws button passes withAd true; the next-level button passes false.
	/// </summary>
	private static UISetupButton Button(Transform parent, string name, string content, bool withAd)
	{
		UISetupButton button = Add<UISetupButton>(parent, name);
		button.m_text = Add<TextMeshProUGUI>(button.transform, "Text");
		button.m_content = content;
		button.m_withAd = withAd;
		return button;
	}

	private static T Add<T>(Transform parent, string name) where T : Component
	{
		return Go(parent, name).AddComponent<T>();
	}

	/// <summary>
	/// The object is deactivated at once, so its components stay dormant until something shows it.
	/// </summary>
	private static GameObject Hidden(Transform parent, string name)
	{
		GameObject go = Go(parent, name);
		go.SetActive(false);
		return go;
	}

	/// <summary>
	/// A new object starts at the world origin, and SetParent keeps that world position; callers
	/// then set positions in world space.
	/// </summary>
	private static GameObject Go(Transform parent, string name)
	{
		GameObject go = new GameObject(name);
		go.transform.SetParent(parent);
		return go;
	}
}
