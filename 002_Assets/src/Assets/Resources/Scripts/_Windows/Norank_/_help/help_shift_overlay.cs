/*
 * Runs the countdown overlay. Over MainMenuGlobClass.DEF_time_hint_reload seconds the sprite
 * shrinks vertically while a second object follows its lower edge; afterwards the original sprite
 * is restored and ManagerHelp.ShiftOverlayEnded is called. Awake caches the original sprite and
 * position before Start registers the object.
 */
using UnityEngine;
using System.Collections;

public class help_shift_overlay : MonoBehaviour {

	private Sprite PInitialSprite;
	private GameObject PUrovenObj;
	private float StartTime;

	private Vector3 initial_pos;
	private Vector3 shift_pos;

	private ManagerHelp PMHelpFunc; 

	private float z_pos_uroven;

	public help_shift_overlay()
	{
	}

	private Rect rectTextureInitial;

	void Awake () 
	{
		PInitialSprite = gameObject.GetComponent<SpriteRenderer> ().sprite;
		initial_pos = gameObject.transform.position;
		rectTextureInitial = PInitialSprite.textureRect;
	}

	// Use this for initialization
	void Start () 
	{
		PMHelpFunc = ManagerHelp.Instance;
		
		DontDestroyOnLoad(gameObject);
		PMHelpFunc.setReferenceHelpShiftFillOverlay (gameObject);
	}

	public void StartShiftUroven(GameObject pUrov)
	{
		PUrovenObj = pUrov;

		// The follower's z is kept so only its x and y follow the overlay.
		z_pos_uroven = pUrov.transform.position.z;

        StartTime = Time.time;
		shift_pos = initial_pos;

		ManagerGlobaLFunc.SetVisible (pUrov, false);
		gameObject.transform.position = shift_pos;
	
		StartCoroutine(ShiftUrovenProcess());
	}

	private IEnumerator ShiftUrovenProcess() 
	{
		SpriteRenderer SpRend = gameObject.GetComponent<SpriteRenderer> ();
		for(;;)
		{
			// koef falls from 1 to 0. Example: with a 10 s setting and 2.5 s elapsed, koef is
			// 0.75, so a 200-pixel-high rect becomes 150 high with y = (200 - 150) / 2 = 25.
			float koef = 1.0f - (Time.time - StartTime) / MainMenuGlobClass.DEF_time_hint_reload;
			if (koef > 0)
			{
				Rect rectInitial = PInitialSprite.rect;

				rectInitial.height = rectInitial.height * koef;
				rectInitial.y = (PInitialSprite.rect.height - rectInitial.height)/2;

				Sprite Pnew_sp = Sprite.Create (PInitialSprite.texture, rectInitial, new Vector2 (0.5f, 0.5f), 100.0f);
				SpRend.sprite = Pnew_sp;

				Vector3 pos_v3 = shift_pos;
				// Because the pivot is centred, subtracting half the rendered height puts the
				// follower at the shrunk sprite's bottom edge.
				pos_v3.y = pos_v3.y - SpRend.bounds.extents.y;
				pos_v3.z = z_pos_uroven;
				PUrovenObj.transform.position = pos_v3;

				// The follower stays hidden for the first 5% of the countdown.
				if (koef < 0.95)
				{
					ManagerGlobaLFunc.SetVisible (PUrovenObj, true);
				}
			}
			else
			{
				gameObject.GetComponent<SpriteRenderer> ().sprite = PInitialSprite;
				ManagerHelp.ShiftOverlayEnded();
				
				break;
			}
			yield return null;
		}
	}
}
