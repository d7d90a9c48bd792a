/*
 * Forwards mouse hover and clicks on the diary slider to ManagerDiary.AnalysMouseOverSlider, but
 * only while the diary is open. The first flag tells whether the cursor is over the slider, the
 * second whether it was a click. Start registers the object, ensures an Animator, keeps it across
 * scenes and hides it.
 */
using UnityEngine;

public class slider_diary_class : MonoBehaviour {
	Animator animator_comp;
	float TimeMDownFireOnce;
	// Use this for initialization
	void Start () {
		ManagerDiary.SetReferenceSlider(this.gameObject);
		this.animator_comp = this.gameObject.GetComponent<Animator>();
		if(this.animator_comp == null)
		{
			this.animator_comp = this.gameObject.AddComponent<Animator>();
			RuntimeAnimatorController anim_cont_2d = Resources.Load("Animations/Persist/Diary/BgDiary1", typeof(RuntimeAnimatorController)) as RuntimeAnimatorController;
			this.animator_comp.runtimeAnimatorController = anim_cont_2d;
		}
		DontDestroyOnLoad(this.gameObject);
		this.gameObject.SetActive(false);
	}

	void OnMouseOver()
	{
		if(ManagerDiary.F_diary_opened == true)
		{
			ManagerDiary.AnalysMouseOverSlider(true, false);
		}
	}

	void OnMouseExit()
	{
		if(ManagerDiary.F_diary_opened == true)
		{
			ManagerDiary.AnalysMouseOverSlider(false, false);
		}
	}

	void OnEndOfAlphaToOne()
	{
	}

	void OnEndOfAlphaToZero()
	{
	}

	void OnMouseDown ()
	{
		// A press within 0.05 s of the last accepted one is dropped. For example, after 3.00 s a
		// press at 3.04 s is ignored and one at 3.06 s passes. A press is also skipped while an
		// IMGUI control holds the mouse.
		if(this.TimeMDownFireOnce + 0.05f < Time.time)
		{
			if(GUIUtility.hotControl == 0 && ManagerDiary.F_diary_opened == true)
			{
				ManagerDiary.AnalysMouseOverSlider(true, true);
			}
			this.TimeMDownFireOnce = Time.time;
		}
	}
}
