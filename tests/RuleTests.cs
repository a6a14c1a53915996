/*
 * Checks the edge rules behind the jobs: Android touch input, busy buttons, the ends of the shop,
 * the conditions for firing, the spawn cap and a wave that is not passed.
 */
using UnityEngine;
using Xunit;

/// <summary>The rules and branches that the jobs rest on.</summary>
public class RuleTests : SceneTest
{
	[Fact]
	public void ButtonsAnswerATouchOnAndroid()
	{
		Application.platform = RuntimePlatform.Android;
		Load("home");
		Host.Wait(5);
		Host.Click("shop");
		Host.Wait(1.1f);
		// On Android a click counts as a touch, so the shop button must still lead to the loading
		// scene.
		Assert.Equal("loading", Application.loadedLevelName);
	}

	[Fact]
	public void ASecondPressIsIgnoredWhileAButtonIsBusy()
	{
		Load("shop");
		Host.Click("home");
		Host.Click("home");
		// The ignored second press must leave the button at the 0.99 scale of a single press.
		Assert.Equal(0.99f, Find("home").transform.localScale.x, 4);
	}

	[Fact]
	public void TheShopStopsAtItsFirstAndLastScreens()
	{
		Load("shop");
		shopManager shop = Find("ShopManager").GetComponent<shopManager>();
		// Moving back from the first screen and forward from the last one must each leave the
		// current screen where it was.
		shop.updateScreen(0);
		Assert.Equal(0, shop.currentScreen);
		shop.currentScreen = GameManager.MaxGunNumber - 1;
		shop.showall();
		shop.updateScreen(1);
		Assert.Equal(GameManager.MaxGunNumber - 1, shop.currentScreen);
		Assert.Null(Find("BtNext"));
		Assert.NotNull(Find("BtPrev"));
	}

	[Fact]
	public void TheGunFiresOnlyAtItsIntervalWhileAllowedAndLoaded()
	{
		Load("level");
		LevelManager lvl = Level();
		Spawn(1, 15);
		Host.Key(KeyCode.Space, 0.1f);
		Assert.Equal(1, lvl.perfectbullet);
		// With shooting not allowed, holding Space must add no hit.
		lvl.canShoot = false;
		Host.Key(KeyCode.Space, 0.2f);
		Assert.Equal(1, lvl.perfectbullet);
		lvl.canShoot = true;
		lvl.currentGunChamber = 1;
		Host.Key(KeyCode.Space, 0.2f);
		Assert.Equal(1, lvl.perfectbullet);
	}

	[Fact]
	public void SpawningStopsAtTenTimesTheKillTarget()
	{
		Load("level");
		// Sixty spawns, ten times the kill target of 6, must keep any further monster from
		// appearing once the message clears.
		Level().monsterSpawned = 60;
		Host.Wait(6.2f);
		Assert.Empty(GameObject.FindGameObjectsWithTag("Enemy"));
	}

	[Fact]
	public void TheWaveStaysWhenTooFewMonstersFell()
	{
		Load("level");
		LevelManager lvl = Level();
		for (int i = 0; i < 5; i++)
			lvl.updateKilled("A");
		lvl.levelTime = 1;
		// Five kills give 50 points and cash of 1550, but they fall short of the target of 6, so
		// the level stays at 1.
		Host.Wait(21.3f);
		Assert.Equal("50", Text("Score"));
		Assert.Equal(1550, GameManager.playerCash);
		Assert.Equal(1, GameManager.currentLevel);
	}
}
