using System.Collections.Generic;
using PathCreation;
using UnityEngine;
using Xunit;

// Jobs 11-13: the level path walk, the upgrade prices and loading the current level.
public class PathTests
{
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

	// Level_1: the starting part Part_1 (the wood's path's parent, a child of the parts root) runs
	// 10 along z; GetPartByID looks one level deeper under each child of the root, where Part_2
	// (the next ID) runs 10 along x. Its group comes first so the search meets it before Part_1.
	// The final path ends at its child, 20 along.
	static LevelEntity Level(out ObjectPart first, out ObjectPart second)
	{
		LevelEntity level = Add<LevelEntity>("Level_1", null);
		Transform root = new GameObject("Parts").transform;
		second = Add<ObjectPart>("Part_2", Add<Transform>("Group", root));
		second.m_pathCreator = Path(second.transform, new Vector3(0, 0, 10), new Vector3(10, 0, 10));
		first = Add<ObjectPart>("Part_1", root);
		first.m_pathCreator = Path(first.transform, Vector3.zero, new Vector3(0, 0, 10));
		level.m_woodObj = Add<WoodObject>("Wood", null);
		level.m_woodObj.path = first.m_pathCreator;
		level.m_finalObj = Add<FinalObject>("Final", null);
		level.m_finalObj.m_pathCreator = Path(level.m_finalObj.transform, Vector3.zero, new Vector3(0, 0, 10), new Vector3(10, 0, 10));
		Add<Transform>("End", level.m_finalObj.m_pathCreator.transform).position = new Vector3(10, 0, 10);
		level.m_obstacles = new List<SawObstacle>();
		level.SetUp();
		return level;
	}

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
		Assert.True(expected == actual, expected + " != " + actual);
	}

	[Fact]
	public void SawWalksAcrossToTheNextPartAndReportsThePercentage()
	{
		EngineHost.Reset();
		ObjectPart first, second;
		LevelEntity level = Level(out first, out second);
		PlayerController player = Player();
		EngineHost.Step(1f);

		// Speed 5 over a 1 s frame: 0 and 5 along Part_1, which is then used up.
		Near(new Vector3(0, 0, 1), level.GetSawPos(0f, false));
		Near(new Vector3(0, 0, 6), level.GetSawPos(5f, false));
		Assert.Same(first, level.GetCurrentPart());
		// Part_2 runs along x, so the saw's forward offset turns with it.
		Near(new Vector3(1, 0, 10), level.GetSawPos(10f, true));
		Assert.Same(second, level.GetCurrentPart());
		Assert.Same(first, level.GetPrevPart());
		Assert.Equal(0.5f, player.m_percentage, 4);
		Near(new Vector3(6, 0, 10), level.GetSawPos(15f, false));
		Assert.Equal(0.75f, player.m_percentage, 4);
	}

	[Fact]
	public void RemovedPartTakesThePartAndItsObstacleOut()
	{
		EngineHost.Reset();
		ObjectPart first, second;
		LevelEntity level = Level(out first, out second);
		SawObstacle obstacle = Add<SawObstacle>("Obstacle", null);
		first.m_sawObs = obstacle;
		level.m_obstacles.Add(obstacle);
		Assert.Equal(0.25f, level.GetDisPercentage(5f), 4);

		level.RemovedPart(first);

		Assert.Empty(level.m_obstacles);
		Assert.True(first == null);
		Assert.True(obstacle != null);
		// The total shrinks by the part's 10, leaving 10.
		Assert.Equal(0.5f, level.GetDisPercentage(5f), 4);
	}

	[Theory]
	[InlineData("Level_18", 60, 70, 80)]
	[InlineData("Level_19", 15, 20, 25)]
	public void PricesFollowTheLevelIdInTheName(string name, int drill, int saw, int paint)
	{
		EngineHost.Reset();
		LevelEntity level = Add<LevelEntity>(name, null);
		Assert.Equal(drill, level.GetDrillCost());
		Assert.Equal(saw, level.GetSawCost());
		Assert.Equal(paint, level.GetPaintCost());
		Assert.Empty(EngineHost.LoggedErrors);
	}

	[Theory]
	[InlineData("Level18")]
	[InlineData("Level_1_8")]
	public void NameWithoutOneUnderscoreLogsAnErrorAndGivesMinusOne(string name)
	{
		EngineHost.Reset();
		LevelEntity level = Add<LevelEntity>(name, null);
		Assert.Equal(-1, level.GetIDFromName());
		Assert.Equal(new[] { "FAIL TO GET ID FROM THE NAME" }, EngineHost.LoggedErrors);
		Assert.Equal(15, level.GetDrillCost());
	}

	static LevelEntity Prefab(int number)
	{
		LevelEntity level = Add<LevelEntity>("Level_" + number, null);
		level.m_levelData = new LevelData { LevelNumber = number };
		return level;
	}

	static LoadLevel Loader(GameObject logo)
	{
		GameObject go = new GameObject("LoadLevel");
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

		Loader(logo);

		LevelEntity level = LoadLevel.CurrLevel;
		Assert.Equal(2, level.m_levelData.LevelNumber);
		Assert.Equal("Level_2(Clone)", level.name);
		Assert.Same(level, manager.m_currLevel);
		Assert.True(PlayerPrefs.HasKey("PlayerState"));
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
		GameSettings.PlayerLevel = level - 1;
		LoadLevel.Load();
		Assert.Equal(new[] { scene }, EngineHost.LoadedScenes);
	}
}
