/*
 * Options-menu button that leaves the current scene for the main menu. Start configures
 * buttonfont_chang_img_behav with sprites, font settings and a caption read from the interfaces
 * XML. It registers both the button and its caption object in MainMenuGlobClass.ListOptions, keeps
 * them across scene loads and hides them. mOnMouseDown releases mouse locks, slides the inventory
 * and common interface out and loads "main_menu".
 */
using UnityEngine;

public class btn_opt_mm_class : MonoBehaviour, I3dScaleInitParam
{
	public Sprite SpriteNorm;
	public Sprite SpriteHover;
	public Sprite SpritePressed;
	public Sprite SpriteInActive;

	Vector3 initial_position;

	ManagerGlobaLFunc PMClobalFunc;
	GameObject TextObj;

	void Start()
	{
		MainMenuGlobClass.ListOptions.Add(gameObject);
		DontDestroyOnLoad(gameObject);

		// sstr is declared without new, so every field must be assigned before InitMyButton can
		// receive it. A field added to this struct needs a line here.
		StructDefineGuiBtnWithFont sstr;
		buttonfont_chang_img_behav script_component = gameObject.GetComponent<buttonfont_chang_img_behav>();

		sstr.SpriteNorm = SpriteNorm;
		sstr.SpriteHover = SpriteHover;
		sstr.SpritePressed = SpritePressed;
		sstr.SpriteInActive = SpriteInActive;
		sstr.numAtlas = 9;
		sstr.nameNorm = "opt_mm";
		sstr.nameHover = "opt_mm_h";
		sstr.namePressed = "opt_mm_d";
		sstr.nameInActive = "opt_mm_i";
		sstr.characterSize = 0.08f;
		sstr.ColorHover = Color.white;
		sstr.ColorInActive = Color.white;
		sstr.ColorNormal = Color.white;
		sstr.ColorPressed = Color.white;
		sstr.fontSize = 20;
		sstr.fontStyle = FontStyle.Bold;
		sstr.bCopyTag = false;
		sstr.bMakeAsChild = true;
		sstr.fontTemplateType = En_typeFontTemplate.arial_font;
		sstr.textRotation = Quaternion.identity;
		sstr.posOffset = Vector3.zero;
		xml_processing.ReadTagFromXmlFile(En_typeXml.interfaces, "mmenu_opt_submenu_mm");
		// When the XML read fails, the caption is set to an empty string rather than left
		// unassigned.
		if (xml_processing.GetLastXmlOperState())
			sstr.Text = xml_processing.GetXmlAttrValue("name");
		else
			sstr.Text = string.Empty;

		script_component.InitMyButton(sstr);
		button_scale_behav script_component2 = gameObject.GetComponent<button_scale_behav>();
		script_component2.InitMyButton(0.1f, 1.07f);

		// If no caption object is returned, it is not registered or hidden, and
		// SetParamForLocalization below still receives the null.
		TextObj = script_component.GetTitleTextObj();
		if (TextObj != null)
		{
			MainMenuGlobClass.ListOptions.Add(TextObj);
			TextObj.AddComponent<text_on_btns_profiles_mm_class>();
			DontDestroyOnLoad(TextObj);
			TextObj.SetActive(false);
		}
		xml_processing.SetParamForLocalization(TextObj, En_typeXml.interfaces, "mmenu_opt_submenu_mm", "name");

		// Taken after the caption is built and before the button is deactivated;
		// SetInitialParameters offsets from it.
		initial_position = transform.position;
		gameObject.SetActive(false);

		// mOnMouseDown depends on this reference, so it must not run before Start.
		PMClobalFunc = ManagerGlobaLFunc.Instance;
	}

	public void SetInitialParameters(Vector3 CorrectV3)
	{
		transform.position = CorrectV3 + initial_position;
		transform.localScale = Vector3.one;
	}

	/// <summary>
	/// This is not Unity's OnMouseDown callback, so it runs only when invoked by name.
	/// </summary>
	void mOnMouseDown()
	{
		Debug.Log("in mOnMouseDown " + gameObject.name);
		ManagerSound.PlaySound("click_button", 2);
		MainMenuGlobClass.PrepareForOpenSubMenu(MainMenuGlobClass.En_typeSubMenu.empty);
		ControlMouseEvents.UnLockMouseEvent(ControlMouseEvents.En_typeLockMouse.all_but_opt_menu, null);
		// Outside the main menu, the map, help-filling and menu buttons are unlocked as well. The
		// diary button is skipped in scenes whose name contains "hog".
		if (ManagerGlobaLFunc.sceneCurName != "main_menu")
		{
			ControlMouseEvents.UnLockMouseEvent(ControlMouseEvents.En_typeLockMouse.singleObj, ManagerGlobaLFunc.ObjBtnMap);
			if (!ManagerGlobaLFunc.sceneCurName.Contains("hog"))
				ControlMouseEvents.UnLockMouseEvent(ControlMouseEvents.En_typeLockMouse.singleObj, ManagerGlobaLFunc.ObjBtnDiary);
			ControlMouseEvents.UnLockMouseEvent(ControlMouseEvents.En_typeLockMouse.singleObj, ManagerGlobaLFunc.ObjHelpFilling_inv_anim);
			ControlMouseEvents.UnLockMouseEvent(ControlMouseEvents.En_typeLockMouse.singleObj, ManagerGlobaLFunc.ObjBtnMenu);
		}
		PMClobalFunc.SwimInventoryInOutVisibleZone(false);
		PMClobalFunc.SwimCommonInterfInOutVisibleZone(false);
		// Runs last, after the locks are released and the panels are sent out.
		PMClobalFunc.ExitCurrentSceneAndLoadNext("main_menu", false, true);
	}
}
