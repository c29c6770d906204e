/*
 * Fullscreen button. It starts windowed at 694x463, and F11 or a click release switches to
 * fullscreen at the desktop resolution and back, only when GoFull is set. Toggle holds the
 * windowed images at 0 to 2 and the fullscreen images at 3 to 5, each in idle, hover, pressed
 * order.
 */
using UnityEngine;

public class Quit_Application : MonoBehaviour {

	public bool fullScreen;
	public bool GoFull;
	
	public Resolution Res;
	
	public Texture2D[] Toggle;
	
	// Use this for initialization
	void Start () {
	fullScreen = false;
	Screen.SetResolution(694, 463, false);
	guiTexture.texture = Toggle[0];
	}
	
	
	// F11 toggles fullscreen
	void Update ()
	{
		if (Input.GetKeyUp(KeyCode.F11))
		{
			ToggleScreen();
		}
	}
	
	void OnMouseEnter()
	{
		if(fullScreen)
		{
		guiTexture.texture = Toggle[4];
		}
		else
		{
		guiTexture.texture = Toggle[1];
		}
	}
	
	void OnMouseExit()
	{
		if(fullScreen)
		{
		guiTexture.texture = Toggle[3];
		}
		else
		{
		guiTexture.texture = Toggle[0];
		}
	}
	
	void OnMouseDown()
	{
		if(fullScreen)
		{
		guiTexture.texture = Toggle[5];
		}
		else
		{
		guiTexture.texture = Toggle[2];
		}
	}
	
	void OnMouseUp()
	{
		ToggleScreen();
	}
	
	
	private void ToggleScreen()
	{
		if(GoFull)
		{
		
			if(!fullScreen)
			{
				// Reads the desktop resolution at toggle time, so fullscreen matches the current
				// display.
				Res = Screen.currentResolution;
				fullScreen = true;
				Screen.SetResolution(Res.width, Res.height, true);
				guiTexture.texture = Toggle[4];
			}
			else
			{
				fullScreen = false;
				Screen.SetResolution(694, 463, false);
				guiTexture.texture = Toggle[0];
			}
		}
	}
}
