/*
 * Resumes a paused game when a tap or mouse release hits the object named chargescene, as seen
 * through the assigned camera. ChargeScene sets time back to normal and plays the
 * shrink-and-restore press effect through rescale. After one second it calls the level manager's
 * unPauseGame.
 */
using UnityEngine;
using System.Collections;

public class BtUnpause : MonoBehaviour {
	public string chargescene;
	bool hasClicked = false;
	public LevelManager lvl;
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
					
					if (Physics.Raycast(ray,out hit, Mathf.Infinity) && hit.collider.gameObject.name == chargescene)
					{						
						StartCoroutine(ChargeScene());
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
					Debug.Log("Click Souris sur ");

					StartCoroutine(ChargeScene());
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

		if (!hasClicked) {
			// hasClicked stays true until rescale clears it 0.5 s later, so taps in that window
			// are ignored.
			hasClicked = true;
			// Time is restored before the waits because WaitForSeconds counts scaled time and
			// would stall at a time scale of 0.
			Time.timeScale=1f;
			StartCoroutine (rescale ());
			
			Vector3 scale = transform.localScale;
			scale.x = scale.x - 0.01f;
			scale.z = scale.z - 0.01f;
			transform.localScale = scale;
			
			yield return new WaitForSeconds (1F);
			
			// This runs one second after the press, by which time rescale has already restored the
			// size and cleared hasClicked.
			lvl.unPauseGame();
		}
	}
}
