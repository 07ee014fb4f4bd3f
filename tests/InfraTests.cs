using System.Collections.Generic;
using UnityEngine;
using WELROFEN;
using Xunit;

// Pools, fade and scene change, sound switches, remote ad settings, purchases, links.
public class InfraTests
{
	/// <summary>
	/// The returned object has activeSelf true but is inactive in the hierarchy, because its parent
	/// is inactive.
	/// </summary>
	private static GameObject Prefab(string name)
	{
		// Held under an inactive shelf, as a prefab asset is out of the scene.
		GameObject shelf = new GameObject("Shelf");
		shelf.SetActive(false);
		GameObject go = new GameObject(name);
		go.transform.SetParent(shelf.transform);
		return go;
	}

	[Fact]
	public void PoolHandsOutInactiveCopiesThenNullOrRecyclesTheOldest()
	{
		EngineHost.Reset();
		// CreatePool makes three copies of the template, all inactive.
		LCObjectPool pool = LCObjectPool.CreatePool(Prefab("Coin"), 3);
		Assert.Equal(3, pool.m_list.Count);
		Assert.All(pool.m_list, (GameObject go) => Assert.False(go.activeSelf));
		GameObject a = pool.Get(), b = pool.Get(), c = pool.Get();
		Assert.Equal(3, new HashSet<GameObject> { a, b, c }.Count);
		// A fourth Get, with no inactive copy left and m_autoReturn off, returns null.
		Assert.Null(pool.Get());
		pool.Return(b);
		Assert.Same(b, pool.Get());
		// With all three copies out, auto return recycles a, the first one handed out, and moves
		// it to the last index; the next recycle is b.
		pool.m_autoReturn = true;
		Assert.Same(a, pool.Get());
		Assert.Same(a, pool.m_list[2]);
		Assert.Same(b, pool.Get());
		// A pool of size 0 has nothing to recycle, so even with m_autoReturn on Get returns null.
		LCObjectPool empty = LCObjectPool.CreatePool(Prefab("Gem"), 0);
		empty.m_autoReturn = true;
		Assert.Null(empty.Get());
	}

	[Fact]
	public void APoolBuiltBeforePlayKeepsItsCopies()
	{
		EngineHost.Reset();
		GameObject go = new GameObject("Pool");
		go.SetActive(false);
		LCObjectPool pool = go.AddComponent<LCObjectPool>();
		// The copy is active when added to m_list while the pool is inactive; activating the pool
		// deactivates it and keeps it in the list, so Get hands it out.
		GameObject copy = new GameObject("Coin_(0)");
		pool.m_list = new List<GameObject> { copy };
		go.SetActive(true);
		Assert.False(copy.activeSelf);
		Assert.Same(copy, pool.Get());
	}

	[Fact]
	public void PoolCreatesNothingWhileTheCloudPresetsAreNotReady()
	{
		EngineHost.Reset();
		// While a TheCloudAnchorSystem component exists, CreatePool and ResetPool leave m_list
		// empty.
		new GameObject("Cloud").AddComponent<TheCloudAnchorSystem>();
		LCObjectPool pool = LCObjectPool.CreatePool(Prefab("Coin"), 3);
		Assert.Empty(pool.m_list);
		pool.ResetPool(2);
		Assert.Empty(pool.m_list);
	}

	[Fact]
	public void CategoryPoolGetsByPrefabNameAndThrowsOnAnUnknownName()
	{
		EngineHost.Reset();
		LCCategoryPool pools = new GameObject("Pools").AddComponent<LCCategoryPool>();
		// Pools are keyed by prefab name, Coin and Gem, once SetUp has run with default
		// ObjectPoolSettings.
		pools.m_prefabs = new GameObject[] { Prefab("Coin"), Prefab("Gem") };
		pools.m_poolSettings = new ObjectPoolSettings();
		pools.SetUp(false);
		GameObject gem = pools.Get("Gem");
		Assert.StartsWith("Gem", gem.name);
		// The Gem pool has a single free copy here, so a second Get gives null until Return gives
		// the copy back.
		Assert.Null(pools.Get("Gem"));
		pools.Return("Gem", gem);
		Assert.Same(gem, pools.Get("Gem"));
		// Get with a name that has no prefab throws KeyNotFoundException rather than returning
		// null.
		Assert.Throws<KeyNotFoundException>(() => pools.Get("Ruby"));
	}

	private static FadeOutScreen Fade()
	{
		// Speed 1 and LoadTexture are set before any frame runs, so the frame counts in the fade
		// tests mean seconds at speed 1.
		FadeOutScreen fade = new GameObject("Fade").AddComponent<FadeOutScreen>();
		fade.m_fFadeSpeed = 1f;
		fade.LoadTexture();
		return fade;
	}

	[Fact]
	public void FadeClearsAtStartThenLoadSceneCoversAndLoadsOnce()
	{
		EngineHost.Reset();
		FadeOutScreen fade = Fade();
		// Twelve frames of 0.1 s, 1.2 s in all, finish the fade that starts at scene start.
		EngineHost.Steps(12, 0.1f);
		Assert.True(fade.IsFinished(-1));
		// LoadScene returns 2 here and starts covering. After 0.4 s the direction is no longer −1
		// and nothing is loaded yet; by 1.0 s it has finished at 1 and Level2 is loaded exactly
		// once.
		Assert.Equal(2f, fade.LoadScene("Level2"));
		EngineHost.Steps(4, 0.1f);
		Assert.False(fade.IsDir(-1));
		Assert.Empty(EngineHost.LoadedScenes);
		EngineHost.Steps(6, 0.1f);
		Assert.True(fade.IsFinished(1));
		Assert.Equal(new[] { "Level2" }, EngineHost.LoadedScenes);
	}

	[Fact]
	public void LoadSceneAsyncCoversTheScreenThenActivatesItsScene()
	{
		EngineHost.Reset();
		FadeOutScreen fade = Fade();
		// Reset(0) comes before LoadSceneAsync; 20 frames of 0.1 s, the 2 s passed in, end fully
		// covered with Level3 loaded.
		fade.Reset(0f);
		fade.LoadSceneAsync("Level3", 2f);
		EngineHost.Steps(20, 0.1f);
		Assert.True(fade.IsFinished(1));
		Assert.Equal(new[] { "Level3" }, EngineHost.LoadedScenes);
	}

	[Theory]
	[InlineData(0f, 1f)]
	[InlineData(50f, 50f)]
	[InlineData(51f, 1f)]
	public void BeginFadeFactorOutsideItsRangeFallsBackToOne(float factor, float speed)
	{
		EngineHost.Reset();
		Assert.Equal(speed, Fade().BeginFade(1, factor));
	}

	[Fact]
	public void ToggleSoundIsKeptAcrossInit()
	{
		EngineHost.Reset();
		LCMusicSave.Init();
		Assert.True(LCMusicSave.SoundIsOn && LCMusicSave.MusicIsOn);
		LCMusicSave.ToggleSound();
		// Changing SoundIsOn in memory does not outlast Init, which reads back the stored off
		// state and leaves music on.
		LCMusicSave.SoundIsOn = true;
		LCMusicSave.Init();
		Assert.False(LCMusicSave.SoundIsOn);
		Assert.True(LCMusicSave.MusicIsOn);
	}

	[Fact]
	public void UpdateConfigsCopiesRemoteValuesAndKeepsStoredOnesForMissingKeys()
	{
		EngineHost.Reset();
		LCGARemoteSettings.Clear();
		// With nothing fetched, the defaults are ad off, first ad 90 and frequency 60.
		Assert.False(LCGARemoteCfgs.IsAdOn());
		Assert.Equal(90, LCGARemoteCfgs.GetFirstAd());
		Assert.Equal(60, LCGARemoteCfgs.GetFreqAd());
		LCGARemoteCfgs.SetFreqAd(45);
		LCGARemoteSettings.Set("ad_on", true);
		LCGARemoteSettings.Set("first_ad", 30);
		LCGARemoteCfgs.UpdateConfigs();
		// Clearing the remote values afterwards shows the copies are kept locally: ad_on and
		// first_ad stay as fetched, and freq, never sent, keeps the stored 45.
		LCGARemoteSettings.Clear();
		Assert.True(LCGARemoteCfgs.IsAdOn());
		Assert.Equal(30, LCGARemoteCfgs.GetFirstAd());
		Assert.Equal(45, LCGARemoteCfgs.GetFreqAd());
	}

	private static GameObject Loader()
	{
		// Builds a UI template holding a loading indicator, then a loader that is activated only
		// after UIPrefab, IAPPrefab and m_gameIcon are set, plus an LCGameManager.
		GameObject ui = Prefab("UI");
		ui.AddComponent<UIHandler>().m_loadingIndicator = new GameObject("Loading");
		ui.GetComponent<UIHandler>().m_loadingIndicator.transform.SetParent(ui.transform);
		GameObject loader = new GameObject("Loader");
		loader.SetActive(false);
		LCGameLoader gl = loader.AddComponent<LCGameLoader>();
		gl.UIPrefab = ui.GetComponent<UIHandler>();
		gl.IAPPrefab = Prefab("IAP").AddComponent<IAPAssets.IAPManager>();
		gl.m_gameIcon = new Sprite();
		loader.SetActive(true);
		new GameObject("Game").AddComponent<LCGameManager>();
		// One frame lets the loader and manager set up, so UIHandler.Instance exists when its
		// indicator is read.
		EngineHost.Step(0.02f);
		return UIHandler.Instance.m_loadingIndicator;
	}

	[Fact]
	public void BuyProductFailsUnpaidAndTheManagerHidesTheLoadingIndicator()
	{
		EngineHost.Reset();
		GameObject loading = Loader();
		// The IAPManager in the scene is named IAPManager, not after its IAP template.
		Assert.Equal("IAPManager", Object.FindObjectOfType<IAPAssets.IAPManager>().name);
		Assert.NotNull(LCGameLoader.GameIcon());
		Assert.True(loading.activeSelf);
		// An unpaid purchase returns false and hides the indicator; RestorePurchases below hides
		// it too.
		Assert.False(LCGameManager.BuyProduct("coins_500"));
		Assert.False(loading.activeSelf);
		loading.SetActive(true);
		LCGameManager.RestorePurchases();
		Assert.False(loading.activeSelf);
	}

	/// <summary>
	/// This subclass only exposes the protected m_waittingForVideo flag, so the timeout can be
	/// started without a real video.
	/// </summary>
	private class VideoManager : LCGameManager
	{
		public void WaitForVideo()
		{
			m_waittingForVideo = true;
		}
	}

	[Fact]
	public void EachVideoWaitTimesOutAfterThirtySeconds()
	{
		EngineHost.Reset();
		VideoManager gm = new GameObject("Game").AddComponent<VideoManager>();
		gm.WaitForVideo();
		// 31 one-second frames pass the 30 s limit, so the wait has ended.
		EngineHost.Steps(31, 1f);
		Assert.False(gm.IsShowingAds());
		// A new wait starts its own 30 s count, so one second later ads still show.
		gm.WaitForVideo();
		EngineHost.Step(1f);
		Assert.True(gm.IsShowingAds());
	}

	[Fact]
	public void BuyProductWithoutAPurchaseManagerIsFalse()
	{
		EngineHost.Reset();
		// With no IAPManager in the scene, BuyProduct returns false instead of throwing.
		Assert.False(LCGameManager.BuyProduct("coins_500"));
	}

	[Fact]
	public void LinksOpenTheirPagesAndRateUsIsFalseOffMobile()
	{
		EngineHost.Reset();
		LCHelper.MoreGames();
		LCHelper.LikeFacebook();
		Assert.False(LCHelper.RateUs(true));
		// The two links are recorded in the order they were opened; RateUs opens nothing here and
		// returns false.
		Assert.Equal(new[] { "https://play.google.com/store/apps/developer?id=Example+Studio&hl=en&gl=US", "https://www.facebook.com/examplestudio" }, EngineHost.OpenedUrls);
	}
}
