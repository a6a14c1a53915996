/*
 * Intro camera path: after three seconds it tweens the camera to the next spot every four seconds,
 * then loads the "home" scene five seconds after the last spot.
 */
using System;
using System.Collections;
using Holoville.HOTween;
using UnityEngine;

[Serializable]
public class animCamera : MonoBehaviour
{
	public Transform[] spots;

	public Camera cam;

	public int cspot = 0;

	public virtual IEnumerator Start()
	{
		UnityEngine.Debug.Log("Je lance l'intro");
		yield return new WaitForSeconds(3f);
		InvokeRepeating("nextSpot", 1f, 4f);
	}

	public virtual void nextSpot()
	{
		// cspot starts at 0 and is incremented before use, so the first tween goes to spots[1] and
		// spots[0] is never a target.
		cspot++;
		if (cspot == spots.Length)
		{
			StartCoroutine_Auto(gotoGame());
			CancelInvoke("nextSpot");
		}
		else
		{
			tweenSomeBody(cam.transform, spots[cspot].transform.position, cspot);
		}
	}

	public virtual IEnumerator gotoGame()
	{
		yield return new WaitForSeconds(5f);
		Application.LoadLevel("home");
	}

	public virtual void tweenSomeBody(Transform ob, Vector3 dest, int num)
	{
		ob.gameObject.SetActive(true);
		TweenParms tweenParms = new TweenParms().Prop("position", dest).Ease(EaseType.EaseOutQuart).Delay(1f);
		HOTween.To(ob.transform, 1.5f, tweenParms);
	}

	public virtual void Main()
	{
	}
}
