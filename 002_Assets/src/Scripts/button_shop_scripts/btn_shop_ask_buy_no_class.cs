/*
 * Sets up the cancel button of the buy confirmation dialog. On Start it fills a button struct with
 * sprites, atlas sprite names, white text colours and font settings, and takes its label from an
 * XML tag. It hands the struct to the image-swapping behaviour, sets up the scale behaviour, then
 * hides itself. Pressing it asks the dialog to close and plays a sound.
 */
using UnityEngine;

public class btn_shop_ask_buy_no_class : MonoBehaviour {
	public Sprite SpriteNorm;
	public Sprite SpriteHover;
	public Sprite SpritePressed;
	public Sprite SpriteInActive;
	public confirm_buy_dialog_shop_class Pconfirm_buy_dialog_shop_class;
	
	private GameObject TextObj;
	
	// Use this for initialization
	void Start () {
		// The struct local is declared without initialisation, so every one of its fields must be
		// assigned before it is passed at InitMyButton; a new field in the struct needs an
		// assignment here.
		StructDefineGuiBtnWithFont btn;
		buttonfont_chang_img_behav p_chbhvr = gameObject.GetComponent<buttonfont_chang_img_behav>();

		btn.SpriteNorm =     SpriteNorm;
		btn.SpriteHover =    SpriteHover;
		btn.SpritePressed =  SpritePressed;
		btn.SpriteInActive = SpriteInActive;
		btn.numAtlas = 22;
		
		btn.nameNorm =        "mm_empty_btn";
		btn.nameHover =       "mm_empty_btn_h";
		btn.namePressed =     "mm_empty_btn_d";
		btn.nameInActive =    "mm_empty_btn_i";
		
		btn.characterSize = 0.08f;             
		
		btn.ColorHover =    Color.white;
		btn.ColorInActive = Color.white;
		btn.ColorNormal =   Color.white;
		btn.ColorPressed =  Color.white;
		
		btn.fontSize = 28;
		btn.fontStyle = FontStyle.BoldAndItalic;
		btn.bCopyTag = false;
		btn.bMakeAsChild = true;
		btn.fontTemplateType = En_typeFontTemplate.arial_font;
		btn.textRotation = Quaternion.identity;
		btn.posOffset = Vector3.zero;
		
		xml_processing.ReadTagFromXmlFile(En_typeXml.interfaces, "btn_cancel_profile_submenu_mm");
		// If the XML read fails, the label is set empty instead of reusing an older attribute
		// value.
		if (xml_processing.GetLastXmlOperState())	{
			btn.Text = xml_processing.GetXmlAttrValue("name");
		}
		else { btn.Text = string.Empty; }
		
		p_chbhvr.InitMyButton(btn);
		
		button_scale_behav p_szhvr = gameObject.GetComponent<button_scale_behav>();
		p_szhvr.InitMyButton(0.1f, 1.04f);
		
		// The button stays hidden until confirm_buy_dialog_shop_class.ShowAskBuyMenu activates it.
		gameObject.SetActive(false);
	}
	
	private void mOnMouseDown() {
		// CloseAskBuyMenu only raises a request flag. The fade-out itself runs in the dialog's
		// Update, so this returns at once.
		Pconfirm_buy_dialog_shop_class.CloseAskBuyMenu();
		
		ManagerSound.PlaySound("reset", 2);
	}
}
