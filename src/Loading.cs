/*
 * Animates a loading indicator by showing four textures in turn, each for half a second, so one
 * full cycle takes two seconds.
 */
using UnityEngine;
using System.Collections;

public class Loading : MonoBehaviour {

public bool displayLabel;
public GUIText GUIProgress;

public Texture image1;
public Texture image2;
public Texture image3;
public Texture image4;

public void Start () {

	StartCoroutine(FlashLabel());
}

public IEnumerator FlashLabel () {
	// The loop never exits and stops only when its coroutine stops, for example when the object is
	// disabled or destroyed.
	while(true) {
		GetComponent<GUITexture>().texture = image1;
		yield return new WaitForSeconds(0.5f);	
		GetComponent<GUITexture>().texture = image2;
		yield return new WaitForSeconds(0.5f);
		GetComponent<GUITexture>().texture = image3;
		yield return new WaitForSeconds(0.5f);
		GetComponent<GUITexture>().texture = image4;
		yield return new WaitForSeconds(0.5f);
	}
}
}
