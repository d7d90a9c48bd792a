/*
 * Keeps static references to the help button's scene objects and drives the help-press sequence
 * and the hint markers. Component scripts get Instance in their Start methods and pass their
 * objects to the setReference methods; the static methods use those fields without null checks, so
 * the registrations must happen first. PressHelpButton starts the push animation and records
 * bFullMoment. When help_push_anim_class reports that the push animation has ended,
 * PushAnimationEnded either starts the help_shift_overlay countdown or goes straight to
 * ShiftOverlayEnded. ShiftOverlayEnded then re-enables the button's collider and starts the glow,
 * which GlowFullShowEnded hides again. Separately, the ShowHelpHint methods place and start the
 * point markers, and CloseAllHelpHint resets and hides them.
 */
using UnityEngine;
using System.Collections.Generic;

public class ManagerHelp
{
	/// <summary>
	/// Its sprite is hidden and its CircleCollider2D disabled by PressHelpButton; the collider
	/// stays off until ShiftOverlayEnded.
	/// </summary>
	public static GameObject PHelpIdleAnim;
	private static GameObject PHelpShiftFillOverlay; 
	private static GameObject PHelpUrovenAnim; 

	private static GameObject PHelpFillOverlay; 
	private static GameObject PHelpGlowFull; 

	private static GameObject PHelpPushAnim; 

	private static GameObject PHelpPointMain1; 
	private static GameObject PHelpPointMain2; 
	private static GameObject PHelpPointAdditional2; 
	private static GameObject PHelpPointAdditional1; 

	public static GameObject PHelpParticleMain; 

	private static ManagerGlobaLFunc PMClobalFunc; 

	/// <summary>
	/// Written by PressHelpButton and read by PushAnimationEnded to decide whether the shift
	/// overlay countdown runs.
	/// </summary>
	private static bool bFullMoment;

	/// <summary>
	/// Protected, so the class is only created through Instance.
	/// </summary>
	protected ManagerHelp()
	{
	}
	 

	public void setReferenceHelpParticleMain(GameObject gObj)
	{
		PHelpParticleMain = gObj;
	}

	public void setReferenceHelpIdleAnim(GameObject gObj)
	{
		PHelpIdleAnim = gObj;
	}

	public void setReferenceHelpShiftFillOverlay(GameObject gObj)
	{
		PHelpShiftFillOverlay = gObj;
		// Hidden at registration; it is only shown while a countdown runs.
		ManagerGlobaLFunc.SetVisible (PHelpShiftFillOverlay, false);
	}

	public void setReferenceHelpUrovenAnim(GameObject gObj)
	{
		PHelpUrovenAnim = gObj;
		ManagerGlobaLFunc.SetVisible (PHelpUrovenAnim, false);
	}

	public void setReferenceHelpFillOverlay(GameObject gObj) 
	{
		PHelpFillOverlay = gObj;
	}

	public void setReferenceHelpGlowFull(GameObject gObj)
	{
		PHelpGlowFull = gObj;
		ManagerGlobaLFunc.SetVisible (PHelpGlowFull, false);
	}

	public void setReferenceHelpPushAnim(GameObject gObj)
	{
		PHelpPushAnim = gObj;
		ManagerGlobaLFunc.SetVisible (PHelpPushAnim, false);
	}

	public void setReferenceHelpMainPoint1(GameObject gObj)
	{
		PHelpPointMain1 = gObj;
	}

	public void setReferenceHelpMainPoint2(GameObject gObj)
	{
		PHelpPointMain2 = gObj;
	}

	public void setReferenceHelpAdditionalPoint2(GameObject gObj)
	{
		PHelpPointAdditional2 = gObj;
	}

	public void setReferenceHelpAdditionalPoint1(GameObject gObj)
	{
		PHelpPointAdditional1 = gObj;
	}


	/// <summary>
	/// Created lazily by Instance.
	/// </summary>
	private static ManagerHelp _instance = null;       // singleton
	
	
	/// <summary>
	/// On first access, builds the single instance, caches ManagerGlobaLFunc.Instance and calls
	/// GetMaximumCommonInterfHeight(true) once. Later accesses only return the stored instance.
	/// </summary>
	public static  ManagerHelp Instance             // static property
	{
		get 
		{
			if (_instance == null) 
			{
				_instance = new ManagerHelp();
				PMClobalFunc = ManagerGlobaLFunc.Instance;

				PMClobalFunc.GetMaximumCommonInterfHeight (true);
			} 

			return _instance;
		}
	}


	/// <summary>
	/// Starts the sequence: swaps the idle sprite for the push sprite, disables the idle collider
	/// and fires the push trigger. The flag is stored for the later call to PushAnimationEnded.
	/// </summary>
	public static void PressHelpButton(bool bfull_momentum)
	{
		PHelpIdleAnim.GetComponent<SpriteRenderer>().enabled = false;
		PHelpIdleAnim.GetComponent<CircleCollider2D>().enabled = false;
		PHelpPushAnim.GetComponent<SpriteRenderer>().enabled = true;

		PHelpPushAnim.GetComponent<Animator>().SetTrigger("F_start_push_animation");

		bFullMoment = bfull_momentum;
	}


	/// <summary>
	/// Reached when the push animation finishes. It restores the idle sprite, hides the push sprite
	/// and fires the end trigger.
	/// </summary>
	public static void PushAnimationEnded()
	{
		PHelpIdleAnim.GetComponent<SpriteRenderer>().enabled = true;
		PHelpPushAnim.GetComponent<SpriteRenderer>().enabled = false;

		PHelpPushAnim.GetComponent<Animator>().SetTrigger("F_end_push_animation");
		
		// False runs the overlay countdown, which later calls ShiftOverlayEnded. True skips the
		// countdown and calls ShiftOverlayEnded at once.
		if (bFullMoment == false)
		{
			PHelpShiftFillOverlay.GetComponent<SpriteRenderer>().enabled = true;
			PHelpUrovenAnim.GetComponent<SpriteRenderer>().enabled = true;
			
			PHelpShiftFillOverlay.GetComponent<help_shift_overlay>().StartShiftUroven(PHelpUrovenAnim);
		}
		else
		{
			ShiftOverlayEnded();
		}

	} 

	/// <summary>
	/// Final step of a press: makes the button clickable again, hides the overlay pair and starts
	/// the glow.
	/// </summary>
	public static void ShiftOverlayEnded()
	{
		PHelpIdleAnim.GetComponent<CircleCollider2D>().enabled = true;
		
		PHelpShiftFillOverlay.GetComponent<SpriteRenderer>().enabled = false;
		PHelpUrovenAnim.GetComponent<SpriteRenderer>().enabled = false;

		PHelpGlowFull.GetComponent<SpriteRenderer>().enabled = true;
		PHelpGlowFull.GetComponent<help_glow_full_class>().StartShowGlowFull();
	}

	public static void GlowFullShowEnded()
	{
		PHelpGlowFull.GetComponent<SpriteRenderer>().enabled = false;
	}
	
	/// <summary>
	/// Puts both main points and the particle at the target's position, or at (posXHelp, posYHelp)
	/// when the target is null. The z always comes from PHelpPointMain1's recorded
	/// initial_position_z, so the depth in the scene is kept.
	/// </summary>
	public static void ShowHelpHintMain(GameObject gObjTargHelp, float posXHelp, float posYHelp)
	{
		// Each branch assigns x, y and z before posV3 is read, so it needs no initialiser.
		Vector3 posV3;
		if (gObjTargHelp != null)
		{
			posV3 = gObjTargHelp.transform.position;
			posV3.z = PHelpPointMain1.GetComponent<help_point_class>().initial_position_z; 

			PHelpPointMain1.transform.position = posV3;
			PHelpPointMain2.transform.position = posV3;
		}
		else
		{
			posV3.x = posXHelp;
			posV3.y = posYHelp;
			posV3.z = PHelpPointMain1.GetComponent<help_point_class>().initial_position_z; 
			
			PHelpPointMain1.transform.position = posV3;
			PHelpPointMain2.transform.position = posV3;
		}

		// Main hints are always forced onto the "Interface" layer, while additional hints copy the
		// target's layer.
		PHelpPointMain1.layer = LayerMask.NameToLayer("Interface");
		PHelpPointMain2.layer = LayerMask.NameToLayer("Interface");
		PHelpParticleMain.layer = LayerMask.NameToLayer("Interface");
		PHelpParticleMain.transform.position = posV3;

		PHelpParticleMain.SetActive (true);
		// Clear removes any particles left over from an earlier hint before the non-looping burst
		// plays again.
		PHelpParticleMain.GetComponent<ParticleSystem>().loop = false;
		PHelpParticleMain.GetComponent<ParticleSystem>().Clear();
		PHelpParticleMain.GetComponent<ParticleSystem>().Play();

		PHelpPointMain1.SetActive (true);
		PHelpPointMain1.GetComponent<Animator>().SetTrigger("F_start_anim1");

		PHelpPointMain2.SetActive (true);
		PHelpPointMain2.GetComponent<Animator>().SetTrigger("F_start_anim1");
	}

	/// <summary>
	/// Same placement as ShowHelpHintMain, using PHelpPointAdditional1's z. The layer is copied
	/// from the target only when a target is given; otherwise the points keep their current layer.
	/// </summary>
	public static void ShowHelpHintAdditional(GameObject gObjTargHelp, float posXHelp, float posYHelp)
	{
		Vector3 posV3;
		if (gObjTargHelp != null)
		{
			PHelpPointAdditional1.layer = gObjTargHelp.layer;
			PHelpPointAdditional2.layer = gObjTargHelp.layer;

			posV3 = gObjTargHelp.transform.position;
			posV3.z = PHelpPointAdditional1.GetComponent<help_point_class>().initial_position_z; 
			
			PHelpPointAdditional1.transform.position = posV3;
			PHelpPointAdditional2.transform.position = posV3;
		}
		else
		{
			posV3.x = posXHelp;
			posV3.y = posYHelp;
			posV3.z = PHelpPointAdditional1.GetComponent<help_point_class>().initial_position_z; 
			
			PHelpPointAdditional1.transform.position = posV3;
			PHelpPointAdditional2.transform.position = posV3;
		}

		PHelpPointAdditional1.SetActive(true);
		PHelpPointAdditional1.GetComponent<Animator>().SetTrigger("F_start_anim1");

		PHelpPointAdditional2.SetActive (true);
		PHelpPointAdditional2.GetComponent<Animator>().SetTrigger("F_start_anim1");
	}

	/// <summary>
	/// Shows a main hint on one randomly chosen object from GetNotFoundedHogObjs. Random.Range with
	/// int arguments excludes the maximum, so a list of 3 yields index 0, 1 or 2. Returns false,
	/// showing nothing, when the list is null or empty.
	/// </summary>
	public static bool AutoShowHelpHintMainInHog()
	{
		HogImplementationClass PHogRef1=(HogImplementationClass)ManagerHog.GetHogReference(EnHogType.any, null);
		List<GameObject> LnotFounded = PHogRef1.GetNotFoundedHogObjs();
		if (LnotFounded != null && LnotFounded.Count > 0)
		{
			int indexR = Random.Range(0, LnotFounded.Count);
			
			ShowHelpHintMain(LnotFounded[indexR], 0.0f, 0.0f);
			
			return true;
		}
		else
		{
			return false;
		}
	}

	/// <summary>
	/// Does nothing until PHelpPointMain1 is registered. Past that check, all four points are
	/// dereferenced, so all of them must be registered.
	/// </summary>
	public static void CloseAllHelpHint()
	{
		if (PHelpPointMain1 != null)
		{
			Animator animator_comp = PHelpPointMain1.GetComponent<Animator> (); 
			// Each animator's parameter and playback time are reset before the four objects are
			// deactivated.
			animator_comp.SetBool ("F_start_anim1", false);
			animator_comp.playbackTime = 0.0f;

			animator_comp = PHelpPointMain2.GetComponent<Animator> (); 
			animator_comp.SetBool ("F_start_anim1", false);
			animator_comp.playbackTime = 0.0f;
			
			animator_comp =  PHelpPointAdditional1.GetComponent<Animator>(); 
			animator_comp.SetBool("F_start_anim1", false);
			animator_comp.playbackTime = 0.0f;
			
			animator_comp =  PHelpPointAdditional2.GetComponent<Animator>(); 
			animator_comp.SetBool("F_start_anim1", false);
			animator_comp.playbackTime = 0.0f;
			
			PHelpPointMain1.SetActive (false);
			PHelpPointMain2.SetActive (false);
			PHelpPointAdditional1.SetActive (false);
			PHelpPointAdditional2.SetActive (false);
		}
	}
}
