/*
 * Flies the basket holding a bought pet from its spawn point to target_pos_v3, then can fade
 * itself out. StartFly creates a helper object that moves straight toward the target, and the
 * visible basket follows it with a vertical arc added. On arrival a one-second coroutine calls
 * SetDogIntoHouse on the item's house and releases the full mouse lock. The house then calls
 * DisappearBasket.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

public class basket_shop_dog_class : MonoBehaviour {

    private const float def_move_speed = 5f;
    private const float def_dissap_time = 0.3f;
    public AnimationCurve curveFlying;
    public AnimationCurve curveSpeed;
    public GameObject ObjArrowToPage1;

    [HideInInspector]
    public item_dog_set_shop_class Pitem_dog_set_shop_class;

    public Vector3 target_pos_v3;

    private bool b_flying;
    private const float def_amplitude = 2.1f;
    private bool b_disappear;
    private GameObject objDummy;
    private Vector3 start_pos_v3;
    private float distance;
    private float koef_prev;
    private SpriteRenderer[] BufChildSpRend;
    private SpriteRenderer spRend;
    private float interval;
    private Color ccol;

    void Start () {
		
	}

    void Update () {
        if (b_flying)
        {            
            // Speed is scaled by curveSpeed at the previous frame's progress; the first frame of
            // the first flight uses 0.
            objDummy.transform.position = Vector3.MoveTowards(objDummy.transform.position, target_pos_v3, def_move_speed * curveSpeed.Evaluate(koef_prev) * Time.deltaTime);
            float curDistance = Vector3.Distance(start_pos_v3, objDummy.transform.position);
            float t = curDistance / distance;
            koef_prev = t;
            float s = curveFlying.Evaluate(t);
            Vector3 curpos_v3 = objDummy.transform.position;
            // The arc bends up when the flight starts below y = 0 and down otherwise. Starting at
            // (0, -3) toward (6, -3), halfway t is 0.5, and with curveFlying(0.5) = 1 the basket
            // is drawn at y = -0.9.
            if (start_pos_v3.y < 0f)
                curpos_v3.y += (def_amplitude * s);
            else
                curpos_v3.y -= (def_amplitude * s);
            // Arrival is tested by exact equality, which MoveTowards reaches because it clamps to
            // the target.
            if (objDummy.transform.position == target_pos_v3)
            {
                transform.position = objDummy.transform.position;
                b_flying = false;
                Destroy(objDummy);
                StartCoroutine(ShowDoginBasketProcess());
            }
            else transform.position = curpos_v3;
        }
        else if(b_disappear)
        {
            interval += Time.deltaTime;
            float koef = Mathf.Clamp01(interval / def_dissap_time);

            ccol = Color.white;
            ccol.a = 1f - koef;
            spRend.color = ccol;
            foreach(SpriteRenderer bufSpRend in BufChildSpRend)
            {
                bufSpRend.color = ccol;
            }

            // Clamp01 makes koef exactly 1 once 0.3 s have passed, so this branch runs.
            if(koef == 1f)
            {
                b_disappear = false;
                ObjArrowToPage1.GetComponent<button_chang_img_behav>().SetInActive(true);
                gameObject.SetActive(false);
            }
        }
    }

    IEnumerator ShowDoginBasketProcess()
    {
        yield return new WaitForSeconds(1f);
        Pitem_dog_set_shop_class.ObjHouseOfDog.GetComponent<house_dog_shop_class>().SetDogIntoHouse();
        ControlMouseEvents.UnLockMouseEvent(ControlMouseEvents.En_typeLockMouse.full, null);
    }

    public void StartFly()
    {
        // The sound plays on every call; the flag only stops a flight from restarting.
        ManagerSound.PlaySound("volshebny_polet", 2);

        if (!b_flying)
        {
            b_flying = true;
            objDummy = new GameObject();
            objDummy.transform.position = transform.position;
            start_pos_v3 = objDummy.transform.position;
            distance = Vector3.Distance(objDummy.transform.position, target_pos_v3);
            ObjArrowToPage1.GetComponent<button_chang_img_behav>().SetInActive(false);
        }
    }

    public void DisappearBasket()
    {
        b_disappear = true;
        BufChildSpRend = transform.GetComponentsInChildren<SpriteRenderer>();
        if (spRend == null)
            spRend = GetComponent<SpriteRenderer>();
        interval = 0f;
    }
}
