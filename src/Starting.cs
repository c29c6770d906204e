/*
 * Optionally forces a 694 by 463 window, then loads scene index 1 asynchronously.
 */
using UnityEngine;
using System.Collections;

public class Starting : MonoBehaviour {

public bool SetScreenResolution;

public IEnumerator Start() {

if (SetScreenResolution) Screen.SetResolution(694, 463, false);

AsyncOperation async = Application.LoadLevelAsync(1);

	yield return async;
}
}
