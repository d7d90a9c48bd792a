/*
 * Fades every object in InventoryGlobFuncClass.ListDetailOpenedPlanObjs in or out together over
 * 0.2 seconds by setting each SpriteRenderer's alpha. Appearing activates the objects first and
 * marks the plan opened when done. Disappearing marks it closed, deactivates the objects, then
 * unlocks full and main-scene mouse events.
 */
using UnityEngine;
using System.Collections;
using System.Collections.Generic;

public class bg_detail_plan_class : MonoBehaviour {

	
	private const float def_time_appear = 0.2f;
	private float startTime;
	
	public void AppearCurrentDetailPlan()
	{

		foreach(GameObject gObj in InventoryGlobFuncClass.ListDetailOpenedPlanObjs){
			gObj.SetActive(true);
		}

		startTime = Time.time;
		StartCoroutine(AppearDetailPlanProcess());
	}

	IEnumerator AppearDetailPlanProcess ()
	{
		while(true){
			// Alpha is elapsed time over 0.2 s, capped at 1, so it is 0.25 after 0.05 s; the frame
			// that reaches 1 is applied before the loop ends.
			float alpha_ = (Time.time - startTime )/ def_time_appear ; alpha_ = (alpha_ > 1) ? 1 : alpha_;
			
			foreach(GameObject gObj in InventoryGlobFuncClass.ListDetailOpenedPlanObjs){
				Color cCol = gObj.GetComponent<SpriteRenderer>().color;
				cCol.a = alpha_;
				gObj.GetComponent<SpriteRenderer>().color = cCol;
			}

			if( alpha_ < 1){
				yield return null;
			}else{

				InventoryGlobFuncClass.F_DetailPlanOpening = false;
				InventoryGlobFuncClass.F_DetailPlanOpened = true;


				break;
			}
		}
	}
	
	public void DisappearCurrentDetailPlan()
	{
		startTime = Time.time;
		StartCoroutine(DisappearDetailPlanProcess());
	}

	IEnumerator DisappearDetailPlanProcess ()
	{
		while(true){
			// The reverse of the appear ramp, floored at 0.
			float alpha_ = 1 - (Time.time - startTime )/ def_time_appear ; alpha_ = (alpha_ < 0) ? 0 : alpha_;
			
			foreach(GameObject gObj in InventoryGlobFuncClass.ListDetailOpenedPlanObjs){
				Color cCol = gObj.GetComponent<SpriteRenderer>().color;
				cCol.a = alpha_;
				gObj.GetComponent<SpriteRenderer>().color = cCol;
			}
			
			if( alpha_ > 0){
				yield return null;
			}else{

				break;
			}
		}

		// The objects are deactivated only after alpha has reached 0.
		InventoryGlobFuncClass.F_DetailPlanOpened = false;
		foreach(GameObject gObj in InventoryGlobFuncClass.ListDetailOpenedPlanObjs){
			gObj.SetActive(false);
		}

		ControlMouseEvents.UnLockMouseEvent(ControlMouseEvents.En_typeLockMouse.full, null);
		ControlMouseEvents.UnLockMouseEvent(ControlMouseEvents.En_typeLockMouse.main_scene, null);
	}
}
