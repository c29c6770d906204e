/*
 * Hidden button that sends its ID as a speed step to SpeedSchalten when pressed, and sends a step
 * of 0 when the mouse button is released.
 */
using UnityEngine;

public class SpeedWahl : MonoBehaviour
{
	
	public GameObject Destination;
	public int ID;
	private bool Clicked;
	private bool MouseDown;

	void Start () {
		renderer.enabled = false;
	}
	
	void Update () {
		
	}
	
	void OnMouseDown () {
		((SpeedSchalten)Destination.GetComponent ("SpeedSchalten")).SetDeltaSpeed (ID);
	}

	void OnMouseUp () {
		((SpeedSchalten)Destination.GetComponent ("SpeedSchalten")).SetDeltaSpeed (0);
	}

}
