/*
 * Fires a line of shot parts, each one a copy of a template, from one start point at a fixed
 * interval until a part reports a stop. Every part gets this controller and a list shared by all
 * the parts. Parts call OnGranicaLineOfShot to stop the line, AddToIgnoreItems to exclude objects
 * they passed, and OnLastLineShotArrived to finish. On finishing, the excluded objects go back to
 * their layer and this controller's object is destroyed.
 */
using UnityEngine;
using System.Collections;
using System.Collections.Generic;

public class line_control_of_shot_control_class : MonoBehaviour 
{
	[HideInInspector]
	public int index_lineshot;
	[HideInInspector]
	public control_effect_clearit8_class Pcontrol_effect_clearit8_class;

	[HideInInspector]
	private List<GameObject> ListIgnoreBallsLineOfShot;

	private List<GameObject> ListLine;
	/// <summary>
	/// Set by OnGranicaLineOfShot, cleared by OnLastLineShotArrived, and read by the
	/// ProcessLineShots loop after each wait.
	/// </summary>
	private bool b_stop_lineshots;


	void Start()
	{
		// The ignore list exists only from Start onward, and AddToIgnoreItems adds to it.
		ListIgnoreBallsLineOfShot = new List<GameObject>();
	}

	//Подготовить всю линию для полета
	public void RunLineOfShot(Vector3 pos_world_ortho_start_v3, Quaternion quat, float interval, Vector3 direct_v3, GameObject objTarget, GameObject objTemplateShot, GameObject ObjTemplateShotHit,
		bool b_first_kill_last, bool b_kill_target
	)
	{
		StartCoroutine( ProcessLineShots(pos_world_ortho_start_v3, quat, interval, direct_v3, objTarget, objTemplateShot, ObjTemplateShotHit, b_first_kill_last, b_kill_target) );
	}

	//Обрабатываем и запускаем отдельные части в полет по линии
	private IEnumerator ProcessLineShots(Vector3 startPos_v3, Quaternion quatRotation, float interval, Vector3 dir_v3,
		GameObject objTarget, GameObject objTemplateShot, GameObject ObjTemplateShotHit,
		bool b_first_kill_last, bool b_kill_target)
	{
		ListLine = new List<GameObject>();


		while(true)
		{
			// In first-kill-last mode the flag is checked before spawning, so no further part is
			// launched once a stop is reported.
			if( b_first_kill_last == true && b_stop_lineshots == true)	{break;}

			//Очередная часть в полет
			GameObject ObjLineOfShot = Instantiate(objTemplateShot, startPos_v3, quatRotation) as GameObject;
			line_of_shot_control_class Pline_of_shot_control_class = ObjLineOfShot.GetComponent<line_of_shot_control_class>();

			Pline_of_shot_control_class.ObjHitLineOfShotTemplate = ObjTemplateShotHit;
			Pline_of_shot_control_class.Pline_control_of_shot_control_class = this;
			Pline_of_shot_control_class.direction_move_v3 = dir_v3;
			Pline_of_shot_control_class.world_ortho_pos_v3 = startPos_v3;
			Pline_of_shot_control_class.objTarget = objTarget;
			// The same list object goes to every part, and a part in first-kill-last mode empties
			// it to destroy the whole line.
			Pline_of_shot_control_class.ListOfAllParts = ListLine;
			Pline_of_shot_control_class.index_lineshot = index_lineshot;
			Pline_of_shot_control_class.Pcontrol_effect_clearit8_class = Pcontrol_effect_clearit8_class;
			Pline_of_shot_control_class.b_first_kill_last = b_first_kill_last;
			Pline_of_shot_control_class.b_kill_target = b_kill_target;
			ObjLineOfShot.SetActive(true);

			ListLine.Add( ObjLineOfShot );

			// In the other mode the check comes after spawning, so exactly one more part is
			// launched after a stop, and it is marked as the last one.
			if(b_first_kill_last == false && b_stop_lineshots == true)
			{
				Pline_of_shot_control_class.b_i_am_last = true;
				break;
			}

			// If interval is zero, the wait still lasts at least one frame before the next part.
			yield return new WaitForSeconds(interval);
		}
	}


	//Сработало уведомление о коллизии корпусной линии выстрела с Бриком Границе, т.е. о том, что не последняя часть выстрела столкнулась с границей.
	public void OnGranicaLineOfShot()
	{
		b_stop_lineshots = true;
	}



	//Точка не должна больше влиять на выстрелы по этой линии
	public void AddToIgnoreItems(GameObject gObj)
	{
		ListIgnoreBallsLineOfShot.Add (gObj);
	}

	//Сработало уведомление о том, что последняя часть линии долетела
	public void OnLastLineShotArrived()
	{
		b_stop_lineshots = false;

		// Items are restored from the front until the list is empty, so each ignored object is
		// visited once.
		while (ListIgnoreBallsLineOfShot.Count != 0)
		{
			GameObject gObj = ListIgnoreBallsLineOfShot[0];

			// Entries whose objects were destroyed compare equal to null, so they are skipped but
			// still removed.
			if(gObj != null)
			{

				if(gObj.layer == LayerMask.NameToLayer("Add2_Main"))
				{
					gObj.layer = LayerMask.NameToLayer("Add_Main");
				}
			}

			ListIgnoreBallsLineOfShot.RemoveAt(0);
		}

		// Destroying this object also stops the ProcessLineShots coroutine if it is still running.
		Destroy (gameObject);
	}


}
