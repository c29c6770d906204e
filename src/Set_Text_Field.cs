/*
 * Sizes a text box and its font relative to the screen, once, at start.
 */
using UnityEngine;

public class Set_Text_Field : MonoBehaviour
{

	public float WidthPerCentScreen;
	public float HeightPerCentScreen;
	private float FontFactor = 0.04f;
	public bool SetWindowScale = true;

	void Start () {
		Settings ();
	}

	void Settings () {

		if (SetWindowScale) {
			// Width is derived so the box is 5:4 in pixels. A height of 0.2 on a 1600×900 screen
			// gives a width of 0.140625, which is 225 by 180 pixels.
			WidthPerCentScreen = HeightPerCentScreen * Screen.height * (5f/4f) / Screen.width;
			transform.parent.localScale = new Vector3 (WidthPerCentScreen, HeightPerCentScreen, 1f);
		}

		// The cast truncates the font size: 0.2 × 900 × 0.04 = 7.2 becomes 7.
		guiText.fontSize = (int)(HeightPerCentScreen * Screen.height * FontFactor);
	}

}
