/*
 * Drives the main menu options button. Awake finds the sound, music, ambient, fullscreen and
 * distortion controls, falling back to the shared options list, and hides most of them. Start
 * builds the button's look and localized caption. A click syncs each control with the current
 * settings and then opens the options submenu. Animation events chain this button's appearance to
 * the credits button, and language changes resize the caption.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

public class btn_options_control : MonoBehaviour
{

	public Sprite SpriteNorm;
	public Sprite SpriteHover;
	public Sprite SpritePressed;
	public Sprite SpriteInActive;

	private btn_sound_mute Pbtn_sound_mute;
	private btn_music_mute Pbtn_music_mute;
	private btn_ambient_mute Pbtn_ambient_mute;
	private btn_fullscreen_contol Pbtn_fullscreen_contol;
	private btn_distortion_contol Pbtn_distortion_contol;

	StructThrowScenes PStr_main_menu;

	Animator animator_text;
	GameObject TextObj;

	/// <summary>
	/// GameObject.Find only sees active objects, so a control that is already inactive returns null
	/// here and is then looked up in MainMenuGlobClass.ListOptions by exact name.
	/// </summary>
	void Awake()
	{
		GameObject TempObj = GameObject.Find("sound_mute_mm_opt");
		if(TempObj != null)
		Pbtn_sound_mute = TempObj.GetComponent<btn_sound_mute>();
		else Pbtn_sound_mute = null;

		TempObj = GameObject.Find("music_mute_mm_opt");
		if(TempObj != null)
		Pbtn_music_mute = TempObj.GetComponent<btn_music_mute>();
		else Pbtn_music_mute = null;

		TempObj = GameObject.Find("ambient_mute_mm_opt");
		if(TempObj != null)
		Pbtn_ambient_mute = TempObj.GetComponent<btn_ambient_mute>();
		else Pbtn_ambient_mute = null;

		TempObj = GameObject.Find("fullscreen_control_mm_opt");
		if(TempObj != null)
		Pbtn_fullscreen_contol = TempObj.GetComponent<btn_fullscreen_contol>();
		else Pbtn_fullscreen_contol = null;

		TempObj = GameObject.Find("explosion_distortion_mm_opt");
		if(TempObj != null)
		Pbtn_distortion_contol = TempObj.GetComponent<btn_distortion_contol>();
		else Pbtn_distortion_contol = null;

		// The fallback runs if any one control is missing, and it rescans every entry, so controls
		// already found are overwritten by any list entry with the same name.
		if(Pbtn_sound_mute == null || Pbtn_music_mute == null || Pbtn_ambient_mute == null || Pbtn_fullscreen_contol == null
			|| Pbtn_distortion_contol == null)
		{
			foreach(GameObject OptionsObj in MainMenuGlobClass.ListOptions)
			{
				if(OptionsObj.name == "sound_mute_mm_opt")
				{
					Pbtn_sound_mute = OptionsObj.GetComponent<btn_sound_mute>();
				}
				else if(OptionsObj.name == "music_mute_mm_opt")
				{
					Pbtn_music_mute = OptionsObj.GetComponent<btn_music_mute>();
				}
				else if(OptionsObj.name == "ambient_mute_mm_opt")
				{
					Pbtn_ambient_mute = OptionsObj.GetComponent<btn_ambient_mute>();
				}
				else if(OptionsObj.name == "fullscreen_control_mm_opt")
				{
					Pbtn_fullscreen_contol = OptionsObj.GetComponent<btn_fullscreen_contol>();
				}
				else if(OptionsObj.name == "explosion_distortion_mm_opt")
				{
					Pbtn_distortion_contol = OptionsObj.GetComponent<btn_distortion_contol>();
				}
			}
		}
		// Only the distortion control is null-checked before being hidden. The sound, music and
		// fullscreen controls must have been found by one of the two lookups.
		Pbtn_sound_mute.gameObject.SetActive(false);
		Pbtn_music_mute.gameObject.SetActive(false);
		Pbtn_fullscreen_contol.gameObject.SetActive(false);
		if(Pbtn_distortion_contol != null)
			Pbtn_distortion_contol.gameObject.SetActive(false);
	}


	void Start ()
	{
		buttonfont_chang_img_behav PButtonFont = gameObject.GetComponent<buttonfont_chang_img_behav>();

		StructDefineGuiBtnWithFont BtnParams;

		BtnParams.SpriteNorm = SpriteNorm;
		BtnParams.SpriteHover = SpriteHover;
		BtnParams.SpritePressed = SpritePressed;
		BtnParams.SpriteInActive = SpriteInActive;
		// Atlas 22 and the mm_empty_btn names are the same values that the play and profile
		// buttons use, so these main menu buttons share one sprite set.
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
		BtnParams.posOffset = Vector3.zero;

		// If the tag can't be read, the caption is an empty string rather than null.
		xml_processing.ReadTagFromXmlFile(En_typeXml.interfaces, "btn_opt_mscr_mm");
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
		// The caption object comes from the button after InitMyButton, and it is then registered
		// for localization under the same tag and attribute used to read the caption.
		xml_processing.SetParamForLocalization(PTextObj, En_typeXml.interfaces, "btn_opt_mscr_mm", "name");

		button_scale_behav ButtonScalePars = gameObject.GetComponent<button_scale_behav>();
		ButtonScalePars.InitMyButton(0.1f, 1.04f);
		// Stores this button in MainMenuGlobClass so that other menu code can reach it.
		MainMenuGlobClass.SetReferenceBtnOptionsObj(gameObject);
	}
	void mOnMouseEnter()
	{
		Debug.Log("in mOnMouseEnter " + gameObject.name);
	}

	void mOnMouseExit()
	{
		Debug.Log("in mOnMouseExit " + gameObject.name);
	}
	void mOnMouseDown()
	{
		Debug.Log("in mOnMouseDown " + gameObject.name);
		ManagerSound.PlaySound("click_button", 2);

		// Each control loads the current settings before the submenu opens, so the sliders and
		// toggles show the saved values. Distortion is skipped when it is absent.
		Pbtn_sound_mute.SetSoundSlidersBeforeOpen();
		Pbtn_music_mute.SetMusicSlidersBeforeOpen();
		Pbtn_ambient_mute.SetSoundSlidersBeforeOpen();
		Pbtn_fullscreen_contol.SetFullScreenBeforeOpen();
		if(Pbtn_distortion_contol != null)
			Pbtn_distortion_contol.SetDistortionBeforeOpen();

		MainMenuGlobClass.PrepareForOpenSubMenu(MainMenuGlobClass.En_typeSubMenu.options);
	}
	/// <summary>
	/// At the midpoint of this button's appear animation, the credits button and its caption are
	/// activated and its animator is triggered, so the buttons appear one after another.
	/// </summary>
	void OnHalfEndAppear()
	{
		MainMenuGlobClass.PBtnCreditsObj.SetActive(true);
		buttonfont_chang_img_behav PButtonFont = MainMenuGlobClass.PBtnCreditsObj.GetComponent<buttonfont_chang_img_behav>();
		if(PButtonFont != null)
		{
			GameObject PTextObj=PButtonFont.GetTitleTextObj();
			PTextObj.SetActive(true);
		}
		MainMenuGlobClass.PAnimatorBtnCreditsObj.enabled = true;
		MainMenuGlobClass.PAnimatorBtnCreditsObj.SetTrigger("F_start_appear");
	}

	/// <summary>
	/// newLang is cast to string, so a value of another type throws. Example: German gives a
	/// character size of 0.087 and a font size of 28. Any unlisted language gets the English
	/// values, 0.12 and 28.
	/// </summary>
	void UpdateOnLangChanging(System.Object newLang)
	{
		switch ((string)newLang)
		{
			case "English":
				gameObject.GetComponent<buttonfont_chang_img_behav>().SetTextParam(0.12f, 28, Vector3.zero);
				break;
			case "Russian":
				gameObject.GetComponent<buttonfont_chang_img_behav>().SetTextParam(0.1f, 26, Vector3.zero);
				break;
			case "German":
				gameObject.GetComponent<buttonfont_chang_img_behav>().SetTextParam(0.087f, 28, Vector3.zero);
				break;
			case "French":
				gameObject.GetComponent<buttonfont_chang_img_behav>().SetTextParam(0.1f, 28, Vector3.zero);
				break;
			default:
				gameObject.GetComponent<buttonfont_chang_img_behav>().SetTextParam(0.12f, 28, Vector3.zero);
				break;
		}
	}

	void OnEndAppear()
	{
		// The coroutine only waits two frames and then ends without doing anything else.
		StartCoroutine(DelayedEndAppear());

	}
	IEnumerator DelayedEndAppear()
	{
		yield return null;
		yield return null;
	}

	void OnHalfEndDisappear()
	{
	}
	void OnEndDisappear()
	{
		gameObject.SetActive(false); // to avoid Order of layers problem
	}
}
