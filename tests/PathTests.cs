/*
 * Builds a level hierarchy by hand and checks LevelEntity's saw walk across parts, part removal,
 * distance percentage, and the prices and id read from the object's name. It also checks
 * LoadLevel's Awake and its static Load. The tests share static state through LoadLevel.CurrLevel,
 * GameSettings.PlayerLevel, GameManager.FirstPlay and PlayerPrefs, so each test calls
 * EngineHost.Reset first and sets the values it needs before creating the loader or the level.
 */
using PathCreation;
using UnityEngine;
using Xunit;

// The level path walk, the upgrade prices and loading the current level.
public class PathTests
{
	/// <summary>
	/// SetParent is called with the default worldPositionStays, and a null parent leaves the object
	/// at the root.
	/// </summary>
	static T Add<T>(string name, Transform parent) where T : Component
	{
		GameObject go = new GameObject(name);
		go.transform.SetParent(parent);
		return go.AddComponent<T>();
	}

	static PathCreator Path(Transform parent, params Vector3[] points)
	{
		PathCreator path = Add<PathCreator>("Path", parent);
		path.SetPoints(points);
		return path;
	}

	// A level as the game instantiates it, "Level_5(Clone)". Under its parts root the starting part
	// Part_1 (the wood's path's parent) comes first and runs 10 along z; GetPartByID looks one level
	// deeper under each child of the root, where Part_2 runs 10 along x and Part_3 10 along z. The
	// final path ends at its child, 30 along. The wood, final object and an obstacle are under the level.
	static LevelEntity Level(out ObjectPart first, out ObjectPart second, out ObjectPart third)
	{
		// The name carries an id of 5 in the "(Clone)" form, and SetUp runs only after every part,
		// path and obstacle is in place.
		LevelEntity level = Add<LevelEntity>("Level_5(Clone)", null);
		Transform root = Add<Transform>("Parts", level.transform);
		first = Add<ObjectPart>("Part_1", root);
		first.m_pathCreator = Path(first.transform, Vector3.zero, new Vector3(0, 0, 10));
		second = Add<ObjectPart>("Part_2", Add<Transform>("Group2", root));
		second.m_pathCreator = Path(second.transform, new Vector3(0, 0, 10), new Vector3(10, 0, 10));
		third = Add<ObjectPart>("Part_3", Add<Transform>("Group3", root));
		third.m_pathCreator = Path(third.transform, new Vector3(10, 0, 10), new Vector3(10, 0, 20));
		Add<WoodObject>("Wood", level.transform).path = first.m_pathCreator;
		FinalObject final = Add<FinalObject>("Final", level.transform);
		// The final path joins all three parts for a total length of 30, and the percentages are
		// measured against this total.
		final.m_pathCreator = Path(final.transform, Vector3.zero, new Vector3(0, 0, 10), new Vector3(10, 0, 10), new Vector3(10, 0, 20));
		Add<Transform>("End", final.m_pathCreator.transform).position = new Vector3(10, 0, 20);
		Add<SawObstacle>("Obstacle", level.transform);
		level.SetUp();
		return level;
	}

	/// <summary>
	/// The saw sits 1 ahead of the player in local z. That offset appears in every GetSawPos
	/// result, for example (0, 0, 1) at distance 0.
	/// </summary>
	static PlayerController Player()
	{
		PlayerController player = Add<PlayerController>("Player", null);
		player.m_sawGo = new GameObject("Saw");
		player.m_sawGo.transform.SetParent(player.transform);
		player.m_sawGo.transform.localPosition = new Vector3(0, 0, 1);
		return player;
	}

	static void Near(Vector3 expected, Vector3 actual)
	{
		// This uses Vector3's == operator, which Unity defines as approximate equality, so small
		// float error still passes.
		Assert.True(expected == actual, expected + " != " + actual);
	}

	[Fact]
	public void SawWalksAcrossThePartsInIdOrderAndReportsThePercentage()
	{
		EngineHost.Reset();
		ObjectPart first, second, third;
		LevelEntity level = Level(out first, out second, out third);
		PlayerController player = Player();
		// One step runs the player for a second before the walk begins.
		EngineHost.Step(1f);

		// Speed 5 over a 1 s frame: 0 and 5 along Part_1, which is then used up.
		Near(new Vector3(0, 0, 1), level.GetSawPos(0f, false));
		Near(new Vector3(0, 0, 6), level.GetSawPos(5f, false));
		Assert.Same(first, level.GetCurrentPart());
		// Part_2 runs along x, so the saw's forward offset turns with it.
		Near(new Vector3(1, 0, 10), level.GetSawPos(10f, true));
		Assert.Same(second, level.GetCurrentPart());
		Assert.Same(first, level.GetPrevPart());
		// 5 into Part_2 plus the offset gives (6, 0, 10), and 15 of the final path's 30 sets the
		// player's percentage to 0.5.
		Near(new Vector3(6, 0, 10), level.GetSawPos(15f, false));
		Assert.Equal(0.5f, player.m_percentage, 4);
		// Distance 20 starts Part_3 at (10, 0, 10), where the offset points along z again.
		Near(new Vector3(10, 0, 11), level.GetSawPos(20f, false));
		Assert.Same(third, level.GetCurrentPart());
		Assert.Same(second, level.GetPrevPart());
	}

	[Fact]
	public void RemovedPartTakesThePartAndItsObstacleOut()
	{
		EngineHost.Reset();
		ObjectPart first, second, third;
		LevelEntity level = Level(out first, out second, out third);
		// The level collects exactly one obstacle during SetUp, and the test assigns it to Part_1.
		SawObstacle obstacle = Assert.Single(level.m_obstacles);
		first.m_sawObs = obstacle;
		// 15 of the full total of 30 gives 0.5.
		Assert.Equal(0.5f, level.GetDisPercentage(15f), 4);

		level.RemovedPart(first);

		Assert.Empty(level.m_obstacles);
		// The part is destroyed and its obstacle is dropped from the list, but the obstacle object
		// itself survives.
		Assert.True(first == null);
		Assert.True(obstacle != null);
		// The total shrinks by the part's 10, leaving 20.
		Assert.Equal(0.75f, level.GetDisPercentage(15f), 4);
	}

	[Theory]
	[InlineData("Level_18(Clone)", 60, 70, 80)]
	[InlineData("Level_19", 15, 20, 25)]
	public void PricesFollowTheLevelIdInTheName(string name, int drill, int saw, int paint)
	{
		EngineHost.Reset();
		LevelEntity level = Add<LevelEntity>(name, null);
		// Each price comes from the id in the name, whether or not the name has the "(Clone)"
		// suffix, and no error is logged.
		Assert.Equal(drill, level.GetDrillCost());
		Assert.Equal(saw, level.GetSawCost());
		Assert.Equal(paint, level.GetPaintCost());
		Assert.Empty(EngineHost.LoggedErrors);
	}

	[Fact]
	public void NameWithoutOneUnderscoreLogsAnErrorAndGivesMinusOne()
	{
		EngineHost.Reset();
		// A name with two underscores gives -1 and logs the error once. The drill cost then equals
		// the 15 asserted for Level_19.
		LevelEntity level = Add<LevelEntity>("Level_1_8", null);
		Assert.Equal(-1, level.GetIDFromName());
		Assert.Equal(new[] { "FAIL TO GET ID FROM THE NAME" }, EngineHost.LoggedErrors);
		Assert.Equal(15, level.GetDrillCost());
	}

	static LevelEntity Prefab(int number)
	{
		// A bare object stands in for a level prefab, and its LevelData carries the level number
		// that the loader checks.
		LevelEntity level = Add<LevelEntity>("Level_" + number, null);
		level.m_levelData = new LevelData { LevelNumber = number };
		return level;
	}

	static LoadLevel Loader(GameObject logo)
	{
		GameObject go = new GameObject("LoadLevel");
		// The loader is kept inactive until its prefabs and logo are assigned, because its Awake
		// uses them. The prefabs are listed with number 2 first and number 1 second.
		go.SetActive(false);
		LoadLevel loader = go.AddComponent<LoadLevel>();
		loader.m_levelPrefabs = new[] { Prefab(2), Prefab(1) };
		loader.m_logo = logo;
		go.SetActive(true);
		return loader;
	}

	[Fact]
	public void AwakeInstantiatesTheSavedLevelAndHandsItToTheGameManager()
	{
		EngineHost.Reset();
		GameManager manager = Add<GameManager>("GameManager", null);
		GameSettings.PlayerLevel = 1;
		GameObject logo = new GameObject("Logo");

		// With PlayerLevel 1, Awake instantiates the prefab numbered 2, which is first in the
		// array. It stores the instance in CurrLevel and in the GameManager, saves the PLAYING
		// state and hides the logo.
		Loader(logo);

		LevelEntity level = LoadLevel.CurrLevel;
		Assert.Equal(2, level.m_levelData.LevelNumber);
		Assert.Equal("Level_2(Clone)", level.name);
		Assert.Same(level, manager.m_currLevel);
		Assert.Equal((int)GameManager.PlayingState.PLAYING, PlayerPrefs.GetInt("PlayerState", -1));
		Assert.False(logo.activeSelf);
	}

	[Fact]
	public void LogoShowsOnlyOnTheFirstPlayOfLevelOne()
	{
		EngineHost.Reset();
		Add<GameManager>("GameManager", null);
		GameManager.FirstPlay = true;
		GameObject logo = new GameObject("Logo");

		// On a first play the loader shows the logo and loads level 1. A second loader built with
		// the same logo hides it again.
		Loader(logo);
		Assert.True(logo.activeSelf);
		Assert.Equal(1, LoadLevel.CurrLevel.m_levelData.LevelNumber);

		Loader(logo);
		Assert.False(logo.activeSelf);
	}

	[Theory]
	[InlineData(5, "LoadLevel1Scene")]
	[InlineData(25, "LoadLevel2Scene")]
	[InlineData(90, "LoadLevel5Scene")]
	public void LoadLoadsTheSceneOfTheLevelsTen(int level, string scene)
	{
		EngineHost.Reset();
		// PlayerLevel is one less than the level number. Levels 5, 25 and 90 load scenes 1, 2 and
		// 5.
		GameSettings.PlayerLevel = level - 1;
		LoadLevel.Load();
		Assert.Equal(new[] { scene }, EngineHost.LoadedScenes);
	}
}
