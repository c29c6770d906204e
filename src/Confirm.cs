/*
 * A clickable GUITexture button that shows one texture per pointer state and, on release, hides
 * the whole Frontend hierarchy, enables the fullscreen toggle if assigned and asks SetScenario to
 * run ScenarioSetting. Language messages pick the button's textures by index from four parallel
 * lists, and SetExercise messages record the chosen exercise number.
 */
using UnityEngine;
using System.Collections;

public class Confirm : MonoBehaviour {

public Texture2D image1;
public Texture2D image2;
public Texture2D image3;
public Texture2D image4;
public int buttonSelected;
public int buttonReceived;

public GameObject Frontend;
public GameObject FullScreen_Toggle;
public GameObject SetScenario;
public bool RestartSet = false;

	public Texture2D[] texture1_list;
	public Texture2D[] texture2_list;
	public Texture2D[] texture3_list;
	public Texture2D[] texture4_list;

public void OnMouseEnter (){
GetComponent<GUITexture>().texture = image2;
}

public void OnMouseExit (){
GetComponent<GUITexture>().texture = image1;
}

public void OnMouseDown (){
GetComponent<GUITexture>().texture = image3;
}

/// <summary>
/// Fires only when the press began on this button, so Frontend is deactivated before the optional
/// objects are touched.
/// </summary>
public void OnMouseUp(){
	Frontend.SetActiveRecursively(false);
	if (FullScreen_Toggle) FullScreen_Toggle.SetActiveRecursively(true);
	if (SetScenario) SetScenario.SendMessage("ScenarioSetting");
}

public IEnumerator Start () {
yield return new WaitForSeconds (1f);
}

public void Language (object buttonSelected){
// The index must be valid in all four lists; for example, 2 takes element 2 of each, and an index
// past any list's end throws.
buttonReceived = System.Convert.ToInt32(buttonSelected);

image1 = texture1_list[buttonReceived];
image2 = texture2_list[buttonReceived];
image3 = texture3_list[buttonReceived];
image4 = texture4_list[buttonReceived];
// Showing image1 at once makes a language change visible even without a later hover.
GetComponent<GUITexture>().texture = image1;
}

public void SetExercise(object button_Selected){
buttonSelected = System.Convert.ToInt32(button_Selected);
}
}
