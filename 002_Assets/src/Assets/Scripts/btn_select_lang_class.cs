using UnityEngine;

/// <summary>
/// One language button, cloned from a template by languages_class. Presses and pack-animation ends
/// are forwarded to languages_class on the parent.
/// </summary>
public class btn_select_lang_class: MonoBehaviour {
	//###################################################
	// main object button variables
	//###################################################
	public Sprite SpriteNorm;
	public Sprite SpriteHover;
	public Sprite SpritePressed;
	public Sprite SpriteInActive;
	
	// on this button placed language and no need to change on him language.
	[HideInInspector]
	public int num_lang_in_xml;
	/// <summary>
	/// Set only by InitButton; every handler below depends on it.
	/// </summary>
	languages_class Planguages_class;
	
	#region INTERNAL VARIABLES
	[HideInInspector]
	public GameObject ObjTextOnButton; // object of the text which is on button
	[HideInInspector]
	public SpriteRenderer SpRendFlagOnButton; // object of the flag which is on button
	#endregion
	
	#region INIT/MAIN AWAKE


	[HideInInspector]
	void  Start (){
		// register the button
		// for every button we specify a lot of parameters that are stored inside the StructDefineGuiBtn structure
		var Pstr_define_GuiBtn = new StructDefineGuiBtn();
		var Pbtn_chang_img_behav = GetComponent<button_chang_img_behav>();

		// sprite object (in phone) with a form of the button in the nortal position
		Pstr_define_GuiBtn.SpriteNorm = SpriteNorm;
		// sprite object (in phone) with a form of the button in a case of cursor over the button
		Pstr_define_GuiBtn.SpriteHover = SpriteHover;
		// sprite object (in phone) with a form of the button in a case of button pressed by the mouse button
		Pstr_define_GuiBtn.SpritePressed = SpritePressed;
		// sprite object (in phone) with a form of the inactive button (button not react by the mouse and rendered as inactive)
		Pstr_define_GuiBtn.SpriteInActive = SpriteInActive;
		// the number of the atlas (main or additional) to which the button belongs
		Pstr_define_GuiBtn.numAtlas = 22;
		// the name of button in the normal position in the atlas
		Pstr_define_GuiBtn.nameNorm = "mm_empty_btn";
		// the name of button in the highlighted position in the atlas
		Pstr_define_GuiBtn.nameHover = "mm_empty_btn_h";
		// the name of button in the pressed position in the atlas
		Pstr_define_GuiBtn.namePressed = "mm_empty_btn_d";
		// the name of button inactive position in the atlas
		Pstr_define_GuiBtn.nameInActive = "mm_empty_btn_i";
		// register by the specifies parameters and set initial scale of the button
		Pbtn_chang_img_behav.InitMyButton(Pstr_define_GuiBtn);
		// set scaling effect (increase of the button size when cursor highlight a button).
		var Pbtn_scale_behav = gameObject.GetComponent<button_scale_behav>();
		Pbtn_scale_behav.InitMyButton (0.1f, 1.05f); 
	}

	/// <summary>
	/// Child order is a precondition: child 0 holds the TextMesh, child 1 holds the flag
	/// SpriteRenderer, and the parent must carry languages_class.
	/// </summary>
	public void InitButton(){
		// container containing the text on the button
		ObjTextOnButton = transform.GetChild (0).gameObject;
		// container containing the flag on the button
		SpRendFlagOnButton = transform.GetChild (1).GetComponent<SpriteRenderer>();
		Planguages_class = transform.parent.GetComponent<languages_class> ();
	}
	#endregion

	#region MAIN ON MOUSE EVENTS

#region MOUSE DOWN
	void mOnMouseDown(){
		// Presses are ignored until PStrCurThrowScenes exists. A language change also writes
		// num_lang into it.
		if (ManagerGlobaLFunc.PStrCurThrowScenes != null) {
			// main action done by the button
			Planguages_class.OpenSetOfLangButtons (this.gameObject, this);
		}
	}

	#endregion
	#endregion
	
	#region INTERNAL FUNCTIONS
	// A callback method occurs when the button has been showing
	void onAppearPackEnd(){
		Planguages_class.CallBackOnBtnAppear (this.gameObject);
	}
	// A callback method occurs when the button has been hiding
	void onDisappearPackEnd(){
		Planguages_class.CallBackOnBtnDisAppear ();
	}
	#endregion
}
