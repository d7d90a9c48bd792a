/*
 * Runs the buy confirmation dialog. ShowAskBuyMenu moves it over the clicked item, activates the
 * Yes and No buttons, collects the renderers to fade and raises an appear request. Update runs a
 * closed, appearing, opened, disappearing state machine. In that machine it fades the alpha of the
 * dialog's sprite, its child sprites and four text meshes over 0.3 seconds. CloseAskBuyMenu only
 * raises a close request. These two request flags are the only link between the public calls and
 * Update. A request that arrives during a fade reverses it without a jump in alpha.
 * SaveNewBoughtItem records a purchase in the shared save list and in the owning shop's parallel
 * hash list.
 */
using UnityEngine;
using System;

public class confirm_buy_dialog_shop_class : MonoBehaviour {
	private enum En_state_menu {closed, appearing, opened, disappearing};
	public GameObject ObjBtnYes;
	public GameObject ObjBtnNo;
	public GameObject ObjTextQuestionAsk;
	public GameObject ObjTextItemAsk;
	
	public info_shop_table_control_class Pinfo_shop_table_control_class = null;
	/// <summary>
	/// The item the dialog is asking about; it is null once the fade-out finishes and is read by
	/// the Yes button.
	/// </summary>
	[HideInInspector] public GameObject ObjLastClicked;
	
	private En_state_menu state = En_state_menu.closed;
	private TextMesh tMeshAskBuy = null;
	private TextMesh tMeshItemBuy = null;
	/// <summary>
	/// Requests set by ShowAskBuyMenu and CloseAskBuyMenu; Update consumes them.
	/// </summary>
	private bool b_appearing = false;
	private bool b_disappering = false;
	private SpriteRenderer spRend;
	private SpriteRenderer []BufSpRends;
	private TextMesh []BufTextMeshs;
	
	/// <summary>
	/// Fade length in seconds, used for both fade-in and fade-out.
	/// </summary>
	private const float def_time_appear = 0.3f;
	private float interval;
	
	// Use this for initialization
	void Start () {
		tMeshAskBuy = ObjTextQuestionAsk.GetComponent<TextMesh>();
		tMeshItemBuy = ObjTextItemAsk.GetComponent<TextMesh>();
		
		xml_processing.ReadTagFromXmlFile(En_typeXml.interfaces, "ask_buy_shop_item");
		if (xml_processing.GetLastXmlOperState())	{
			tMeshAskBuy.text = xml_processing.GetXmlAttrValue("name");
		}
		else { tMeshAskBuy.text = string.Empty; }
		
		// Four slots, filled in ShowAskBuyMenu with the question, the item text, the Yes label and
		// the No label.
		BufTextMeshs = new TextMesh[4];
		spRend = GetComponent<SpriteRenderer>();
		state = En_state_menu.closed;
		
		gameObject.SetActive(false);
	}
	
    public void ShowAskBuyMenu(GameObject Objclicked) {
		// A second click on the item already being asked about does nothing; once ObjLastClicked
		// is reset after the fade-out, the same item can be asked again.
		if(!object.Equals(ObjLastClicked, Objclicked))
		{
			ObjBtnYes.SetActive(true);
			ObjBtnNo.SetActive(true);
			
			// The buttons are parented to the dialog so the search below picks up their sprites
			// and they fade with it; at full opacity they are unparented again.
			ObjBtnYes.transform.parent = transform;
			ObjBtnNo.transform.parent = transform;
			
		    // The true argument also collects renderers on inactive children.
		    BufSpRends = GetComponentsInChildren<SpriteRenderer>(true);
			BufTextMeshs[0] = tMeshAskBuy;
			BufTextMeshs[1] = tMeshItemBuy;
			BufTextMeshs[2] = ObjBtnYes.transform.GetChild(0).GetComponent<TextMesh>();
			BufTextMeshs[3] = ObjBtnNo.transform.GetChild(0).GetComponent<TextMesh>();
			
			ObjLastClicked = Objclicked;		
			Vector3 p_v3 = Objclicked.transform.position;
			// Keeps the dialog's own depth and takes only the item's x and y.
			p_v3.z = gameObject.transform.position.z;
			gameObject.transform.position = p_v3;
			gameObject.SetActive(true);
		
			// The title is read before FillBuyInfoTable runs below, so it is the text the table
			// held at the click, which is filled by the shop controllers' hover handling.
			tMeshItemBuy.text = Pinfo_shop_table_control_class.tMesh_TitleItem.text + "?";
			
			b_appearing = true;
			Pinfo_shop_table_control_class.FillBuyInfoTable(Objclicked.GetComponent<IItemParameters>());
		}
	}
	
	public void CloseAskBuyMenu() {
		// Ignored while a close request is pending or while the dialog is closed or already
		// disappearing.
		if(!b_disappering)
		{
			if((state != En_state_menu.closed) && (state != En_state_menu.disappearing))
			{
				b_disappering = true;
			}
		}
	}
	
	public bool IsAskBuyMenuOpened() {
		// A pending appear request counts as open, so hover handling and exit are blocked from the
		// click onward, before Update has started the fade.
		if((state == En_state_menu.appearing) ||
		   (state == En_state_menu.opened) ||
		   (b_appearing))
		{
			return true;
		}
		
		return false;
	}
	
	// Update is called once per frame
	void Update () {
		float interpolate;
		Color BufColor = Color.white;

		switch(state)
		{
		case En_state_menu.closed:
			if(b_appearing)
			{
				interval = 0f;
				// Everything starts fully transparent so the fade-in begins from zero.
				BufColor.a = 0f;
				spRend.color = BufColor;
				
				foreach(SpriteRenderer spRend_child in BufSpRends)				
				{
					spRend_child.color = BufColor;
				}
				
				foreach(TextMesh tMesh_child in BufTextMeshs)				
				{
					tMesh_child.color = BufColor;
				}
				
				state = En_state_menu.appearing;
			}
			else if(b_disappering)
			{
				b_appearing = false;
			}
			break;
		case En_state_menu.appearing:
			interval += Time.deltaTime;
			// Example: 0.15 s into the fade, alpha is 0.15 / 0.3 = 0.5.
			interpolate = Mathf.Clamp01(interval / def_time_appear);
			BufColor.a = interpolate;
			spRend.color = BufColor;
				
			foreach(SpriteRenderer spRend_child in BufSpRends)				
			{
				spRend_child.color = BufColor;
			}
				
			foreach(TextMesh tMesh_child in BufTextMeshs)				
			{
				tMesh_child.color = BufColor;
			}
			
			// Clamp01 returns exactly 1 once interval reaches 0.3, so the exact comparison is
			// reached.
			if(interpolate == 1f)
			{
				ObjBtnYes.transform.parent = null;
				ObjBtnNo.transform.parent = null;
				state = En_state_menu.opened;
				b_appearing = false;
			}
			else if(b_disappering)
			{
				// Reversal keeps alpha continuous. After 0.1 s of fade-in, alpha is 0.33. The
				// interval becomes 0.2, and the fade-out computes 1 − 0.2 / 0.3 = 0.33.
				interval = def_time_appear - interval;
				state = En_state_menu.disappearing;
				b_disappering = false;
				
				ObjBtnYes.transform.parent = transform;
				ObjBtnNo.transform.parent = transform;
			}
			break;
		case En_state_menu.opened:
		    if(b_disappering)
			{
				b_disappering = false;
				// A fade-out from full opacity starts at interval 0.
				interval = 0f;
				state = En_state_menu.disappearing;
				ObjBtnYes.transform.parent = transform;
				ObjBtnNo.transform.parent = transform;
			}
			break;
		case En_state_menu.disappearing:
			interval += Time.deltaTime;
			interpolate = Mathf.Clamp01(interval / def_time_appear);
			BufColor.a = 1f - interpolate;
			spRend.color = BufColor;
			
			foreach(SpriteRenderer spRend_child in BufSpRends)
			{
				spRend_child.color = BufColor;
			}
			
			foreach(TextMesh tMesh_child in BufTextMeshs)				
			{
				tMesh_child.color = BufColor;
			}
			
			if(interpolate == 1f)
			{
				state = En_state_menu.closed;
				// Deactivating stops Update until the next ShowAskBuyMenu, and clearing
				// ObjLastClicked lets the same item be offered again.
				gameObject.SetActive(false);
				ObjLastClicked = null;
			}
			else if(b_appearing)
			{
				b_appearing = false;
				// The same mirrored interval as at the fade-in reversal keeps the alpha unchanged
				// when turning back.
				interval = def_time_appear - interval;
				state = En_state_menu.appearing;
			}
			break;
		}
	}
	
	public void SaveNewBoughtItem(IItemParameters PI_ItParameters, int hash_place) {
		bool b_exist = false;
		int hash_save = 0;
		
		// The item's root object holds either a dog shop or a garden shop controller; the dog shop
		// is tried first.
		shop_dog_control_class Pshop_dog_control_class = PI_ItParameters.getGO().transform.root.GetComponent<shop_dog_control_class>();
		// Both shops build this list one entry per saved string, in save order, so index i here
		// matches ListBoughtItems[i] in the save struct.
		System.Collections.Generic.List<int> ListBoughtItemsInInt = (Pshop_dog_control_class != null) ? Pshop_dog_control_class.ListBoughtItemsInInt
			: PI_ItParameters.getGO().transform.root.GetComponent<garden_shop_control_class>().ListBoughtItemsInInt;
		int hashItem = PI_ItParameters.getHashCodeOfName();
		for(int i = 0; i < ListBoughtItemsInInt.Count; i++)
		{
			if(ListBoughtItemsInInt[i] == hashItem)
			{
				b_exist = true;
				hash_save = i;
				break;
			}
		}
		
		// Writes when the item is new, or when it exists and a nonzero place is given; an existing
		// item with place 0 is left alone, so a stored place is not erased.
		if(!b_exist ||
			((hash_place != 0) && b_exist))
		{
			string BufStrSave;
			if(hash_place == 0)
			{
				BufStrSave = hashItem.ToString();	
			}
			else
			{
				// Example: hash 1234 with place 56 is saved as "1234_56", and with place 0 as
				// "1234".
				BufStrSave = hashItem.ToString()+"_"+hash_place.ToString();
			}
			
			if(b_exist)
			{
				// Replaced in place; the int list already holds the same hash at this index.
				UserDefinedClass.PStructSave_shop.ListBoughtItems[hash_save] = BufStrSave;
			}
			else
			{
				UserDefinedClass.PStructSave_shop.ListBoughtItems.Add(BufStrSave);
				ListBoughtItemsInInt.Add(hashItem);
			}
		}
	}
}
