/*
 * Builds the skin shop page inactive, with its resources manager, saw and laser node lists, price
 * text, tab images, unlock behaviour and buttons named as OnButtonClicked's cases. It then
 * activates the page and drives it only by invoking those buttons' onClick. Assertions read coins,
 * the current saw and laser, the unlocked flags, the tick icons and the static _gotoSaw and
 * _gotoLaser cursors. The remaining facts build a ResourcesManager with condition arrays of chosen
 * lengths and check its unlocked and locked lists, skin cycling and progress text.
 */
using System.Collections.Generic;
using TMPro;
using UnityEngine;
using UnityEngine.UI;
using Xunit;

// The skin shop page (UISkins through UIPage's buttons) and ResourcesManager's skin lists.
public class ShopTests
{
	private static T Add<T>(string name, Transform parent) where T : Component
	{
		GameObject go = new GameObject(name);
		go.transform.SetParent(parent);
		return go.AddComponent<T>();
	}

	/// <summary>
	/// Every node starts with its tick hidden, so a visible tick marks the current saw or laser.
	/// </summary>
	private static SkinNode[] Nodes(int count, Transform list)
	{
		SkinNode[] nodes = new SkinNode[count];
		for (int i = 0; i < count; i++)
		{
			nodes[i] = Add<SkinNode>("Node" + i, list);
			nodes[i].m_tickIcon = new GameObject("Tick");
			nodes[i].m_tickIcon.SetActive(false);
		}
		return nodes;
	}

	/// <summary>
	/// Only the lengths of the condition arrays are set. The list, progress and next-skin answers
	/// depend on these lengths and on GameSettings' unlocked flags.
	/// </summary>
	private static ResourcesManager Resources(int skins, int lasers)
	{
		ResourcesManager rs = new GameObject("Resources").AddComponent<ResourcesManager>();
		rs.m_skinsCondition = new SkinCondition[skins];
		rs.m_laserCondition = new SkinCondition[lasers];
		return rs;
	}

	// The page as the scene holds it: its buttons are children named as OnButtonClicked's cases.
	private static UISkins Shop(int count)
	{
		GameObject root = new GameObject("Shop");
		root.SetActive(false);
		UISkins shop = root.AddComponent<UISkins>();
		shop.m_rsManager = Resources(count, count);
		shop.m_sawList = new GameObject("Saws");
		shop.m_laserList = new GameObject("Lasers");
		shop.m_skinNodes = Nodes(count, shop.m_sawList.transform);
		shop.m_laserNodes = Nodes(count, shop.m_laserList.transform);
		shop.m_unlockRandom = new GameObject("Random");
		shop.m_priceToUnlockText = Add<TextMeshProUGUI>("Price", root.transform);
		shop.m_tabSelectSprite = new Sprite();
		shop.m_sawButtonImage = Add<Image>("Button_Saws", root.transform);
		shop.m_laserButtonImage = Add<Image>("Button_Laser", root.transform);
		shop.m_unlockButtonBehavior = Add<BuyButtonBehavior>("Button_Unlock", root.transform);
		// Button_Bring gets its Button here. The other three names already hold an Image or a
		// BuyButtonBehavior, so the loop adds their Buttons.
		Add<Button>("Button_Bring", root.transform);
		foreach (string b in new[] { "Button_Saws", "Button_Laser", "Button_Unlock" })
		{
			root.transform.Find(b).gameObject.AddComponent<Button>();
		}
		// The cursors are static, so they are zeroed before activation to keep values from an
		// earlier test out.
		UISkins._gotoSaw = UISkins._gotoLaser = 0;
		root.SetActive(true);
		return shop;
	}

	private static void Click(UISkins shop, string button)
	{
		// The button is found by child name, and its listeners run directly, without the event
		// system.
		shop.transform.Find(button).GetComponent<Button>().onClick.Invoke();
	}

	[Theory]
	[InlineData(false, 500, 0)]
	[InlineData(true, 700, 50)]
	public void BringPaysUnlocksAndMovesTheTick(bool laser, int coins, int left)
	{
		EngineHost.Reset();
		PlayerPrefsManager.SetCurrentSaw(1);
		PlayerPrefsManager.SetCurrentLaser(1);
		PlayerPrefsManager.AddCoins(coins);
		UISkins shop = Shop(5);
		// On activation, each cursor starts at the current saw or laser, which is 1.
		Assert.Equal(1, laser ? UISkins._gotoLaser : UISkins._gotoSaw);
		for (int i = 0; i < 3; i++)
		{
			GameSettings.UnlockedSkin(i);
			GameSettings.UnlockedLaser(i);
		}
		SkinNode[] nodes = laser ? shop.m_laserNodes : shop.m_skinNodes;
		Assert.True(nodes[1].m_tickIcon.activeSelf);
		Click(shop, laser ? "Button_Laser" : "Button_Saws");
		// With 0 to 2 unlocked, Unlock moves the cursor to 3, the next locked index, and Bring
		// buys it. The saw costs 500 of 500 coins, and the laser costs 650 of 700, which leaves
		// 50.
		Click(shop, "Button_Unlock");
		Click(shop, "Button_Bring");
		Assert.Equal(left, PlayerPrefsManager.GetCoins());
		Assert.Equal(3, laser ? PlayerPrefsManager.GetCurrentLaser() : GameSettings.SkinIndex);
		Assert.True(laser ? GameSettings.IsLaserUnlocked(3) : GameSettings.IsSkinUnlocked(3));
		// The tick moves from the old current node, 1, to the bought node, 3. The next Unlock
		// moves on to 4.
		Assert.False(nodes[1].m_tickIcon.activeSelf);
		Assert.True(nodes[3].m_tickIcon.activeSelf);
		Click(shop, "Button_Unlock");
		Assert.Equal(4, laser ? UISkins._gotoLaser : UISkins._gotoSaw);
	}

	[Fact]
	public void BringWithTooFewCoinsBuysNothing()
	{
		EngineHost.Reset();
		PlayerPrefsManager.AddCoins(499);
		UISkins shop = Shop(4);
		Click(shop, "Button_Saws");
		// The cursor is forced to 3, but 499 coins are below the saw price of 500, so coins, the
		// current saw and the ticks stay unchanged.
		UISkins._gotoSaw = 3;
		Click(shop, "Button_Bring");
		Assert.Equal(499, PlayerPrefsManager.GetCoins());
		Assert.Equal(0, PlayerPrefsManager.GetCurrentSaw());
		Assert.True(shop.m_skinNodes[0].m_tickIcon.activeSelf);
		Assert.False(shop.m_skinNodes[3].m_tickIcon.activeSelf);
	}

	[Fact]
	public void TabsSwitchListPricesAndSprite()
	{
		EngineHost.Reset();
		UISkins shop = Shop(4);
		LCUIPaperList papers = new GameObject("Papers").AddComponent<LCUIPaperList>();
		// The laser tab shows the 650 price, shows only the laser list, hides the random unlock,
		// takes the selected tab sprite from the saw tab and moves the paper list to x -100. The
		// saw tab reverses all of this with the 500 price.
		Click(shop, "Button_Laser");
		Assert.Equal("650", shop.m_priceToUnlockText.text);
		Assert.Equal(650, shop.m_unlockButtonBehavior.price);
		Assert.True(shop.m_laserList.activeSelf);
		Assert.False(shop.m_sawList.activeSelf || shop.m_unlockRandom.activeSelf);
		Assert.Same(shop.m_tabSelectSprite, shop.m_laserButtonImage.sprite);
		Assert.Null(shop.m_sawButtonImage.sprite);
		Assert.Equal(-100f, papers.transform.localPosition.x);
		Click(shop, "Button_Saws");
		Assert.Equal("500", shop.m_priceToUnlockText.text);
		Assert.Equal(500, shop.m_unlockButtonBehavior.price);
		Assert.True(shop.m_sawList.activeSelf && shop.m_unlockRandom.activeSelf);
		Assert.Same(shop.m_tabSelectSprite, shop.m_sawButtonImage.sprite);
		Assert.Null(shop.m_laserButtonImage.sprite);
	}

	[Theory]
	[InlineData(false)]
	[InlineData(true)]
	public void UnlockGoesToNextLockedSkinThenIntoTheLastTen(bool laser)
	{
		EngineHost.Reset();
		UISkins shop = Shop(12);
		for (int i = 0; i < 2; i++)
		{
			GameSettings.UnlockedSkin(i);
			GameSettings.UnlockedLaser(i);
		}
		Click(shop, laser ? "Button_Laser" : "Button_Saws");
		Click(shop, "Button_Unlock");
		// Unlock picks index 2, the first locked one, and 0.4 s later the list has scrolled to x
		// -700.
		EngineHost.Steps(20, 0.02f);
		Assert.Equal(2, laser ? UISkins._gotoLaser : UISkins._gotoSaw);
		Assert.Equal(-700f, (laser ? shop.m_laserList : shop.m_sawList).transform.position.x);
		for (int i = 2; i < 12; i++)
		{
			GameSettings.UnlockedSkin(i);
			GameSettings.UnlockedLaser(i);
		}
		HashSet<int> seen = new HashSet<int>();
		// With all twelve unlocked, 200 clicks land only on indexes 2 to 11, the last ten, and
		// reach every one of them.
		for (int i = 0; i < 200; i++)
		{
			Click(shop, "Button_Unlock");
			seen.Add(laser ? UISkins._gotoLaser : UISkins._gotoSaw);
		}
		Assert.Equal(new HashSet<int> { 2, 3, 4, 5, 6, 7, 8, 9, 10, 11 }, seen);
	}

	[Fact]
	public void CheckFreeSkinsUnlocksTheFreeOnes()
	{
		EngineHost.Reset();
		ResourcesManager rs = Resources(3, 2);
		// Index 0 of each list becomes unlocked and every other index stays locked, so neither
		// list counts as fully unlocked.
		rs.CheckFreeSkins();
		Assert.Equal(new List<int> { 0 }, rs.GetUnlockedSkinList());
		Assert.Equal(new List<int> { 1, 2 }, rs.GetLockedSkinList());
		Assert.Equal(new List<int> { 0 }, rs.GetUnlockedLaserList());
		Assert.Equal(new List<int> { 1 }, rs.GetLockedLaserList());
		Assert.False(rs.IsAllSkinUnlocked() || rs.IsAllRobotUnlocked());
	}

	[Fact]
	public void NextSkinWrapsToTheNextUnlocked()
	{
		EngineHost.Reset();
		ResourcesManager rs = Resources(4, 1);
		PlayerPrefsManager.SetCurrentSaw(2);
		// With no other saw unlocked, NextSkin keeps index 2. After 0 and 1 are unlocked, it wraps
		// past the end back to 0.
		rs.NextSkin();
		Assert.Equal(2, GameSettings.SkinIndex);
		GameSettings.UnlockedSkin(0);
		GameSettings.UnlockedSkin(1);
		rs.NextSkin();
		Assert.Equal(0, PlayerPrefsManager.GetCurrentSaw());
		rs.m_skinsCondition[0] = new SkinCondition { m_icon = new Sprite() };
		rs.m_laserCondition[0] = new SkinCondition { m_icon = new Sprite() };
		// The icons are read from whatever SkinCondition sits at the current saw index and at the
		// given laser index.
		Assert.Same(rs.m_skinsCondition[0].m_icon, rs.GetCurrCharacterIcon());
		Assert.Same(rs.m_laserCondition[0].m_icon, rs.GetBottleIcon(0));
	}

	[Fact]
	public void CharacterProgressIsTheTruncatedShareOfLasers()
	{
		EngineHost.Reset();
		ResourcesManager rs = Resources(0, 3);
		GameSettings.UnlockedLaser(0);
		GameSettings.UnlockedLaser(2);
		// Two of three lasers is 66.67 percent, shown truncated as "66%". Unlocking the third
		// gives "100%" and counts as all unlocked.
		Assert.Equal("66%", rs.GetCharacterProgress());
		Assert.False(rs.IsAllRobotUnlocked());
		GameSettings.UnlockedLaser(1);
		Assert.Equal("100%", rs.GetCharacterProgress());
		Assert.True(rs.IsAllRobotUnlocked());
	}
}
