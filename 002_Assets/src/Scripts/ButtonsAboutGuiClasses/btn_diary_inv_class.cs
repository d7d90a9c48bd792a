/*
 * Sets up the inventory diary button and opens the diary when it is clicked. On start it fills a
 * button definition with sprites, atlas sprite names, font settings and a caption read from the
 * interfaces XML. It hands that definition to the image/font and scale components on the same
 * object, registers the object with the global manager, and keeps the button and its caption
 * across scene loads. A click plays a sound and, in tutorial mode, may load the first scene's save
 * data. If a diary page is set and the diary interface may open, it marks the diary open and opens
 * it over several frames.
 */
using UnityEngine;
using System.Collections;

public class btn_diary_inv_class : MonoBehaviour {
	
	public Sprite SpriteNorm;
	public Sprite SpriteHover;
	public Sprite SpritePressed;
	public Sprite SpriteInActive;
	
	ManagerGlobaLFunc PMClobalFunc = null;

	void Start () {

		// A struct local must have every field assigned before it is passed by value, so each
		// field of the definition is set below.
		StructDefineGuiBtnWithFont StrMyButtonDef;

		StrMyButtonDef.SpriteNorm 		= SpriteNorm;
		StrMyButtonDef.SpriteHover 		= SpriteHover;
		StrMyButtonDef.SpritePressed 	= SpritePressed;
		StrMyButtonDef.SpriteInActive 	= SpriteInActive;
		
		PMClobalFunc = ManagerGlobaLFunc.Instance;

		buttonfont_chang_img_behav buttonfont_chang_img_comp;
		// Both components are expected on this same GameObject, because InitMyButton is called on
		// them below without a null check.
		buttonfont_chang_img_comp = gameObject.GetComponent<buttonfont_chang_img_behav>();
		button_scale_behav button_scale_comp;
		button_scale_comp = gameObject.GetComponent<button_scale_behav>();

		StrMyButtonDef.numAtlas = 10;
		StrMyButtonDef.nameNorm = "inv_diary";
		StrMyButtonDef.nameHover = "inv_diary_h";
		StrMyButtonDef.namePressed = "inv_diary_d";
		StrMyButtonDef.nameInActive = "inv_diary_i";
		StrMyButtonDef.characterSize = 0.1f;
		StrMyButtonDef.ColorHover = Color.white;
		StrMyButtonDef.ColorInActive = Color.white;
		StrMyButtonDef.ColorNormal = Color.white;
		StrMyButtonDef.ColorPressed = Color.white;
		StrMyButtonDef.fontSize = 24;
		StrMyButtonDef.fontStyle = FontStyle.Bold;
		StrMyButtonDef.bCopyTag = false;
		StrMyButtonDef.bMakeAsChild = true;
		StrMyButtonDef.fontTemplateType = En_typeFontTemplate.georgia_font;
		StrMyButtonDef.textRotation = Quaternion.Euler( 0.0f, 0.0f, 10.3f );
		StrMyButtonDef.posOffset = new Vector3 (0.01f,-0.03f,0f);
		xml_processing.ReadTagFromXmlFile (En_typeXml.interfaces, "btn_diary_inventory");
		// The caption comes from the "name" attribute of the "btn_diary_inventory" tag, and the
		// button gets an empty caption if that read fails.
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

		PMClobalFunc.SetReferenceObjBtnDiary(gameObject);

		GameObject title_text_obj;
		// The caption object is marked on its own so it survives scene loads together with the
		// button, and it is skipped when the font component reports none.
		title_text_obj = buttonfont_chang_img_comp.GetTitleTextObj();
		if (title_text_obj != null)
		{
			DontDestroyOnLoad( title_text_obj );
		}
		DontDestroyOnLoad (gameObject);
	}


	void mOnMouseDown()
	{
		Debug.Log ("in mOnMouseDown " + gameObject.name);
		ManagerSound.PlaySound("click_button", 2);

		// In tutorial mode the save struct for "scene01" is fetched only when the cached copy is
		// still null, so later clicks reuse it.
		if (ManagerGlobaLFunc.PStrCurThrowScenes.UseTutorial)
		{
			ManagerGlobaLFunc PGlobalFunc = ManagerGlobaLFunc.Instance;
			if (UserDefinedClass.PStrSave_scene01 == null)
			{
				UserDefinedClass.PStrSave_scene01 = (StructSave_scene01)PGlobalFunc.GetSaveSceneStruct("scene01");
			}
		}

		// A page number of -1 makes the click do nothing apart from the sound. Otherwise the diary
		// is flagged in the interface mask before the coroutine starts.
		if ((ManagerDiary.NumCurPage != -1) && (ManagerGlobaLFunc.CanOpenInterface(En_maskInterface.diary)))
		{
			ManagerGlobaLFunc.SetMaskOpenedInterface(true, En_maskInterface.diary);
			StartCoroutine(StartOpenDiary());
		}

	}

	/// <summary>
	/// Each yield waits one frame. The text strings are reset first, the diary opens one frame
	/// later, and the diary camera is enabled two frames after that.
	/// </summary>
	IEnumerator StartOpenDiary()
	{
		ManagerDiary.EnableAndEmptyAllTextString();
		yield return null;
		ManagerDiary.OpenDiary();
		yield return null;
		yield return null;
		ManagerGlobaLFunc.PDiaryCamera.enabled = true;
	}

}
