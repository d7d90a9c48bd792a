using UnityEngine;
using System.Collections;

/// <summary>
/// Background of the ask-double message. It drops from init_pos_v3, stops on the middle bound,
/// emits particles at its lower corners and frees its buttons. On close it fades and flattens, then
/// resets and hides.
/// </summary>
public class bg_ask_double_class : MonoBehaviour {
	
	public GameObject particObjTemplate;
	
	//for call from sub class's reactions
	public GameObject ObjBtnYes;
	public GameObject ObjBtnNo;
	public GameObject ObjBtnClose;
	public GameObject ObjBtnDisable;

	//objects collisons
	Rigidbody2D rigBod2d;
	BoxCollider2D boxColl2d;

	/// <summary>
	/// The window returns to this position after every close or bottom hit.
	/// </summary>
	Vector3 init_pos_v3 = new Vector3(0f, 6.3f, 31f);

	//tunings collison phisics
	bool b_collis_activated;
	
	//sets are local of bgMessage
	ask_double_set_class Pask_double_set_class;
	
	//bounds of sprite sizes
	Bounds bounds_bg_sprite;
	
	//for closing messageList
	const float def_time_close = 0.3f;
	float startTime;
	SpriteRenderer compSpRend;
	SpriteRenderer[] BufSpRendChildren;
	TextMesh[] BufTextMeshChildren;
	bool b_closing;
	bool b_init_after_closing;

	//for references of destroy particles
	GameObject objParticleClone1;
	GameObject objParticleClone2;
	
	//---------------------------
	// Use this for initialization
	void Start () 
	{
		ManagerDialog.SetReferenceObjBgAskDouble(this.gameObject);

		// Starts kinematic. MoveToBottomMessage and the post-close reset switch it to Dynamic.
		this.rigBod2d = this.GetComponent<Rigidbody2D> ();

		//give speed down
		rigBod2d.bodyType = RigidbodyType2D.Kinematic;
		this.transform.position = init_pos_v3;
		
		// The parent must carry ask_double_set_class, which supplies the bounds and the coordinate
		// conversion.
		Pask_double_set_class = this.transform.parent.GetComponent<ask_double_set_class>();
		
		//for closing messageList
		compSpRend = this.GetComponent<SpriteRenderer>();
		
		//get sprite (w+h)
		bounds_bg_sprite = compSpRend.bounds;
		
		boxColl2d = GetComponent<BoxCollider2D>();

		//approach after creat(ma' but the before)
		this.gameObject.SetActive(false);
	}//------------------------------
	
	//make after messageList created collision bottom and output particles
	void OnCollisionEnter2D (Collision2D collision) 
	{
		// The flag splits two phases. The first middle-bound contact triggers the effects. After
		// that only the bottom bound is handled, and it clears the flag.
		if (!b_collis_activated) 
		{
			if(collision.gameObject.name == "phy_bound_middle_ask_double")
			{
				b_collis_activated = true;

				//create clone of particles and send plusmoney
				Vector3 screen_pos_v3;//(local of par's clone)
				//1.calculate position for clone(before the get transform for pointer scale)
				Vector3 pos_v3 = this.transform.position;
				//down left pos
				pos_v3.y -= bounds_bg_sprite.extents.y;
				// Subtracting the extents from the centre gives the lower-left corner. Adding
				// size.x below gives the lower-right corner. The bounds were captured in Start.
				pos_v3.x -= bounds_bg_sprite.extents.x;
				// Particles live in CamParticle space, so the corner is mapped onto the template's
				// z.
				screen_pos_v3 = Pask_double_set_class.ConvertOrthoWorldToPerspCoord(pos_v3, particObjTemplate.transform.position.z);
				//2.create clone of particles
				this.objParticleClone1 = (GameObject)Instantiate(particObjTemplate, screen_pos_v3, Quaternion.identity);
				this.objParticleClone1.SetActive(true);
				base.StartCoroutine (DelayedDeleteParticle (objParticleClone1));
				
				//1.calculate position of clone(before the get transform for pointer scale)
				//down right pos
				pos_v3.x += bounds_bg_sprite.size.x;
				screen_pos_v3 = Pask_double_set_class.ConvertOrthoWorldToPerspCoord(pos_v3, particObjTemplate.transform.position.z);
				//2.create clone of particles
				this.objParticleClone2 = (GameObject)Instantiate(particObjTemplate, screen_pos_v3, Quaternion.identity);
				this.objParticleClone2.SetActive(true);
				base.StartCoroutine (DelayedDeleteParticle (objParticleClone2));

				//free buttons from base class
				base.StartCoroutine (FreeButtons());

				//speed states
				Physics2D.IgnoreCollision(boxColl2d, Pask_double_set_class.collPhyMiddleBoundDouble, true);

				// The mouse is unlocked only once the window has landed.
				ControlMouseEvents.UnLockMouseEvent(ControlMouseEvents.En_typeLockMouse.full);
			}
		} else 
		{
			if(collision.gameObject.name == "phy_bound_bottom_ask_double") 
			{
				b_collis_activated = false;
				//move position to top
				base.transform.position = init_pos_v3;

				// Restores the middle-bound collision that MoveToBottomMessage disabled, so the
				// next drop stops there again.
				Physics2D.IgnoreCollision(boxColl2d, Pask_double_set_class.collPhyMiddleBound, false);
				
				//destroy clones
				if(objParticleClone1 != null) Destroy(objParticleClone1);
				if(objParticleClone2 != null) Destroy(objParticleClone2);
				
				//close object
				this.gameObject.SetActive(false);
			}
		}
	}//------------------------------

	IEnumerator FreeButtons()
	{
		bool b_confirm = false;
		while (true) 
		{
			// Velocity is checked every fifth frame. The buttons are freed only after two
			// consecutive zero readings, so a momentary stop is not taken as a landing.
			yield return null;
			yield return null;
			yield return null;
			yield return null;
			yield return null;

			if(rigBod2d.velocity == Vector2.zero)
			{
				if(b_confirm)
				{
					//free buttons
					ObjBtnYes.transform.parent = null;
					ObjBtnNo.transform.parent = null;
					ObjBtnClose.transform.parent = null;
					ObjBtnDisable.transform.parent = null;
					
					//go for buttons interaction
					rigBod2d.bodyType = RigidbodyType2D.Kinematic;
					
					break;
				}
				
				b_confirm = true;
			} else 
			{
				b_confirm = false;
			}
		}
	}//------------------------------
	
	/// <summary>
	/// A clone is destroyed after 5 s, unless the bottom hit destroyed it first.
	/// </summary>
	IEnumerator DelayedDeleteParticle (GameObject objParticle)
	{
		yield return new WaitForSeconds(5f);
		
		if(objParticle != null)
		{
			Destroy(objParticle);
		}
	}//------------------------------
	
	//for close messageList button yes, no etc...
	public void CloseMessage()
	{
		// The lock holds through the fade and is released in Update's reset step.
		ControlMouseEvents.LockMouseEvent(ControlMouseEvents.En_typeLockMouse.full);

		//prepare detach
		ObjBtnYes.transform.parent = this.transform;
		ObjBtnNo.transform.parent = this.transform;
		ObjBtnClose.transform.parent = this.transform;
		ObjBtnDisable.transform.parent = this.transform;

		ObjBtnYes.GetComponent<buttonfont_chang_img_behav>().SetInActive(false);
		ObjBtnNo.GetComponent<buttonfont_chang_img_behav>().SetInActive(false);
		ObjBtnClose.GetComponent<button_chang_img_behav>().SetInActive(false);

		//get by children elements
		BufSpRendChildren = GetComponentsInChildren<SpriteRenderer>();
		BufTextMeshChildren = GetComponentsInChildren<TextMesh>();
		startTime = Time.time;
		b_closing = true;
	}//------------------------------

	public void MoveToBottomMessage()
	{
		//prepare
		ObjBtnYes.transform.parent = this.transform;
		ObjBtnNo.transform.parent = this.transform;
		ObjBtnClose.transform.parent = this.transform;
		ObjBtnDisable.transform.parent = this.transform;
		
		//go for buttons interaction
		rigBod2d.bodyType = RigidbodyType2D.Dynamic;

		// With the middle bound ignored, the dynamic body falls past it to the bottom bound.
		Physics2D.IgnoreCollision(boxColl2d, Pask_double_set_class.collPhyMiddleBound, true);
	}//------------------------------
	
	//Update is called once per frame
	void Update () 
	{
		float t;
		Color bufColor;

		//for closing
		if (this.b_closing)
		{
			//cycling process in lifetime (on x axes)
			t = Mathf.Clamp01((Time.time - startTime) / def_time_close);
			
			//sprite color
			this.compSpRend.color = new Color(1f, 1f, 1f, (1f-t));
			
			//children sprites
			foreach (SpriteRenderer spRend in BufSpRendChildren)
			{
				bufColor = spRend.color;
				bufColor.a = (1f-t);
				spRend.color = bufColor;
			}
			
			//children text'
			foreach(TextMesh tMesh in BufTextMeshChildren)
			{
				bufColor = tMesh.color;
				bufColor.a = (1f-t);
				tMesh.color = bufColor;
			}
			
			//animation cont
			this.transform.localScale = new Vector3(1f, (1f-t), 1f);
			
			//reverse for repeat
			if (t == 1f) 
			{
				b_closing = false;
				b_init_after_closing = true;
			}
		} else if (b_init_after_closing) 
		{
			// The frame after the fade ends, alpha, scale, position and body type are restored for
			// the next opening before the object hides.
			b_init_after_closing = false;
			b_collis_activated = false;
			this.compSpRend.color = Color.white;
			
			//children sprites
			foreach (SpriteRenderer spRend in BufSpRendChildren)
			{
				bufColor = spRend.color;
				bufColor.a = 1f;
				spRend.color = bufColor;
			}
			
			//children text'
			foreach(TextMesh tMesh in BufTextMeshChildren)
			{
				bufColor = tMesh.color;
				bufColor.a = 1f;
				tMesh.color = bufColor;
			}
			
			//animation cont
			this.transform.localScale = Vector3.one;
			this.transform.position = init_pos_v3;

			this.rigBod2d.bodyType = RigidbodyType2D.Dynamic;

			this.gameObject.SetActive(false);

			ControlMouseEvents.UnLockMouseEvent(ControlMouseEvents.En_typeLockMouse.full);
			// Clears the double-game state and notifies listeners, then hides the whole double
			// game control.
			ManagerGlobaLFunc.PStrCurThrowScenes.b_in_double_game = false;
			ManagerGlobaLFunc.OnEndAskDoubleOrDoubleGameHandler.Invoke();
			ManagerDialog.ObjDoubleGameControl.SetActive(false);
		}
	}//------------------------------
}
