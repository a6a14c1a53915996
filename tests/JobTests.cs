/*
 * Runs each scene of the game end to end: a test loads a scene, steps it with Host.Wait,
 * Host.Frames, Host.Key and Host.Click, then checks positions, shown texts, the loaded scene name
 * and the static progress in GameManager. The expected values are the delays, prices and score
 * rules the game scripts use, so changing one of those in a script fails the matching test here.
 * Some tests call StartingProgress partway through to run a second case from fresh progress. The
 * last tests build objects by hand outside any scene, with FogSpy reading RenderSettings.fog as
 * each camera is about to render.
 */
using System;
using System.IO;
using UnityEngine;
using Xunit;

/// <summary>One test for each job of the game, through the scenes as the example builds them.</summary>
public class JobTests : SceneTest
{
	[Fact]
	public void IntroToursSpotsOneAndTwoThenLoadsHome()
	{
		Load("intro");
		Transform cam = Camera.main.transform;
		// The waits add up to 7, 11, 16.7 and 17.2 seconds after loading, so the switch to home
		// must come after 16.7 and before 17.2 seconds.
		Host.Wait(7);
		Near(Find("Spot1").transform.position, cam.position);
		Host.Wait(4);
		Near(Find("Spot2").transform.position, cam.position);
		Host.Wait(5.7f);
		Assert.Equal("intro", Application.loadedLevelName);
		Host.Wait(0.5f);
		Assert.Equal("home", Application.loadedLevelName);
	}

	[Fact]
	public void HomeElementsFlyInFromBehind()
	{
		Load("home");
		Transform[] elements = Find("Home").GetComponent<AnimateHome>().elements;
		Vector3[] start = Array.ConvertAll(elements, e => e.position);
		// Every element starts at z = -35; five seconds later each must sit at z = 0 with its x
		// and y unchanged.
		Assert.All(start, p => Assert.Equal(-35, p.z));
		Host.Wait(5);
		for (int i = 0; i < elements.Length; i++)
			Near(new Vector3(start[i].x, start[i].y, 0), elements[i].position);
	}

	[Fact]
	public void PlayGoesThroughTheLoadingScene()
	{
		Load("home");
		// The wait lets the home elements finish flying in before the button is pressed.
		Host.Wait(5);
		Host.Click("level");
		Host.Wait(1.1f);
		Assert.Equal("loading", Application.loadedLevelName);
		Host.Wait(1.6f);
		Assert.Equal("level", Application.loadedLevelName);
		// The target scene reaches the loading scene through GameManager.levelToLoad, which must
		// still name it after the switch.
		Assert.Equal("level", GameManager.levelToLoad);
	}

	[Fact]
	public void LeavingTheShopRestoresTimeAndGoesHome()
	{
		Load("shop");
		Time.timeScale = 0;
		Host.Click("home");
		// Time is restored on the click itself, before any wait, so a paused shop does not carry a
		// zero time scale into the next scene.
		Assert.Equal(1, Time.timeScale);
		Host.Wait(1.6f);
		Assert.Equal("loading", Application.loadedLevelName);
		Host.Wait(1.6f);
		Assert.Equal("home", Application.loadedLevelName);
	}

	[Fact]
	public void ProgressComesBackFromTheSaveAndDefaultsStayWithoutOne()
	{
		GameManager.playerCash = 2300;
		GameManager.gunowned[2] = "1";
		GameManager.currentLevel = 3;
		GameManager.saveProgress();
		StartingProgress();
		Load("intro");
		Assert.Equal(2300, GameManager.playerCash);
		Assert.Equal("1", GameManager.gunowned[2]);
		Assert.Equal(3, GameManager.currentLevel);

		// A new empty folder holds no save, so loading falls back to the defaults of 1500 cash and
		// level 1.
		Application.persistentDataPath = Directory.CreateTempSubdirectory().FullName;
		StartingProgress();
		Load("intro");
		Assert.Equal(1500, GameManager.playerCash);
		Assert.Equal(1, GameManager.currentLevel);
	}

	[Fact]
	public void ShopBrowsesGunScreens()
	{
		Load("shop");
		Assert.Equal("1000 $", Text("Cost0"));
		Assert.Equal("7500 $", Text("Cost4"));
		Assert.Equal("Your Cash :1500 $", Text("Cash"));
		Assert.Null(Find("BtPrev"));
		Host.Click("BtNext");
		Host.Wait(1.3f);
		// Shop screens sit 10 units apart along x, so the next screen puts the camera at x = 10,
		// and the first screen has no previous button.
		Near(new Vector3(10, 1, -10), Find("Cam").transform.position);
		Assert.NotNull(Find("BtPrev"));
		Assert.NotNull(Find("BtNext"));
		Host.Click("BtPrev");
		Host.Wait(1.3f);
		Near(new Vector3(0, 1, -10), Find("Cam").transform.position);
		Assert.Null(Find("BtPrev"));
	}

	[Fact]
	public void BuyingAGunSpendsAndSavesCashOnlyWhenThereIsEnough()
	{
		Load("shop");
		Host.Click("BtBuy");
		// The first gun costs 1000, so 1500 cash drops to 500, and the new total is saved under
		// "cashG" at once.
		Assert.Equal(500, GameManager.playerCash);
		Assert.Equal("1", GameManager.gunowned[0]);
		Assert.Equal(500, ES2.Load<int>("cashG"));
		Assert.NotNull(Find("BTSelectGun"));
		Assert.Null(Find("BtBuy"));

		StartingProgress();
		// With 900, less than the 1000 price, the purchase must change neither cash nor ownership.
		GameManager.playerCash = 900;
		Load("shop");
		Host.Click("BtBuy");
		Assert.Equal(900, GameManager.playerCash);
		Assert.Equal("0", GameManager.gunowned[0]);
	}

	[Fact]
	public void SelectedGunIsTheOneTheLevelUses()
	{
		// Marking gun 2 as owned puts a select button on its screen, reached with two clicks on
		// Next.
		GameManager.gunowned[2] = "1";
		Load("shop");
		Host.Click("BtNext");
		Host.Wait(1.3f);
		Host.Click("BtNext");
		Host.Wait(1.3f);
		Host.Click("BTSelectGun");
		Assert.Equal(2, GameManager.currentGun);
		Host.Wait(1.8f);
		Assert.Equal("level", Application.loadedLevelName);
		// One frame lets the level set itself up before the gun model and gun values are read.
		Host.Frames(1);
		Assert.NotNull(Find("GunModel2"));
		Assert.Null(Find("GunModel0"));
		Assert.Equal(0.08f, Level().currentGunRate);
		Assert.Equal(90, Level().currentGunChamber);
	}

	[Fact]
	public void LevelStartsInTouchModeThenSpawnsAndCountsDown()
	{
		Load("level");
		Assert.Equal("touch", Level().gameMode);
		Assert.Equal("0/6", Text("Kills"));
		Assert.StartsWith("Wave 1\nKill at least 6", Text("Message"));
		// No monster spawns while the wave message shows; after it clears, each monster must stand
		// at z rounded to 20, 30 or 40.
		Assert.Empty(GameObject.FindGameObjectsWithTag("Enemy"));
		Host.Wait(6.1f);
		Assert.Null(Find("Message"));
		GameObject[] monsters = GameObject.FindGameObjectsWithTag("Enemy");
		Assert.NotEmpty(monsters);
		Assert.All(monsters, m => Assert.Contains(Mathf.Round(m.transform.position.z / 10) * 10, new[] { 20f, 30f, 40f }));
		Host.Wait(2);
		Assert.Equal("58", Text("Time"));
	}

	[Fact]
	public void GyroModeIsChosenOnTheModeScreen()
	{
		Input.gyro.enabled = true;
		Load("level");
		Assert.NotNull(Find("ModeScreen"));
		Assert.Null(Find("Hud"));
		Transform gyro = Find("gyro").transform;
		// The second click lands while the button is still busy, so gyro mode must stay chosen
		// after it.
		Host.Click("gyro");
		Host.Click("gyro");
		Host.Wait(0.6f);
		Assert.True(Level().GyroControl.enabled);
		Assert.False(Level().TouchCamera.enabled);
		Assert.NotNull(Find("ShootBT"));
		Assert.Null(Find("MovePad"));
		Assert.Null(Find("RotatePad"));
		Assert.Null(Find("ModeScreen"));
		// A localScale back at one shows that the press animation has finished.
		Near(Vector3.one, gyro.localScale, 1e-3f);
	}

	[Fact]
	public void ShotsDamageAndKillTheMonsterAhead()
	{
		Load("level");
		dragon monster = Spawn(0, 15);
		int hp = monster.HP;
		Host.Key(KeyCode.Space);
		// One press of Space must take 20 HP from the monster ahead and count as one hit in
		// perfectbullet.
		Assert.Equal(hp - 20, monster.HP);
		Assert.Equal(1, Level().perfectbullet);
		// Holding Space for a second keeps firing until the monster dies, which raises the kill
		// text to 1/6.
		Host.Key(KeyCode.Space, 1);
		Assert.Empty(GameObject.FindGameObjectsWithTag("Enemy"));
		Assert.Equal("1/6", Text("Kills"));
	}

	[Fact]
	public void MonstersMoveByTypeAndRecoverFromAHit()
	{
		Load("level");
		// Per second, type 0 moves 2.007 along z and rises 0.051, type 1 moves only along z and
		// type 2 only rises 0.56; each type has its own starting HP range.
		Vector3[] perSecond = { new Vector3(0, 0.051f, 2.007f), new Vector3(0, 0, 2.007f), new Vector3(0, 0.56f, 0) };
		int[][] hpRange = { new[] { 100, 124 }, new[] { 160, 189 }, new[] { 200, 239 } };
		for (int type = 0; type < 3; type++)
		{
			dragon monster = Spawn(type, 15);
			Assert.InRange(monster.HP, hpRange[type][0], hpRange[type][1]);
			Vector3 start = monster.transform.position;
			Host.Wait(1);
			Near(start + perSecond[type], monster.transform.position, 0.05f);
			monster.ApplyDamage(1);
			start = monster.transform.position;
			// After a hit the monster must stand still for 1.9 seconds and be moving again by 2.2
			// seconds.
			Host.Wait(1.9f);
			Near(start, monster.transform.position, 0.001f);
			Host.Wait(0.3f);
			Assert.True(Vector3.Distance(start, monster.transform.position) > 0.05f);
		}
		dragon far = Spawn(0, 100);
		// A monster spawned at 100 instead of 15 is not tagged Enemy and adds no kill.
		Assert.DoesNotContain(far.gameObject, GameObject.FindGameObjectsWithTag("Enemy"));
		Assert.Equal("0/6", Text("Kills"));
	}

	[Fact]
	public void ReloadStopsShootingUntilTheClipEndsWithAFullChamber()
	{
		Load("level");
		LevelManager lvl = Level();
		lvl.currentGunChamber = 1;
		Spawn(1, 15);
		// With a single round in the chamber, holding Space for half a second can land only one
		// hit.
		Host.Key(KeyCode.Space, 0.5f);
		Assert.Equal(1, lvl.perfectbullet);
		Host.Key(KeyCode.R);
		Assert.False(lvl.canShoot);
		// Within 1.6 seconds the reload must end with shooting allowed again, so the next press
		// lands a second hit.
		Host.Wait(1.6f);
		Assert.True(lvl.canShoot);
		Host.Key(KeyCode.Space);
		Assert.Equal(2, lvl.perfectbullet);
	}

	[Fact]
	public void TimeOutKillsOffEnemiesAndPaysTheResults()
	{
		Load("level");
		LevelManager lvl = Level();
		// The first press, with no monster ahead, is a miss and the second is a hit, giving the 50
		// % accuracy checked below.
		Host.Key(KeyCode.Space);
		Spawn(0, 15);
		Host.Wait(0.2f);
		Host.Key(KeyCode.Space);
		for (int i = 0; i < 6; i++)
			lvl.updateKilled("A");
		lvl.levelTime = 1;
		// With one second left the clock hits 0, remaining enemies are cleared, and the results
		// with the home button come only after another 14.1 seconds.
		Host.Wait(7.1f);
		Assert.Equal("0", Text("Time"));
		Assert.Empty(GameObject.FindGameObjectsWithTag("Enemy"));
		Assert.Null(Find("home"));
		Host.Wait(14.1f);
		// Score is 60 for dragons plus 50 % accuracy times 2, so 160, which lifts cash from 1500
		// to 1660 and, with the target met, the level from 1 to 2.
		Assert.Equal("6x 10=60", Text("Dragons"));
		Assert.Equal("0x 40=0", Text("Ghosts"));
		Assert.Equal("50 % *2=100", Text("Accuracy"));
		Assert.Equal("160", Text("Score"));
		Assert.Equal(1660, GameManager.playerCash);
		Assert.Equal(1660, ES2.Load<int>("cashG"));
		Assert.Equal(2, GameManager.currentLevel);
		Assert.NotNull(Find("home"));
		Assert.NotNull(Find("btHighScore"));
	}

	[Fact]
	public void EscapePausesAndResumeUnpauses()
	{
		Load("level");
		Host.Key(KeyCode.Escape);
		Assert.NotNull(Find("PausePanel"));
		Assert.Equal(0, Time.timeScale);
		Host.Click("resume");
		Host.Wait(1.1f);
		Assert.Null(Find("PausePanel"));
		Assert.Equal(1, Time.timeScale);
		// A second pause and resume must work as the first did.
		Host.Key(KeyCode.Escape);
		Host.Click("resume");
		Host.Wait(1.1f);
		Assert.Null(Find("PausePanel"));
		Assert.Equal(1, Time.timeScale);
	}

	[Fact]
	public void TouchPadPitchesTheCamera()
	{
		Load("level");
		Find("RotatePad").GetComponent<Joystick>().position = new Vector2(0, 1);
		Host.Frames(1);
		// A full upward push on the rotate pad for one frame must turn the camera by -25 degrees
		// about x times the frame length, so 25 degrees per second.
		Near(Quaternion.Euler(-25 * Host.FrameLength, 0, 0) * Vector3.forward, Camera.main.transform.rotation * Vector3.forward, 1e-4f);
	}

	class FogSpy : MonoBehaviour
	{
		public bool fog;

		/// <summary>
		/// Records the fog setting as it stands just before this camera renders.
		/// </summary>
		void OnPreRender()
		{
			fog = RenderSettings.fog;
		}
	}

	[Fact]
	public void EachCameraRendersWithItsOwnFog()
	{
		Load("level");
		GameObject second = new GameObject("Second Camera");
		second.AddComponent<Camera>();
		// With fogOrNot false on the second camera, fog must be on for the level camera and off
		// for the second within the same frame.
		second.AddComponent<FogLayer>().fogOrNot = false;
		FogSpy levelSpy = Camera.main.gameObject.AddComponent<FogSpy>(), secondSpy = second.AddComponent<FogSpy>();
		Host.Frames(1);
		Assert.True(levelSpy.fog);
		Assert.False(secondSpy.fog);
	}

	[Fact]
	public void HudScalesFromItsAuthoredScreen()
	{
		Screen.width = 960;
		Screen.height = 640;
		Load("level");
		// On a 960 by 640 screen the shoot button must be 160 pixels square, 20 pixels in from the
		// right and bottom edges (780 + 160 = 940).
		Assert.Equal(new Rect(780, 20, 160, 160), Find("ShootBT").GetComponent<GUITexture>().pixelInset);
		GameObject background = new GameObject("Background");
		background.AddComponent<GUITexture>();
		background.AddComponent<ResizeGUI>();
		Host.Frames(1);
		// ResizeGUI must make the background cover the whole screen, centred: half of 960 and 640
		// gives the -480 and -320 offsets.
		Assert.Equal(new Rect(-480, -320, 960, 640), background.GetComponent<GUITexture>().pixelInset);
	}

	[Fact]
	public void SpinTurnsTwoDegreesAFrameUnlessPaused()
	{
		Transform spinner = new GameObject("Spinner").AddComponent<autorot>().transform;
		Host.Frames(1);
		Vector3 turned = Quaternion.Euler(0, 2, 0) * Vector3.forward;
		// autorot turns 2 degrees about y in one frame, and with a zero time scale the next frame
		// must add no turn.
		Near(turned, spinner.rotation * Vector3.forward, 1e-4f);
		Time.timeScale = 0;
		Host.Frames(1);
		Near(turned, spinner.rotation * Vector3.forward, 1e-4f);
	}

	[Fact]
	public void DebugValuesAreLogged()
	{
		StringWriter log = new StringWriter();
		TextWriter console = Console.Out;
		Console.SetOut(log);
		try
		{
			new GameObject("Debug").AddComponent<test>();
			Host.Frames(1);
		}
		finally
		{
			// Restoring the console in finally keeps the output of later tests even if the frame
			// throws.
			Console.SetOut(console);
		}
		string[] lines = log.ToString().Split('\n', StringSplitOptions.RemoveEmptyEntries);
		// One frame of the test component must log 60 lines, with these three lines at set
		// positions.
		Assert.Equal(60, lines.Length);
		Assert.Equal("Valeur de i4", lines[8]);
		Assert.Equal(">2", lines[9]);
		Assert.Equal(">10", lines[59]);
	}
}
