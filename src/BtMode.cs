/*
 * Acts as a game mode button. A touch that ends on Android, or a mouse release elsewhere, is
 * raycast from cam, and a hit on an object with this object's name runs ChangeMode. Pressing
 * shrinks the button. Half a second later rescale restores its size, sets lvlManager.gameMode to
 * this object's name, starts the game and hides BtsHud.
 */
using UnityEngine;
using System.Collections;

public class BtMode : MonoBehaviour
{

	public Camera cam;
	
	
	private bool hasClicked = false;
	 
	public LevelManager lvlManager;
	
	public GameObject BtsHud;
	 
	public virtual void Start() {
	} 

	public virtual void Update() {
		
		if(Application.platform == RuntimePlatform.Android) {
				
		if(Input.touchCount > 0) {
			var touch = Input.GetTouch(0);
			// Touches act when they end, as the mouse path below acts on release.
			if (touch.phase == TouchPhase.Ended) {						
		  		RaycastHit hit;
				var pos = new Vector3(Input.GetTouch(0).position.x, Input.GetTouch(0).position.y, 0);
				var ray = cam.ScreenPointToRay(pos); 
		  		if (Physics.Raycast( ray , out hit, Mathf.Infinity))  {
					if(hit.collider.gameObject.name == this.name)
						StartCoroutine(ChangeMode());
				}
			}
		}
		} else {
		
		if(Input.GetMouseButtonUp(0)) {
			Debug.Log("Click");
		  	RaycastHit hit;
			var ray = cam.ScreenPointToRay(Input.mousePosition); 
		  	if (Physics.Raycast( ray , out hit, 400))  {
				if(hit.collider.gameObject.name == this.name)
					StartCoroutine(ChangeMode());
			}
		}
		}
	}

	public virtual IEnumerator rescale() {
		yield return new WaitForSeconds(0.5f);
		Vector3 scale = transform.localScale;
		scale.x = scale.x + 0.01f;
		transform.localScale = scale;
		scale = transform.localScale;
		scale.z = scale.z + 0.01f;
		transform.localScale = scale;
		hasClicked = false;
		// The button's own object name is the mode string handed to LevelManager before launchGame
		// runs.
		lvlManager.gameMode = this.name;
		lvlManager.launchGame();
		BtsHud.gameObject.SetActive(false);
	}
	
	public virtual IEnumerator ChangeMode() {
		// The guard closes at the press, and rescale reopens it at 0.5 s, as it launches the game.
		if(!hasClicked) {
			hasClicked = true;
			Vector3 scale = transform.localScale;
			scale.x = scale.x - 0.01f;
			transform.localScale = scale;
			scale = transform.localScale;
			scale.z = scale.z - 0.01f;
			transform.localScale = scale;
			StartCoroutine(rescale());
			yield return new WaitForSeconds(0.25f);
		}
	}
}
