/*
 * Music slider backdrop: at Start it joins ListOptions, persists across loads, records its base
 * position and hides itself.
 */
using UnityEngine;

public class subbg_music_sliders : MonoBehaviour, I3dScaleInitParam
{
	Vector3 initial_position;

	void Start()
	{
		MainMenuGlobClass.ListOptions.Add(gameObject);
		DontDestroyOnLoad(gameObject);
		initial_position = transform.position;
		gameObject.SetActive(false);
	}

	public void SetInitialParameters(Vector3 CorrectV3)
	{
		transform.position = CorrectV3 + initial_position;
		transform.localScale = Vector3.one;
	}
}
