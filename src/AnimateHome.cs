/*
 * Flies each element in from z = -35 back to where it was placed, each start later than the one
 * before. The tween of the second-to-last element calls launchFlare when it ends.
 */
using UnityEngine;
using Holoville.HOTween;

using Holoville.HOTween.Core;

public class AnimateHome : MonoBehaviour
{

	public Transform[] elements;
	
	public float baseDelay = 0.25f;
	
	// Use this for initialization
	public virtual void Start() {	
		for(var a = 0; a < elements.Length; a++) {
			elements[a].gameObject.SetActive(false);
			// The destination is read here, before the lines below push the element back to z =
			// -35.
			tweenSomeBody(elements[a], elements[a].position, a);
			Vector3 translation = elements[a].position;
			translation.z = -35;
			elements[a].position = translation;
														
		}
		
		
	}
	
	// Update is called once per frame
	public virtual void Update() {

	}
	
	public virtual void tweenSomeBody(Transform ob, Vector3 dest, int num) {
		// Delays grow across calls: 0.25 becomes 0.3125, then 0.390625, and each tween adds 2
		// seconds to this.
		baseDelay *= 1.25f;
		
		ob.gameObject.SetActive(true);
		
		var parms = new TweenParms();
		parms.Prop("position",dest);
		parms.Ease(EaseType.EaseOutQuart);
		parms.Delay(baseDelay + 2);
		if(num == elements.Length-2)
			parms.OnComplete(launchFlare);
			
		HOTween.To(ob.transform, 1.5f, parms);
		
	}
	
	
	public virtual void launchFlare() {
	
	
	}
}
