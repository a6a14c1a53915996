/*
 * Keeps game-wide state in static fields: gun prices, per-gun arrays, ownership, cash and level.
 * Start restores saved progress through ES2 and sets up AdMob ads. saveProgress writes ownership,
 * cash and level back under the same keys that LoadData reads.
 */
using UnityEngine;

public class GameManager : MonoBehaviour {

	public static int[] gunCost = {1000,3200,4500,5500,7500,9000};
	public static int currentGun;
	/// <summary>
	/// Ownership is stored as strings, one per gun index, and saved as an array under "gunsG".
	/// </summary>
	public static string[] gunowned = {"0","0","0","0","0","0","0"};
	public static float[] gunrate = {0.12f,0.1f,0.08f,0.06f,0.04f};
	public static int[] gunchamber = {30,70,90,120,150};
	public static string levelToLoad;
	public static int playerCash = 1500;
	public static int currentLevel = 1;
	public static int totalLevels;
	public static int MaxGunNumber = 5;
	public static string GameUrl = "https://play.google.com/store/apps/details?id=com.examplestudio.hallowenhunter";
	
	void Start () {


		LoadData();
		AdMobAndroid.init ("YOUR_ADMOB_BANNER_ID");
		AdMobAndroid.requestInterstital ("YOUR_ADMOB_INTERSTITIAL_ID");
	}

	public static void saveProgress() {
				ES2.Save (gunowned,"gunsG");
				ES2.Save (playerCash,"cashG");
				ES2.Save (currentLevel, "currentlevelG");
		}
	void Update () {
	
	}

	public void LoadData(){
		// Only the level key is checked, so if it exists the cash and gun keys are loaded without
		// their own check.
		if(ES2.Exists("currentlevelG")) {
			gunowned = ES2.LoadArray<string> ("gunsG");
			playerCash = ES2.Load<int> ("cashG");
			currentLevel= ES2.Load<int> ("currentlevelG");

		}


	}


}
