using UnityEngine;

public class GUIUtils
{
	// the resolution the menu was laid out for
	public const float layoutwidth = 960f;
	public const float layoutheight = 640f;

	// finds the element and fits its GUITexture to the screen
	public static GUITexture FindAndFit (string name)
	{
		GUITexture gui = GameObject.Find (name).guiTexture;
		Rect inset = gui.pixelInset;
		float scalex = Screen.width / layoutwidth;
		float scaley = Screen.height / layoutheight;
		gui.pixelInset = new Rect (inset.x * scalex, inset.y * scaley, inset.width * scalex, inset.height * scaley);
		return gui;
	}
}
