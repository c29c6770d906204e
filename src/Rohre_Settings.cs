/*
 * Holds the pipe colours for the empty, water and Bruehe states, plus the liquid and empty
 * textures, which Rohr_Simulation reads for the pipes under this object.
 */
using UnityEngine;

public class Rohre_Settings : MonoBehaviour
{

	public Color Rohre_leer;
	public Color Rohre_Wasser;
	public Color Rohre_Bruehe;

	public Texture Fluessigkeit;
	public Texture Rohre_Leer;

	void Start () {
	
	}

	void Update () {
	
	}

	public Color GetRohreLeer () {
		return Rohre_leer;
	}
	public Color GetRohreWasser () {
		return Rohre_Wasser;
	}
	public Color GetRohreBruehe () {
		return Rohre_Bruehe;
	}

	public Texture GetFluessigkeitTexture () {
		return Fluessigkeit;
	}

	public Texture GetRohreLeerTexture () {
		return Rohre_Leer;
	}


}
