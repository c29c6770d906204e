/*
 * Colours a GUI text green at start and overwrites it with a fixed string every frame.
 */
using UnityEngine;

public class TextAnzeige : MonoBehaviour {

	#region Attributes
	public Texture2D TraktorPointer = null;
	public GUIText Speed;
	#endregion

	#region MonoBehaviour Members
	void Start () {
		Speed.material.color = Color.green;

	}
	
	void Update () {
		Speed.text = "Hallo";
	}
	#endregion


}
