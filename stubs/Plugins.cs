// Plain stand-ins, with no network, for the ad (AdMob), billing (Unibiller), leaderboard (Google
// games) and analytics (loglevel) plug-ins and for the stick and gyro control scripts.
using UnityEngine;

public enum AdMobAndroidAd
{
	tablet300x250,
}

public enum AdMobAdPlacement
{
	BottomRight,
}

public static class AdMobAndroid
{
	public static void init(string publisherId)
	{
		Debug.Log("AdMob: init " + publisherId);
	}

	public static void requestInterstital(string adUnitId)
	{
		Debug.Log("AdMob: request interstitial " + adUnitId);
	}

	public static void createBanner(AdMobAndroidAd type, AdMobAdPlacement placement)
	{
		Debug.Log("AdMob: banner " + type + " at " + placement);
	}

	public static void hideBanner(bool shouldHide)
	{
		Debug.Log("AdMob: hide banner " + shouldHide);
	}

	public static void displayInterstital()
	{
		Debug.Log("AdMob: show interstitial");
	}
}

public static class GoogleGamesBinding
{
	public static void DoSubmitScoreImmediate(string leaderboardId, long score)
	{
		Debug.Log("Leaderboard " + leaderboardId + ": submit " + score);
	}
}

public class PurchasableItem
{
}

/// <summary>The store holds one item, and nothing is ever paid for.</summary>
public static class Unibiller
{
	public static PurchasableItem[] AllPurchasableItems = { new PurchasableItem() };

	public static int GetPurchaseCount(PurchasableItem item)
	{
		return 0;
	}
}

public class loglevel : MonoBehaviour
{
	public void LogPage(string page)
	{
		Debug.Log("Analytics: page " + page);
	}
}

/// <summary>Touch-stick walking and looking; the level only switches it on and off.</summary>
public class FirstPersonControl : MonoBehaviour
{
}

/// <summary>Gyroscope looking; the level only switches it on and off.</summary>
public class FPV_GyroAccelScript : MonoBehaviour
{
}

/// <summary>A touch stick; the host sets its position.</summary>
public class Joystick : MonoBehaviour
{
	public Vector2 position;
}
