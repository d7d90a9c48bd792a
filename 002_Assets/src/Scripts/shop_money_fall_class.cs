/*
 * Passes OnEndMoneyFall to the bandit controller on the parent object, which is found once in
 * Start.
 */
using UnityEngine;

public class shop_money_fall_class : MonoBehaviour {
	private bandit_control_shop_class Pbandit_control_shop_class;
	// Use this for initialization
	void Start () {
		Pbandit_control_shop_class = transform.parent.GetComponent<bandit_control_shop_class>();
	}
	
	private void OnEndMoneyFall() {
		Pbandit_control_shop_class.CallBackMoneyFall();
	}
}
