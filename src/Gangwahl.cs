/*
 * Invisible click zone that sends its ID as a gear step on press, and 0 on release, which keeps
 * the gear and shows Darsteller[1].
 */
using UnityEngine;

public class Gangwahl : MonoBehaviour {
	
	public GameObject Destination;
	public int ID;

	// Use this for initialization
	void Start () {
		renderer.enabled = false;
	}
	
	void OnMouseDown()
	{
		Destination.GetComponent<Gaenge_Schalten>().SetGangID(ID);
	}
	void OnMouseUp()
	{
		Destination.GetComponent<Gaenge_Schalten>().SetGangID(0);
	}
}
