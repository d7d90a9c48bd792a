/*
 * Drives the confirm button on the found-item message. On start it builds a button definition with
 * no atlas sprite names, an unrotated caption read from the "btn_msg_found" XML tag and a size-28
 * font. It initialises the image/font and scale components and keeps the button and its caption
 * across scene loads. A click only acts when ManagerDialog holds an item object. The item is then
 * detached and sent flying to the inventory, mouse input is fully unlocked and the render menu is
 * closed.
 */
using UnityEngine;

public class btn_msgfound_class : MonoBehaviour {

	public Sprite SpriteNorm;
	public Sprite SpriteHover;
	public Sprite SpritePressed;
	public Sprite SpriteInActive;

	void Start () {
		StructDefineGuiBtnWithFont StrMyButtonDef;

		StrMyButtonDef.SpriteNorm 		= SpriteNorm;
		StrMyButtonDef.SpriteHover 		= SpriteHover;
		StrMyButtonDef.SpritePressed 	= SpritePressed;
		StrMyButtonDef.SpriteInActive 	= SpriteInActive;
		buttonfont_chang_img_behav buttonfont_chang_img_comp;
		buttonfont_chang_img_comp = gameObject.GetComponent<buttonfont_chang_img_behav>();
		button_scale_behav button_scale_comp;
		button_scale_comp = gameObject.GetComponent<button_scale_behav>();
		
		// Unlike the inventory buttons, no atlas sprite names are given here, so only the sprite
		// fields and the caption define the look.
		StrMyButtonDef.numAtlas = 8;
		StrMyButtonDef.nameNorm = string.Empty;
		StrMyButtonDef.nameHover = string.Empty;
		StrMyButtonDef.namePressed = string.Empty;
		StrMyButtonDef.nameInActive = string.Empty;
		StrMyButtonDef.characterSize = 0.1f;
		StrMyButtonDef.ColorHover = Color.white;
		StrMyButtonDef.ColorInActive = Color.white;
		StrMyButtonDef.ColorNormal = Color.white;
		StrMyButtonDef.ColorPressed = Color.white;
		StrMyButtonDef.fontSize = 28;
		StrMyButtonDef.fontStyle = FontStyle.Bold;
		StrMyButtonDef.bCopyTag = false;
		StrMyButtonDef.bMakeAsChild = true;
		StrMyButtonDef.fontTemplateType = En_typeFontTemplate.georgia_font;
		StrMyButtonDef.textRotation = Quaternion.Euler( 0.0f, 0.0f, 0.0f );
		StrMyButtonDef.posOffset = Vector3.zero;
		xml_processing.ReadTagFromXmlFile (En_typeXml.interfaces, "btn_msg_found");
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
		GameObject title_text_obj;
		title_text_obj = buttonfont_chang_img_comp.GetTitleTextObj();
		if (title_text_obj != null)
		{
			DontDestroyOnLoad( title_text_obj );
		}
		DontDestroyOnLoad (gameObject);
	}

	void mOnMouseDown()
	{
		// With no pending item the click does nothing, and not even the sound plays.
		if (ManagerDialog.InvObjOnMsgFound != null)
		{
			ManagerSound.PlaySound("click_button", 2);

			// SetParent(null) keeps the world position by default, so the item is detached without
			// moving before its position is read on the next line.
			ManagerDialog.InvObjOnMsgFound.transform.SetParent(null);
			// The flight uses the object name, the name of the sprite on its SpriteRenderer and
			// its current world position, so the item needs a SpriteRenderer with a sprite
			// assigned.
			InventoryGlobFuncClass.FlyToInventory (ManagerDialog.InvObjOnMsgFound.name, ManagerDialog.InvObjOnMsgFound.GetComponent<SpriteRenderer>().sprite.name, ManagerDialog.InvObjOnMsgFound.transform.position);
			
			// Input is unlocked fully only after the flight has been started, and the message menu
			// is closed last.
			ControlMouseEvents.UnLockMouseEvent(ControlMouseEvents.En_typeLockMouse.full, null);
			
			ManagerRenderMenuClass.CloseRenderMenu();
		}
	}
}
