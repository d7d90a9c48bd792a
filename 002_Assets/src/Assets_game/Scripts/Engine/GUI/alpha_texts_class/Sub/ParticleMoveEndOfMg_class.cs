/*
 * Keeps this moving-particle object across scene loads, registers it with ManagerDialog, then
 * hides it until a message display uses it.
 */
using UnityEngine;

public class ParticleMoveEndOfMg_class : MonoBehaviour 
{
	
	private void Start()
	{
		DontDestroyOnLoad(gameObject);
		ManagerDialog.SetReferenceParticleMoveEndOfMg( gameObject);
		gameObject.SetActive(false);
	}
}
