/*
 * Drives one text label on the hidden-object table. When a trigger collider named "particle_" plus
 * this object's name enters, the label counts one more found item, updates its remaining-count
 * text, disables that collider, fires the "F_start_scale" animator trigger and fades the text to
 * red. OnScaleIncrease then fades the label out. In classic mode it either fades back to its
 * pickup colour or, once the count reaches countWaiting, greys it and lays a cross over it. In
 * long classic mode it fades the label away and fades in a replacement label from
 * hog_long_classic. All fades share startTime and one 0.2 second duration, so startTime is reset
 * right before each coroutine starts.
 */
using UnityEngine;
using System.Collections;
using System.Collections.Generic;
using System.Xml.Serialization;

public class hog_text_ontable_class : MonoBehaviour {
	public int SubjId;
	/// <summary>
	/// countCurrent counts hits so far and countWaiting is how many are expected; with the default
	/// of 1, the first hit completes the label.
	/// </summary>
	public int countCurrent;
	public int countWaiting = 1;
	public string text_show;
	public EnHogTypeModify typeModify;

	private Rigidbody2D rigBody2d;
	private BoxCollider2D boxCol2d;

	private TextMesh comptextMesh;
	private float startTime;
	/// <summary>
	/// Length of every fade in seconds; each coroutine's progress is the time elapsed since
	/// startTime divided by this, so 0.1 s in gives 0.5.
	/// </summary>
	private const float DEF_time_change_color = 0.2f;
	private Color startColor;
	private Color endColor_int;
	private readonly Color actColor = new Color(1, 0, 0, 1);
	public readonly Color endColor = new Color(0.5f, 0.5f, 0.5f, 1);

	private Animator compAnim;

	private GameObject crossingObject;
	private Color crossColor;
	private SpriteRenderer compCrossSpriteRend;

	private GameObject renewTextObj;
	private TextMesh compRenewTextMesh;
	/// <summary>
	/// Set in long classic mode when no replacement label exists, so that the decrease fade
	/// deactivates this object itself when it finishes.
	/// </summary>
	private bool disableAfterDecrease = false;
	private Color endColorRenew_int;
	private Color startColorRenew_int;


	void Start () 
	{
		// The trigger collider plus a weightless, gravity-free Rigidbody2D let OnTriggerEnter2D
		// fire without the label moving under gravity.
		boxCol2d = this.gameObject.AddComponent<BoxCollider2D>();
		boxCol2d.isTrigger = true;
		rigBody2d = this.gameObject.GetComponent<Rigidbody2D>();
		if(rigBody2d == null)
		{
			rigBody2d = this.gameObject.AddComponent<Rigidbody2D>();
		}
		rigBody2d.mass = 0;
		rigBody2d.gravityScale = 0;
		rigBody2d.angularDrag = 0;
		comptextMesh = this.gameObject.GetComponent<TextMesh>();
		compAnim = this.gameObject.GetComponent<Animator>();
		if(compAnim == null)
		{
			compAnim = this.gameObject.AddComponent<Animator>();
			// Without an Animator, one is added with a controller loaded from Resources; that
			// controller is what receives the F_start_scale trigger on a hit.
			RuntimeAnimatorController rs = Resources.Load("Images/Interface/Animation/Text3dDescTemplate", typeof(RuntimeAnimatorController)) as RuntimeAnimatorController ;
			compAnim.runtimeAnimatorController = rs;
		}
	}

	void OnTriggerEnter2D (Collider2D other)
	{
		// Only the matching particle counts: for a label named Key, the entering object must be
		// named particle_Key.
		string particleName = "particle_" + this.gameObject.name;
		if(other.gameObject.name == particleName)
		{
			++countCurrent;
			// Example with countWaiting 3: the first hit gives countCurrent 1 and countDecrease 2,
			// so the text reads "text x 2". The second and third hits give 1 and 0, and both show
			// the plain text.
			int countDecrease = countWaiting - countCurrent;
			if(countDecrease > 1){
				comptextMesh.text = this.text_show + " x " + countDecrease;
			}else{
				comptextMesh.text = this.text_show;
			}
			// Disabling the particle's collider stops the same particle from being counted again.
			other.gameObject.GetComponent<Collider2D>().enabled = false;
			compAnim.SetTrigger("F_start_scale");
			startTime = Time.time;
			// For any other typeModify, startColor keeps its previous value.
			if(typeModify == EnHogTypeModify.simple){
				startColor = new Color(0.35f, 1, 0, 1);
			}else if (typeModify == EnHogTypeModify.complex) {
				startColor = new Color(1,1,0.3f);
			}
			StartCoroutine(ChangeColorIncreaseProcess());


		}
	}

	IEnumerator ChangeColorIncreaseProcess ()
	{
		while(true){
			float koef = (Time.time - startTime )/ DEF_time_change_color ; 
			if(koef < 1f){
				comptextMesh.color = Color.Lerp(startColor, actColor, koef);
				yield return null;
			}else{
				comptextMesh.color = actColor;
				break;
			}
		}
	}

	/// <summary>
	/// Fades the text from red to endColor_int and, when a cross exists, fades the cross from its
	/// transparent colour to white. When done, it deactivates the object if disableAfterDecrease
	/// was set.
	/// </summary>
	IEnumerator ChangeColorDecreaseProcess ()
	{
		while(true){
			float koef = (Time.time - startTime )/ DEF_time_change_color ; 
			if(koef < 1f){
				comptextMesh.color = Color.Lerp(actColor, endColor_int, koef);
				if(compCrossSpriteRend != null)
					compCrossSpriteRend.color = Color.Lerp(crossColor, Color.white, koef);
				yield return null;
			}else{
				comptextMesh.color = endColor_int;
				if(compCrossSpriteRend != null)
					compCrossSpriteRend.color = Color.white;
				break;
			}
		}
		if(disableAfterDecrease){
			disableAfterDecrease = false;
			this.gameObject.SetActive(false);
		}
	}

	/// <summary>
	/// Fades the replacement label in to its own colour, then deactivates this label; deactivating
	/// a GameObject also stops any coroutines still running on it.
	/// </summary>
	IEnumerator ChangeColorRenewProcess ()
	{

		while(true){
			float koef = (Time.time - startTime )/ DEF_time_change_color ; 
			if(koef < 1f){
				this.compRenewTextMesh.color = Color.Lerp(startColorRenew_int, endColorRenew_int, koef );
				yield return null;
			}else{
				this.compRenewTextMesh.color = endColorRenew_int;
				this.gameObject.SetActive(false); // self 
				break;
			}
		}
	}

	/// <summary>
	/// Restarts the shared fade clock, detaches and hides the first child if there is one, then
	/// picks the fade by ManagerHog.CurrentHogType; other hog types do nothing further.
	/// </summary>
	private void OnScaleIncrease(){
		startTime = Time.time;

		if(this.transform.childCount != 0)
		{
			Transform childTr = this.transform.GetChild(0);
			childTr.parent = null;
			childTr.gameObject.SetActive(false);
		}

		switch(ManagerHog.CurrentHogType)
		{
			case EnHogType.classic:
				// Completed label: the text fades to grey, and a copy of the classic cross sprite
				// is added to ListBufHogObjs, tagged Tag_hog and laid over the text.
				if(this.countCurrent >= this.countWaiting)
				{
					endColor_int = this.endColor;
					crossingObject = Instantiate(InventoryGlobFuncClass.CrossTextClassicHog) as GameObject;
					ManagerGlobaLFunc.ListBufHogObjs.Add(crossingObject);
					crossingObject.SetActive(true);
					compCrossSpriteRend = crossingObject.GetComponent<SpriteRenderer>();
					MeshRenderer meshRend = this.gameObject.GetComponent<MeshRenderer>();
					// The cross scale is the text bounds size over the cross bounds size, divided
					// by this label's scale; for example, text 2 units wide, a cross 1 unit wide
					// and a label scale of 0.5 give an x scale of 4.
					float x_scale_render = (meshRend.bounds.size.x / compCrossSpriteRend.bounds.size.x) / this.transform.localScale.x;
					float y_scale_render = (meshRend.bounds.size.y / compCrossSpriteRend.bounds.size.y )/ this.transform.localScale.y;
					Vector3 sizeV3 = crossingObject.transform.localScale;
					sizeV3.x = x_scale_render;
					sizeV3.y = y_scale_render;
					crossingObject.transform.localScale = sizeV3;
					
					crossColor = compCrossSpriteRend.color;
					// The cross fades from its own colour at alpha 0, so it appears while the text
					// greys.
					crossColor.a = 0;
					Vector3 locV3 = this.transform.position;
					// A lower z places the cross in front of the text for a camera looking along
					// +z.
					locV3.z--;
					crossingObject.transform.position = locV3;
					crossingObject.tag = "Tag_hog";
				}else{
					// Still incomplete: the text fades back to the colour it flashed from.
					endColor_int = this.startColor;
				}
				StartCoroutine(ChangeColorDecreaseProcess());
				break;
			case EnHogType.long_classic:
				// With a null parent, GetHogReference ignores its type argument and returns the
				// stored component, which is cast here to hog_long_classic.
				hog_long_classic hgLongClass = (hog_long_classic)ManagerHog.GetHogReference(EnHogType.classic, null);
				this.renewTextObj = hgLongClass.ReNewLastFindedObj(this.gameObject);

				// Alpha 0 makes the text fade out entirely.
				endColor_int = this.endColor; endColor_int.a = 0;
				StartCoroutine(ChangeColorDecreaseProcess());
				if(this.renewTextObj != null)
				{
					compRenewTextMesh = renewTextObj.GetComponent<TextMesh>();

					endColorRenew_int = compRenewTextMesh.color;
					// The replacement label starts transparent and fades up to the colour it
					// already had.
					startColorRenew_int = endColorRenew_int; startColorRenew_int.a = 0;
					compRenewTextMesh.color = startColorRenew_int;
					StartCoroutine(ChangeColorRenewProcess());
				}else{
					disableAfterDecrease = true;
				}

				break;
		}

	}

}
