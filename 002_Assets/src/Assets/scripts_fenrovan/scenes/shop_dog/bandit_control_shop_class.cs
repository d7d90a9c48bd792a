/*
 * Switches the shop keeper's hand and mouth parts between idle, welcome and money-falling poses by
 * toggling which child objects are active.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

public class bandit_control_shop_class : MonoBehaviour {

    public GameObject ObjHand_idle;
    public GameObject ObjHand_wellcome;
    public GameObject ObjMouth_wellcome;
    public GameObject ObjMouth_smileteeths;
    public GameObject ObjMoneyFall;

	void Start () {
		
	}

    public void CallBackMoneyFall()
    {
        StartCoroutine(DisableMoneyFallProcess());
    }

    IEnumerator DisableMoneyFallProcess()
    {
        // Waits two frames before hiding the money object.
        yield return null;
        yield return null;
        ObjMoneyFall.SetActive(false);
    }

    public void SetIdle()
    {
        // Each pose has exactly one hand object and at most one mouth object active.
        ObjHand_idle.SetActive(true);
        ObjHand_wellcome.SetActive(false);
        ObjMouth_wellcome.SetActive(false);
        ObjMouth_smileteeths.SetActive(false);
    }

    public void SetWellcome()
    {
        ObjHand_idle.SetActive(false);
        ObjHand_wellcome.SetActive(true);
        ObjMouth_wellcome.SetActive(true);
        ObjMouth_smileteeths.SetActive(false);
    }

    public void SetMoneyFalling()
    {
        ObjHand_idle.SetActive(false);
        ObjHand_wellcome.SetActive(true);
        ObjMouth_wellcome.SetActive(false);
        ObjMouth_smileteeths.SetActive(true);
        // SetIdle and SetWellcome leave ObjMoneyFall alone; only CallBackMoneyFall hides it again.
        ObjMoneyFall.SetActive(true);
    }
}
