/*
 * Exposes a parent GameObject field, while Start and Update are empty.
 */
using UnityEngine;

public class DamageMonster : MonoBehaviour {

	public GameObject parent;
	
	void Start () {
		
	}
	
	void Update () {

	}
}
