/*
 * Reload button: the R key, or a touch or mouse press on this GUITexture, plays the GunReload
 * animation and clears LevelManager.canShoot. This component never sets canShoot back to true. The
 * alpha is reset to 0.1 every frame and raised to 0.65 only while pressed, so the highlight lasts
 * as long as the press.
 */
using System;
using UnityEngine;

[Serializable]
public class ReloadBT : MonoBehaviour
{
	public Animation GunAnim;

	public LevelManager lvlManager;

	public virtual void Update()
	{
		if (Input.GetKey(KeyCode.R))
		{
			GunAnim.Play("GunReload");
			lvlManager.canShoot = false;
		}
		Color color = this.guiTexture.color;
		color.a = 0.1f;
		this.guiTexture.color = color;
		// On mobile every touch is tested, so several touches on the button restart the animation
		// once each in the same frame.
		if (Application.platform == RuntimePlatform.IPhonePlayer || Application.platform == RuntimePlatform.Android)
		{
			Touch[] touches = Input.touches;
			for (int i = 0; i < touches.Length; i++)
			{
				Touch touch = touches[i];
				if (this.guiTexture.HitTest(touch.position))
				{
					Color color2 = this.guiTexture.color;
					color2.a = 0.65f;
					this.guiTexture.color = color2;
					GunAnim.Play("GunReload");
					lvlManager.canShoot = false;
				}
			}
		}
		else if (Input.GetMouseButton(0) && this.guiTexture.HitTest(Input.mousePosition))
		{
			Color color2 = this.guiTexture.color;
			color2.a = 0.65f;
			this.guiTexture.color = color2;
			GunAnim.Play("GunReload");
			lvlManager.canShoot = false;
		}
	}

	public virtual void Main()
	{
	}
}
