/*
 * Optionally sets a fixed 694×463 windowed resolution at start, and swaps the material texture:
 * Maps[1] for 1, Maps[0] otherwise.
 */
using UnityEngine;

public class Background : MonoBehaviour {
	public Texture[] Maps;

	public bool SetScreenResolution;

	void Start(){
		if(SetScreenResolution){
			Screen.SetResolution(694, 463, false);
		}
	}
	
	public void SetBackground(int Back){
		switch (Back){
		case 1:
			renderer.material.SetTexture ("_MainTex",Maps[1]);
			break;
		default:
			renderer.material.SetTexture ("_MainTex",Maps[0]);
			break;
		}
	}
}
