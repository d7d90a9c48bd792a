/*
 * Registers its own camera with the global manager, keeps this object across scene loads and
 * leaves the camera disabled for other code to enable.
 */
using UnityEngine;

public class fade_camera_class : MonoBehaviour {

	ManagerGlobaLFunc PMClobalFunc;

	// Use this for initialization
	void Start () {
		PMClobalFunc = ManagerGlobaLFunc.Instance;

		PMClobalFunc.SetReferenceFadeCamera (gameObject.GetComponent<Camera>());

		DontDestroyOnLoad (gameObject);
		gameObject.GetComponent<Camera> ().enabled = false;
	}
}//конец class fade_camera_class
