/*
 * Passes each gunReload call on to the assigned weapon's reloadGun.
 */
using UnityEngine;

public class GunReload : MonoBehaviour {

	public WeaponLauncher weapon;
	
	public void gunReload () {
		weapon.reloadGun();
	}
}
