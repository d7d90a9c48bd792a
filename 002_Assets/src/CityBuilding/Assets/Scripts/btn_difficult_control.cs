/*
 * Sets up the main menu's difficulty button and links it into the menu's chain of button
 * animations. Awake caches the light, normal and hard mode buttons by scene name. Start builds a
 * white bold-italic Arial label from the interfaces XML, shifted slightly left, and registers the
 * object with MainMenuGlobClass. A press primes all three mode buttons before asking
 * MainMenuGlobClass to open the difficult submenu. The animation hooks start the exit button's
 * appear and the profile button's disappear, and they deactivate this object.
 */
using UnityEngine;
using System;
using System.Collections;
using System.Collections.Generic;//for Dictionary

public class btn_difficult_control : MonoBehaviour {
	//обычные кнопки с Sprite можно отобразить на любой камере, добавив к ней скрипт UIToGUI:UIToGUIFilter = UIFilterPerspective;
	public Sprite SpriteNorm;
	public Sprite SpriteHover;
	public Sprite SpritePressed;
	public Sprite SpriteInActive;
	
	private btn_light_mm_diffclt Pbtn_light_mode;
	private btn_normal_mm_diffclt Pbtn_normal_mode;
	private btn_hard_mm_diffclt Pbtn_hard_mode;
	private StructThrowScenes PStr_main_menu;
	
	//если перетощить любой кадр находяшийся в иерархии в тестовом режиме, соответсвующий анимационный клип будет тоже испоняться.
	private Animator animator_text;
	private GameObject TextObj;
	
	// Use this for initialization
	void Awake () {
		// GameObject.Find returns only active objects, so the three mode buttons must exist and be
		// active when Awake runs; otherwise GetComponent throws a NullReferenceException here.
		// Awake runs before any press can reach mOnMouseDown, so these fields are set by then.
		Pbtn_light_mode = GameObject.Find("btn_light_mode_mm_diffclt").GetComponent<btn_light_mm_diffclt>();
		Pbtn_normal_mode = GameObject.Find("btn_normal_mode_mm_diffclt").GetComponent<btn_normal_mm_diffclt>();
		Pbtn_hard_mode = GameObject.Find("btn_hard_mode_mm_diffclt").GetComponent<btn_hard_mm_diffclt>();
	}
	
	// Use this for initialization
	void Start () {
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
		structDefineBtn.characterSize = 0.12f;
		structDefineBtn.ColorHover = Color.white;
		structDefineBtn.ColorInActive = Color.white;
		structDefineBtn.ColorNormal = Color.white;
		structDefineBtn.ColorPressed = Color.white;
		
		
		//Font
		structDefineBtn.fontSize = 28;				//матовые, стилизованные
		structDefineBtn.fontStyle = FontStyle.BoldAndItalic;
		structDefineBtn.bCopyTag = false;
		structDefineBtn.bMakeAsChild = true;
		//string
		structDefineBtn.fontTemplateType = En_typeFontTemplate.arial_font;
		structDefineBtn.textRotation = Quaternion.identity;
		// Moves the text 0.1 units left of the button's centre, whereas the credits, exit and
		// more/less buttons use no offset.
		structDefineBtn.posOffset = new Vector3(-0.1f, 0, 0);
		
		xml_processing.ReadTagFromXmlFile(En_typeXml.interfaces, "btn_dfclt_mscr_mm");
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
		xml_processing.SetParamForLocalization(	PTitleTextObj, En_typeXml.interfaces, 
												"btn_dfclt_mscr_mm", "name");
		
		
		button_scale_behav PbtnScale =  this.gameObject.GetComponent<button_scale_behav>();
		PbtnScale.InitMyButton(0.1f, 1.04f);
		MainMenuGlobClass.SetReferenceBtnDifficultObj(this.gameObject);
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
		
		// The three mode buttons are primed before PrepareForOpenSubMenu is called, so their state
		// is set before the difficult submenu opens.
		Pbtn_light_mode.SetLightModeBeforeOpen();
		Pbtn_normal_mode.SetNormalModeBeforeOpen();
		Pbtn_hard_mode.SetHardModeBeforeOpen();
		
		MainMenuGlobClass.PrepareForOpenSubMenu(MainMenuGlobClass.En_typeSubMenu.difficult);
	}
	
	
	
	private void OnHalfEndAppear()
	{
		// Starts the exit button's appear: the object and its title are activated first, then its
		// Animator is enabled and F_start_appear is fired.
		MainMenuGlobClass.PBtnExitObj.SetActive(true);
		buttonfont_chang_img_behav PbtnFontChangImg =
		 	 MainMenuGlobClass.PBtnExitObj.GetComponent<buttonfont_chang_img_behav>();
		if(PbtnFontChangImg != null)
		{
			GameObject PTitleTextObj = PbtnFontChangImg.GetTitleTextObj();
			PTitleTextObj.SetActive(true);
		}
		
		MainMenuGlobClass.PAnimatorBtnExitObj.enabled = true;
		MainMenuGlobClass.PAnimatorBtnExitObj.SetTrigger("F_start_appear");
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
		// Passes the disappear on to the profile button, so the hide moves from button to button
		// instead of all buttons starting at once.
		MainMenuGlobClass.PAnimatorBtnProfileObj.enabled = true;
		MainMenuGlobClass.PAnimatorBtnProfileObj.SetTrigger("F_start_disappear");
	}
	
	private void OnEndDisappear()
	{
		this.gameObject.SetActive(false);
	}
}
