/*
 * Represents one buyable pet in the shop and runs its animated purchase. Start reads the title
 * from the shop XML and hides the glow, basket pet and house pet. Update runs a hover glow state
 * machine that also scales the lock, and a click opens the buy confirmation when affordable.
 * StartBuyEffect runs under a full mouse lock: money animation, lock fade, grid cross-fade, pet
 * into basket, page 2, then the basket flies, and the basket and house finish the sequence.
 * SetDogInBasketAndFly skips straight to the flight, and ShowBoughtAtStart shows the bought look
 * without animation.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

public class item_dog_set_shop_class : MonoBehaviour, IItemParameters
{
    private const float def_time_appear = 0.3f;
    public GameObject ObjDog;
    public GameObject ObjDogGlow;
    public GameObject ObjDogZamok;
    public GameObject ObjGridClosed;
    public GameObject ObjDogInBasket;
    public GameObject ObjDogInHouse;
    public GameObject ObjHouseOfDog;
    public GameObject ObjGridOpened;

    public Vector3 pos_basket_v3;

    private string title_xml_tag;
    private string titleItem;
    public int priceItem;
    private bool b_item_bought = false;
    private bool b_mouse_over_it;
    private SpriteRenderer spRendGlow;
    private Transform transfZamok;
    private zamok_dogshop_class Pzamok_dogshop_class;
    private bandit_control_shop_class Pbandit_control_shop_class;

    float interval;
    /// <summary>
    /// The glow states are fading in, fully shown, fading out and hidden; Update moves between them
    /// using the hover flag.
    /// </summary>
    private enum EnState { s_appear, s_appeared, s_disappear, s_disappeared };
    EnState state;

    private shop_dog_control_class Pshop_dog_control_class;

    void Start()
    {
        // The tag comes from the object name, so an item named "dog3" reads "shop_dog3_title_tag";
        // a failed read leaves the title empty.
        title_xml_tag = "shop_" + name + "_title_tag";
        xml_processing.ReadTagFromXmlFile(En_typeXml.shop, title_xml_tag);
        if (xml_processing.GetLastXmlOperState())
            titleItem = xml_processing.GetXmlAttrValue("name");
        else
            titleItem = string.Empty;

        Pshop_dog_control_class = transform.root.GetComponent<shop_dog_control_class>();
        spRendGlow = ObjDogGlow.GetComponent<SpriteRenderer>();
        // The glow starts transparent and inactive, and Update activates it on the first hover.
        spRendGlow.color = new Color(1f, 1f, 1f, 0f);
        ObjDogGlow.SetActive(false);

        // The item must be a direct child of the object that carries move_pages_dog_shop_class.
        Pbandit_control_shop_class = transform.parent.GetComponent<move_pages_dog_shop_class>().Pbandit_control_shop_class;

        transfZamok = ObjDogZamok.transform;
        Pzamok_dogshop_class = ObjDogZamok.GetComponent<zamok_dogshop_class>();
        state = EnState.s_disappeared;

        ObjDogInBasket.SetActive(false);
        ObjDogInHouse.SetActive(false);
    }

    public int getHashCodeOfName()
    {
        return gameObject.name.GetStableHashCode();
    }

    public string getTitleItem()
    {
        return titleItem;
    }

    public int GetItemPrice()
    {
        return priceItem;
    }

    public En_type_garden_item GetItemType()
    {
        // Every item of this class reports the same type.
        return En_type_garden_item.type0_usd;
    }

    public bool IsBought()
    {
        return b_item_bought;
    }

    public void ShowBoughtView()
    {
        // Only sets the flag. Update then stops starting the glow, and a running fade-out ends
        // even while the mouse is over the item.
        b_item_bought = true;
    }

    public void SetMouseOverIt(bool b_m_over)
    {
        b_mouse_over_it = b_m_over;
    }

    public bool IsMouseOverIt()
    {
        return b_mouse_over_it;
    }

    public Vector3 GetItemPosition()
    {
        return transform.position;
    }

    public void StartBuyEffect()
    {
        StartCoroutine(DelayedSecondPartBuyEffect());
    }

    public void ShowBoughtAtStart()
    {
        ObjDog.SetActive(false);
        ObjDogGlow.SetActive(false);
        ObjDogZamok.SetActive(false);
        ObjGridClosed.SetActive(false);
        ObjGridOpened.SetActive(true);
        // Turning the collider off also stops OnMouseDown from firing on this item.
        GetComponent<Collider2D>().enabled = false;
    }

    public GameObject getGO()
    {
        return gameObject;
    }

    IEnumerator DelayedSecondPartBuyEffect()
    {
        SpriteRenderer spRendZamok = ObjDogZamok.GetComponent<SpriteRenderer>();
        SpriteRenderer spRendGridClosed = ObjGridClosed.GetComponent<SpriteRenderer>();
        SpriteRenderer spRendBasket = Pshop_dog_control_class.ObjBasket.GetComponent<SpriteRenderer>();
        SpriteRenderer spRendDogInBasket = ObjDogInBasket.GetComponent<SpriteRenderer>();
        SpriteRenderer spRendDog = ObjDog.GetComponent<SpriteRenderer>();
        SpriteRenderer spRendGridOpened = ObjGridOpened.GetComponent<SpriteRenderer>();
        float interv = 0f;

        // basket_shop_dog_class releases this lock after the pet reaches its house, so clicks stay
        // blocked for the whole sequence.
        ControlMouseEvents.LockMouseEvent(ControlMouseEvents.En_typeLockMouse.full, null);
        ManagerSound.PlaySound("monety", 2);

        Pbandit_control_shop_class.SetMoneyFalling();

        yield return new WaitForSeconds(0.4f);
        // Each effect is placed through ConvertOrthoWorldToPerspCoord at its own template's z.
        Vector3 pos_v3 = Pshop_dog_control_class.ConvertOrthoWorldToPerspCoord(ObjDogZamok.transform.position,
                                                                   Pshop_dog_control_class.ObjZamokEffTemplate.transform.position.z);
        GameObject objParticleClone = Instantiate(Pshop_dog_control_class.ObjZamokEffTemplate, pos_v3, Quaternion.identity);
        objParticleClone.SetActive(true);

        Pzamok_dogshop_class.startScale(false);

        float koef = 0f;
        ManagerSound.PlaySound("kletka", 2);
        // koef is computed before interv advances, so the first pass keeps full alpha. The loop
        // ends on the frame after 0.4 s, when Clamp01 returns exactly 1.
        while (koef < 1f)
        {
            koef = Mathf.Clamp01(interv / 0.4f);
            Color ccol = spRendZamok.color;
            ccol.a = 1f - koef;
            spRendZamok.color = ccol;
            yield return null;
            interv += Time.deltaTime;
        }
        ObjDogZamok.SetActive(false);
        // Forces the glow into a fade-out from the start. If b_item_bought is not yet set and the
        // mouse is still over the item, Update sends the glow back to fading in.
        state = EnState.s_disappear;
        interval = 0;

        yield return new WaitForSeconds(0.4f);
        pos_v3 = Pshop_dog_control_class.ConvertOrthoWorldToPerspCoord(transform.position, Pshop_dog_control_class.ObjBuyEffectTemplate.transform.position.z);
        objParticleClone = Instantiate(Pshop_dog_control_class.ObjBuyEffectTemplate, pos_v3, Quaternion.identity);
        objParticleClone.SetActive(true);

        pos_v3 = Pshop_dog_control_class.ConvertOrthoWorldToPerspCoord(transform.position, Pshop_dog_control_class.ObjParticBasketTemplate.transform.position.z);
        GameObject objParticleClone2 = Instantiate(Pshop_dog_control_class.ObjParticBasketTemplate, pos_v3, Quaternion.identity);
        objParticleClone2.SetActive(true);

        interv = 0f;
        koef = 0f;
        // The open grid is activated before the cross-fade so both grids show while their alphas
        // swap.
        ObjGridOpened.SetActive(true);
        while (koef < 1f)
        {
            koef = Mathf.Clamp01(interv / 0.4f);
            // Both grid colours take the closed grid's RGB; only alpha changes.
            Color ccol = spRendGridClosed.color;
            ccol.a = 1f - koef;
            spRendGridClosed.color = ccol;
            ccol.a = koef;
            spRendGridOpened.color = ccol;
            yield return null;
            interv += Time.deltaTime;
        }
        ObjGridClosed.SetActive(false);

        yield return new WaitForSeconds(0.5f);
        interv = 0f;
        koef = 0f;
        // Moves the shared basket to this item's own spot before it appears.
        Pshop_dog_control_class.ObjBasket.transform.position = pos_basket_v3;
        Pshop_dog_control_class.ObjBasket.SetActive(true);
        ObjDogInBasket.SetActive(true);

        // Parenting the pet into the basket makes it fly with the basket. house_dog_shop_class
        // relies on this child and reads it with GetChild(0).
        ObjDogInBasket.transform.SetParent(Pshop_dog_control_class.ObjBasket.transform);
        ObjDogInBasket.transform.localPosition = new Vector3(-0.075f, 0.925f, -2f);
        while (koef < 1f)
        {
            koef = Mathf.Clamp01(interv / 0.7f);
            // The basket and its pet fade in over 0.7 s while ObjDog fades out, all using the
            // closed grid's RGB.
            Color ccol = spRendGridClosed.color;
            ccol.a = koef;
            spRendDogInBasket.color = ccol;
            spRendBasket.color = ccol;
            ccol.a = 1f - koef;
            spRendDog.color = ccol;
            yield return null;
            interv += Time.deltaTime;
        }
        ObjDog.SetActive(false);

        yield return new WaitForSeconds(0.8f);
        // Passes 9f, where the arrows pass 13f.
        Pshop_dog_control_class.ObjBgPage1.GetComponent<move_pages_dog_shop_class>().ShowDogShopPage2(9f);
        basket_shop_dog_class Pbasket_shop_dog_class = Pshop_dog_control_class.ObjBasket.GetComponent<basket_shop_dog_class>();

        // The basket must know the item before StartFly, because the house later reads this
        // reference for the title, sound choice and saving.
        Pbasket_shop_dog_class.Pitem_dog_set_shop_class = this;
        Pbasket_shop_dog_class.StartFly();
        Pbandit_control_shop_class.SetIdle();

    }

    /// <summary>
    /// Gives the same ending as the purchase coroutine without the bandit, lock, grid and fade
    /// steps. It still takes the full mouse lock, which the basket releases on arrival.
    /// </summary>
    public void SetDogInBasketAndFly()
    {
        ControlMouseEvents.LockMouseEvent(ControlMouseEvents.En_typeLockMouse.full, null);
        Pshop_dog_control_class.ObjBasket.transform.position = pos_basket_v3;
        Pshop_dog_control_class.ObjBasket.SetActive(true);
        ObjDogInBasket.SetActive(true);

        ObjDogInBasket.transform.SetParent(Pshop_dog_control_class.ObjBasket.transform);
        ObjDogInBasket.transform.localPosition = new Vector3(-0.075f, 0.925f, -2f);
        Pshop_dog_control_class.ObjBgPage1.GetComponent<move_pages_dog_shop_class>().ShowDogShopPage2(9f);
        basket_shop_dog_class Pbasket_shop_dog_class = Pshop_dog_control_class.ObjBasket.GetComponent<basket_shop_dog_class>();

        Pbasket_shop_dog_class.Pitem_dog_set_shop_class = this;
        Pbasket_shop_dog_class.StartFly();
    }

	void Update ()
    {
        switch(state)
        {
            case EnState.s_disappeared:
                if(!b_item_bought)
                {
                    Color ccol = Color.white;
                    if(b_mouse_over_it)
                    {
                        ObjDogGlow.SetActive(true);
                        ccol.a = 0f;
                        spRendGlow.color = ccol;
                        interval = 0f;
                        state = EnState.s_appear;
                        Pzamok_dogshop_class.startScale(true);
                    }
                }
            break;
            case EnState.s_appear:
                interval += Time.deltaTime;
                float koef = Mathf.Clamp01(interval / def_time_appear);
                Color ccol_1 = Color.white;
                if (b_mouse_over_it)
                {
                    ccol_1.a = koef;
                    spRendGlow.color = ccol_1;
                    if(koef == 1f)
                        state = EnState.s_appeared;
                }               
                else
                {
                    // Reversing mid-fade keeps the visible alpha. Leaving at koef 0.6 sets
                    // interval to 0.12 s, so the fade-out starts at 0.4 and alpha continues from
                    // 0.6.
                    interval = def_time_appear * (1f - koef);
                    state = EnState.s_disappear;
                    Pzamok_dogshop_class.startScale(false);
                }
            break;
            case EnState.s_disappear:
                interval += Time.deltaTime;
                float koef_1 = Mathf.Clamp01(interval / def_time_appear);
                Color ccol_2 = Color.white;
                if (!b_mouse_over_it || b_item_bought)
                {
                    ccol_2.a = 1f - koef_1;
                    spRendGlow.color = ccol_2;
                    // At the end, alpha is reset to 1 before the glow is switched off; the next
                    // fade-in sets it back to 0.
                    if(koef_1 == 1f)
                    {
                        ccol_2.a = 1f;
                        spRendGlow.color = ccol_2;
                        ObjDogGlow.SetActive(false);
                        state = EnState.s_disappeared;
                    }
                }
                else
                {
                    // This mirrors the reversal the other way: hovering again at koef 0.25 gives
                    // interval 0.225 s, so the fade-in resumes at 0.75.
                    interval = def_time_appear * (1f - koef_1);
                    state = EnState.s_appear;
                    Pzamok_dogshop_class.startScale(true);
                }
            break;
            case EnState.s_appeared:
                // Once the item is bought, a fully shown glow stays until the purchase coroutine
                // moves the state to s_disappear.
                if (!b_item_bought)
                {
                    Color ccol = Color.white;
                    if (!b_mouse_over_it)
                    {
                        ccol.a = 1f;
                        spRendGlow.color = ccol;
                        interval = 0f;
                        state = EnState.s_disappear;
                        Pzamok_dogshop_class.startScale(false);
                    }
                }
            break;
        }

	}

    void OnMouseDown()
    {
        // Opens the confirmation only if the money total covers the price, the item is not bought
        // and no confirmation is already open.
        if (ManagerMoneyControl.GetTotalValue() >= priceItem && !b_item_bought && !Pshop_dog_control_class.Pconfirm_buy_dialog_shop_class.IsAskBuyMenuOpened())
            Pshop_dog_control_class.Pconfirm_buy_dialog_shop_class.ShowAskBuyMenu(gameObject);
    }
}
