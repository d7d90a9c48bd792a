/*
 * Sets up the diary's right arrow button. Start gives the image-change behaviour this arrow's
 * sprites, atlas number and sprite names, and sets the scale behaviour's parameters. It then
 * registers the arrow with ManagerDiary and adds an Animator with the diary controller from
 * Resources if none exists. The object is then kept across scene loads and starts hidden.
 */
using UnityEngine;

public class arrow_right_diary_class : MonoBehaviour 
{
    public Sprite SpriteNorm;
    public Sprite SpriteHover;
    public Sprite SpritePressed;
    public Sprite SpriteInActive;

	private Animator animator_comp;


	private void Start()
	{
		StructDefineGuiBtn btn;
		
		button_chang_img_behav chImg = gameObject.GetComponent<button_chang_img_behav>();
		
		btn.SpriteNorm = SpriteNorm;
		btn.SpriteHover = SpriteHover;
		btn.SpritePressed = SpritePressed;
		btn.SpriteInActive = SpriteInActive;
		
		btn.numAtlas = 12;
		btn.nameNorm = "dr_arrow_right";
		btn.nameHover = "dr_arrow_right_h";
		btn.namePressed = "dr_arrow_right_d";
		btn.nameInActive = "dr_arrow_right_i";
		chImg.InitMyButton(btn);
		
		button_scale_behav btnScale = gameObject.GetComponent<button_scale_behav>();
		btnScale.InitMyButton(0.1f, 1.07f);
		
		ManagerDiary.SetReferenceRightArrow( gameObject);

		animator_comp = gameObject.GetComponent<Animator>();
		// Only a newly added Animator gets the controller, so an Animator already set on the
		// object keeps its own.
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


	/// <summary>
	/// Slides the diary with true, opposite to the left arrow's false.
	/// </summary>
	private void mOnMouseDown() 
	{
		Debug.Log("in mOnMouseDown " + gameObject.name);
		
		ManagerDiary.SlideDiary(true);
	}
}
