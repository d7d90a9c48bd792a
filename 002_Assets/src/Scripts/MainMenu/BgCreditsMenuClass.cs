/*
 * Adds this object to the shared credits list, records its starting position, hides it, and later
 * places it at that start plus a given offset at unit scale.
 */
using UnityEngine;

public class BgCreditsMenuClass : MonoBehaviour, I3dScaleInitParam
{
	void Start()
	{
		MainMenuGlobClass.ListCredits.Add(gameObject);
		initial_position = transform.position;
		gameObject.SetActive(false);
	}
	public void SetInitialParameters(Vector3 CorrectV3)
	{
		transform.position = CorrectV3 + initial_position;
		transform.localScale = new Vector3(1.0f,1.0f,1.0f);
	}


	private Vector3 initial_position;

}
