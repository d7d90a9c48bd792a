/*
 * Sets up a persistent diary picture object. Start stores its position and registers it with
 * ManagerDiary as picture 1 when named "PicDiary1", otherwise as picture 2. It adds an Animator
 * with the BgDiary1 controller if none exists, keeps the object across scene loads and hides it.
 */
using UnityEngine;

public class pict_diary_class : MonoBehaviour {
	public Vector3 initial_position;
	Animator animator_comp;
	
	// Use this for initialization
	void Start () {
		this.initial_position = this.transform.position;
		if(this.gameObject.name == "PicDiary1") ManagerDiary.SetReferencePict1(this.gameObject);
		else ManagerDiary.SetReferencePict2(this.gameObject);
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

	void OnEndOfAlphaToOne()
	{
	}

	void OnEndOfAlphaToZero()
	{
	}
}
