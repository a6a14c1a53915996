/*
 * Runs one timed shooting wave. Start reads the chosen gun and level from GameManager and sets the
 * wave's targets. launchGame then picks gyro or touch controls and shows the wave message, and six
 * seconds later monsters spawn on a repeating timer while Clock counts down once a second. Kill
 * and shot counters are fed through updateKilled and updateBullet. When time runs out, GameOver
 * stops spawning, destroys every Enemy-tagged object and starts showResults, which tallies the
 * score, moves to the next level if enough monsters died, adds the score to playerCash and saves.
 */
using System;
using System.Collections;
using Holoville.HOTween;
using Holoville.HOTween.Core;
using UnityEngine;

[Serializable]
public class LevelManager : MonoBehaviour
{
	public GameObject[] dragonPrefab;

	public GameObject popprefab;

	public GameObject explodeEffect;

	public GameObject SpawnObj;

	public Transform[] SpawnDots;

	public TextMesh KilledLabel;

	public TextMesh TimeLabel;

	public TextMesh MessageLabel;

	public GameObject ResultsScreen;

	public GameObject Hud;

	public GameObject radar;

	public TextMesh label_dragon;

	public TextMesh label_ghosts;

	public TextMesh label_ghouls;

	public TextMesh label_niceshoot;

	public TextMesh label_Score;

	public GameObject TheGun;

	public GameObject btContinue;

	public GameObject btHome;

	public GameObject btHighScore;

	public int currentGun;

	/// <summary>
	/// Start overwrites this and currentGunChamber from the GameManager tables for the selected
	/// gun.
	/// </summary>
	public float currentGunRate = 0.01f;

	public int currentGunChamber = 30;

	public Transform[] gunModel;

	/// <summary>
	/// Seconds between spawn cycles. Start multiplies it by currentlevel, so the value set here
	/// only holds when currentlevel is 1.
	/// </summary>
	public float SpawnRythm = 2f;

	public int currentlevel = 1;

	public int monsterSpawned;

	public int monsterKilled;

	public int levelTime = 60;

	/// <summary>
	/// Kill target for the wave. Start replaces it with 5 plus the level. It also sets the spawn
	/// cap in spawnBestiole, which is ten times this value.
	/// </summary>
	private int monstertoShoot = 5;

	private bool isGameOver;

	private bool isPlaying = true;

	public bool canShoot = true;

	private int BulletLeft;

	private int MonsterPerCycle;

	/// <summary>
	/// Kills per monster type, filled in by updateKilled and worth 10, 40 and 60 points in
	/// showResults.
	/// </summary>
	private int AKilled;

	private int BKilled;

	private int CKilled;

	private int totalbulletshooted;

	/// <summary>
	/// Divided by totalbulletshooted in showResults to give the accuracy bonus.
	/// </summary>
	public int perfectbullet;

	public string gameMode;

	public CharacterController cControler;

	public FirstPersonControl TouchCamera;

	public FPV_GyroAccelScript GyroControl;

	public GameObject[] sticks;

	public GameObject pausePanel;

	public Transform gameModeScreen;

	private bool Paused;

	public loglevel logScript;

	public virtual void launchGame()
	{
		gameModeScreen.gameObject.SetActive(false);
		// Gyro mode turns off the character controller and touch camera and hides the first two
		// entries of sticks, so sticks needs at least two elements.
		if (gameMode == "gyro")
		{
			cControler.enabled = false;
			TouchCamera.enabled = false;
			GyroControl.enabled = true;
			sticks[0].gameObject.SetActive(false);
			sticks[1].gameObject.SetActive(false);
		}
		else
		{
			cControler.enabled = true;
			TouchCamera.enabled = true;
			GyroControl.enabled = false;
		}
		Hud.gameObject.SetActive(true);
		radar.gameObject.SetActive(true);
		// The tween target is the label's current position. Moving the label 48 units down
		// afterwards makes it spring back up to where it started.
		tweenSomeBody(MessageLabel.transform, MessageLabel.transform.position, null);
		Vector3 position = MessageLabel.transform.position;
		position.y = position.y - 48f;
		MessageLabel.transform.position = position;
		MessageLabel.text = "Wave " + GameManager.currentLevel + "\nKill at least " + monstertoShoot + " Monster";
		StartCoroutine_Auto(hidelevelstartmessage());
	}

	public virtual void Start()
	{
		AdMobAndroid.requestInterstital("ADMOB_INTERSTITIAL_ID_PLACEHOLDER");
		logScript.LogPage(string.Empty + GameManager.currentLevel);
		cControler.enabled = false;
		TouchCamera.enabled = false;
		GyroControl.enabled = false;
		// gunModel needs at least MaxGunNumber entries. Only the model at GameManager.currentGun
		// stays active.
		for (int i = 0; i < GameManager.MaxGunNumber; i++)
		{
			if (i == GameManager.currentGun)
			{
				gunModel[i].gameObject.SetActive(true);
			}
			else
			{
				gunModel[i].gameObject.SetActive(false);
			}
		}
		currentGunRate = GameManager.gunrate[GameManager.currentGun];
		currentGunChamber = GameManager.gunchamber[GameManager.currentGun];
		// GetComponentsInChildren includes SpawnObj's own transform, so SpawnObj is also a spawn
		// point and is deactivated along with its children.
		SpawnDots = SpawnObj.GetComponentsInChildren<Transform>();
		for (int j = 0; j < SpawnDots.Length; j++)
		{
			SpawnDots[j].transform.gameObject.SetActive(false);
		}
		ResultsScreen.gameObject.SetActive(false);
		TimeLabel.text = levelTime.ToString();
		monstertoShoot = 5 + GameManager.currentLevel;
		KilledLabel.text = "0/" + monstertoShoot;
		// GameManager.currentLevel / 3 is integer division, so level 4 gives 1 and one extra
		// monster per cycle, for 2 in total.
		MonsterPerCycle = 1 + Mathf.CeilToInt(GameManager.currentLevel / 3);
		SpawnRythm *= currentlevel;
		Hud.gameObject.SetActive(false);
		radar.gameObject.SetActive(false);
		// Without a gyroscope the wave starts at once in touch mode. Otherwise the mode screen
		// stays up and nothing spawns until launchGame runs.
		if (!Input.gyro.enabled)
		{
			gameMode = "touch";
			launchGame();
			logScript.LogPage("noGyro");
		}
	}

	public virtual IEnumerator hidelevelstartmessage()
	{
		yield return new WaitForSeconds(6f);
		MessageLabel.gameObject.SetActive(false);
		// Both timers use scaled time, so they stop while pauseGame holds Time.timeScale at zero.
		InvokeRepeating("spawnBestiole", 0f, SpawnRythm);
		InvokeRepeating("Clock", 1f, 1f);
	}

	public virtual void Clock()
	{
		levelTime--;
		TimeLabel.text = levelTime.ToString();
		// Shooting and the clock stop before GameOver runs. GameOver also cancels the clock again.
		if (levelTime <= 0)
		{
			canShoot = false;
			CancelInvoke("Clock");
			GameOver("Time Out");
		}
	}

	public virtual void stopClock()
	{
		CancelInvoke("Clock");
	}

	public virtual void GameOver(string st)
	{
		CancelInvoke("spawnBestiole");
		canShoot = false;
		stopClock();
		Hud.gameObject.SetActive(false);
		MessageLabel.gameObject.SetActive(true);
		MessageLabel.text = "No More Time\nGame Over";
		GameManager.levelToLoad = "level";
		// Clears remaining enemies so none stay on screen behind the results panel.
		killall();
		StartCoroutine_Auto(showResults());
	}

	public virtual IEnumerator showResults()
	{
		AdMobAndroid.createBanner(AdMobAndroidAd.tablet300x250, AdMobAdPlacement.BottomRight);
		btContinue.gameObject.SetActive(false);
		btHome.gameObject.SetActive(false);
		btHighScore.gameObject.SetActive(false);
		GameObject.Find("Radar").SetActive(false);
		yield return new WaitForSeconds(1.5f);
		ResultsScreen.gameObject.SetActive(true);
		tweenSomeBody(ResultsScreen.transform, ResultsScreen.transform.position, null);
		Vector3 position = ResultsScreen.transform.position;
		// Same trick as in launchGame: the screen is placed at y -32 and then tweens back to its
		// starting position.
		position.y = -32;
		ResultsScreen.transform.position = position;
		yield return new WaitForSeconds(3f);
		// Example: 3 kills of type A give 30, and jackpotCounter counts up 10, 20, 30.
		int ascore = AKilled * 10;
		StartCoroutine_Auto(jackpotCounter(label_dragon, ascore, AKilled + "x 10=", 10));
		yield return new WaitForSeconds(2f);
		int bscore = BKilled * 40;
		StartCoroutine_Auto(jackpotCounter(label_ghosts, bscore, BKilled + "x 40=", 40));
		yield return new WaitForSeconds(2f);
		int cscore = CKilled * 60;
		StartCoroutine_Auto(jackpotCounter(label_ghouls, cscore, CKilled + "x 60=", 60));
		yield return new WaitForSeconds(1.5f);
		UnityEngine.Debug.Log("perfectbullet " + perfectbullet + "/" + totalbulletshooted);
		float pourcentage = 0f;
		// With no shots recorded the accuracy stays 0, which also avoids dividing by zero.
		if (totalbulletshooted > 0)
		{
			pourcentage = (float)perfectbullet / totalbulletshooted;
		}
		pourcentage *= 100f;
		UnityEngine.Debug.Log("Pourcentage " + pourcentage);
		pourcentage = Mathf.Round(pourcentage);
		int pourint = Mathf.RoundToInt(pourcentage);
		// Example: 7 perfect shots out of 10 gives 70 percent and a bonus of 140.
		int nscore = pourint * 2;
		UnityEngine.Debug.Log("Nscore " + nscore);
		label_niceshoot.text = string.Empty + pourint + " % *2=" + nscore;
		yield return new WaitForSeconds(2f);
		int totalscore = ascore + bscore + cscore + nscore;
		label_Score.text = string.Empty + totalscore;
		int totalmonsterKilled = AKilled + BKilled + CKilled;
		UnityEngine.Debug.Log("Totla de monstres tué" + totalmonsterKilled + " Sur un objectif de " + monstertoShoot);
		// Example: at level 1 monstertoShoot is 6, so 6 or more kills across all three types raise
		// the level before saving.
		if (totalmonsterKilled >= monstertoShoot)
		{
			UnityEngine.Debug.Log("Assez de monstre tué");
			GameManager.currentLevel++;
		}
		else
		{
			UnityEngine.Debug.Log("PAs assez de monstres tués");
		}
		GameManager.playerCash += totalscore;
		GameManager.saveProgress();
		yield return new WaitForSeconds(2f);
		btContinue.gameObject.SetActive(true);
		btHome.gameObject.SetActive(true);
		btHighScore.gameObject.SetActive(true);
		GoogleGamesBinding.DoSubmitScoreImmediate("LEADERBOARD_ID_PLACEHOLDER", totalscore);
	}

	/// <summary>
	/// Shows prefix plus mt, 2mt, … up to score; score must be a multiple of mt or the last step is
	/// never displayed. A zero score shows "0" and waits one second.
	/// </summary>
	public virtual IEnumerator jackpotCounter(TextMesh who, int score, string prefix, int mt)
	{
		if (score == 0)
		{
			who.text = prefix + "0";
			yield return new WaitForSeconds(1);
		}
		else
		{
			// Number of count-up steps. Example: score 120 with mt 40 shows 40, 80, 120.
			int numstep = score / mt;
			for (int i = 1; i < numstep + 1; i++)
			{
				who.text = prefix + mt * i;
				yield return new WaitForSeconds(0.01f);
			}
		}
	}

	public virtual IEnumerator restartgame()
	{
		yield return new WaitForSeconds(2f);
		Application.LoadLevel(GameManager.levelToLoad);
	}

	public virtual void killall()
	{
		var ar = GameObject.FindGameObjectsWithTag("Enemy");
		for (int i = 0; i < ar.Length; i++)
		{
			GameObject o = (GameObject)Instantiate(explodeEffect, ar[i].transform.position, ar[i].transform.rotation);
			// Replaces the rotation copied from the enemy, so every effect lies flat at 90 degrees
			// about X.
			o.transform.rotation = Quaternion.Euler(90f, 0f, 0f);
			Destroy(ar[i]);
		}
	}

	public virtual void spawnBestiole()
	{
		// The cap is checked once per cycle, before the loop. With 59 spawned, a cap of 60 and two
		// monsters per cycle, 61 appear.
		if (monsterSpawned >= monstertoShoot * 10)
		{
			CancelInvoke("spawnBestiole");
			return;
		}
		for (int i = 0; i < MonsterPerCycle; i++)
		{
			int spot = UnityEngine.Random.Range(0, SpawnDots.Length);
			// Each monster gets a random prefab and a random spawn point, and a pop effect is
			// created at the same point.
			Instantiate(dragonPrefab[UnityEngine.Random.Range(0, dragonPrefab.Length)], SpawnDots[spot].transform.position, SpawnDots[spot].transform.rotation);
			monsterSpawned++;
			Instantiate(popprefab, SpawnDots[spot].transform.position, SpawnDots[spot].transform.rotation);
		}
	}

	public virtual void Update()
	{
		if (Input.GetKey(KeyCode.Space))
		{
			tryToShoot();
		}
		// A held key calls this every frame. The Paused flag makes the repeated calls do nothing.
		if (Input.GetKey(KeyCode.Escape) || Input.GetKey(KeyCode.Menu) || Input.GetKey(KeyCode.A))
		{
			pauseGame();
			UnityEngine.Debug.Log("Je met le jeu en pause");
		}
	}

	public virtual void pauseGame()
	{
		if (!Paused)
		{
			pausePanel.gameObject.SetActive(true);
			// A time scale of zero freezes Clock, the spawn timer, WaitForSeconds waits and
			// autorot until unPauseGame restores it to 1.
			Time.timeScale = 0f;
			Paused = true;
		}
	}

	public virtual void unPauseGame()
	{
		if (Paused)
		{
			Time.timeScale = 1f;
			pausePanel.gameObject.SetActive(false);
			Paused = false;
		}
	}

	public virtual void tryToShoot()
	{
		if (canShoot)
		{
			((WeaponLauncher)TheGun.GetComponent(typeof(WeaponLauncher))).Shoot();
		}
	}

	public virtual void updateKilled(string ty)
	{
		// Any other type string still counts towards monsterKilled and the kill label but adds no
		// score.
		if (ty == "A")
		{
			AKilled++;
		}
		else if (ty == "B")
		{
			BKilled++;
		}
		else if (ty == "C")
		{
			CKilled++;
		}
		monsterKilled++;
		KilledLabel.text = monsterKilled + "/" + monstertoShoot;
	}

	public virtual void updateBullet()
	{
		totalbulletshooted++;
	}

	public virtual void tweenSomeBody(Transform ob, Vector3 dest, TweenDelegate.TweenCallback f)
	{
		ob.gameObject.SetActive(true);
		// Waits one second, then moves position to dest over three seconds with an elastic
		// overshoot. The optional callback runs when the tween finishes.
		TweenParms tweenParms = new TweenParms().Prop("position", dest).Ease(EaseType.EaseOutElastic).Delay(1f);
		if (f != null)
		{
			tweenParms.OnComplete(f);
		}
		HOTween.To(ob.transform, 3f, tweenParms);
	}

	public virtual void Main()
	{
	}
}
