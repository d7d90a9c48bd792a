/*
 * Fills a shop info panel. Start loads two heading captions from the interfaces XML and blanks the
 * item texts. Each FillBuyInfoTable call then shows an item's title and price, and picks the
 * can-buy or cannot-buy sprite by comparing the price with ManagerMoneyControl's total. The
 * IItemParameters overload also sets the currency sprite, and the string overload leaves it
 * unchanged.
 */
using UnityEngine;

public class info_shop_table_control_class : MonoBehaviour {
	/*---------------------------------------*/
	public SpriteRenderer spRendBuyAccess;
	public SpriteRenderer spRendTypeItemMoney;
	/*---------------------------------------*/
	public Sprite sprite_CanBuy;
	public Sprite sprite_CanNotBuy;
	public Sprite sprite_MoneyUsd;
	public Sprite sprite_MoneyCrystall;
	/*---------------------------------------*/
	public TextMesh tMesh_TitleOfTitleItem;
	public TextMesh tMesh_TitleItem;
	/*---------------------------------------*/
	public TextMesh tMesh_TitleOfPriceItem;
	public TextMesh tMesh_PriceItem;
	/*=======================================*/
	void Start () 
	{
		// The state check and the attribute fetch read the result of this call. A missing tag
		// leaves the heading empty.
		xml_processing.ReadTagFromXmlFile(En_typeXml.interfaces, "title_of_title_shop_item");
		if (xml_processing.GetLastXmlOperState() == true) 
		{
			tMesh_TitleOfTitleItem.text = xml_processing.GetXmlAttrValue("name");
		} else tMesh_TitleOfTitleItem.text = string.Empty; //no text

		xml_processing.ReadTagFromXmlFile(En_typeXml.interfaces, "title_of_price_shop_item");
		if (xml_processing.GetLastXmlOperState() == true) 
		{
			tMesh_TitleOfPriceItem.text = xml_processing.GetXmlAttrValue("name");
		} else tMesh_TitleOfPriceItem.text = string.Empty; //no text

		tMesh_TitleItem.text = string.Empty; //no text
		tMesh_PriceItem.text = string.Empty; //no text
	}
	//---------------------------------
	public void FillBuyInfoTable(IItemParameters PIItemParameters)
	{
		// A null item clears only the two item texts; both sprite renderers stay enabled and keep
		// their last sprites.
		if (PIItemParameters != null) 
		{
			spRendBuyAccess.enabled = true;
			spRendTypeItemMoney.enabled = true;
			tMesh_TitleItem.text = PIItemParameters.getTitleItem();

			tMesh_PriceItem.text = PIItemParameters.GetItemPrice().ToString();

			// An equal amount counts as affordable: with a total of 100, a price of 100 shows
			// sprite_CanBuy and a price of 101 shows sprite_CanNotBuy.
			if (ManagerMoneyControl.GetTotalValue() >= PIItemParameters.GetItemPrice())
			{
				spRendBuyAccess.sprite = sprite_CanBuy;
			} else spRendBuyAccess.sprite = sprite_CanNotBuy;

			// Only type_garden_item_usd gets the dollar sprite; every other type shows the crystal
			// one.
			if (PIItemParameters.GetItemType() == En_type_garden_item.type_garden_item_usd)
			{
				spRendTypeItemMoney.sprite = sprite_MoneyUsd;
			} else spRendTypeItemMoney.sprite = sprite_MoneyCrystall;
		} else
		{//clear info buy table
			tMesh_TitleItem.text = string.Empty; //no text
			tMesh_PriceItem.text = string.Empty; //no text
		}
	}
	//---------------------------------
	public void FillBuyInfoTable(string titleItem, int priceItem)
	{
		spRendBuyAccess.enabled = true;
		spRendTypeItemMoney.enabled = true;
		tMesh_TitleItem.text = titleItem;
		
		tMesh_PriceItem.text = priceItem.ToString();
		
		if (ManagerMoneyControl.GetTotalValue() >= priceItem)
		{
			spRendBuyAccess.sprite = sprite_CanBuy;
		} else spRendBuyAccess.sprite = sprite_CanNotBuy;
	}
	//=======================================
}//------------------end of class
