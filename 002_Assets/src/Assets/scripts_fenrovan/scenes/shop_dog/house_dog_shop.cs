/*
 * Turns the pet in the arriving basket into the pet shown at this house. SetDogIntoHouse plays a
 * random dog or cat sound, writes the item title on the name plate, records the purchase, spawns a
 * particle effect and starts a 0.5-second cross-fade in Update. When the fade ends, the basket is
 * deactivated and this house's own sprite is hidden.
 */
using UnityEngine;

public class house_dog_shop_class : MonoBehaviour {

    private const float def_time_housing = 0.5f;
    public GameObject ObjTextNamePlate;
    public Sprite SpriteNorm;
    public Sprite SpriteHover;
    public Sprite SpritePressed;
    public Sprite SpriteInActive;

    private ManagerGlobaLFunc PMClobalFunc;
    private item_dog_set_shop_class Pitem_dog_set_shop_class;
    private SpriteRenderer spRendDogInHouse;
    private SpriteRenderer spRendBasket;
    private SpriteRenderer spRendDogInBasket;
    private bool b_housing;
    private GameObject ObjBasket;
    private float interv;

    public void SetDogIntoHouse()
    {
        if (!b_housing)
        {
            ObjBasket = transform.root.GetComponent<shop_dog_control_class>().ObjBasket;
            // Needs an active basket that still holds a child, the pet the item parented in. The
            // detach at the end of the fade empties it, so a repeated call does nothing until a
            // new pet is placed.
            if (ObjBasket.activeSelf && ObjBasket.transform.childCount != 0)
            {
                ObjBasket.GetComponent<basket_shop_dog_class>().DisappearBasket();
                Pitem_dog_set_shop_class = ObjBasket.GetComponent<basket_shop_dog_class>().Pitem_dog_set_shop_class;

                bool b_cat = Pitem_dog_set_shop_class.name.Contains("cat");
                // Random.Range with ints excludes the upper bound, so 0 to 4 picks one of five dog
                // sounds. A pet counts as a cat when the item name contains "cat", and cats
                // re-roll 0 to 3 for four sounds.
                int randNum = Random.Range(0, 5);
                if(!b_cat)
                {
                    switch (randNum)
                    {
                        case 0: ManagerSound.PlaySound("sobaka2", 2); break;
                        case 1: ManagerSound.PlaySound("sobaka3", 2); break;
                        case 2: ManagerSound.PlaySound("sobaka4", 2); break;
                        case 3: ManagerSound.PlaySound("sobaka5", 2); break;
                        case 4: ManagerSound.PlaySound("sobaka6", 2); break;
                    }
                }
                else
                {
                    randNum = Random.Range(0, 4);
                    switch (randNum)
                    {
                        case 0: ManagerSound.PlaySound("cat1", 2); break;
                        case 1: ManagerSound.PlaySound("cat2", 2); break;
                        case 2: ManagerSound.PlaySound("cat3", 2); break;
                        case 3: ManagerSound.PlaySound("cat4", 2); break;
                    }
                }

                ObjTextNamePlate.GetComponent<TextMesh>().text = Pitem_dog_set_shop_class.getTitleItem();
                Pitem_dog_set_shop_class.ObjDogInHouse.SetActive(true);
                Pitem_dog_set_shop_class.ObjDogInHouse.transform.position = transform.position;
                
                shop_dog_control_class Pshop_dog_control_class = transform.root.GetComponent<shop_dog_control_class>();
                // Stores the purchase under the hash of this house's name, the same value
                // getHashCodeOfName returns.
                Pshop_dog_control_class.Pconfirm_buy_dialog_shop_class.SaveNewBoughtItem(Pitem_dog_set_shop_class, gameObject.name.GetStableHashCode());

                spRendDogInHouse = Pitem_dog_set_shop_class.ObjDogInHouse.GetComponent<SpriteRenderer>();
                spRendDogInHouse.color = new Color(1f, 1f, 1f, 0f);

                spRendBasket = ObjBasket.GetComponent<SpriteRenderer>();
                spRendDogInBasket = ObjBasket.transform.GetChild(0).GetComponent<SpriteRenderer>();

                b_housing = true;
                interv = 0f;
                // The particle template comes from the control on the item's root and is placed at
                // the house position with z reduced by 1.
                GameObject ObjInstan = GameObject.Instantiate(Pitem_dog_set_shop_class.transform.root.GetComponent<shop_dog_control_class>().ObjParticleAtHomeTemplate);
                Vector3 bufpos = transform.position;
                bufpos.z -= 1;
                ObjInstan.transform.position = bufpos;
                ObjInstan.SetActive(true);
            }
        }
    }

	void Update () {
        float koef = 0f;
        if(b_housing)
        {
            koef = 0f;
            // koef is taken before interv grows, so the first frame draws the house pet invisible;
            // at 0.25 s koef is 0.5, half-faded both ways.
            koef = Mathf.Clamp01(interv / def_time_housing);
            // The basket colours take the house pet's RGB with the opposite alpha. The basket also
            // runs its own 0.3-second fade from DisappearBasket.
            Color ccol = spRendDogInHouse.color;
            ccol.a = koef;
            spRendDogInHouse.color = ccol;
            ccol.a = 1f - koef;
            spRendBasket.color = ccol;
            spRendDogInBasket.color = ccol;
            interv += Time.deltaTime;
            if(koef >= 1f)
            {
                b_housing = false;
                // Detaching keeps the basket pet out of the basket's deactivation and leaves the
                // basket with no children.
                spRendDogInBasket.transform.parent = null;
                ObjBasket.SetActive(false);
                gameObject.GetComponent<button_chang_img_behav>().SetInActive(false);
                gameObject.GetComponent<SpriteRenderer>().enabled = false;
            }
        }
	}

    public int getHashCodeOfName()
    {
        return gameObject.name.GetStableHashCode();
    }
}
