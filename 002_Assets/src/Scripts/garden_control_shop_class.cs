/*
 * Controls the garden shop. Start loads the shop save struct into the shared UserDefinedClass
 * field and waits one frame. It then parses each saved entry's part before '_' into a hash list
 * and shows the bought view on matching child items. While the confirmation dialog is not open,
 * Update finds the item under the mouse with a 2D point test. It then sets that item's hover flag,
 * fills the info table and clears the previous item. ConvertOrthoWorldToPerspCoord maps a point
 * seen by the main camera to the same screen spot on a z-plane seen by the particle camera.
 */
using UnityEngine;
using System.Collections;
using System.Collections.Generic;

public class garden_shop_control_class : MonoBehaviour {
	public info_shop_table_control_class Pinfo_shop_table_control_class;
	public confirm_buy_dialog_shop_class Pconfirm_buy_dialog_shop_class;
	public GameObject ObjBuyEffectTemplate;
	public Camera CamParticle;
	
	[HideInInspector] public List<int> ListBoughtItemsInInt;
	
	private int layer_mask;
	private item_garden_shop_class PPrev_item_garden_shop_class = null;
	private ManagerGlobaLFunc PMClobalFunc;
	private Plane PPlaneEff;
	
	// Use this for initialization
	IEnumerator Start () {
		// Bitmask with only the "Add_Main" layer's bit set.
		layer_mask = 1 << LayerMask.NameToLayer("Add_Main");
		PMClobalFunc = ManagerGlobaLFunc.Instance;
		UserDefinedClass.PStructSave_shop = (StructSave_shop)PMClobalFunc.GetSaveSceneStruct("shop");
		PPlaneEff = new Plane(Vector3.forward, new Vector3(0f, 0f, 0f));
		ListBoughtItemsInInt = new List<int>();

		// The rest runs a frame later, after the Start methods of the scene's initially active
		// objects.
		yield return null;
		foreach(string strBought in UserDefinedClass.PStructSave_shop.ListBoughtItems)
		{
			// Example: "1234_56" adds 1234; int.Parse throws if the prefix is not a number.
			ListBoughtItemsInInt.Add(int.Parse(strBought.Split('_')[0]));
		}
		foreach(item_garden_shop_class Pitem_garden_shop_class in GetComponentsInChildren<item_garden_shop_class>())
		{
			if(ListBoughtItemsInInt.Contains(Pitem_garden_shop_class.getHashCodeOfName()))
			{
				Pitem_garden_shop_class.ShowBoughtView();
			}
		}
	}
	
	// Update is called once per frame
	void Update () {
		if(!Pconfirm_buy_dialog_shop_class.IsAskBuyMenuOpened())
		{
			Vector3 tmpmouse = Camera.main.ScreenToWorldPoint(Input.mousePosition);
			// Only colliders in the mask with depth between 0 and 200 are hit.
			Collider2D BufCportal = Physics2D.OverlapPoint((Vector2)tmpmouse, layer_mask, 0.0f, 200.0f);
			if (BufCportal != null)
			{
				item_garden_shop_class Pitem_garden_shop_class = BufCportal.GetComponent<item_garden_shop_class>();
				if(Pitem_garden_shop_class != null)
				{
					// The table is filled when hover begins. Bought items never get the hover
					// flag, so while the mouse stays over one the table is filled again each
					// frame.
					if(!Pitem_garden_shop_class.IsMouseOverIt())
					{
						Pinfo_shop_table_control_class.FillBuyInfoTable(Pitem_garden_shop_class);
						
						if(!Pitem_garden_shop_class.IsBought())
						{
							Pitem_garden_shop_class.SetMouseOverIt(true);
						}
					}
					
					if(PPrev_item_garden_shop_class != null)
					{
						// The previous item loses hover only when the mouse has moved to a
						// different item.
						if(PPrev_item_garden_shop_class != Pitem_garden_shop_class)
						{
							PPrev_item_garden_shop_class.SetMouseOverIt(false);
						}
					}
					
					PPrev_item_garden_shop_class = Pitem_garden_shop_class;
				}
				else
				{
					if(PPrev_item_garden_shop_class != null)
					{
						PPrev_item_garden_shop_class.SetMouseOverIt(false);
						Pinfo_shop_table_control_class.FillBuyInfoTable(null);
						PPrev_item_garden_shop_class = null;
					}
				}
			}
			else
			{
				if(PPrev_item_garden_shop_class != null)
				{
					PPrev_item_garden_shop_class.SetMouseOverIt(false);
					PPrev_item_garden_shop_class = null;
					Pinfo_shop_table_control_class.FillBuyInfoTable(null);
				}
			}
		}
	}
	
	/// <summary>
	/// Projects the world point to screen pixels with the main camera. It then casts a ray from the
	/// particle camera through that pixel and returns where the ray meets the plane z =
	/// z_persp_pos.
	/// </summary>
	public Vector3 ConvertOrthoWorldToPerspCoord(Vector3 pos_world_ort_v3, float z_persp_pos)
	{
		Vector3 pos_cor_in_screen_v3 = Camera.main.WorldToScreenPoint(pos_world_ort_v3);
		float enter;
		PPlaneEff.SetNormalAndPosition(Vector3.forward, new Vector3(0f, 0f, z_persp_pos));
		Ray ray = CamParticle.ScreenPointToRay(pos_cor_in_screen_v3);
		PPlaneEff.Raycast(ray, out enter);
		pos_cor_in_screen_v3 = ray.GetPoint(enter);
		
		return pos_cor_in_screen_v3;
	}
}
