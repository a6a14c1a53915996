/*
 * Acts as a shop arrow button. A touch that begins on Android, or a mouse release elsewhere, is
 * raycast from the main camera, and a hit on an object with this object's name runs UpdateScreen.
 * That plays the click sound and shrinks x and z by 0.01. After 0.1 s it asks shopSript to update
 * with sens, while rescale restores the size in parallel.
 */
using UnityEngine;
using System.Collections;

public class BTNextPrevShop : MonoBehaviour
{
	public string chargescene;
	private AudioSource snd;
	 
	
	private bool hasClicked = false;
	public shopManager shopSript;
	public int sens = 0;
	public virtual void Start() {
		// Start fails unless the scene has an object named click with an AudioSource.
		snd = GameObject.Find("click").GetComponent<AudioSource>();
	} 

	public virtual void Update() {
	
		if(Application.platform == RuntimePlatform.Android) {
				
		
		if(Input.touchCount > 0) {
			var touch = Input.GetTouch(0);
			if (touch.phase == TouchPhase.Began) {						
		  		RaycastHit hit;
				var pos = new Vector3(Input.GetTouch(0).position.x, Input.GetTouch(0).position.y, 0);
				var ray = Camera.main.ScreenPointToRay(pos); 
		  		if (Physics.Raycast( ray , out hit, Mathf.Infinity))  {
					// Matching is by name, so a collider on any object that shares this name also
					// triggers it.
					if(hit.collider.gameObject.name == this.name)
						StartCoroutine(UpdateScreen());	
				}
			}
		}
		} else {
		
		if(Input.GetMouseButtonUp(0)) {
			Debug.Log("Click");
		  	RaycastHit hit;
			var ray = Camera.main.ScreenPointToRay(Input.mousePosition); 
		  	// The mouse ray stops at 400 units, while the touch ray has no limit.
		  	if (Physics.Raycast( ray , out hit, 400))  {
				if(hit.collider.gameObject.name == this.name)
					StartCoroutine(UpdateScreen());
			}
		}
		}
	}

	public virtual IEnumerator rescale() {
		yield return new WaitForSeconds(0.1f);
		Vector3 scale = transform.localScale;
		scale.x = scale.x + 0.01f;
		transform.localScale = scale;
		scale = transform.localScale;
		scale.z = scale.z + 0.01f;
		transform.localScale = scale;
		hasClicked = false;
		
	}
	
	public virtual IEnumerator UpdateScreen() {
			StartCoroutine(rescale());
			snd.Play();
		
		Vector3 scale = transform.localScale;
		scale.x = scale.x - 0.01f;
		transform.localScale = scale;
		scale = transform.localScale;
		scale.z = scale.z - 0.01f;
		transform.localScale = scale;
		yield return new WaitForSeconds(0.1f);
		
		hasClicked = true;
		shopSript.updateScreen(sens);
	}
}
