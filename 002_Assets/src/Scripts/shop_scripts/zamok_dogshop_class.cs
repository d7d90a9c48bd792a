/*
 * Pulses a sprite's scale. While scaling is on it shows the scaling sprite and the scale follows 1
 * + 0.15·sin(4t), between 0.85 and 1.15. Turning it off shows the closed sprite. The pulse
 * continues until the sine changes sign, then the scale is set to exactly 1.
 */
using UnityEngine;

public class zamok_dogshop_class : MonoBehaviour {
	public Sprite sp_full_closed_zamok;
	public Sprite sp_full_scale_zamok;
	
	private bool b_scaling = false;
	private bool b_stopping = false;
	private float prev_val = 0f;
	private SpriteRenderer spRendZamok;
	
	// Use this for initialization
	void Start () {
		spRendZamok = GetComponent<SpriteRenderer>();
	}
	
	// Update is called once per frame
	void Update () {
		Vector3 newScale = new Vector3();
		if(b_scaling || b_stopping)
		{
			newScale.x = 0.15f * Mathf.Sin(4f*Time.time);
			// A sign change between frames means the sine crossed zero, so the scale is already
			// near 1 and setting it to 1 gives no visible jump.
			if(b_stopping && (prev_val*newScale.x < 0f))
			{
				gameObject.transform.localScale = Vector3.one;
				b_stopping = false;
			}
			else
			{
				newScale.y = newScale.x;
				newScale.z = newScale.x;
				gameObject.transform.localScale = Vector3.one + newScale;
			}
			prev_val = newScale.x;
		}
	}
	
	public void startScale(bool b_scale) {
		if(b_scaling && !b_scale)
		{
			b_stopping = true;
		}
		if(!b_scaling && b_scale)
		{
			// Seeds the previous value so the stop check compares against the current phase rather
			// than an old one.
			prev_val = 0.15f * Mathf.Sin(4f*Time.time);
		}
		
		b_scaling = b_scale;
		if(b_scale)
		{
			spRendZamok.sprite = sp_full_scale_zamok;
		}
		else
		{
			spRendZamok.sprite = sp_full_closed_zamok;
		}
	}
}
