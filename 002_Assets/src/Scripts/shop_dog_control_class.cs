/*
 * Controls the dog shop. Start loads the shop save, hides the basket and waits one frame. It then
 * rebuilds the hash list and shows the bought view on every page-1 dog found in the save. A saved
 * entry whose place suffix matches a house on page 2 puts that dog's in-house object at the house
 * and writes its name plate. The first bought dog without a matching house is sent to the basket
 * and flies. Page 1 is slid in only when no dog flies. Update handles hover the same way as the
 * garden shop, and also triggers the bandit's welcome. ConvertOrthoWorldToPerspCoord matches the
 * garden shop's.
 */
using UnityEngine;
using System;
using System.Collections;
using System.Collections.Generic;

public class shop_dog_control_class : MonoBehaviour {
	public GameObject ObjBgPage1;
	public GameObject ObjBgPage2;
	public GameObject ObjBasket;
	public GameObject ObjParticBasketTemplate;
	public GameObject ObjParticleAtHomeTemplate;
	
	public bandit_control_shop_class Pbandit_control_shop_class;
	public info_shop_table_control_class Pinfo_shop_table_control_class;
	public confirm_buy_dialog_shop_class Pconfirm_buy_dialog_shop_class;
	public GameObject ObjBuyEffectTemplate;
	public Camera CamParticle;
	public GameObject ObjZamokEffTemplate;

	[HideInInspector] public List<int> ListBoughtItemsInInt;
	
	private move_pages_dog_shop_class Pmove_pages_dog_shop_class;
	private int layer_mask;
	private item_dog_set_shop_class PPrev_item_dog_set_shop_class = null;
	private ManagerGlobaLFunc PMClobalFunc;
	private Plane PPlaneEff;
	private bool b_open_page2 = false;
	
	// Use this for initialization
	IEnumerator Start () {
		// Limits the basket flight to one dog per scene load.
		bool b_already_flying = false;
		
		Pmove_pages_dog_shop_class = ObjBgPage1.GetComponent<move_pages_dog_shop_class>();
		bool b_exist = false;
		int hash_save = 0;
		house_dog_shop_class Pplacefound = null;
		
		layer_mask = 1 << LayerMask.NameToLayer("Add_Main");
		PMClobalFunc = ManagerGlobaLFunc.Instance;
		UserDefinedClass.PStructSave_shop = (StructSave_shop)PMClobalFunc.GetSaveSceneStruct("shop");
		
		PPlaneEff = new Plane(Vector3.forward, new Vector3(0f, 0f, 0f));
		
		ObjBasket.SetActive(false);
		ListBoughtItemsInInt = new List<int>();

		yield return null;
		// With an empty save nothing is restored, and page 1 slides in below.
		if(UserDefinedClass.PStructSave_shop.ListBoughtItems.Count != 0)
		{
			int i;
			string []Bufbuy = null;
			
			for(i = 0; i < UserDefinedClass.PStructSave_shop.ListBoughtItems.Count; i++)
			{
				Bufbuy = UserDefinedClass.PStructSave_shop.ListBoughtItems[i].Split('_');
				// Split always returns at least one element, so each saved string adds one hash
				// and the list stays index-aligned with the save list, which SaveNewBoughtItem
				// relies on.
				if(Bufbuy.Length != 0)
				{
					ListBoughtItemsInInt.Add(Int32.Parse(Bufbuy[0]));
				}
			}
			
			item_dog_set_shop_class []BufChildrenItems = ObjBgPage1.GetComponentsInChildren<item_dog_set_shop_class>();
			house_dog_shop_class []BufChildrenHousePlaces = ObjBgPage2.GetComponentsInChildren<house_dog_shop_class>();
			
			foreach(item_dog_set_shop_class Pfound_item_dog_set_shop_class in BufChildrenItems)
			{
				int hashItem = Pfound_item_dog_set_shop_class.getHashCodeOfName();
				
				b_exist = false;
				
				// The loop stops after the match, so Bufbuy still holds the matching entry's parts
				// for the place check further down.
				for(i = 0; (i < UserDefinedClass.PStructSave_shop.ListBoughtItems.Count) && !b_exist; i++)
				{
					Bufbuy = UserDefinedClass.PStructSave_shop.ListBoughtItems[i].Split('_');
					if(Bufbuy.Length != 0)
					{
						hash_save = Int32.Parse(Bufbuy[0]);
					}
					if(hash_save == hashItem)
					{
						b_exist = true;
					}
				}
				
				if(b_exist)
				{
					Pfound_item_dog_set_shop_class.ShowBoughtView();
					Pfound_item_dog_set_shop_class.ShowBoughtAtStart();
					b_exist = false;
					
					// A second part is the house's hash, e.g. "1234_56" means dog 1234 lives in
					// house 56.
					if(Bufbuy.Length > 1)
					{
						// Int32.Parse throws if the place part is not a number.
						hash_save = Int32.Parse(Bufbuy[1]);
						
						foreach(house_dog_shop_class Pfoundhouse_dog_shop_class in BufChildrenHousePlaces)
						{
							hashItem = Pfoundhouse_dog_shop_class.getHashCodeOfName();
							if(hash_save == hashItem)
							{
								b_exist = true;
								Pplacefound = Pfoundhouse_dog_shop_class;
								break;
							}
						}
						
						if(b_exist)
						{
							// The occupied house gets the dog object at its position, the dog's
							// title on its plate, and its sprite hidden.
							Pfound_item_dog_set_shop_class.ObjDogInHouse.transform.position = Pplacefound.transform.position;
							Pfound_item_dog_set_shop_class.ObjDogInHouse.SetActive(true);
							
							Pplacefound.ObjTextNamePlate.GetComponent<TextMesh>().text = Pfound_item_dog_set_shop_class.getTitleItem();
							Pplacefound.gameObject.GetComponent<button_chang_img_behav>().SetInActive(false);
							Pplacefound.gameObject.GetComponent<SpriteRenderer>().enabled = false;
						}
						else
						{
							// Bought dogs without a valid house after the first stay bought but
							// get neither a house nor a flight.
							if(!b_already_flying)
							{
								b_already_flying = true;
								Pfound_item_dog_set_shop_class.SetDogInBasketAndFly();
								b_open_page2 = true;
							}
						}
					}
					else
					{
						if(!b_already_flying)
						{
							b_already_flying = true;
							Pfound_item_dog_set_shop_class.SetDogInBasketAndFly();
							b_open_page2 = true;
						}
					}
				}
			}
		}
		
		// The slide is requested at speed 13; after a dog is sent flying it is not started here.
		if(!b_open_page2)
		{
			Pmove_pages_dog_shop_class.ShowDogShopPage1(13f);
		}
	}
	
	// Update is called once per frame
	void Update () {
		// Hover is ignored while the dialog is appearing, open or requested.
		if(!Pconfirm_buy_dialog_shop_class.IsAskBuyMenuOpened())
		{
			Vector3 tmpmouse = Camera.main.ScreenToWorldPoint(Input.mousePosition);
			
			Collider2D BufCportal = Physics2D.OverlapPoint((Vector2)tmpmouse, layer_mask, 0.0f, 200.0f);
			if (BufCportal != null)
			{
				item_dog_set_shop_class Pitem_dog_set_shop_class = BufCportal.GetComponent<item_dog_set_shop_class>();
				if(Pitem_dog_set_shop_class != null)
				{
					if(!Pitem_dog_set_shop_class.IsMouseOverIt())
					{
						// This shop fills the table from the title and price, while the garden
						// shop passes the item itself.
						Pinfo_shop_table_control_class.FillBuyInfoTable(Pitem_dog_set_shop_class.getTitleItem(),
								                                        Pitem_dog_set_shop_class.priceItem);
						if(!Pitem_dog_set_shop_class.IsBought())
						{
							Pitem_dog_set_shop_class.SetMouseOverIt(true);
							// The welcome is triggered only when hover begins on an unbought dog.
							Pbandit_control_shop_class.SetWellcome();
						}
					}
					
					if(PPrev_item_dog_set_shop_class != null)
					{
						if(PPrev_item_dog_set_shop_class != Pitem_dog_set_shop_class)
						{
							PPrev_item_dog_set_shop_class.SetMouseOverIt(false);
						}
					}
					
					PPrev_item_dog_set_shop_class = Pitem_dog_set_shop_class;
				}
				else
				{
					if(PPrev_item_dog_set_shop_class != null)
					{
						PPrev_item_dog_set_shop_class.SetMouseOverIt(false);
						Pinfo_shop_table_control_class.FillBuyInfoTable(null);
						PPrev_item_dog_set_shop_class = null;
					}
				}
			}
			else
			{
				if(PPrev_item_dog_set_shop_class != null)
				{
					PPrev_item_dog_set_shop_class.SetMouseOverIt(false);
					PPrev_item_dog_set_shop_class = null;
					Pinfo_shop_table_control_class.FillBuyInfoTable(null);
				}
			}
		}
	}
	
	/// <summary>
	/// Same projection as the garden shop: main-camera screen point, particle-camera ray, plane at
	/// z = z_persp_pos.
	/// </summary>
	public Vector3 ConvertOrthoWorldToPerspCoord(Vector3 pos_world_ort_v3, float z_persp_pos)
	{
		Vector3 pos_cor_in_screen_v3;
		pos_cor_in_screen_v3 = Camera.main.WorldToScreenPoint(pos_world_ort_v3);
		float enter;
		PPlaneEff.SetNormalAndPosition(Vector3.forward, new Vector3(0f, 0f, z_persp_pos));
		Ray ray = CamParticle.ScreenPointToRay(pos_cor_in_screen_v3);
		PPlaneEff.Raycast(ray, out enter);
		pos_cor_in_screen_v3 = ray.GetPoint(enter);
		
		return pos_cor_in_screen_v3;
	}
}
