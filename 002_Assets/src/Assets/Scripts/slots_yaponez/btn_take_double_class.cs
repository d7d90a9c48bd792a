/*
 * Sets up the take-win button of the double game and handles its click. Start packs sprites, atlas
 * names, font settings and a label from the interfaces XML into one struct for the font button
 * component, then sets up the scale component on the same GameObject. A click either closes the
 * double game or collects the doubled winnings.
 */
using UnityEngine;

public class btn_take_double_class : MonoBehaviour {

    public Sprite SpriteNorm;
    public Sprite SpriteHover;
    public Sprite SpritePressed;
    public Sprite SpriteInActive;
    public double_game_set_class Pdouble_game_set_class;

    void Start () {
		
		// The struct is declared without construction, so every field below must be assigned
		// before it is passed on; leaving one out stops the build.
		StructDefineGuiBtnWithFont st_Btn;
        
		buttonfont_chang_img_behav cs_menu_btn = this.gameObject.GetComponent<buttonfont_chang_img_behav>();

        st_Btn.SpriteNorm = SpriteNorm;
        st_Btn.SpriteHover = SpriteHover;
        st_Btn.SpritePressed = SpritePressed;
        st_Btn.SpriteInActive = SpriteInActive;

		st_Btn.numAtlas = 29;
		st_Btn.nameNorm = "take_double";
		st_Btn.nameHover = "take_double_h";
		st_Btn.namePressed = "take_double_d";
		st_Btn.nameInActive = "take_double_i";

		st_Btn.fontTemplateType = En_typeFontTemplate.arial_font;
		st_Btn.textRotation = Quaternion.identity;
		st_Btn.posOffset = Vector3.zero;
		st_Btn.characterSize = 0.1f;

		st_Btn.ColorHover = new Color(1.0f, 1.0f, 1.0f);
		st_Btn.ColorInActive = new Color(1.0f, 1.0f, 1.0f);
		st_Btn.ColorNormal = new Color(1.0f, 1.0f, 1.0f);
		st_Btn.ColorPressed = new Color(1.0f, 1.0f, 1.0f);

		st_Btn.fontSize = 36;
		st_Btn.fontStyle = FontStyle.Normal;

		st_Btn.bCopyTag = false;
		st_Btn.bMakeAsChild = true;

		// The label is the "name" attribute of this tag; if the read fails the button shows no
		// text.
		xml_processing.ReadTagFromXmlFile(En_typeXml.interfaces, "btn_take_double");
		if(xml_processing.GetLastXmlOperState())
			st_Btn.Text = xml_processing.GetXmlAttrValue("name");
		else
            st_Btn.Text = string.Empty;
        
        cs_menu_btn.InitMyButton(st_Btn);	
		button_scale_behav scale_behav = this.gameObject.GetComponent<button_scale_behav>();
		scale_behav.InitMyButton(0.10f, 1.07f);
	}

	void mOnMouseDown()
	{
		// нажатие на кнопку
		// в стартовый сценарий
		if(ManagerGlobaLFunc.PStrCurThrowScenes.doubleWin == 0)
        {
            Pdouble_game_set_class.CloseDoubleGame();
        }
        else
		{
			// take win
			ManagerSound.PlaySound("reset", 2);
			// Moves the money held in the double game into the total.
			ManagerMoneyControl.FlowMoney(En_SourceMoneyFlow.in_double, 
			                              En_SourceMoneyFlow.total, 
			                              null,
			                              null);
		}
	}

}
