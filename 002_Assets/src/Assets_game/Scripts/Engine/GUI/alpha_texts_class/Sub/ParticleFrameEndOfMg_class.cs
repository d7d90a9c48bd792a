/*
 * Keeps this particle frame object alive across scene loads, gives ManagerDialog a reference to
 * it, then hides it until needed.
 */
using UnityEngine;

public class ParticleFrameEndOfMg_class : MonoBehaviour 
{

	private void Start()
	{
		DontDestroyOnLoad(gameObject);
		ManagerDialog.SetReferenceParticleFrameEndOfMg( gameObject);
		gameObject.SetActive(false);
	}
}
