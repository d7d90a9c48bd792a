/*
 * Keeps this GameObject alive across scene loads and does nothing else.
 */
using UnityEngine;

public class default_interface : MonoBehaviour {

	void Start () {

		DontDestroyOnLoad (gameObject);

	}
}
