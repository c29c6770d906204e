/*
 * Acts as a radio group for languages, like the exercise buttons, but the click also informs other
 * parts of the scene.
 */
using UnityEngine;
using System.Collections;

public class Language_Select : MonoBehaviour {

public Texture image1;
public Texture image2;
public bool clicked;

public Transform Frontend;
public Transform Spritzduesen;
public Transform Tanks;
public Transform Tacho;

public int button_no;
public int button_Selected;

public void OnMouseDown(){
GetComponent<GUITexture>().texture = image2;
clicked = true;
Frontend.BroadcastMessage("Language", button_no);
}

public void Language(object button_Selected){
if (!object.Equals(button_Selected, button_no)){
	GetComponent<GUITexture>().texture = image1;
	clicked = false;
	}
}

/// <summary>
/// When clicked is already true at start, the button waits half a second and then sends its
/// language to Frontend, Spritzduesen and Tacho.
/// </summary>
public IEnumerator Start () {
if(clicked){
	yield return new WaitForSeconds (0.50f);
	Frontend.BroadcastMessage("Language", button_no);
	Spritzduesen.BroadcastMessage("Language", button_no);
	Tacho.BroadcastMessage("Language", button_no);
	}
}
}
