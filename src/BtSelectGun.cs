/*
 * Turns a tap or mouse release on the object named "BTSelectGun" into a gun choice and a scene
 * change. Update casts a ray from the main camera, and on a hit it plays the click sound and
 * starts ChargeScene. ChargeScene records the gun from the shop's current screen, briefly shrinks
 * the button and then loads the "loading" scene.
 */
using UnityEngine;
using System.Collections;

public class BtSelectGun : MonoBehaviour {

	public string chargescene;
	private AudioSource snd;
	bool hasClicked = false;
	public shopManager shop;
	void Start () {

		// The click sound comes from a scene object named "click", which Update plays on each hit,
		// so that object must exist.
		snd = GameObject.Find("click").GetComponent(typeof(AudioSource)) as AudioSource;
	}
	void Update(){

		// On Android the first touch reacts in its Began phase; on other platforms the left mouse
		// button reacts on release, with a 400-unit ray instead of an unlimited one.
		if(Application.platform == RuntimePlatform.Android){
			if(Input.touchCount>0)
				if(Input.GetTouch(0).phase==TouchPhase.Began)
			{
				RaycastHit hit= new RaycastHit();
				Ray ray = Camera.main.ScreenPointToRay(new Vector3(Input.GetTouch(0).position.x, Input.GetTouch(0).position.y, 0));
				
				if (Physics.Raycast(ray,out hit, Mathf.Infinity) && hit.collider.gameObject.name == "BTSelectGun")
				{						
					Debug.Log("Touch sur "+chargescene);
					// ChargeScene sets levelToLoad again, so this value is written twice when its
					// guard passes.
					GameManager.levelToLoad = chargescene;
					StartCoroutine(ChargeScene());
					snd.Play();
				}
				
			}

		}
		else {




			if(Input.GetMouseButtonUp(0)){
				Debug.Log("Click");




				RaycastHit hit= new RaycastHit();
				
				Ray ray = Camera.main.ScreenPointToRay (Input.mousePosition);
				
				if (Physics.Raycast(ray,out hit, 400) && hit.collider.gameObject.name == "BTSelectGun")
				{						
					Debug.Log("Click Souris sur "+chargescene);
					GameManager.levelToLoad = chargescene;
					StartCoroutine(ChargeScene());
					snd.Play();
				}
				
			}
		}
	}
	
	
	public IEnumerator rescale(){
		yield return new WaitForSeconds(0.5F);
		Vector3 scale = transform.localScale;
		scale.x = scale.x + 0.01f;
		scale.z = scale.z + 0.01f;
		transform.localScale = scale;
		
		hasClicked = false;
	}
	
	public IEnumerator ChargeScene(){
		// hasClicked stops a second start while a press is handled, and rescale clears it 0.5 s
		// after the shrink.
		if (!hasClicked) {
			GameManager.levelToLoad = chargescene;
			// The chosen gun is read from the shop's currentScreen, so the shop field must be
			// assigned.
			GameManager.currentGun = shop.currentScreen;
			Debug.Log ("Arme Choisie :"+GameManager.currentGun );
			StartCoroutine (rescale ());	
			Vector3 scale = transform.localScale;
			// Shrinking x and z by 0.01 here and growing them back in rescale gives a
			// pressed-button effect, for example a scale of 1.0 becomes 0.99 and then 1.0 again.
			scale.x = scale.x - 0.01f;
			scale.z = scale.z - 0.01f;
			transform.localScale = scale;
			
			yield return new WaitForSeconds (0.1F);
			Application.LoadLevel ("loading");
			hasClicked = true;
		}
	}
}
