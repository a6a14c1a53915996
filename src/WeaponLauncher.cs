using UnityEngine;

/// <summary>
/// Fires the gun: one ray from the main camera through the screen's centre per shot, at the level's
/// fire interval, until the chamber is empty.
/// </summary>
public class WeaponLauncher : MonoBehaviour {

	public LevelManager lvlManager;
	public float damage = 20;
	float lastShot = -Mathf.Infinity;
	int shotsFired;

	public void Shoot () {
		if (Time.time - lastShot < lvlManager.currentGunRate || shotsFired >= lvlManager.currentGunChamber)
			return;
		lastShot = Time.time;
		shotsFired++;
		lvlManager.updateBullet();
		RaycastHit hit;
		Ray ray = Camera.main.ScreenPointToRay(new Vector3(Screen.width / 2, Screen.height / 2, 0));
		if (Physics.Raycast(ray, out hit, Mathf.Infinity)) {
			DamageMonster target = hit.collider.GetComponent<DamageMonster>();
			if (target != null)
				target.parent.GetComponent<dragon>().ApplyDamage(damage);
		}
	}

	/// <summary>Called through GunReload at the end of the gun's reload clip.</summary>
	public void reloadGun () {
		shotsFired = 0;
		lvlManager.canShoot = true;
	}
}
