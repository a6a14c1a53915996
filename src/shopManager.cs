/*
 * Runs the gun shop screens. Start reads the purchase count from Unibiller, fills each cost label
 * and the cash text, then shows the buttons. updateScreen moves currentScreen one step within 0 to
 * MaxGunNumber - 1, and tweenTO hides every button while HOTween slides Cam for one second,
 * calling showall when the slide ends. showall chooses Next and Prev by screen position, and
 * Select or Buy from the purchase count or GameManager.gunowned.
 */
using UnityEngine;


using Holoville.HOTween;

[System.Serializable]
public class shopManager : MonoBehaviour
{
	public Transform BtNext;

	public Transform BtPrev;

	public Transform BtBuy;

	public Transform BtSelectGun;

	public Transform BtMoney;

	public TextMesh playerCash;

	public Transform Cam;

	public TextMesh[] GunCostLabel;

	public int GunBuyed;

	public PurchasableItem[] items;

	public int currentScreen;

	public virtual void checkTransac()
	{
		items = Unibiller.AllPurchasableItems;
		// Counts purchases of the first purchasable item only.
		GunBuyed = Unibiller.GetPurchaseCount(items[0]);
	}

	public virtual void Start()
	{
		checkTransac();
		for (int i = 0; i < GunCostLabel.Length; i++)
		{
			// Label i shows gun i's cost, e.g. a cost of 250 reads "250 $".
			GunCostLabel[i].text = string.Empty + GameManager.gunCost[i] + " $";
		}
		showall();
		playerCash.text = "Your Cash :" + GameManager.playerCash + " $";
	}

	public virtual void updateScreen(int s)
	{
		// A value of 1 moves forward; any other value moves back.
		if (s == 1)
		{
			if (currentScreen < GameManager.MaxGunNumber - 1)
			{
				currentScreen++;
				tweenTO(currentScreen);
			}
		}
		else
		{
			if (currentScreen > 0)
			{
				currentScreen--;
				tweenTO(currentScreen);
			}
		}
	}

	public virtual void tweenTO(int p)
	{
		Debug.Log("Je passe à l'écran " + p + " Position " + (p * 10));
		BtSelectGun.gameObject.SetActive(false);
		BtBuy.gameObject.SetActive(false);
		BtMoney.gameObject.SetActive(false);
		BtNext.gameObject.SetActive(false);
		BtPrev.gameObject.SetActive(false);
		// Screen p sits at x = p * 10, e.g. screen 3 puts the camera at (30, 1, -10).
		HOTween.To(Cam.transform, 1, new TweenParms().Prop("position", new Vector3(p * 10, 1, -10)).Ease(EaseType.EaseInOutQuart).OnComplete(this.showall));
	}

	public virtual void showall()
	{
		// Screen 0 hides Prev and screen 4 hides Next; every other screen shows both.
		if (currentScreen == 0 || currentScreen == 4)
		{
			if (currentScreen == 0)
			{
				BtNext.gameObject.SetActive(true);
				BtPrev.gameObject.SetActive(false);
			}
			if (currentScreen == 4)
			{
				BtNext.gameObject.SetActive(false);
				BtPrev.gameObject.SetActive(true);
			}
		}
		else
		{
			BtNext.gameObject.SetActive(true);
			BtPrev.gameObject.SetActive(true);
		}
		BtMoney.gameObject.SetActive(true);
		// Any recorded purchase of the first item shows Select and hides Buy and Money on every
		// screen, regardless of gunowned.
		if (GunBuyed != 0)
		{
			BtSelectGun.gameObject.SetActive(true);
			BtBuy.gameObject.SetActive(false);
			BtMoney.gameObject.SetActive(false);
		}
		else
		{
			if (GameManager.gunowned[currentScreen] == "0")
			{
				BtSelectGun.gameObject.SetActive(false);
				BtBuy.gameObject.SetActive(true);
			}
			else
			{
				BtSelectGun.gameObject.SetActive(true);
				BtBuy.gameObject.SetActive(false);
			}
		}
	}

	public virtual void Update()
	{
	}

	public virtual void Main()
	{
	}
}
