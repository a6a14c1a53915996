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
		// Zero scale makes the GUITexture draw purely from pixelInset, in screen pixels.
		this.transform.localScale = new Vector4(0f, 0f, 0f, 0f);
		// The inspector inset is captured first as the reference layout values.
		imageWidth = (int)this.guiTexture.pixelInset.width;
		imageHeight = (int)this.guiTexture.pixelInset.height;
		imageX = (int)this.guiTexture.pixelInset.x;
		imageY = (int)this.guiTexture.pixelInset.y;
		// The object named Background fills the screen centred on its position, hence the negative
		// half-size offsets.
		if (this.name == "Background")
		{
			int num = Screen.width;
			Rect pixelInset = this.guiTexture.pixelInset;
			pixelInset.width = num;
			this.guiTexture.pixelInset = pixelInset;
			int num3 = Screen.height;
			Rect pixelInset2 = this.guiTexture.pixelInset;
			pixelInset2.height = num3;
			this.guiTexture.pixelInset = pixelInset2;
			int num5 = -Screen.width / 2;
			Rect pixelInset3 = this.guiTexture.pixelInset;
			pixelInset3.x = num5;
			this.guiTexture.pixelInset = pixelInset3;
			int num7 = -Screen.height / 2;
			Rect pixelInset4 = this.guiTexture.pixelInset;
			pixelInset4.y = num7;
			this.guiTexture.pixelInset = pixelInset4;
		}
		else
		{
			// Layout is authored for a 480×320 screen; at 960 wide a 100-pixel button becomes 200.
			int num9 = Screen.width * imageWidth / 480;
			Rect pixelInset5 = this.guiTexture.pixelInset;
			pixelInset5.width = num9;
			this.guiTexture.pixelInset = pixelInset5;
			// Height follows the scaled width to keep the aspect ratio; imageWidth must be
			// non-zero.
			float num11 = this.guiTexture.pixelInset.width * imageHeight / imageWidth;
			Rect pixelInset6 = this.guiTexture.pixelInset;
			pixelInset6.height = num11;
			this.guiTexture.pixelInset = pixelInset6;
			int num13 = Screen.width * imageX / 480;
			Rect pixelInset7 = this.guiTexture.pixelInset;
			pixelInset7.x = num13;
			this.guiTexture.pixelInset = pixelInset7;
			// Y scales by screen height over 320, X by width over 480, so positions stretch on
			// other aspect ratios.
			int num15 = Screen.height * imageY / 320;
			Rect pixelInset8 = this.guiTexture.pixelInset;
			pixelInset8.y = num15;
			this.guiTexture.pixelInset = pixelInset8;
		}
	}

	public virtual void Main()
	{
	}
}
