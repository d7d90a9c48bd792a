/*
 * Keeps this particle object across scenes, stores it in ManagerHog and hides it.
 */
using UnityEngine;

public class particle_hog_mainscene_class : MonoBehaviour {

	void Start ()
	{
		DontDestroyOnLoad(this.gameObject);
		ManagerHog.SetReferenceHogParticlesMainScene(this.gameObject);
		this.gameObject.SetActive(false);
	}

}
