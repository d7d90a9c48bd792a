/*
 * Keeps this sprite object across scene loads; Start stretches it to cover the main orthographic
 * camera's full view, then hides its renderer and deactivates it.
 */
using UnityEngine;

public class full_lock_class : MonoBehaviour {

	// Use this for initialization
	void Awake () {
		DontDestroyOnLoad (this.gameObject);

	}

	void Start(){
		float sizeX;
		float scaleX;
		float sizeY;
		float scaleY;
		Vector3 tmp_scale;
		sizeX = GetComponent<Renderer>().bounds.size.x;
		sizeY = GetComponent<Renderer>().bounds.size.y;

		scaleY = Camera.main.orthographicSize;
		tmp_scale = transform.localScale;
		scaleX = Camera.main.aspect * scaleY;

		// Orthographic size is half the view height; e.g. size 5, aspect 1.5 and 2×2 bounds at
		// scale 1 give a scale of 7.5 by 5.
		tmp_scale.x = 2.0f * (scaleX / sizeX) * transform.localScale.x;
		tmp_scale.y = 2.0f * (scaleY / sizeY) * transform.localScale.y;
		transform.localScale = tmp_scale;

		gameObject.GetComponent<SpriteRenderer> ().enabled = false;
		gameObject.SetActive (false);
	}
}
