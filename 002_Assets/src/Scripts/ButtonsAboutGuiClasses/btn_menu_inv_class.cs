/*
 * Drives the inventory options-menu button. On start it builds a button definition from atlas 8
 * with a size-28 font, no offset and an XML caption. It initialises the image/font and scale
 * components, registers the object with the global manager and keeps it across scene loads. A
 * click only acts if the options interface may open. It then looks up the option controls in
 * MainMenuGlobClass.ListOptions by object name, has each one prepare its state, shows the menu
 * camera and locks mouse input. Finally it prepares the options submenu and notifies the global
 * manager.
 */
using UnityEngine;

public class btn_menu_inv_class : MonoBehaviour {

	public Sprite SpriteNorm;
	public Sprite SpriteHover;
	public Sprite SpritePressed;
	public Sprite SpriteInActive;
	
	ManagerGlobaLFunc PMClobalFunc = null;
	/// <summary>
	/// These option-control references are found on a click and reused on later clicks.
	/// </summary>
	btn_sound_mute 	Pbtn_sound_mute = null;
	btn_music_mute 	Pbtn_music_mute = null;
	btn_ambient_mute Pbtn_ambient_mute = null;
	btn_fullscreen_contol Pbtn_fullscreen_contol = null;
	btn_distortion_contol Pbtn_distortion_contol = null;

	void Start () {

		PMClobalFunc = ManagerGlobaLFunc.Instance;
		
		StructDefineGuiBtnWithFont StrMyButtonDef;

		StrMyButtonDef.SpriteNorm 		= SpriteNorm;
		StrMyButtonDef.SpriteHover 		= SpriteHover;
		StrMyButtonDef.SpritePressed 	= SpritePressed;
		StrMyButtonDef.SpriteInActive 	= SpriteInActive;

		
		buttonfont_chang_img_behav buttonfont_chang_img_comp;
		buttonfont_chang_img_comp = gameObject.GetComponent<buttonfont_chang_img_behav>();
		button_scale_behav button_scale_comp;
		button_scale_comp = gameObject.GetComponent<button_scale_behav>();

		StrMyButtonDef.numAtlas = 8;
		StrMyButtonDef.nameNorm = "inv_menu";
		StrMyButtonDef.nameHover = "inv_menu_h";
		StrMyButtonDef.namePressed = "inv_menu_d";
		StrMyButtonDef.nameInActive = "inv_menu_i";
		StrMyButtonDef.characterSize = 0.1f;
		StrMyButtonDef.ColorHover = Color.white;
		StrMyButtonDef.ColorInActive = Color.white;
		StrMyButtonDef.ColorNormal = Color.white;
		StrMyButtonDef.ColorPressed = Color.white;
		StrMyButtonDef.fontSize = 28;
		StrMyButtonDef.fontStyle = FontStyle.Bold;
		StrMyButtonDef.bCopyTag = false;
		StrMyButtonDef.bMakeAsChild = true;
		StrMyButtonDef.fontTemplateType = En_typeFontTemplate.georgia_font;
		StrMyButtonDef.textRotation = Quaternion.Euler( 0.0f, 0.0f, 10.2f );
		StrMyButtonDef.posOffset = Vector3.zero;
		xml_processing.ReadTagFromXmlFile (En_typeXml.interfaces, "btn_menu_inventory");
		if (xml_processing.GetLastXmlOperState ())
		{
			StrMyButtonDef.Text = xml_processing.GetXmlAttrValue("name");
		}
		else
		{
			StrMyButtonDef.Text = string.Empty;
		}
		
		// Передаем для инициализации устройства параметры:
		buttonfont_chang_img_comp.InitMyButton(StrMyButtonDef);
		button_scale_comp.InitMyButton(0.1f,1.07f);

		PMClobalFunc.SetReferenceObjBtnMenu(gameObject);

		GameObject title_text_obj;
		title_text_obj = buttonfont_chang_img_comp.GetTitleTextObj();
		if (title_text_obj != null)
		{
			DontDestroyOnLoad( title_text_obj );
		}

		DontDestroyOnLoad (gameObject);
	}

	void mOnMouseDown()
	{
		if (ManagerGlobaLFunc.CanOpenInterface(En_maskInterface.optmenu))
		{
			ManagerGlobaLFunc.SetMaskOpenedInterface(true, En_maskInterface.optmenu);

			// The list is scanned whenever one of these four references is still null, and the
			// ambient control is picked up during the same scan.
			if ((Pbtn_sound_mute == null) || (Pbtn_music_mute == null) || (Pbtn_fullscreen_contol == null) || (Pbtn_distortion_contol == null))
			{
				// Controls are matched by exact GameObject name. An object whose name matches none
				// of them is ignored, and if a name appears twice the later match wins.
				foreach (GameObject tmpObj in MainMenuGlobClass.ListOptions)
				{
					if (tmpObj.name == "sound_mute_mm_opt")
					{
						Pbtn_sound_mute = tmpObj.GetComponent<btn_sound_mute>();
					}
					else if (tmpObj.name == "music_mute_mm_opt")
					{
						Pbtn_music_mute = tmpObj.GetComponent<btn_music_mute>();
					}
					else if (tmpObj.name == "ambient_mute_mm_opt")
					{
						Pbtn_ambient_mute = tmpObj.GetComponent<btn_ambient_mute>();
					}
					else if (tmpObj.name == "fullscreen_control_mm_opt")
					{
						Pbtn_fullscreen_contol = tmpObj.GetComponent<btn_fullscreen_contol>();
					}
					else if (tmpObj.name == "explosion_distortion_mm_opt")
					{
						Pbtn_distortion_contol = tmpObj.GetComponent<btn_distortion_contol>();
					}
				}
			}
			
			Debug.Log ("in mOnMouseDown " + gameObject.name);
			ManagerSound.PlaySound("click_button", 2);

			// These calls rely on all five controls having been found in the list, since each is
			// used without a check.
			Pbtn_sound_mute.SetSoundSlidersBeforeOpen();
			Pbtn_music_mute.SetMusicSlidersBeforeOpen();
			Pbtn_ambient_mute.SetSoundSlidersBeforeOpen();
			Pbtn_fullscreen_contol.SetFullScreenBeforeOpen();
			Pbtn_distortion_contol.SetDistortionBeforeOpen();
			
			ManagerGlobaLFunc.PMenuCamera.gameObject.SetActive(true);

			// Input is first locked for everything except the options menu, and then the
			// individual inventory objects below are locked one by one.
			ControlMouseEvents.LockMouseEvent(ControlMouseEvents.En_typeLockMouse.all_but_opt_menu, null);

			// In the main menu no inventory objects are locked. In a scene whose name contains
			// "hog", the map, help and menu objects are locked but the diary button is not.
			if (ManagerGlobaLFunc.sceneCurName != "main_menu")
			{
				ControlMouseEvents.LockMouseEvent(ControlMouseEvents.En_typeLockMouse.singleObj, ManagerGlobaLFunc.ObjBtnMap);
				if (!ManagerGlobaLFunc.sceneCurName.Contains("hog"))
				{
					ControlMouseEvents.LockMouseEvent(ControlMouseEvents.En_typeLockMouse.singleObj, ManagerGlobaLFunc.ObjBtnDiary);
				}
				ControlMouseEvents.LockMouseEvent(ControlMouseEvents.En_typeLockMouse.singleObj, ManagerGlobaLFunc.ObjHelpFilling_inv_anim);
				ControlMouseEvents.LockMouseEvent(ControlMouseEvents.En_typeLockMouse.singleObj, ManagerGlobaLFunc.ObjBtnMenu);
			}
			
			// The options submenu is prepared only after all the locks are in place, and then the
			// scene-level handler is notified.
			MainMenuGlobClass.PrepareForOpenSubMenu (MainMenuGlobClass.En_typeSubMenu.options);
			ManagerGlobaLFunc.OnOpenMenuOptionsOnSceneHandler();
		}
	}
}
