/*
 * Sets up the main menu's achievement button. Start builds its sprite and font description, loads
 * its localized title and registers it with MainMenuGlobClass. A click closes any open submenu
 * before leaving for the level_menu scene. Its disappear animation events start the credits
 * button's animator and finally deactivate this object.
 */
using UnityEngine;
using System.Collections;
using System.Collections.Generic;


public class btn_achievement_control : MonoBehaviour {
    public UnityEngine.Sprite SpriteNorm,SpriteHover,SpritePressed,SpriteInActive;
    Animator animator_text;
    GameObject TextObj;
    ManagerGlobaLFunc PMClobalFunc;

    void Start () {
        PMClobalFunc = ManagerGlobaLFunc.Instance;

        buttonfont_chang_img_behav buttonfont_chang_img_behavScr = this.gameObject.GetComponent<buttonfont_chang_img_behav>();

        StructDefineGuiBtnWithFont StrGuiButton = new StructDefineGuiBtnWithFont();

        StrGuiButton.SpriteNorm = SpriteNorm;
        StrGuiButton.SpriteHover = SpriteHover;
        StrGuiButton.SpritePressed = SpritePressed;
        StrGuiButton.SpriteInActive = SpriteInActive;
        StrGuiButton.numAtlas = (int)En_atlasMetaIndex.my_buttons3;

        StrGuiButton.nameNorm = "mm_empty_btn";
		StrGuiButton.nameHover = "mm_empty_btn_h";
		StrGuiButton.namePressed = "mm_empty_btn_d";
		StrGuiButton.nameInActive = "mm_empty_btn_i";

		StrGuiButton.characterSize = 0.12f;

        StrGuiButton.ColorHover = Color.white;
        StrGuiButton.ColorInActive = Color.white;
        StrGuiButton.ColorNormal = Color.white;
        StrGuiButton.ColorPressed = Color.white;
        StrGuiButton.fontSize = 26;
        StrGuiButton.fontStyle = FontStyle.BoldAndItalic;
        StrGuiButton.bCopyTag = false;
        StrGuiButton.bMakeAsChild = true;


        StrGuiButton.fontTemplateType = En_typeFontTemplate.arial_font;
        StrGuiButton.textRotation = Quaternion.identity;
        StrGuiButton.posOffset = new Vector3(0, .06f, 0);

		// The title comes from the btn_achiv_mscr_mm tag of the interfaces XML. If the read fails,
		// the button gets an empty title.
		xml_processing.ReadTagFromXmlFile(En_typeXml.interfaces, "btn_achiv_mscr_mm");
		if(xml_processing.GetLastXmlOperState()){
			StrGuiButton.Text = xml_processing.GetXmlAttrValue("name");
		}
		else{
			StrGuiButton.Text = string.Empty;
		}

        buttonfont_chang_img_behavScr.InitMyButton(StrGuiButton);
        
        button_scale_behav button_scale_behavScr = this.gameObject.GetComponent<button_scale_behav>();
        GameObject BufObjtext = buttonfont_chang_img_behavScr.GetTitleTextObj();
        // Registers the title object for localization under the same tag and attribute that
        // supplied its text.
        xml_processing.SetParamForLocalization(BufObjtext, En_typeXml.interfaces, "btn_achiv_mscr_mm", "name");
        button_scale_behavScr.InitMyButton(.1f, 1.04f);
        // Stores this object and its Animator in MainMenuGlobClass.
        MainMenuGlobClass.SetReferenceBtnAchievementObj(this.gameObject);
    }

    void mOnMouseEnter() {
        Debug.Log("in mOnMouseEnter " + gameObject.name);
    }

    void mOnMouseExit() {
        Debug.Log("in mOnMouseExit " + gameObject.name);
    }
    
    /// <summary>
    /// Closing an open submenu first goes through PrepareForOpenSubMenu with empty, which clears
    /// the optmenu mask and closes the render menu before the scene is changed.
    /// </summary>
    void mOnMouseDown() {
        ManagerSound.PlaySound("click_button", (int)En_soundIndexWhatPlay.click_button); 

        if (MainMenuGlobClass.CurOpenSubMenu != MainMenuGlobClass.En_typeSubMenu.empty) {
            MainMenuGlobClass.PrepareForOpenSubMenu(MainMenuGlobClass.En_typeSubMenu.empty);
        }
        PMClobalFunc.ExitCurrentSceneAndLoadNext("level_menu", false, true);
    }

    void OnHalfEndAppear() {
        
    }

    void OnEndAppear() {
        StartCoroutine(DelayedEndAppear());
    }

    IEnumerator DelayedEndAppear() {
        // wait for 2 frames
        yield return null;
        yield return null;

    }

    /// <summary>
    /// At the midpoint of this button's disappear animation, the credits button's Animator is
    /// enabled and triggered, chaining the two disappear animations.
    /// </summary>
    void OnHalfEndDisappear(){
        MainMenuGlobClass.PAnimatorBtnCreditsObj.enabled = true;
        MainMenuGlobClass.PAnimatorBtnCreditsObj.SetTrigger("F_start_disappear");

    }
    void OnEndDisappear() {        
        this.gameObject.SetActive(false);
    }




}
