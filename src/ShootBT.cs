/*
 * Fire button: finds LevelManager on the "__LevelManager" object at start. On every frame that a
 * touch or left mouse press hits this GUITexture, it calls tryToShoot and raises the alpha from
 * 0.1 to 0.65.
 */
using System;
using UnityEngine;

[Serializable]
public class ShootBT : MonoBehaviour
{
	public LevelManager lvlmanager;

	public virtual void Start()
	{
		// Start throws if the object or component is missing, leaving lvlmanager null for Update.
		lvlmanager = (LevelManager)GameObject.Find("__LevelManager").GetComponent("LevelManager");
	}

	public virtual void Update()
	{
		Color color = this.guiTexture.color;
		color.a = 0.1f;
		this.guiTexture.color = color;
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
					lvlmanager.tryToShoot();
				}
			}
		}
		else if (Input.GetMouseButton(0) && this.guiTexture.HitTest(Input.mousePosition))
		{
			Color color2 = this.guiTexture.color;
			color2.a = 0.65f;
			this.guiTexture.color = color2;
			lvlmanager.tryToShoot();
		}
	}

	public virtual void Main()
	{
	}
}
