/*
 * Adds a difficulty-menu background to MainMenuGlobClass.ListDifficult, records its scene position
 * and hides it. SetInitialParameters later places it at that position plus an offset.
 */
using UnityEngine;

// NOTE: menu

public class BgDifficultMenuClass : MonoBehaviour, I3dScaleInitParam {
	private Vector3 initial_position;
	
	// Use this for initialization
	void Start () {
		MainMenuGlobClass.ListDifficult.Add(this.gameObject);
		this.initial_position = this.transform.position;
		this.gameObject.SetActive(false);
	}
	
	public void SetInitialParameters(Vector3 CorrectV3) {
		this.transform.position = CorrectV3 + this.initial_position;
		this.transform.localScale = Vector3.one;
	}
}
