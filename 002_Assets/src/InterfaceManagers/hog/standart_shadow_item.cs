/*
 * Adds this object to ManagerHog's shadow list, then hides it.
 */
using UnityEngine;

public class standart_shadow_item : MonoBehaviour {

	private void Awake()
	{
		ManagerHog.RegisterAsShadowHogObject(this.gameObject);
		this.gameObject.SetActive(false);
	}
}
