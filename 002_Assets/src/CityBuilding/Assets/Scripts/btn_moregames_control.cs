using UnityEngine;

/// <summary>
/// "More games" button. It does not register with MainMenuGlobClass and has no hover handlers. A
/// click closes the open submenu when allowed and always loads the "more_games" scene.
/// </summary>
public class btn_moregames_control : MonoBehaviour 
{
	//обычные кнопки с Sprite можно отобразить на любой камере, добавив к ней скрипт UIToGUI:UIToGUIFilter = UIFilterPerspective;
	public Sprite SpriteNorm;
	public Sprite SpriteHover;
	public Sprite SpritePressed;
	public Sprite SpriteInActive;
	
	//если перетощить любой кадр находяшийся в иерархии в тестовом режиме, соответсвующий анимационный клип будет тоже испоняться.
	private ManagerGlobaLFunc PMClobalFunc;
	
	// Use this for initialization
	void Start ()
	{
		//TextMesh приходится убирать так как при клике перещагружаются полностью компоненты,
		//а компонент  buttonfont_chang_img_behav позволяет менять при клике только FontSpriteImg
		//можно оставить и сделать down сразу , или позже
		StructDefineGuiBtnWithFont structDefineBtn;
		buttonfont_chang_img_behav PbtnFontChangImg =
		 	 							this.gameObject.GetComponent<buttonfont_chang_img_behav>();
		
		PMClobalFunc = ManagerGlobaLFunc.Instance;
		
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
		structDefineBtn.ColorHover = Color.yellow;
		structDefineBtn.ColorInActive = Color.yellow;
		structDefineBtn.ColorNormal = Color.yellow;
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
		
		xml_processing.ReadTagFromXmlFile(En_typeXml.interfaces, "btn_more_games_mm");
		if(xml_processing.GetLastXmlOperState())
		{
			structDefineBtn.Text = xml_processing.GetXmlAttrValue("name");
		}
		else
		{
			structDefineBtn.Text = string.Empty;
		}
		// The font button component is enabled before InitMyButton runs on it.
		PbtnFontChangImg.enabled = true;
		
		//удалить компонент только интерактивную кнопку 'button_chang_img_behav'
		button_chang_img_behav PbtnChangImg =
		 	 							this.gameObject.GetComponent<button_chang_img_behav>(); 
		if(PbtnChangImg != null)
		{
			// This removes the plain image-swap component so only the font component reacts to
			// clicks. Destroy takes effect at the end of the frame, so both components still exist
			// during this Start.
			Destroy(PbtnChangImg);
		}
		
		
		
		PbtnFontChangImg.InitMyButton(structDefineBtn);
		xml_processing.SetParamForLocalization(PbtnFontChangImg.GetTitleTextObj(), En_typeXml.interfaces, "btn_more_games_mm", "name");
		button_scale_behav PbtnScale =  this.gameObject.GetComponent<button_scale_behav>();
		PbtnScale.InitMyButton(0.1f, 1.04f);
	}
	
	
	void mOnMouseDown()
	{
		//если нет другого активного контрола (0 - none control)
		if(UnityEngine.GUIUtility.hotControl == 0 && MainMenuGlobClass.F_need_create_new_player == false)
		{
			// The inner test singles out the profile submenu while name entry or delete
			// confirmation is open or opening.
			if(!(MainMenuGlobClass.CurOpenSubMenu == MainMenuGlobClass.En_typeSubMenu.profile
			   && (MainMenuGlobClass.Pui_enter_player_name.IsOpen() == true ||
				   MainMenuGlobClass.ScriptBgDeleteProfile.IsDeleteProfileAckOpenOrOpening() == true)))
			{
				MainMenuGlobClass.PrepareForOpenSubMenu(MainMenuGlobClass.En_typeSubMenu.empty);
			}
			
			MainMenuGlobClass.PrepareForOpenSubMenu(MainMenuGlobClass.En_typeSubMenu.empty);
		}
		// The scene switch runs on every click, whatever the checks above decided.
		PMClobalFunc.ExitCurrentSceneAndLoadNext("more_games", false, true);
	}
}
