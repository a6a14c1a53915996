/*
 * Opens the scene named by chargescene when a tap or mouse release hits an object with that same
 * name, casting the ray from the assigned camera. ChargeScene hides the Android banner, shows an
 * AdMob interstitial, restores normal time, shrinks the button and starts rescale. rescale
 * restores the size and loads the "loading" scene a second later.
 */
using UnityEngine;
using System.Collections;

public class BtShop : MonoBehaviour {
	public string chargescene;
	bool hasClicked = false;
	
	public Camera cam;
	void Start () {
		
	}
	void Update(){
		if(Application.platform == RuntimePlatform.Android){
			if(Input.touchCount>0)
				if(Input.GetTouch(0).phase==TouchPhase.Began)
				{
					RaycastHit hit= new RaycastHit();
					Ray ray = cam.ScreenPointToRay(new Vector3(Input.GetTouch(0).position.x, Input.GetTouch(0).position.y, 0));
					
					// A hit counts only if the object's name equals chargescene, so the button
					// object and the scene must share one name.
					if (Physics.Raycast(ray,out hit, Mathf.Infinity) && hit.collider.gameObject.name == chargescene)
					{						
						Debug.Log("Touch sur "+chargescene);
						GameManager.levelToLoad = chargescene;
						ChargeScene();
					}
					
				}
		}
		else {
			
			
			
			
			if(Input.GetMouseButtonUp(0)){
				Debug.Log("Click");
				
				
				
				
				RaycastHit hit= new RaycastHit();
				
				Ray ray = cam.ScreenPointToRay (Input.mousePosition);
				
				if (Physics.Raycast(ray,out hit, 400) && hit.collider.gameObject.name == chargescene)
				{						
					Debug.Log("Click Souris sur "+chargescene);
					GameManager.levelToLoad = chargescene;
					ChargeScene();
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
		
		yield return new WaitForSeconds(1F);
		Application.LoadLevel("loading");
		hasClicked = false;
	}
	
	public void ChargeScene(){

		if(Application.platform == RuntimePlatform.Android)
			AdMobAndroid.hideBanner(true);


		if (!hasClicked) {
			// This is set first so that repeated taps during the 1.5 s wait in rescale show no
			// second interstitial.
			hasClicked = true;
			AdMobAndroid.displayInterstital();
		
			GameManager.levelToLoad = chargescene;
			// Time.timeScale is reset to 1 because WaitForSeconds in rescale counts scaled time
			// and would never finish at a scale of 0.
			Time.timeScale=1f;

			Vector3 scale = transform.localScale;
			scale.x = scale.x - 0.01f;
			scale.z = scale.z - 0.01f;
			transform.localScale = scale;
		
			StartCoroutine (rescale ()); 
		}

	}
}
