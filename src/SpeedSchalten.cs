/*
 * Shows a texture for the sign of a speed step: negative picks Darsteller[0], positive picks
 * Darsteller[1] and zero picks Darsteller[2]. The step itself is then forwarded to the tachometer.
 */
using UnityEngine;

public class SpeedSchalten : MonoBehaviour
{

	public GameObject Tacho;
	public Texture[] Darsteller;

	public void SetDeltaSpeed (int SpeedIn) {
		if (SpeedIn < 0) {
			renderer.material.SetTexture("_MainTex", Darsteller[0]);
		}
		else if (SpeedIn > 0) {
			renderer.material.SetTexture("_MainTex", Darsteller[1]);
		}
		else {
			renderer.material.SetTexture("_MainTex", Darsteller[2]);
		}

		((Tachometer)Tacho.GetComponent("Tachometer")).New_Drehzahl_ID (SpeedIn);
	}
}
