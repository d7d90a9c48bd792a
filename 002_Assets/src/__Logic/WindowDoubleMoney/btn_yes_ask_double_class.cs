/*
 * Handles the Yes button of the ask-double window. Start builds a font button like the No button
 * but with a green label from the XML tag "btn_yes_ask_double". It also caches
 * ManagerGlobaLFunc.Instance, the parent bg_ask_double_class and the ask_double_set_class on the
 * root object. A press opens the double game, drops the message window and plays the "double_fon"
 * sound.
 */
using UnityEngine;

public class btn_yes_ask_double_class : MonoBehaviour {
	
	public Sprite SpriteNorm;
	public Sprite SpriteHover;
	public Sprite SpritePressed;
	public Sprite SpriteInActive;
	ManagerGlobaLFunc PMClobalFunc;
	bg_ask_double_class Pbg_ask_double_class;
	ask_double_set_class Pask_double_set_class;
	//---------------------------
	// Use this for initialization
	void Start () 
	{
		GameObject ObjBtnYesNo;

		buttonfont_chang_img_behav Pbuttonfont_chang_img_behav = this.gameObject.GetComponent<buttonfont_chang_img_behav>();
		PMClobalFunc = ManagerGlobaLFunc.Instance;
		ManagerRenderMenuClass.AddObjToDictionaryRendMenu("Key_AskDouble", this.gameObject);
		//grafic
		StructDefineGuiBtnWithFont InfoBtn;
		InfoBtn.SpriteNorm = this.SpriteNorm;
		InfoBtn.SpriteHover = this.SpriteHover;
		InfoBtn.SpritePressed = this.SpritePressed;
		InfoBtn.SpriteInActive = this.SpriteInActive;
		// Atlas 28 and the yes_no sprite names are shared with the No button; only the label color
		// and text differ.
		InfoBtn.numAtlas = 28;
		InfoBtn.nameNorm = "yes_no";
		InfoBtn.nameHover = "yes_no_h";
		InfoBtn.namePressed = "yes_no_d";
		InfoBtn.nameInActive = "yes_no_i";
		//lang contr
		InfoBtn.characterSize = 0.12f;
		//logic
		InfoBtn.ColorHover = new Color(0.47f,1f,0f);
		InfoBtn.ColorInActive = new Color(0.47f,1f,0f);
		InfoBtn.ColorNormal = new Color(0.47f,1f,0f);
		InfoBtn.ColorPressed = new Color(0.47f,1f,0f);
		InfoBtn.fontSize = 32;
		InfoBtn.fontStyle = FontStyle.Normal;
		InfoBtn.bCopyTag = false;
		
		//labe typefaces
		InfoBtn.bMakeAsChild = true;
		InfoBtn.fontTemplateType = En_typeFontTemplate.arial_font;
		InfoBtn.textRotation = Quaternion.identity;
		InfoBtn.posOffset = Vector3.zero;

		xml_processing.ReadTagFromXmlFile(En_typeXml.interfaces,"btn_yes_ask_double");
		if(xml_processing.GetLastXmlOperState())
		{
			InfoBtn.Text = xml_processing.GetXmlAttrValue("name");
		} else 
		{
			InfoBtn.Text = string.Empty;
		}

		Pbuttonfont_chang_img_behav.InitMyButton(InfoBtn);
		
		ObjBtnYesNo = Pbuttonfont_chang_img_behav.GetTitleTextObj();
	
		//scale
		button_scale_behav btnScalComp = this.gameObject.GetComponent<button_scale_behav>();
		btnScalComp.InitMyButton(0.1f, 1.07f);
		
		Pbg_ask_double_class = this.transform.parent.GetComponent<bg_ask_double_class>();
		
		//(3d - root 'is ask_double' of par'd'2d)
		GameObject going_to_find;
		// ask_double_set_class is looked up on the hierarchy root, while the background window is
		// the direct parent.
		going_to_find = this.transform.root.gameObject;
		Pask_double_set_class = going_to_find.GetComponent<ask_double_set_class>();
	}//---------------------------
	
	void mOnMouseDown ()
	{
		// The double game opens first. Then MoveToBottomMessage reparents the buttons onto the
		// window, makes it a dynamic body and ignores the middle bound so it falls past it.
		Pask_double_set_class.Pdouble_game_set_class.OpenDoubleGame();
		Pbg_ask_double_class.MoveToBottomMessage();
		ManagerSound.PlaySound("double_fon",2);
	}//-----------------------------------
	
}
