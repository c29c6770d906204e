/*
 * Lets other code write a message in a given colour into this object's GUIText.
 */
using UnityEngine;

public class SetFB : MonoBehaviour
{

	void Start () {
	
	}

	void Update () {
	
	}

	public void SetFBText (string text, Color farbe) {
		guiText.text = text;
		guiText.color = farbe;
	}

}
