using UnityEngine;

/* Использовать как компонент-класс для объекта,
 который будет являться тем
 элементом меню магазина, при
 нажатии на котором будет появляться
 всплывающее диалоговое окно с запросом
 на покупку объекта магазина, 
 состоящее из двух кнопок с вариантами выбора 
 (купить/отказаться), 
 текст с названием объекта
 и информацией 
 об цене объекта в игровой валюте (монеты).

После завершения покупки объект магазина
 будет показан на своем месте в саду
 */
public class item_garden_shop_class : MonoBehaviour, IItemParameters {
	/*---------------------------------------*/
	public En_type_garden_item typeItem;
	public int priceItem;
	/*---------------------------------------*/
	[HideInInspector]
	public string title_xml_tag;
	//-------------------------------------
	/*--------------skin----------------*/
	public Sprite SpColor;
	public Sprite SpKontur;
	/*=======================================*/
	private string titleItem; //from xml
	//--------------------------------------
	private EnState state; //appear/disappear
	/// <summary>
	/// Seconds for a full fade between alpha 0 and 1.
	/// </summary>
	private const float def_time_appear = 0.4f;
	private bool b_item_bought; //bought or not
	private bool b_mouse_over_it;
	private float interval;
	private SpriteRenderer spRend; //сам спрайт, имеющий компонент SpriteRenderer
	private SpriteRenderer[] BufChildSpRend; //для задания параметров, например всем дочерним спрайтам элемента магазина, нужно сделать то же самое
	/*---------------------------------------*/
	private garden_shop_control_class Pgarden_shop_control_class;
	/*=======================================*/
	private enum EnState
	{
		/// <summary>
		/// appear and disappear are fades in progress; appeared and disappeared are at rest.
		/// </summary>
		s_appear,
		s_appeared,
		s_disappear,
		s_disappeared
	}
	//----------------------------------------
	// Use this for initialization
	void Start () 
	{
		// The start state must match b_item_bought. Bought items sit at appeared, others at
		// disappeared with the outline sprite.
		if (b_item_bought == true)
		{//в начале игры все объекты уже куплены
			state = EnState.s_appeared;
		} else
		{//в начале все якобы еще не куплены
			state = EnState.s_disappeared;
		}

		int i;
		int j = this.transform.childCount;
		if (j != 0)
		{
			BufChildSpRend = new SpriteRenderer[j];
			for (i=0; i<j; i++)
			{
				// Each child is expected to carry a SpriteRenderer; the loops below use every
				// entry with no null check.
				BufChildSpRend[i] = this.transform.GetChild(i).GetComponent<SpriteRenderer>();
				//проверим, покупал ли игрок объект, в зависимости от этого выключим его сейчас
				if (b_item_bought == false)
				{//объект этот еще не куплен, скрываем этот объект при старте
					BufChildSpRend[i].gameObject.SetActive(false);
				}
			}
		}

		spRend = this.GetComponent<SpriteRenderer>();
		if (b_item_bought == false)
		{
			spRend.sprite = SpKontur;
		}
		//------чтение тега ноды титула
		title_xml_tag = this.gameObject.name + "_title_tag";
		xml_processing.ReadTagFromXmlFile(En_typeXml.interfaces, title_xml_tag); //ищем тэг по имени
		if (xml_processing.GetLastXmlOperState() == true) 
		{
			titleItem = xml_processing.GetXmlAttrValue("name"); //from xml
		} else titleItem = string.Empty; //задать атрибут как пустой
		//------------------------
		Pgarden_shop_control_class = transform.parent.GetComponent<garden_shop_control_class>();
		//-------------------------------
	}
	//----------------------------------
	public int GetItemPrice()
	{
		return priceItem;
	}
	//---------------------------------
	public void ShowBoughtView()
	{
		// Only the first call acts. After it the state is appeared, and Update no longer fades
		// this item.
		if (b_item_bought == false)
		{
			b_item_bought = true;
			state = EnState.s_appeared;
			spRend.sprite = SpColor;
			spRend.color = Color.white;
			if (BufChildSpRend != null) 
			{
				int i;
				for (i=0; i<BufChildSpRend.Length; i++) 
				{
					BufChildSpRend[i].gameObject.SetActive(true);
					BufChildSpRend[i].color = Color.white;
				}
			}
		}
	}
	//----------------------------
	public int getHashCodeOfName()
	{
		// Keyed on the object name, so renaming the object changes this value.
		return this.gameObject.name.GetStableHashCode();
	}
	//-----------------------------
	public string getTitleItem()
	{
		return titleItem;
	}
	//-------------------------------
	public En_type_garden_item GetItemType()
	{
		return this.typeItem;
	}
	//------------------------------
	public bool IsBought()
	{
		return b_item_bought;
	}
	//------------------------------
	public void SetMouseOverIt(bool b_m_over)
	{
		b_mouse_over_it = b_m_over;
	}
	//-------------------------------------
	public bool IsMouseOverIt()
	{
		return b_mouse_over_it;
	}

	//-----------------------------
	public Vector3 GetItemPosition()
	{
		return this.transform.position;
	}
	//-----------------------------
	public void StartBuyEffect()
	{
		Vector3 PPos;
		// Converts the item's orthographic position into the effect's coordinates, keeping the
		// template's z.
		PPos = Pgarden_shop_control_class.ConvertOrthoWorldToPerspCoord(this.transform.position, Pgarden_shop_control_class.ObjBuyEffectTemplate.transform.position.z);
		GameObject obj = (GameObject)Instantiate(
			Pgarden_shop_control_class.ObjBuyEffectTemplate, PPos, Quaternion.identity);
		obj.SetActive(true);
	}
	//------------------------------
	public void ShowBoughtAtStart()
	{
		
	}
	//------------------------------
	public GameObject getGO()
	{
		return base.gameObject;
	}
	// Update is called once per frame
	void Update () 
	{
	// Hover fade, only for unbought items. Hovering fades the coloured sprite in over 0.4 s;
	// leaving fades it out and restores the outline.
	switch (state) 
		{
		case EnState.s_disappeared:
			if (b_item_bought == false)
			{//купили еще нет
				Color BufColor = Color.white;
				if (b_mouse_over_it == true)
				{
					// The fade starts at alpha 0 with the coloured sprite, so the outline does not
					// flash.
					BufColor.a = 0f;
					spRend.color = BufColor;
					if (BufChildSpRend != null) 
					{
						foreach (SpriteRenderer BufSpRend in BufChildSpRend) 
						{
							BufSpRend.color = BufColor;
						}
					}
					interval = 0f;
					spRend.sprite = SpColor;
					state = EnState.s_appear;
				}
			}
			break;
			
		case EnState.s_appear:
			interval += Time.deltaTime;
			float b = Mathf.Clamp01(interval/def_time_appear);
			Color BufColor2 = Color.white;
			if (b_mouse_over_it == true)
			{
				BufColor2.a = b;
				spRend.color = BufColor2;
				if (BufChildSpRend != null) 
				{
					foreach (SpriteRenderer BufSpRend in BufChildSpRend) 
					{
						BufSpRend.color = BufColor2;
					}
				}
				// Clamp01 returns exactly 1 once interval reaches 0.4, so this equality does end
				// the fade.
				if (b == 1f) 
				{
					state = EnState.s_appeared;
				}
			} else
			{
				// Reversing mid-fade keeps alpha continuous. At alpha 0.75 the interval becomes
				// 0.1, and the fade-out starts at 1 - 0.1/0.4 = 0.75.
				interval = def_time_appear*(1f-b);
				state = EnState.s_disappear;
			}
			break;
			
		case EnState.s_disappear:
			interval += Time.deltaTime;
			float c = Mathf.Clamp01(interval/def_time_appear);
			Color BufColor3 = Color.white;
			if (b_mouse_over_it == false)
			{
				
				BufColor3.a = 1f-c;
				spRend.color = BufColor3;
				if (BufChildSpRend != null) 
				{
					foreach (SpriteRenderer BufSpRend in BufChildSpRend) 
					{
						BufSpRend.color = BufColor3;
					}
				}
				if (c == 1f)
				{
					// Fully faded out: show the outline again at full alpha.
					spRend.sprite = SpKontur;
					BufColor3.a = 1f;
					spRend.color = BufColor3;
					if (BufChildSpRend != null) 
					{
						foreach (SpriteRenderer BufSpRend in BufChildSpRend) 
						{
							BufSpRend.color = BufColor3;
						}
					}
					state = EnState.s_disappeared;
				}
			} else
			{
				spRend.sprite = SpColor;
				// The same mirroring the other way. A fade-out at c 0.75 (alpha 0.25) gives
				// interval 0.1, so the fade-in resumes at 0.25.
				interval = def_time_appear*(1f-c);
				state = EnState.s_appear;
			}
			break;
			
		case EnState.s_appeared:
			// Bought items stay here for good; unbought ones start fading out once the pointer
			// leaves.
			if (b_item_bought == false)
			{//купили еще нет
				Color BufColor4 = Color.white;
				if (b_mouse_over_it == false)
				{
					
					BufColor4.a = 1f;
					spRend.color = BufColor4;
					if (BufChildSpRend != null) 
					{
						foreach (SpriteRenderer BufSpRend in BufChildSpRend) 
						{
							BufSpRend.color = BufColor4;
						}
					}
					interval = 0f;
					state = EnState.s_disappear;
				}
			}
			break; //конец
		}
	}
	//--------------------------------------------
	void OnMouseDown()
	{
		// The confirm dialog opens only if the item is affordable, not bought, and no dialog is
		// open; otherwise the click is ignored.
		if (ManagerMoneyControl.GetTotalValue() >= priceItem && b_item_bought == false &&
			Pgarden_shop_control_class.Pconfirm_buy_dialog_shop_class.IsAskBuyMenuOpened() == false)
		{
			Pgarden_shop_control_class.Pconfirm_buy_dialog_shop_class.ShowAskBuyMenu(this.gameObject);
		}
	}
	//-------------------------------------------//
}//-------------------------------------------//end of class
