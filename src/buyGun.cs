/*
 * Turns a tap or click on an object named BtBuy into a purchase attempt and plays a click sound
 * whether or not the attempt succeeds. trytobuy spends GameManager.playerCash on the gun at
 * shop.currentScreen, marks it owned with "1", saves progress and refreshes the shop buttons. If
 * cash is short, it shrinks the button slightly, and rescale restores it half a second later.
 */
using UnityEngine;

using System.Collections;

[System.Serializable]
public class buyGun : MonoBehaviour
{
	public string chargescene;

	private AudioSource snd;

	private bool hasClicked;

	/// <summary>
	/// Supplies currentScreen, the index into GameManager.gunCost and gunowned, and showall, which
	/// refreshes the buttons after a purchase.
	/// </summary>
	public shopManager shop;

	public virtual void Start()
	{
		// Needs a scene object named click that carries an AudioSource.
		snd = GameObject.Find("click").GetComponent(typeof(AudioSource)) as AudioSource;
	}

	public virtual void Update()
	{
		// On Android a touch reacts in its Began phase with an unlimited ray; elsewhere the left
		// button reacts on release with a 400-unit ray.
		if (Application.platform == RuntimePlatform.Android)
		{
			if (Input.touchCount > 0)
			{
				if (Input.GetTouch(0).phase == TouchPhase.Began)
				{
					RaycastHit hit = default(RaycastHit);

					Vector3 pos = new Vector3(Input.GetTouch(0).position.x, Input.GetTouch(0).position.y, 0);

					Ray ray = Camera.main.ScreenPointToRay(pos);

					if (Physics.Raycast(ray, out hit, float.PositiveInfinity))
					{
						if (hit.collider.gameObject.name == "BtBuy")
						{
							Debug.Log("Touch sur " + chargescene);

							StartCoroutine(trytobuy());

							snd.Play();
						}
					}
				}
			}
		}
		else
		{
			if (Input.GetMouseButtonUp(0))
			{
				Debug.Log("Click");

				RaycastHit hit = default(RaycastHit);

				Ray ray = Camera.main.ScreenPointToRay(Input.mousePosition);

				if (Physics.Raycast(ray, out hit, 400))
				{
					if (hit.collider.gameObject.name == "BtBuy")
					{
						Debug.Log("Click Souris sur " + chargescene);
						StartCoroutine(trytobuy());

						snd.Play();
					}
				}
			}
		}
	}

	/// <summary>
	/// Waits 0.5 s, then undoes trytobuy's 0.01 shrink on x and z and allows attempts again.
	/// </summary>
	public virtual IEnumerator rescale()
	{
		yield return new WaitForSeconds(0.5f);
		float scale = transform.localScale.x + 0.01f;
		Vector3 localScale = transform.localScale;
		localScale.x = scale;
		transform.localScale = localScale;
		float scale2 = transform.localScale.z + 0.01f;
		Vector3 localScale2 = transform.localScale;
		localScale2.z = scale2;
		transform.localScale = localScale2;
		hasClicked = false;
	}

	public virtual IEnumerator trytobuy()
	{
		if (!hasClicked)
		{
			// The comparison is strict, so with 100 cash and a cost of 100 the purchase is
			// refused.
			if (GameManager.playerCash > GameManager.gunCost[shop.currentScreen])
			{
				Debug.Log("je peut acheter assez de thune");
				GameManager.playerCash -= GameManager.gunCost[shop.currentScreen];
				GameManager.gunowned[shop.currentScreen] = "1";
				GameManager.saveProgress();
				shop.showall();
			}
			else
			{
				Debug.Log("Pas assez de thune");
				StartCoroutine(rescale());
				float scale = transform.localScale.x - 0.01f;
				Vector3 localScale = transform.localScale;
				localScale.x = scale;
				transform.localScale = localScale;
				float scale2 = transform.localScale.z - 0.01f;
				Vector3 localScale2 = transform.localScale;
				localScale2.z = scale2;
				transform.localScale = localScale2;
				// hasClicked is set only after this 0.1 s wait, so taps between 0.1 s and
				// rescale's reset at 0.5 s are ignored.
				yield return new WaitForSeconds(0.1f);
				hasClicked = true;
			}
		}
	}

	public virtual void Main()
	{
	}
}
