/*
 * Works as a radio-button group: a click broadcasts this button's number under Frontend, and every
 * receiving button whose number differs returns to image1 and clears clicked.
 */
using UnityEngine;
using System.Collections;

public class Exercise_Select : MonoBehaviour {

public Texture image1;
public Texture image2;
public bool clicked;

public Transform Frontend;

public int button_no;
public int button_Selected;

public void OnMouseDown(){
GetComponent<GUITexture>().texture = image2;
clicked = true;
Frontend.BroadcastMessage("SetExercise", button_no);
}

public void SetExercise(object button_Selected){
// The received value is a boxed int, so this compares by value, and the sender keeps its pressed
// texture.
if (!object.Equals(button_Selected, button_no)){
	GetComponent<GUITexture>().texture = image1;
	clicked = false;
	}
}

public IEnumerator Start () {
if(clicked){
	yield return new WaitForSeconds (1f);
	Frontend.BroadcastMessage("SetExercise", button_no);
	}
}
}
