/*
 * Rescales a GUITexture's pixel inset from a 480 by 320 layout to the current screen. An object
 * named "Background" instead covers the whole screen, centred on its origin.
 */
using System;
using UnityEngine;

[Serializable]
public class ResizeGUI : MonoBehaviour
{
	public int imageWidth;

	public int imageHeight;

	public int imageX;

	public int imageY;

	public virtual void Start()
	{
		// A zero scale makes the GUITexture draw at its pixel inset size alone.
		this.transform.localScale = Vector3.zero;
		imageWidth = (int)this.guiTexture.pixelInset.width;
		imageHeight = (int)this.guiTexture.pixelInset.height;
		imageX = (int)this.guiTexture.pixelInset.x;
		imageY = (int)this.guiTexture.pixelInset.y;
		if (this.name == "Background")
		{
			Rect pixelInset = this.guiTexture.pixelInset;
			pixelInset.width = Screen.width;
			this.guiTexture.pixelInset = pixelInset;
			Rect pixelInset2 = this.guiTexture.pixelInset;
			pixelInset2.height = Screen.height;
			this.guiTexture.pixelInset = pixelInset2;
			Rect pixelInset3 = this.guiTexture.pixelInset;
			pixelInset3.x = -Screen.width / 2;
			this.guiTexture.pixelInset = pixelInset3;
			Rect pixelInset4 = this.guiTexture.pixelInset;
			pixelInset4.y = -Screen.height / 2;
			this.guiTexture.pixelInset = pixelInset4;
		}
		else
		{
			Rect pixelInset5 = this.guiTexture.pixelInset;
			// Integer arithmetic truncates. Example: screen width 800 and image width 100 gives
			// 800*100/480 = 166.
			pixelInset5.width = Screen.width * imageWidth / 480;
			this.guiTexture.pixelInset = pixelInset5;
			Rect pixelInset6 = this.guiTexture.pixelInset;
			// Height follows the new width so the aspect ratio is kept. Example: width 166 with a
			// 100 by 50 image gives 83.
			pixelInset6.height = this.guiTexture.pixelInset.width * imageHeight / imageWidth;
			this.guiTexture.pixelInset = pixelInset6;
			Rect pixelInset7 = this.guiTexture.pixelInset;
			pixelInset7.x = Screen.width * imageX / 480;
			this.guiTexture.pixelInset = pixelInset7;
			Rect pixelInset8 = this.guiTexture.pixelInset;
			// Vertical position scales against 320. Example: imageY 10 on a 640 pixel high screen
			// gives 20.
			pixelInset8.y = Screen.height * imageY / 320;
			this.guiTexture.pixelInset = pixelInset8;
		}
	}

	public virtual void Main()
	{
	}
}
