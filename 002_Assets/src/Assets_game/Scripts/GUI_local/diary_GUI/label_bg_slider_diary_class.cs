/*
 * Records the diary slider label's starting position and registers the label with ManagerDiary. It
 * adds an Animator with the diary controller if none exists, then keeps the object across scene
 * loads and starts it hidden.
 */
using UnityEngine;

public class label_bg_slider_diary_class : MonoBehaviour 
{
	private Animator animator_comp;
	public Vector3 initial_position;

	private void Start()
	{
		initial_position = transform.position;
		ManagerDiary.SetReferenceBgDescSlider(gameObject);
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


	void OnEndOfAlphaToOne()
	{
	}
	

	void OnEndOfAlphaToZero()
	{
	}
}
