/*
 * Builds the scene that Application.LoadLevel asks for. Register hands Build to the engine, which
 * calls it at the end of the frame of the request, after the old scene is cleared. Make places a
 * named object, Button adds a box collider, and each scene method then adds the game's scripts and
 * fills their public fields directly. The host finds objects by name, so a button's name is the
 * word typed after "click".
 */
using UnityEngine;

/// <summary>
/// Builds each scene in code, as the engine would load it: the objects, components and links that the
/// scripts look up, as plain objects without art, in front of the camera so that clicks reach them.
/// </summary>
public static class Scenes
{
	public static void Register()
	{
		Application.levelLoader = Build;
	}

	static void Build(string level)
	{
		switch (level)
		{
			case "intro": Intro(); break;
			case "home": Home(); break;
			case "loading": Make("Loading", 0, 0, 0).AddComponent<LoadLevel>(); break;
			case "shop": Shop(); break;
			case "level": Level(); break;
			// An unknown name only logs, so the scene stays empty after the engine has cleared the
			// old one.
			default: Debug.Log("No scene " + level); break;
		}
	}

	/// <summary>
	/// x, y and z are world coordinates even under a parent, because the position setter subtracts
	/// the parent's position: a child placed at (6, 0, 0) under a camera at (0, 1, -10) keeps the
	/// local offset (6, -1, 10).
	/// </summary>
	static GameObject Make(string name, float x, float y, float z, Transform parent = null)
	{
		GameObject o = new GameObject(name);
		o.transform.parent = parent;
		o.transform.position = new Vector3(x, y, z);
		return o;
	}

	static GameObject Button(string name, float x, float y, float z, Transform parent = null)
	{
		GameObject o = Make(name, x, y, z, parent);
		o.AddComponent<BoxCollider>();
		return o;
	}

	static Camera MainCamera(string name, float x, float y, float z)
	{
		GameObject o = Make(name, x, y, z);
		// Unity's Camera.main returns the camera with this tag, and Host.Click and WeaponLauncher
		// use Camera.main to get screen points and rays.
		o.tag = "MainCamera";
		return o.AddComponent<Camera>();
	}

	static TextMesh Label(string name, float x, float y, float z, Transform parent = null)
	{
		return Make(name, x, y, z, parent).AddComponent<TextMesh>();
	}

	static BtPlay PlayButton(string scene, float x, float y, float z, Camera cam, Transform parent = null)
	{
		// The object is named after the scene it loads, so "click shop" in the home scene presses
		// the button whose chargescene is "shop".
		BtPlay button = Button(scene, x, y, z, parent).AddComponent<BtPlay>();
		button.chargescene = scene;
		button.cam = cam;
		return button;
	}

	static BtShop ShopButton(string scene, float x, float y, float z, Camera cam, Transform parent)
	{
		BtShop button = Button(scene, x, y, z, parent).AddComponent<BtShop>();
		button.chargescene = scene;
		button.cam = cam;
		return button;
	}

	static void Intro()
	{
		animCamera tour = Make("Intro", 0, 0, 0).AddComponent<animCamera>();
		tour.cam = MainCamera("Main Camera", 0, 1, -10);
		tour.spots = new[] { Make("Spot0", 0, 1, -12).transform, Make("Spot1", 6, 2, -6).transform, Make("Spot2", -6, 3, -2).transform };
		Make("GameManager", 0, 0, 0).AddComponent<GameManager>();
	}

	/// <summary>The camera stands back far enough to see the buttons while they wait at z = -35.</summary>
	static void Home()
	{
		Camera cam = MainCamera("Main Camera", 0, 1, -50);
		AnimateHome home = Make("Home", 0, 0, 0).AddComponent<AnimateHome>();
		home.elements = new[] { Make("Title", 0, 5, 0).transform, PlayButton("level", -4, 0, 0, cam).transform, PlayButton("shop", 4, 0, 0, cam).transform };
	}

	/// <summary>The buttons are the camera's children, so they travel with it from one gun screen to the next.</summary>
	static void Shop()
	{
		Camera cam = MainCamera("Cam", 0, 1, -10);
		Transform c = cam.transform;
		Make("click", 0, 0, 0).AddComponent<AudioSource>();
		shopManager shop = Make("ShopManager", 0, 0, 0).AddComponent<shopManager>();
		shop.Cam = c;
		// The next button gets sens 1 and the previous button gets 0. Both sit 6 units to either
		// side of the camera and move with it.
		shop.BtNext = NextPrev("BtNext", 1, 6, shop, c);
		shop.BtPrev = NextPrev("BtPrev", 0, -6, shop, c);
		buyGun buy = Button("BtBuy", -2, -2, 0, c).AddComponent<buyGun>();
		buy.shop = shop;
		shop.BtBuy = buy.transform;
		BtSelectGun select = Button("BTSelectGun", 2, -2, 0, c).AddComponent<BtSelectGun>();
		select.chargescene = "level";
		select.shop = shop;
		shop.BtSelectGun = select.transform;
		shop.BtMoney = Button("BtMoney", 5, 3, 0, c).transform;
		shop.playerCash = Label("Cash", 0, 4, 0, c);
		shop.GunCostLabel = new TextMesh[GameManager.MaxGunNumber];
		for (int i = 0; i < shop.GunCostLabel.Length; i++)
			shop.GunCostLabel[i] = Label("Cost" + i, i * 10, 2, 0);
		ShopButton("home", -5, 3, 0, cam, c);
	}

	static Transform NextPrev(string name, int sens, float x, shopManager shop, Transform cam)
	{
		BTNextPrevShop button = Button(name, x, 0, 0, cam).AddComponent<BTNextPrevShop>();
		button.sens = sens;
		button.shopSript = shop;
		return button.transform;
	}

	/// <summary>The camera looks down +z from (0, 1, 0); the spawn points lie ahead on its line of sight.</summary>
	static void Level()
	{
		Camera cam = MainCamera("Main Camera", 0, 1, 0);
		cam.gameObject.AddComponent<FogLayer>().fogOrNot = true;
		camTouch look = cam.gameObject.AddComponent<camTouch>();
		look.cameraPivot = cam.transform;
		GameObject player = Make("Player", 0, 1, 0);
		LevelManager lvl = Make("__LevelManager", 0, 0, 0).AddComponent<LevelManager>();
		lvl.logScript = lvl.gameObject.AddComponent<loglevel>();
		lvl.cControler = player.AddComponent<CharacterController>();
		lvl.TouchCamera = player.AddComponent<FirstPersonControl>();
		lvl.GyroControl = player.AddComponent<FPV_GyroAccelScript>();

		// Under the camera at (0, 1, 0), this world point becomes the local offset (0.5, -0.5, 1).
		// The gun follows the camera's position but not its turn.
		GameObject gun = Make("Gun", 0.5f, 0.5f, 1, cam.transform);
		WeaponLauncher launcher = gun.AddComponent<WeaponLauncher>();
		launcher.lvlManager = lvl;
		Animation gunAnim = gun.AddComponent<Animation>();
		AnimationClip reload = new AnimationClip { length = 1.5f };
		// The stub Animation sends "gunReload" to every component on Gun once the clip's 1.5 s
		// have played, which is about 45 frames of 1/30 s at time scale 1. GunReload, given the
		// launcher on the next line, receives it.
		reload.AddEvent(new AnimationEvent { functionName = "gunReload", time = reload.length });
		gunAnim.AddClip(reload, "GunReload");
		gun.AddComponent<GunReload>().weapon = launcher;
		lvl.TheGun = gun;
		lvl.gunModel = new Transform[GameManager.MaxGunNumber];
		for (int i = 0; i < lvl.gunModel.Length; i++)
			lvl.gunModel[i] = Make("GunModel" + i, 0.5f, 0.5f, 1, gun.transform).transform;

		lvl.Hud = Make("Hud", 0, 0, 0);
		// Hud sits at the origin, so this button's screen rect starts at (390, 10) and is 80 × 80.
		// Host.Click therefore presses at its centre, (430, 50).
		HudButton("ShootBT", 390, 10, lvl.Hud).AddComponent<ShootBT>();
		ReloadBT reloadBt = HudButton("ReloadBT", 390, 100, lvl.Hud).AddComponent<ReloadBT>();
		reloadBt.GunAnim = gunAnim;
		reloadBt.lvlManager = lvl;
		// The same RotatePad object is both the camera's rotate stick and the second entry of
		// lvl.sticks.
		look.rotateTouchPad = Make("RotatePad", 0, 0, 0, lvl.Hud.transform).AddComponent<Joystick>();
		lvl.sticks = new[] { Make("MovePad", 0, 0, 0, lvl.Hud.transform), look.rotateTouchPad.gameObject };
		lvl.radar = Make("Radar", 0, 0, 0);
		lvl.MessageLabel = Label("Message", 0, 2, 10);
		lvl.TimeLabel = Label("Time", -4, 4, 10);
		lvl.KilledLabel = Label("Kills", 4, 4, 10);

		lvl.ResultsScreen = Make("Results", 0, 1, 10);
		Transform results = lvl.ResultsScreen.transform;
		lvl.label_dragon = Label("Dragons", 0, 4, 10, results);
		lvl.label_ghosts = Label("Ghosts", 0, 3, 10, results);
		lvl.label_ghouls = Label("Ghouls", 0, 2, 10, results);
		lvl.label_niceshoot = Label("Accuracy", 0, 1, 10, results);
		lvl.label_Score = Label("Score", 0, 0, 10, results);
		// The continue and home buttons are named "level" and "home" like the scenes they load,
		// and they are placed in world coordinates around the results screen.
		lvl.btContinue = PlayButton("level", -3, -2, 10, cam, results).gameObject;
		lvl.btHome = ShopButton("home", 0, -2, 10, cam, results).gameObject;
		lvl.btHighScore = Button("btHighScore", 3, -2, 10, results);

		lvl.pausePanel = Make("PausePanel", 0, 1, 5);
		BtUnpause resume = Button("resume", 0, 0, 5, lvl.pausePanel.transform).AddComponent<BtUnpause>();
		resume.chargescene = "resume";
		resume.lvl = lvl;
		resume.cam = cam;
		// This is deactivated only after its child exists. The resume button then fails
		// activeInHierarchy, so GameObject.Find and the frame loop skip it until the panel is
		// switched on.
		lvl.pausePanel.SetActive(false);

		lvl.gameModeScreen = Make("ModeScreen", 0, 1, 5).transform;
		foreach (string mode in new[] { "gyro", "touch" })
		{
			BtMode button = Button(mode, mode == "gyro" ? -2 : 2, 0, 5, lvl.gameModeScreen).AddComponent<BtMode>();
			button.cam = cam;
			button.lvlManager = lvl;
			button.BtsHud = lvl.gameModeScreen.gameObject;
		}

		lvl.SpawnObj = Make("Spawn", 0, 1, 20);
		// The spawn points are 10 and 20 units further along the camera's line of sight than
		// Spawn.
		Make("SpawnPoint1", 0, 1, 30, lvl.SpawnObj.transform);
		Make("SpawnPoint2", 0, 1, 40, lvl.SpawnObj.transform);
		// As a prefab, the explosion is neither found nor updated. Only copies made with
		// Instantiate join the scene.
		GameObject explosion = Engine.Prefab(new GameObject("explosion"));
		lvl.explodeEffect = explosion;
		lvl.popprefab = Engine.Prefab(new GameObject("pop"));
		// The monster prefabs go in this order: dragon, ghouls, ghost.
		lvl.dragonPrefab = new[] { Monster("dragon", explosion), Monster("ghouls", explosion), Monster("ghost", explosion) };
	}

	/// <summary>A HUD button laid out for a 480×320 screen.</summary>
	static GameObject HudButton(string name, float x, float y, GameObject hud)
	{
		GameObject o = Make(name, 0, 0, 0, hud.transform);
		o.AddComponent<GUITexture>().pixelInset = new Rect(x, y, 80, 80);
		o.AddComponent<ResizeGUI>();
		return o;
	}

	static GameObject Monster(string type, GameObject deathEffect)
	{
		GameObject o = Engine.Prefab(new GameObject(type));
		// FindGameObjectsWithTag returns only live objects, so only instantiated monsters count as
		// enemies, not these prefabs.
		o.tag = "Enemy";
		o.transform.localScale = new Vector3(3, 3, 3);
		dragon monster = o.AddComponent<dragon>();
		monster.monsterType = type;
		monster.anim = o.AddComponent<Animation>();
		monster.hitsound = new[] { new AudioClip() };
		monster.effect = new[] { deathEffect };
		o.AddComponent<BoxCollider>();
		// When a copy is made, Instantiate redirects this field to the copy itself. A ray hit on a
		// clone therefore reaches the clone's dragon. The shared explosion in effect is not part
		// of the copy, so it keeps pointing at the prefab.
		o.AddComponent<DamageMonster>().parent = o;
		return o;
	}
}
