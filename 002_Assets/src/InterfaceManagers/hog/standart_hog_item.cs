/*
 * Adds this object to ManagerHog's fly list as it wakes.
 */
using UnityEngine;

public class standart_hog_item : MonoBehaviour {


	private void Awake()
	{
		ManagerHog.RegisterAsFlyHogObject(this.gameObject);
	}

}
