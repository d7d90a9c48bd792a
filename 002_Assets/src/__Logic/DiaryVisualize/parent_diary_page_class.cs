/*
 * Drives one of two persistent diary page objects. On Start it records its position, registers
 * itself with ManagerDiary by name, makes sure it has an Animator, survives scene loads and hides
 * itself. Slides begin through StartAnimOneFrameDelay, which sets an animator trigger on the next
 * frame. The OnEndSlide handlers are then called back by the animation; they report to
 * ManagerDiary and disable the animator until the next trigger.
 */
using UnityEngine;
using System.Collections;

public class parent_diary_page_class : MonoBehaviour {
	public Vector3 initial_position;
	Animator animator_comp;
	
	// Use this for initialization
	void Start () {
		this.initial_position = this.transform.position;
		// Any object not named exactly "ParentDiary_page1" registers as the second page, so the
		// object name alone decides which slot is filled.
		if(this.gameObject.name == "ParentDiary_page1") ManagerDiary.SetReferenceParentDiary1(this.gameObject);
		else ManagerDiary.SetReferenceParentDiary2(this.gameObject);
		this.animator_comp = this.gameObject.GetComponent<Animator>();
		if(this.animator_comp == null)
		{
			// When no Animator exists, one is added using the page1 controller from Resources, for
			// either page.
			this.animator_comp = this.gameObject.AddComponent<Animator>();
			RuntimeAnimatorController anim_cont_2d = Resources.Load("Animations/Persist/Diary/ParentDiary_page1", typeof(RuntimeAnimatorController)) as RuntimeAnimatorController;
			this.animator_comp.runtimeAnimatorController = anim_cont_2d;
		}
		DontDestroyOnLoad(this.gameObject);
		this.gameObject.SetActive(false);
	}

	public void StartAnimOneFrameDelay(string flag)
	{
		StartCoroutine(this.ProcessStartAnim(flag));
	}

	IEnumerator ProcessStartAnim(string flag)
	{
		// Waits one frame first; the animator, left disabled by the end handlers, is enabled and
		// triggered only on the next frame.
		yield return null;

		this.animator_comp.enabled = true;
		this.animator_comp.SetTrigger(flag);
	}

	void OnEndSlideRight()
	{
		if(this.gameObject.name == "ParentDiary_page1")
		{
			ManagerDiary.DeactivatePageAfterSlide(1);
		} else 
		{
			ManagerDiary.DeactivatePageAfterSlide(2);
		}
		// Ends a full slide: mouse input is unlocked and the sliding flag cleared, so a new slide
		// may start.
		ControlMouseEvents.UnLockMouseEvent(ControlMouseEvents.En_typeLockMouse.full);
		ManagerDiary.F_diary_sliding = false;
		this.animator_comp.enabled = false;
	}

	void OnEndSlideRightFromLeft()
	{
		// The "from" handlers only ask ManagerDiary to update the slider pointer and leave the
		// mouse lock and sliding flag untouched.
		ManagerDiary.UpdateSliderPointer();
		this.animator_comp.enabled = false;
	}

	void OnEndSlideLeft()
	{
		if(this.gameObject.name == "ParentDiary_page1")
		{
			ManagerDiary.DeactivatePageAfterSlide(1);
		} else 
		{
			ManagerDiary.DeactivatePageAfterSlide(2);
		}
		ControlMouseEvents.UnLockMouseEvent(ControlMouseEvents.En_typeLockMouse.full);
		ManagerDiary.F_diary_sliding = false;
		this.animator_comp.enabled = false;
	}

	void OnEndSlideLeftFromRight()
	{
		ManagerDiary.UpdateSliderPointer();
		this.animator_comp.enabled = false;
	}

}
