/*
 * Sets up the main menu's credits button and links it into the menu's chain of button animations.
 * Start fills a StructDefineGuiBtnWithFont with sprites, atlas sprite names, yellow bold-italic
 * Arial text and a label read from the interfaces XML. It hands that struct to
 * buttonfont_chang_img_behav, then sets up scaling and registers the object with
 * MainMenuGlobClass. A press plays a click and asks MainMenuGlobClass to open the credits submenu.
 * The private animation hooks start the achievement button's appear and the options button's
 * disappear, and they deactivate this object at the end.
 */
using UnityEngine;
using System;
using System.Collections;
using System.Collections.Generic;//for Dictionary

public class btn_credits_control : MonoBehaviour {
	public Sprite SpriteNorm;
	public Sprite SpriteHover;
	public Sprite SpritePressed;
	public Sprite SpriteInActive;
	
	//если перетощить любой кадр находяшийся в иерархии в тестовом режиме, соответсвующий анимационный клип будет тоже испоняться.
	private Animator animator_text;
	private GameObject TextObj;
	
	// Use this for initialization
	void Start () {
		// Declared without new, so C# requires every field to be assigned before the struct can be
		// passed to InitMyButton, including Text on both branches below. A field added to the
		// struct must be set here too.
		StructDefineGuiBtnWithFont structDefineBtn;
		buttonfont_chang_img_behav PbtnFontChangImg =
		 	 							this.gameObject.GetComponent<buttonfont_chang_img_behav>();
		
		//TexturePacker
		structDefineBtn.SpriteNorm = SpriteNorm;
		structDefineBtn.SpriteHover = SpriteHover;
		structDefineBtn.SpritePressed = SpritePressed;
		structDefineBtn.SpriteInActive = SpriteInActive; 
		
		structDefineBtn.numAtlas = 22;
		
		//SpriteName
		structDefineBtn.nameNorm = "mm_empty_btn";
		structDefineBtn.nameHover = "mm_empty_btn_h";
		structDefineBtn.namePressed = "mm_empty_btn_d";
		structDefineBtn.nameInActive = "mm_empty_btn_i";
		
		//TextMesh
		structDefineBtn.characterSize = 0.12f;	//y_size
		structDefineBtn.ColorNormal = Color.yellow;
		structDefineBtn.ColorHover = Color.yellow;
		structDefineBtn.ColorInActive = Color.yellow;
		structDefineBtn.ColorPressed = Color.yellow;
		//Font
		structDefineBtn.fontSize = 28;				//матовые, стилизованные
		structDefineBtn.fontStyle = FontStyle.BoldAndItalic;
		structDefineBtn.bCopyTag = false;
		structDefineBtn.bMakeAsChild = true;
		//string
		structDefineBtn.fontTemplateType = En_typeFontTemplate.arial_font;
		structDefineBtn.textRotation = Quaternion.identity;
		structDefineBtn.posOffset = Vector3.zero;
		
		xml_processing.ReadTagFromXmlFile(En_typeXml.interfaces, "btn_cred_mscr_mm");
		// GetLastXmlOperState reports whether the read above found the tag; if it did not, the
		// label falls back to an empty string.
		if(xml_processing.GetLastXmlOperState())
		{
			structDefineBtn.Text = xml_processing.GetXmlAttrValue("name");
		}
		else
		{
			structDefineBtn.Text = String.Empty;
		}
		
		PbtnFontChangImg.InitMyButton(structDefineBtn);
		 
		
		GameObject PTitleTextObj = PbtnFontChangImg.GetTitleTextObj();
		// Uses the same tag and attribute as the read above, so a change to one must be made to
		// the other.
		xml_processing.SetParamForLocalization(	PTitleTextObj, En_typeXml.interfaces, 
												"btn_cred_mscr_mm", "name");
		
		
		button_scale_behav PbtnScale =  this.gameObject.GetComponent<button_scale_behav>();
		PbtnScale.InitMyButton(0.1f, 1.04f);
		MainMenuGlobClass.SetReferenceBtnCreditsObj(this.gameObject);
	}
	
	void mOnMouseEnter()
	{
		Debug.Log("in mOnMouseEnter " + this.gameObject.name);
	}
	
	void mOnMouseExit()
	{
		Debug.Log("in mOnMouseExit " + this.gameObject.name);
	}
	
	void mOnMouseDown()
	{
		Debug.Log("in mOnMouseDown " + this.gameObject.name);
		ManagerSound.PlaySound("click_button", 2);  //2 - like canvas
		MainMenuGlobClass.PrepareForOpenSubMenu(MainMenuGlobClass.En_typeSubMenu.credits);
	}
	
	
	
	private void OnHalfEndAppear()
	{
		// The achievement button and its title are activated before its Animator is enabled and
		// triggered, so the animation has an active object to play on. The title is touched only
		// when the button carries a buttonfont_chang_img_behav.
		MainMenuGlobClass.PBtnAchievementObj.SetActive(true);
		buttonfont_chang_img_behav PbtnFontChangImg =
		 	 MainMenuGlobClass.PBtnAchievementObj.GetComponent<buttonfont_chang_img_behav>();
		if(PbtnFontChangImg != null)
		{
			GameObject PTitleTextObj = PbtnFontChangImg.GetTitleTextObj();
			PTitleTextObj.SetActive(true);
		}
		
		MainMenuGlobClass.PAnimatorBtnAchievementObj.enabled = true;
		MainMenuGlobClass.PAnimatorBtnAchievementObj.SetTrigger("F_start_appear");
	}
	
	private void OnEndAppear()
	{
		StartCoroutine(DelayedEndAppear());
	}
	 
	private IEnumerator DelayedEndAppear() 
	{		
		//на 2 кадра любые изменения anchor, Rotate
		yield return null;	//или WaitForEndOfFrame или null;
		yield return null;	//или WaitForEndOfFrame или null;
	}
	
	
	
	private void OnHalfEndDisappear()
	{
		MainMenuGlobClass.PAnimatorBtnOptionsObj.enabled = true;
		MainMenuGlobClass.PAnimatorBtnOptionsObj.SetTrigger("F_start_disappear");
	}
	
	private void OnEndDisappear()
	{
		// Runs at the end of the disappear and hides the whole button, so it takes no more presses
		// until something activates it again.
		this.gameObject.SetActive(false);
	}
}
