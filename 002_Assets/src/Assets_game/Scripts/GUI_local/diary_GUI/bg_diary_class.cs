/*
 * Registers one of two diary background pages with ManagerDiary, keeps it across scene loads and
 * starts it hidden. Its alpha-end callbacks finish the diary's open and close states. After fading
 * in, the full mouse lock becomes a lock except for the diary. After fading out, it hides the
 * diary's visible objects and texts, turns off the diary camera and notifies ManagerGlobaLFunc.
 */
using UnityEngine;

public class bg_diary_class : MonoBehaviour 
{
	private Animator animator_comp;
	public Vector3 initial_position;
	

	private void Start()
	{
		initial_position = transform.position;
		// Any name other than "BgDiary1" registers the object as the second page.
		if(gameObject.name == "BgDiary1")
		{
			ManagerDiary.SetReferenceBgDiary1( gameObject);
		}
		else
		{
			ManagerDiary.SetReferenceBgDiary2( gameObject);
		}
	
		animator_comp = gameObject.GetComponent<Animator>();
		if(animator_comp == null)
		{
			animator_comp = gameObject.AddComponent<Animator>();
			RuntimeAnimatorController rtAnim = Resources.Load("Animations/Persist/Diary/BgDiary1", typeof(RuntimeAnimatorController)) as RuntimeAnimatorController;
			animator_comp.runtimeAnimatorController = rtAnim;
		}
		
		DontDestroyOnLoad(gameObject);
		gameObject.SetActive(false);
	}


	/// <summary>
	/// Fade-in done: the full lock is lifted before the diary-only lock is set, so input outside
	/// the diary stays blocked.
	/// </summary>
	void OnEndOfAlphaToOne()
	{ 
		ControlMouseEvents.UnLockMouseEvent(ControlMouseEvents.En_typeLockMouse.full, null);
		ControlMouseEvents.LockMouseEvent(ControlMouseEvents.En_typeLockMouse.except_diary, null);

		ManagerDiary.F_diary_opening = false;
		ManagerDiary.F_diary_opened = true;
	}


	void OnEndOfAlphaToZero()
	{
		ManagerDiary.F_diary_opened = false;
		ManagerDiary.F_diary_opening = false;
		ManagerDiary.F_diary_closing = false;
		ManagerDiary.F_diary_closed = true;

		ControlMouseEvents.UnLockMouseEvent(ControlMouseEvents.En_typeLockMouse.full, null);
		
		// Each listed object is deactivated before RemoveRange(0, Count) empties the list for the
		// next opening.
		foreach (GameObject go in ManagerDiary.ListVisibleOpenedObjects) 
		{
			go.SetActive(false);
		}
		ManagerDiary.DisableAllTextString();
		ManagerDiary.ListVisibleOpenedObjects.RemoveRange(0, ManagerDiary.ListVisibleOpenedObjects.Count);

		ManagerGlobaLFunc.PDiaryCamera.enabled = false;

		ManagerGlobaLFunc.SetMaskOpenedInterface( false, En_maskInterface.diary);
		ManagerGlobaLFunc.OnDiaryClosedHandler();
	}
}
