/*
 * Drives the inventory map button, which can also be switched to act as a skip button for
 * hidden-object scenes. On start it builds a button definition from atlas 13 with the map sprite
 * names and an XML caption. It initialises the image/font and scale components, registers the
 * object with both the inventory and the global manager, and keeps it across scene loads.
 * SetBtnOperateAsSkipHog rebuilds the definition for atlas 15 with the skip names and caption, or
 * restores the map look. It only does so when the requested mode differs from the
 * b_operate_skip_hog flag. The click handler reads the same flag to decide between opening the map
 * and calling the skip handler.
 */
using UnityEngine;
using System.Collections;

public class btn_map_inv_class : MonoBehaviour {
	
	public Sprite SpriteNorm_map;
	public Sprite SpriteHover_map;
	public Sprite SpritePressed_map;
	public Sprite SpriteInActive_map;
	
	ManagerGlobaLFunc PMClobalFunc = null;
	/// <summary>
	/// True while the button acts as the skip button. Only SetBtnOperateAsSkipHog changes it, and
	/// mOnMouseDown branches on it.
	/// </summary>
	bool b_operate_skip_hog = false;

	void Start () {

		PMClobalFunc = ManagerGlobaLFunc.Instance;

		StructDefineGuiBtnWithFont StrMyButtonDef;

		StrMyButtonDef.SpriteNorm 		= SpriteNorm_map;
		StrMyButtonDef.SpriteHover 		= SpriteHover_map;
		StrMyButtonDef.SpritePressed 	= SpritePressed_map;
		StrMyButtonDef.SpriteInActive 	= SpriteInActive_map;

		buttonfont_chang_img_behav buttonfont_chang_img_comp;
		buttonfont_chang_img_comp = gameObject.GetComponent<buttonfont_chang_img_behav>();
		button_scale_behav button_scale_comp;
		button_scale_comp = gameObject.GetComponent<button_scale_behav>();

		// Atlas 13 holds the map images, and the skip mode below switches to atlas 15.
		StrMyButtonDef.numAtlas = 13;
		StrMyButtonDef.nameNorm = "inv_map";
		StrMyButtonDef.nameHover = "inv_map_h";
		StrMyButtonDef.namePressed = "inv_map_d";
		StrMyButtonDef.nameInActive = "inv_map_i";
		StrMyButtonDef.characterSize = 0.1f;
		StrMyButtonDef.ColorHover = Color.white;
		StrMyButtonDef.ColorInActive = Color.white;
		StrMyButtonDef.ColorNormal = Color.white;
		StrMyButtonDef.ColorPressed = Color.white;
		StrMyButtonDef.fontSize = 24;
		StrMyButtonDef.fontStyle = FontStyle.Bold;
		StrMyButtonDef.bCopyTag = false;
		StrMyButtonDef.bMakeAsChild = true;
		StrMyButtonDef.fontTemplateType = En_typeFontTemplate.georgia_font;
		StrMyButtonDef.textRotation = Quaternion.Euler( 0.0f, 0.0f, 10.2f );
		StrMyButtonDef.posOffset = new Vector3 (0.1f,0.0f,0f);
		xml_processing.ReadTagFromXmlFile (En_typeXml.interfaces, "btn_map_inventory");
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

		// The same object is registered with two managers, so both can reach the button.
		InventoryGlobFuncClass.SetReferenceBtnMap (gameObject);
		PMClobalFunc.SetReferenceObjBtnMap (gameObject);

		DontDestroyOnLoad (gameObject);
	}

	/// <summary>
	/// Nothing happens when the requested mode equals the current flag. For example, the calls
	/// true, true, false rebuild the button for skip, do nothing, then rebuild it back to the map.
	/// </summary>
	public void SetBtnOperateAsSkipHog(bool asSkipHog)
	{
		// Start keeps this component only in a local, so it is fetched again on every call.
		buttonfont_chang_img_behav 	buttonfont_chang_img_comp = gameObject.GetComponent<buttonfont_chang_img_behav>();
		StructDefineGuiBtnWithFont StrMyButtonDef;
		if (asSkipHog)
		{
			if (!b_operate_skip_hog)
			{
				b_operate_skip_hog = true;
				// Skip mode keeps the four map sprite fields, and only the atlas number, sprite
				// names and caption change.
				StrMyButtonDef.SpriteNorm 		= SpriteNorm_map;
				StrMyButtonDef.SpriteHover 		= SpriteHover_map;
				StrMyButtonDef.SpritePressed 	= SpritePressed_map;
				StrMyButtonDef.SpriteInActive 	= SpriteInActive_map;
				
				StrMyButtonDef.numAtlas = 15;
				StrMyButtonDef.nameNorm = "hog_skip";
				StrMyButtonDef.nameHover = "hog_skip_h";
				StrMyButtonDef.namePressed = "hog_skip_d";
				StrMyButtonDef.nameInActive = "hog_skip_i";
				StrMyButtonDef.characterSize = 0.1f;
				StrMyButtonDef.ColorHover = Color.white;
				StrMyButtonDef.ColorInActive = Color.white;
				StrMyButtonDef.ColorNormal = Color.white;
				StrMyButtonDef.ColorPressed = Color.white;
				StrMyButtonDef.fontSize = 24;
				StrMyButtonDef.fontStyle = FontStyle.Bold;
				StrMyButtonDef.bCopyTag = false;
				StrMyButtonDef.bMakeAsChild = true;
				StrMyButtonDef.fontTemplateType = En_typeFontTemplate.georgia_font;
				// This rotation is 10.5 in both branches, while Start uses 10.2, so after one
				// switch and back the caption stays at 10.5.
				StrMyButtonDef.textRotation = Quaternion.Euler( 0.0f, 0.0f, 10.5f );
				StrMyButtonDef.posOffset = new Vector3 (0.1f,0f,0f);
				xml_processing.ReadTagFromXmlFile (En_typeXml.interfaces, "btn_skip_hog_inventory");
				if (xml_processing.GetLastXmlOperState ())
				{
					StrMyButtonDef.Text = xml_processing.GetXmlAttrValue("name");
				}
				else
				{
					StrMyButtonDef.Text = string.Empty;
				}
				// Only the image/font component is reinitialised here, and the scale settings from
				// Start are left as they are.
				buttonfont_chang_img_comp.InitMyButton(StrMyButtonDef);
			}
		}
		else
		{
			if (b_operate_skip_hog)
			{
				b_operate_skip_hog = false;
				StrMyButtonDef.SpriteNorm 		= SpriteNorm_map;
				StrMyButtonDef.SpriteHover 		= SpriteHover_map;
				StrMyButtonDef.SpritePressed 	= SpritePressed_map;
				StrMyButtonDef.SpriteInActive 	= SpriteInActive_map;
				
				StrMyButtonDef.numAtlas = 13;
				StrMyButtonDef.nameNorm = "inv_map";
				StrMyButtonDef.nameHover = "inv_map_h";
				StrMyButtonDef.namePressed = "inv_map_d";
				StrMyButtonDef.nameInActive = "inv_map_i";
				StrMyButtonDef.characterSize = 0.1f;
				StrMyButtonDef.ColorHover = Color.white;
				StrMyButtonDef.ColorInActive = Color.white;
				StrMyButtonDef.ColorNormal = Color.white;
				StrMyButtonDef.ColorPressed = Color.white;
				StrMyButtonDef.fontSize = 24;
				StrMyButtonDef.fontStyle = FontStyle.Bold;
				StrMyButtonDef.bCopyTag = false;
				StrMyButtonDef.bMakeAsChild = true;
				StrMyButtonDef.fontTemplateType = En_typeFontTemplate.georgia_font;
				StrMyButtonDef.textRotation = Quaternion.Euler( 0.0f, 0.0f, 10.5f );
				StrMyButtonDef.posOffset = new Vector3 (0.1f,0f,0f);
				// Returning to map mode reads the same XML tag as Start, so the original caption
				// comes back.
				xml_processing.ReadTagFromXmlFile (En_typeXml.interfaces, "btn_map_inventory");
				if (xml_processing.GetLastXmlOperState ())
				{
					StrMyButtonDef.Text = xml_processing.GetXmlAttrValue("name");
				}
				else
				{
					StrMyButtonDef.Text = string.Empty;
				}
				buttonfont_chang_img_comp.InitMyButton(StrMyButtonDef);
			}
		}

	}

	void mOnMouseDown()
	{
		Debug.Log ("in mOnMouseDown " + gameObject.name);
		ManagerSound.PlaySound("click_button", 2);

		// In map mode the map opens only if the interface mask allows it and the map is flagged as
		// opened first. In skip mode the click goes straight to the skip handler without any mask
		// check.
		if (!b_operate_skip_hog)
		{
			if (ManagerGlobaLFunc.CanOpenInterface(En_maskInterface.map))
			{
				ManagerGlobaLFunc.SetMaskOpenedInterface(true, En_maskInterface.map);
				ManagerMap.OpenMap();
			}
		}
		else
		{
			ManagerGlobaLFunc.PressingBtnSkipHogHandler();
		}
	}

	/// <summary>
	/// Opens the map after waiting two frames.
	/// </summary>
	IEnumerator StartOpenMap()
	{
		yield return null;
		yield return null;
		ManagerMap.OpenMap();
	}

}
