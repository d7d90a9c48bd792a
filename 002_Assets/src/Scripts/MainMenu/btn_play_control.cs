/*
 * Drives a main menu play button whose game_mode, set per instance, chooses which localized
 * caption it shows and which mode is handed on to the level menu. Awake caches the global manager
 * and the three difficulty buttons. Start builds the shared button look. A click closes any open
 * submenu, writes the mode into the shared scene parameters and loads the level_menu scene.
 */
using UnityEngine;

public class btn_play_control : MonoBehaviour
{
	/// <summary>
	/// Only the values 0 to 4 have a caption branch in Start. Any other value leaves the button
	/// without InitMyButton being called, although a click still passes the value on.
	/// </summary>
	public int game_mode;

	public Sprite SpriteNorm;
	public Sprite SpriteHover;
	public Sprite SpritePressed;
	public Sprite SpriteInActive;

	btn_light_mm_diffclt Pbtn_light_mode;
	btn_normal_mm_diffclt Pbtn_normal_mode;
	btn_hard_mm_diffclt Pbtn_hard_mode;

	ManagerGlobaLFunc PMClobalFunc;

	GameObject TextObj;

	void Awake()
	{
		PMClobalFunc = ManagerGlobaLFunc.Instance;

		// The lookups are not null-checked, so each named difficulty object must be active when
		// Awake runs, or GetComponent is called on null.
		Pbtn_light_mode = GameObject.Find("btn_light_mode_mm_diffclt").GetComponent<btn_light_mm_diffclt>();
		Pbtn_normal_mode = GameObject.Find("btn_normal_mode_mm_diffclt").GetComponent<btn_normal_mm_diffclt>();
		Pbtn_hard_mode = GameObject.Find("btn_hard_mode_mm_diffclt").GetComponent<btn_hard_mm_diffclt>();
	}

	void Start ()
	{
		buttonfont_chang_img_behav PButtonFont = gameObject.GetComponent<buttonfont_chang_img_behav>();

		StructDefineGuiBtnWithFont BtnParams;

		BtnParams.SpriteNorm = SpriteNorm;
		BtnParams.SpriteHover = SpriteHover;
		BtnParams.SpritePressed = SpritePressed;
		BtnParams.SpriteInActive = SpriteInActive;
		BtnParams.numAtlas = 22;
		BtnParams.nameNorm = "mm_empty_btn";
		BtnParams.nameHover = "mm_empty_btn_h";
		BtnParams.namePressed = "mm_empty_btn_d";
		BtnParams.nameInActive = "mm_empty_btn_i";
		BtnParams.characterSize = 0.12f;
		BtnParams.ColorNormal = Color.yellow;
		BtnParams.ColorHover = Color.yellow;
		BtnParams.ColorInActive = Color.yellow;
		BtnParams.ColorPressed = Color.yellow;
		BtnParams.fontSize = 28;
		BtnParams.fontStyle = FontStyle.BoldAndItalic;
		BtnParams.bCopyTag = false;
		BtnParams.bMakeAsChild = true;
		BtnParams.fontTemplateType = En_typeFontTemplate.arial_font;
		BtnParams.textRotation = Quaternion.identity;
		BtnParams.posOffset = new Vector3(0.0f, 0.0f, 0.0f);

		// Example: game_mode 3 reads btn_play_m3_mscr_mm, builds the button with that caption and
		// registers the caption for localization. The branches use separate ifs, but the values
		// are exclusive, so at most one branch runs.
		if(game_mode == 0)
		{
			xml_processing.ReadTagFromXmlFile(En_typeXml.interfaces, "btn_play_mscr_mm");
			if (xml_processing.GetLastXmlOperState())
			{
				BtnParams.Text = xml_processing.GetXmlAttrValue("name");
			}
			else
			{
				BtnParams.Text = string.Empty;
			}

			PButtonFont.InitMyButton(BtnParams);

			GameObject PTextObj=PButtonFont.GetTitleTextObj();
			xml_processing.SetParamForLocalization(PTextObj, En_typeXml.interfaces, "btn_play_mscr_mm", "name");
		}
		if(game_mode == 1)
		{
			xml_processing.ReadTagFromXmlFile(En_typeXml.interfaces, "btn_timer_mscr_mm");
			if (xml_processing.GetLastXmlOperState())
			{
				BtnParams.Text = xml_processing.GetXmlAttrValue("name");
			}
			else
			{
				BtnParams.Text = string.Empty;
			}

			PButtonFont.InitMyButton(BtnParams);

			GameObject PTextObj=PButtonFont.GetTitleTextObj();
			xml_processing.SetParamForLocalization(PTextObj, En_typeXml.interfaces, "btn_timer_mscr_mm", "name");
		}
		if(game_mode == 2)
		{
			xml_processing.ReadTagFromXmlFile(En_typeXml.interfaces, "btn_expert_mscr_mm");
			if (xml_processing.GetLastXmlOperState())
			{
				BtnParams.Text = xml_processing.GetXmlAttrValue("name");
			}
			else
			{
				BtnParams.Text = string.Empty;
			}

			PButtonFont.InitMyButton(BtnParams);

			GameObject PTextObj=PButtonFont.GetTitleTextObj();
			xml_processing.SetParamForLocalization(PTextObj, En_typeXml.interfaces, "btn_expert_mscr_mm", "name");
		}
		if(game_mode == 3)
		{
			xml_processing.ReadTagFromXmlFile(En_typeXml.interfaces, "btn_play_m3_mscr_mm");
			if (xml_processing.GetLastXmlOperState())
			{
				BtnParams.Text = xml_processing.GetXmlAttrValue("name");
			}
			else
			{
				BtnParams.Text = string.Empty;
			}

			PButtonFont.InitMyButton(BtnParams);

			GameObject PTextObj=PButtonFont.GetTitleTextObj();
			xml_processing.SetParamForLocalization(PTextObj, En_typeXml.interfaces, "btn_play_m3_mscr_mm", "name");
		}
		if(game_mode == 4)
		{
			xml_processing.ReadTagFromXmlFile(En_typeXml.interfaces, "btn_timer_m3_mscr_mm");
			if (xml_processing.GetLastXmlOperState())
			{
				BtnParams.Text = xml_processing.GetXmlAttrValue("name");
			}
			else
			{
				BtnParams.Text = string.Empty;
			}

			PButtonFont.InitMyButton(BtnParams);

			GameObject PTextObj=PButtonFont.GetTitleTextObj();
			xml_processing.SetParamForLocalization(PTextObj, En_typeXml.interfaces, "btn_timer_m3_mscr_mm", "name");
		}

		button_scale_behav ButtonScalePars = gameObject.GetComponent<button_scale_behav>();
		// The scale behaviour is set up after the font button, whatever branch ran.
		ButtonScalePars.InitMyButton(0.1f, 1.04f);
	}
	void mOnMouseEnter()
	{
		Debug.Log("in mOnMouseEnter " + gameObject.name);
	}

	void mOnMouseExit()
	{
		Debug.Log("in mOnMouseExit " + gameObject.name);
	}
	public void mOnMouseDown()
	{
		Debug.Log("in mOnMouseDown " + gameObject.name);
		ManagerSound.PlaySound("click_button", 2);

		// Closes any submenu that is still open before the scene change.
		if(MainMenuGlobClass.CurOpenSubMenu != MainMenuGlobClass.En_typeSubMenu.empty)
		{
			MainMenuGlobClass.PrepareForOpenSubMenu(MainMenuGlobClass.En_typeSubMenu.empty); // force to close opened submenu

		}

		// The next scene reads these static fields. is_level_menu is reset to 0 and game_mode
		// carries this button's value.
		ManagerGlobaLFunc.PStrCurThrowScenes.is_level_menu = 0;
		ManagerGlobaLFunc.PStrCurThrowScenes.game_mode = game_mode;

		PMClobalFunc.ExitCurrentSceneAndLoadNext("level_menu", false, true);
	}
}
