/*
 * Button images come from Toggle in groups of three per language (idle, hover, pressed), so
 * language 2 idle is index 6. Releasing the button activates Target and sends ShowItems to
 * Target2, each only if it is assigned.
 */
using UnityEngine;

public class GUI_Activator : MonoBehaviour {
	
	public Texture2D[] Toggle;
	public GameObject Target;
	public GameObject Target2;
	public int lg;

	void OnMouseEnter()
	{
		guiTexture.texture = Toggle[1+lg*3];
	}
	
	void OnMouseExit()
	{
		guiTexture.texture = Toggle[0+lg*3];
	}
	void OnMouseDown()
	{
		guiTexture.texture = Toggle[2+lg*3];
	}
	void OnMouseUp()
	{
		guiTexture.texture = Toggle[0+lg*3];
		if(Target)
		{
			Target.SetActiveRecursively(true);
		}

		if(Target2)
		{
			Target2.SendMessage("ShowItems", true);
		}
	}

	public void Language(int lg_in)
	{
		lg = lg_in;
		guiTexture.texture = Toggle[0+lg*3];
	}
}
