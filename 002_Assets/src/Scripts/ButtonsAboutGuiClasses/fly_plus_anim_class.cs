/*
 * Moves its object in a straight line from its current position to a fixed point over 0.3 seconds,
 * then hides it and starts the detail-plan opening. At that point it shows and triggers four
 * border animations, shows and fills the detail-plan background, and then either starts a camera
 * animation or closes the open mini-plan.
 */
using UnityEngine;
using System.Collections;

public class fly_plus_anim_class : MonoBehaviour {

	const 	float 	def_time_flying = (float)0.3;
	float 			startTime;
	Vector3 		startV3;
	/// <summary>
	/// This is a fixed world-space target that every flight ends at.
	/// </summary>
	Vector3 		targV3 = new Vector3(0,-1f,40);
	
	/// <summary>
	/// This must be called to start a flight. It records the start time and position that the
	/// coroutine interpolates from.
	/// </summary>
	public void StartFlyToDetailPlan()
	{
		startTime = Time.time;
		startV3 = transform.position;
		StartCoroutine(FlyToDetailPlanProcess());
	}
	
	IEnumerator FlyToDetailPlanProcess()
	{
		while (true)
		{
			// koef is the elapsed fraction of the flight. For example, 0.15 s into the 0.3 s
			// flight gives 0.5, so MoveTowards advances half the distance and the motion is
			// linear.
			float koef = (Time.time - startTime)/def_time_flying;
			if (koef < 1.0f)
			{
				transform.position = Vector3.MoveTowards (startV3, targV3, koef*Vector3.Distance(startV3, targV3));
			}
			else
			{
				// The object is snapped exactly onto the target, because the last frame can land
				// short of it.
				transform.position = targV3;
				
				// Deactivating the object stops its coroutines only at the next yield, so the rest
				// of this block still runs in the same frame.
				gameObject.SetActive(false);
				
				InventoryGlobFuncClass.AnimObjOpenDetailPlanBottom.SetActive(true);
				InventoryGlobFuncClass.AnimObjOpenDetailPlanUp.SetActive(true);
				InventoryGlobFuncClass.AnimObjOpenDetailPlanLeft.SetActive(true);
				InventoryGlobFuncClass.AnimObjOpenDetailPlanRight.SetActive(true);
				
				InventoryGlobFuncClass.AnimObjOpenDetailPlanBottom.GetComponent<Animator>().SetTrigger("F_start_anim");
				InventoryGlobFuncClass.AnimObjOpenDetailPlanUp.GetComponent<Animator>().SetTrigger("F_start_anim");
				InventoryGlobFuncClass.AnimObjOpenDetailPlanLeft.GetComponent<Animator>().SetTrigger("F_start_anim");
				InventoryGlobFuncClass.AnimObjOpenDetailPlanRight.GetComponent<Animator>().SetTrigger("F_start_anim");
				
				InventoryGlobFuncClass.PBg_DetailPlus_plan.SetActive(true);
				InventoryGlobFuncClass.PBg_DetailPlus_plan.GetComponent<bg_detail_plan_class>().AppearCurrentDetailPlan();
				
				// A mini-plan number of -1 means none is open, so the camera animation is
				// triggered. Otherwise the open mini-plan is closed instead.
				if (ManagerMiniPlan.GetOpenedMiniplanNumber() == -1)
				{
					Camera.main.GetComponent<Animator>().SetTrigger("F_start_open_plus_plan");
				}
				else
				{
					ManagerMiniPlan.CloseMiniPlan(false);
				}
				
				break;
			}
			
			yield return null;
		}
	}
}
