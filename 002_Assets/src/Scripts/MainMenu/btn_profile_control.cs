/*
 * Drives the main menu profile button. Start builds its sprites and localized caption and
 * registers it with MainMenuGlobClass. A click plays a sound and opens the profile submenu.
 * Animation events bring in the difficulty button halfway through this button's appearance and
 * deactivate this object when it has disappeared.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

public class btn_profile_control : MonoBehaviour
{
	public Sprite SpriteNorm;
	public Sprite SpriteHover;
	public Sprite SpritePressed;
	public Sprite SpriteInActive;

	Animator animator_text;
	GameObject TextObj;

	void Start()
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

		xml_processing.ReadTagFromXmlFile(En_typeXml.interfaces, "btn_profile_mscr_mm");
		if (xml_processing.GetLastXmlOperState())
		{
			BtnParams.Text = xml_processing.GetXmlAttrValue("name");
		}
		else
		{
			BtnParams.Text = string.Empty;
		}

		// Here the scale behaviour is set up before the caption is registered for localization,
		// unlike the options button. Both steps only need InitMyButton to have run first.
		PButtonFont.InitMyButton(BtnParams);

		button_scale_behav ButtonScalePars = gameObject.GetComponent<button_scale_behav>();
		ButtonScalePars.InitMyButton(0.1f, 1.04f);

		GameObject PTextObj=PButtonFont.GetTitleTextObj();
		xml_processing.SetParamForLocalization(PTextObj, En_typeXml.interfaces, "btn_profile_mscr_mm", "name");
		MainMenuGlobClass.SetReferenceBtnProfileObj(gameObject);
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

		// Unlike the play button, there is no explicit close step here. Switching submenus is left
		// to PrepareForOpenSubMenu.
		MainMenuGlobClass.PrepareForOpenSubMenu(MainMenuGlobClass.En_typeSubMenu.profile);
	}
	void OnHalfEndAppear()
	{
		// Activates the difficulty button and its caption and starts its appear trigger, chaining
		// the menu buttons' entrance.
		MainMenuGlobClass.PBtnDifficultObj.SetActive(true);
		buttonfont_chang_img_behav PButtonFont = MainMenuGlobClass.PBtnDifficultObj.GetComponent<buttonfont_chang_img_behav>();
		if(PButtonFont != null)
		{
			GameObject PTextObj=PButtonFont.GetTitleTextObj();
			PTextObj.SetActive(true);
		}
		MainMenuGlobClass.PAnimatorBtnDifficultObj.enabled = true;
		MainMenuGlobClass.PAnimatorBtnDifficultObj.SetTrigger("F_start_appear");
	}

	void OnEndAppear()
	{
		// Waits two frames and then does nothing further.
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
