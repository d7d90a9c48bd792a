/*
 * Sets up the confirm button of the buy dialog the same way as the cancel button, but with the OK
 * label tag. Pressing it buys the item the dialog was opened for. It reads that item's
 * IItemParameters from the dialog's ObjLastClicked. It does nothing if the item is already bought
 * or the money total is below the price. Otherwise it subtracts the price, refreshes the money
 * total and shows the bought view. It then records the purchase through SaveNewBoughtItem, starts
 * the dialog fade-out, starts the buy effect and plays a sound.
 */
using UnityEngine;

public class btn_shop_ask_buy_yes_class : MonoBehaviour {
	public Sprite SpriteNorm;
	public Sprite SpriteHover;
	public Sprite SpritePressed;
	public Sprite SpriteInActive;
	public confirm_buy_dialog_shop_class Pconfirm_buy_dialog_shop_class;
	private GameObject TextObj;
	
	// Use this for initialization
	void Start () {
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
		
		xml_processing.ReadTagFromXmlFile(En_typeXml.interfaces, "btn_ok_profile_submenu_mm");
		if (xml_processing.GetLastXmlOperState())	{
			btn.Text = xml_processing.GetXmlAttrValue("name");
		}
		else { btn.Text = string.Empty; }
		
		p_chbhvr.InitMyButton(btn);
		
		button_scale_behav p_szhvr = gameObject.GetComponent<button_scale_behav>();
		p_szhvr.InitMyButton(0.1f, 1.04f);
		
		gameObject.SetActive(false);
	}
	
	private void mOnMouseDown() {
		// ObjLastClicked is set by ShowAskBuyMenu and reset to null only when the dialog's
		// fade-out ends.
		IItemParameters Pitem_dog_set_shop_class = Pconfirm_buy_dialog_shop_class.ObjLastClicked.GetComponent<IItemParameters>();
		if(!Pitem_dog_set_shop_class.IsBought())
		{
			int diff_res = Pitem_dog_set_shop_class.GetItemPrice();
			
			// Example: with a total of 100 and a price of 100 the purchase goes through and leaves
			// 0. With a price of 101 nothing happens and the dialog stays open.
			if(ManagerMoneyControl.GetTotalValue() >= diff_res)
			{
				ManagerMoneyControl.ChangeTotalValue(-diff_res);
				ManagerMoneyControl.UpdateTotalValue();
				
				Pitem_dog_set_shop_class.ShowBoughtView();
				
				// Place 0 stores the bare item hash with no place suffix, and it never overwrites
				// an existing entry.
				Pconfirm_buy_dialog_shop_class.SaveNewBoughtItem(Pitem_dog_set_shop_class, 0);
				
				Pconfirm_buy_dialog_shop_class.CloseAskBuyMenu();
				Pitem_dog_set_shop_class.StartBuyEffect();
				ManagerSound.PlaySound("pokupka", 2);
			}
		}
	}
}
