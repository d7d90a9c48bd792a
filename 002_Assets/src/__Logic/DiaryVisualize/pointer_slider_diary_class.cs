/*
 * Sets up the persistent diary slider pointer. Start records its position, registers it with
 * ManagerDiary and ensures an Animator, using the BgDiary1 controller when one is added here. It
 * then keeps the object across scene loads and hides it.
 */
using UnityEngine;

public class pointer_slider_diary_class : MonoBehaviour {
	Animator animator_comp;
	public Vector3 initial_position;
	// Use this for initialization
	void Start () {
		// Taken before the object is hidden, so it holds the position placed in the scene.
		this.initial_position = this.transform.position;
		ManagerDiary.SetReferencePointerSlider(this.gameObject);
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
