/*
 * Sets the GUI texture for the given language index.
 */
using UnityEngine;

public class Language_Receive : MonoBehaviour 
{
	public Texture2D[] TextureList;

	public void Language(int lg)
	{
		guiTexture.texture = TextureList[lg];
	}
}
