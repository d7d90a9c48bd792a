/*
 * Keeps its Awake-time position; SetInitialParameters places it at that position plus the offset,
 * with unit scale.
 */
using UnityEngine;


public class text_light_mm_diffclt : MonoBehaviour, I3dScaleInitParam {
	private Vector3 initial_position;
	
	void Awake () {  // Use this for initialization
		this.initial_position = this.transform.position;
	}

	public void SetInitialParameters(Vector3 CorrectV3) {
		this.transform.position = CorrectV3 + this.initial_position;
		this.transform.localScale = Vector3.one;
	}
}
