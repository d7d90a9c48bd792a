/*
 * Drives the main menu's more/less toggle, which reveals or hides the secondary buttons and fades
 * its own label between two captions. ChangeTexture rebuilds the button with the more or less
 * caption and records which one is shown in b_less_active. A press fires F_start_change_title on
 * the button's own Animator. Depending on the flag, it then starts the appear of the profile and
 * options buttons or the disappear of the exit and achievement buttons. The animation event
 * methods step the label's alpha down and back up, and the caption is swapped at the fully faded
 * point.
 */
using UnityEngine;

public class btn_moreless_control : MonoBehaviour 
{
	//обычные кнопки с Sprite можно отобразить на любой камере, добавив к ней скрипт UIToGUI:UIToGUIFilter = UIFilterPerspective;
	public Sprite SpriteNorm;
	public Sprite SpriteHover;
	public Sprite SpritePressed;
	public Sprite SpriteInActive;
	
	/// <summary>
	/// False while the more caption is shown and true while the less caption is shown. Only
	/// ChangeTexture sets it, so the flag changes when the label is swapped, not when the button is
	/// pressed.
	/// </summary>
	private bool b_less_active;
	
	//если перетощить любой кадр находяшийся в иерархии в тестовом режиме, соответсвующий анимационный клип будет тоже испоняться.
	private Animator sp_anim;  
	private GameObject TextObj; 
	
	
	// Use this for initialization
	void Start () 
	{
		// Starts in the more state with b_less_active false, and runs InitMyButton before TextObj
		// is read below.
		ChangeTexture(true);
		
		button_scale_behav PbtnScale =  this.gameObject.GetComponent<button_scale_behav>();
		PbtnScale.InitMyButton(0.1f, 1.07f);
		
		MainMenuGlobClass.SetReferenceBtnMoreLessObj(this.gameObject);
		
		sp_anim = this.gameObject.GetComponent<Animator>();
		buttonfont_chang_img_behav btnFontChangImg = this.gameObject.GetComponent<buttonfont_chang_img_behav>();
		TextObj = btnFontChangImg.GetTitleTextObj();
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
		
		sp_anim.SetTrigger("F_start_change_title");
		
		
		// Branches on the caption currently shown: a press in the more state opens the extra
		// buttons, and a press in the less state closes them. b_less_active flips only later, in
		// OnEndDisappearTitle, so a second press during the fade takes the same branch again.
		if( b_less_active == false)
		{
			//профиль
			MainMenuGlobClass.PBtnProfileObj.SetActive(true);
			buttonfont_chang_img_behav PbtnFontChangImg =
			 	 MainMenuGlobClass.PBtnProfileObj.GetComponent<buttonfont_chang_img_behav>();
			if(PbtnFontChangImg != null)
			{
				GameObject PTitleTextObj = PbtnFontChangImg.GetTitleTextObj();
				PTitleTextObj.SetActive(true);
			}

			MainMenuGlobClass.PAnimatorBtnProfileObj.SetTrigger("F_start_appear");
			
			
			//Настройка 
			MainMenuGlobClass.PBtnOptionsObj.SetActive(true);
			PbtnFontChangImg =
			 	 MainMenuGlobClass.PBtnOptionsObj.GetComponent<buttonfont_chang_img_behav>();
			if(PbtnFontChangImg != null)
			{
				GameObject PTitleTextObj = PbtnFontChangImg.GetTitleTextObj();
				PTitleTextObj.SetActive(true);
			}
			
			MainMenuGlobClass.PAnimatorBtnOptionsObj.enabled = true;
			MainMenuGlobClass.PAnimatorBtnOptionsObj.SetTrigger("F_start_appear");
		}
		else
		{
			// Both Animators are enabled before their triggers are set. The exit button's
			// disappear hook then passes the hide on to the difficulty button, and that button
			// passes it on to profile.
			MainMenuGlobClass.PAnimatorBtnExitObj.enabled = true;
			MainMenuGlobClass.PAnimatorBtnAchievementObj.enabled = true;
			
			//отложенный тригер
			MainMenuGlobClass.PAnimatorBtnExitObj.SetTrigger("F_start_disappear");
			MainMenuGlobClass.PAnimatorBtnAchievementObj.SetTrigger("F_start_disappear");
		} 
	}
	
	/// <summary>
	/// Rebuilds the label for one state: true sets the more caption and b_less_active false, and
	/// false sets the less caption and b_less_active true. The struct is declared without new, so
	/// every field, including Text on each branch, must be set before InitMyButton. Its text uses
	/// cust_font1 at size 24 in normal style.
	/// </summary>
	public void ChangeTexture(bool bmore)
	{
		StructDefineGuiBtnWithFont structDefineBtn;
		buttonfont_chang_img_behav btnFontChangImg = this.gameObject.GetComponent<buttonfont_chang_img_behav>();
		
		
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
		structDefineBtn.characterSize = 0.115f;	//y_size
		structDefineBtn.ColorHover = Color.white;
		structDefineBtn.ColorInActive = Color.white;
		structDefineBtn.ColorNormal = Color.white;
		structDefineBtn.ColorPressed = Color.white;
		//Font
		structDefineBtn.fontSize = 24;				//матовые, стилизованные
		structDefineBtn.fontStyle = FontStyle.Normal;
		structDefineBtn.bCopyTag = false;
		structDefineBtn.bMakeAsChild = true;
		//string
		structDefineBtn.fontTemplateType = En_typeFontTemplate.cust_font1;
		structDefineBtn.textRotation = Quaternion.identity;
		structDefineBtn.posOffset = Vector3.zero;
		
		//----more-----//
		if(bmore == true)
		{
			b_less_active = false;
			xml_processing.ReadTagFromXmlFile(En_typeXml.interfaces, "btn_more_mscr_mm");
			if(xml_processing.GetLastXmlOperState())
			{
				structDefineBtn.Text = xml_processing.GetXmlAttrValue("name");
			}
			else
			{
				structDefineBtn.Text = string.Empty;
			}
		}
		//----less-----//
		else
		{
			b_less_active = true;
			xml_processing.ReadTagFromXmlFile(En_typeXml.interfaces, "btn_less_mscr_mm");
			if(xml_processing.GetLastXmlOperState())
			{
				structDefineBtn.Text = xml_processing.GetXmlAttrValue("name");
			}
			else
			{
				structDefineBtn.Text = string.Empty;
			}
		}
		
		btnFontChangImg.InitMyButton(structDefineBtn);
		if(bmore == false)
			xml_processing.SetParamForLocalization(btnFontChangImg.GetTitleTextObj(), En_typeXml.interfaces, "btn_less_mscr_mm", "name");
	}
	
	
	/// <summary>
	/// events-s for animation
	/// </summary>
	void On1_5_DisappearTitle()
	{
		//альфа канал при анимации сбивается
		Color tmpColor = TextObj.GetComponent<Renderer>().material.color;
		// Color is a struct returned by the material.color property, so alpha is changed on a copy
		// and written back; setting .a on the property directly would not compile.
		tmpColor.a = 0.7f;
		TextObj.GetComponent<Renderer>().material.color = tmpColor;
	}
	
	void On2_5_DisappearTitle()
	{
		//альфа канал при анимации сбивается
		Color tmpColor = TextObj.GetComponent<Renderer>().material.color;
		tmpColor.a = 0.5f;
		TextObj.GetComponent<Renderer>().material.color = tmpColor;
	}
	
	void On3_5_DisappearTitle()
	{
		//альфа канал при анимации сбивается
		Color tmpColor = TextObj.GetComponent<Renderer>().material.color;
		tmpColor.a = 0.3f;
		TextObj.GetComponent<Renderer>().material.color = tmpColor;
	}
	
	void On4_5_DisappearTitle()
	{
		//альфа канал при анимации сбивается
		Color tmpColor = TextObj.GetComponent<Renderer>().material.color;
		tmpColor.a = 0.15f;
		TextObj.GetComponent<Renderer>().material.color = tmpColor;
	}
	
	void OnEndDisappearTitle()
	{
		//альфа канал при анимации сбивается
		Color tmpColor = TextObj.GetComponent<Renderer>().material.color;
		tmpColor.a = 0.0f;
		// At zero alpha the caption is invisible, so it is swapped here. For example, with
		// b_less_active false this calls ChangeTexture(false), which sets the less caption and
		// b_less_active true, ready for the next press.
		TextObj.GetComponent<Renderer>().material.color = tmpColor;
		
		if( b_less_active == false)
		{
			ChangeTexture(false);
		}
		else
		{
			ChangeTexture(true);
		}
	}
	
	void On1_5_AppearTitle()
	{
		//альфа канал при анимации сбивается
		Color tmpColor = TextObj.GetComponent<Renderer>().material.color;
		// The appear steps raise alpha by 0.2 each, from 0.2 up to 1.0, while the disappear steps
		// go 0.7, 0.5, 0.3, 0.15, 0.
		tmpColor.a = 0.2f;
		TextObj.GetComponent<Renderer>().material.color = tmpColor;
	}
	
	void On2_5_AppearTitle()
	{
		//альфа канал при анимации сбивается
		Color tmpColor = TextObj.GetComponent<Renderer>().material.color;
		tmpColor.a = 0.4f;
		TextObj.GetComponent<Renderer>().material.color = tmpColor;
	}
	
	void On3_5_AppearTitle()
	{
		//альфа канал при анимации сбивается
		Color tmpColor = TextObj.GetComponent<Renderer>().material.color;
		tmpColor.a = 0.6f;
		TextObj.GetComponent<Renderer>().material.color = tmpColor;
	}
	
	void On4_5_AppearTitle()
	{
		//альфа канал при анимации сбивается
		Color tmpColor = TextObj.GetComponent<Renderer>().material.color;
		tmpColor.a = 0.8f;
		TextObj.GetComponent<Renderer>().material.color = tmpColor;
	}
	
	void On5_5_AppearTitle()
	{
		//альфа канал при анимации сбивается
		Color tmpColor = TextObj.GetComponent<Renderer>().material.color;
		tmpColor.a = 1.0f;
		TextObj.GetComponent<Renderer>().material.color = tmpColor;
	}
}
