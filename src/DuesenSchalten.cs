/*
 * Each frame, shows the nozzle particles only while the nozzle is open, the source pipe is under
 * pressure and the gauge pressure reaches DruckLimit, and tints them with the source pipe's second
 * material colour. Other scripts set the open state and pick a rotation from Poses by index.
 */
using UnityEngine;

public class DuesenSchalten : MonoBehaviour {

	public int Pose;
	public Vector3[] Poses;
	public bool DueseOffen;

	public GameObject Duese_Partikel;
	public GameObject Source;
	public float DruckLimit;
	public GameObject tacho;

	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () 
	{
		if(DueseOffen && Source.GetComponent<Rohr_Simulation>().GetUnderPressure() && tacho.GetComponent<Tachometer>().GetDruck() >= DruckLimit)
		{
			Duese_Partikel.SetActiveRecursively(true);
			Duese_Partikel.particleSystem.startColor = Source.renderer.materials[1].color;
		}
		else
		{
			Duese_Partikel.SetActiveRecursively(false);
		}
	}
	
	public void SetSchalterID(int ID)
	{
		Pose = ID;
		SetPose();
	}
	
	private void SetPose()
	{
		// Pose must be a valid index into Poses.
		transform.localEulerAngles = Poses[Pose];
	}
	
	public void SetDuese(bool Offen)
	{
		DueseOffen = Offen;
	}
}
