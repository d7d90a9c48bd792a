using System.Collections;
using System;
using System.Text.RegularExpressions;
using UnityEngine;

public class mapscene_camera : MonoBehaviour
{
	public GameObject ObjBg;
	public GameObject ObjAccessAndTaskOnScene;
	public GameObject ObjAccessOnlyScene;
	public GameObject ObjIamHere;
	private int test_index;
	private bool b_mouse_btn_drag;
	private ManagerGlobaLFunc PMClobalFunc;
	private Bounds bgBounds;
	/// <summary>
	/// Starting limits only. Start replaces all four from the background bounds.
	/// </summary>
	private float def_min_x_scroll_bound = -3.41f;
	private float def_max_x_scroll_bound = 3.41f;
	private float def_min_y_scroll_bound = -6.4f;
	private float def_max_y_scroll_bound = 6.4f;
	private float def_speed_kbd_scroll = 7;
	private float def_speed_mouse_drag = 13;
	
	void Start()
	{
		// The map_scene lock set here is lifted only at the end of ProcessOpenMap.
		ControlMouseEvents.UnLockMouseEvent (ControlMouseEvents.En_typeLockMouse.full);
		ControlMouseEvents.LockMouseEvent (ControlMouseEvents.En_typeLockMouse.map_scene);
		b_mouse_btn_drag = false;
		ManagerGlobaLFunc.PMapCamera.enabled = false;
		ManagerGlobaLFunc.PInterfaceCamera.enabled = false;
		PMClobalFunc = ManagerGlobaLFunc.Instance;
		Vector2 vv2;
		Vector3 v3;
		GameObject obj_icon_scene;
		// initial situation
		float half_height_cam = Camera.main.orthographicSize;
		float half_width_cam = Camera.main.orthographicSize * Camera.main.aspect;
		// set scroll bounds
		bgBounds = ObjBg.GetComponent<SpriteRenderer>().bounds;
		// Limits keep the view inside the background. Example: if the background spans x -10..10,
		// orthographicSize is 5 and aspect is 1.6, the half width is 8 and the camera x stays in
		// -2..2.
		def_min_x_scroll_bound = bgBounds.min.x + half_width_cam;
		def_max_x_scroll_bound = bgBounds.max.x - half_width_cam;
		def_min_y_scroll_bound = bgBounds.min.y + half_height_cam;
		def_max_y_scroll_bound = bgBounds.max.y - half_height_cam;
		// start position on map
		vv2 = UserDefinedClass.GetStartMapPosition (ManagerGlobaLFunc.scenePrevName);
		v3 = ObjIamHere.transform.position;
		v3.x = vv2.x;
		v3.y = vv2.y;
		ObjIamHere.transform.position = v3;
		// start position camera
		vv2.x = Mathf.Clamp (vv2.x, def_min_x_scroll_bound, def_max_x_scroll_bound);
		vv2.y = Mathf.Clamp (vv2.y, def_min_y_scroll_bound, def_max_y_scroll_bound);
		v3 = transform.position;
		v3.x = vv2.x;
		v3.y = vv2.y;
		transform.position = v3;
		// show icon on map
		string nameScene;
		string sTypeState;
		string[] saStates;
		ManagerMap.En_type_scene_state_map eTypeState;
		v3.z = ObjBg.transform.position.z - 5f;
		for (int i_num_scene = 1; i_num_scene <= UserDefinedClass.DEF_Scenes_Count; i_num_scene++)
		{
			// "D2" pads the number, so scene 1 becomes "scene01".
			nameScene = "scene" + i_num_scene.ToString ("D2");
			vv2 = UserDefinedClass.GetStartMapPosition (nameScene);
			v3.x = vv2.x;
			v3.y = vv2.y;

			sTypeState = UserDefinedClass.GetSceneStateOnMap (nameScene);
			// A state string may hold several space-separated tokens, and each token can add an
			// icon. Enum.Parse throws on any token that is not an enum member name, including an
			// empty token left by two adjacent spaces.
			saStates = Regex.Split(sTypeState, " ");
			foreach(string state in saStates)
			{
				eTypeState = (ManagerMap.En_type_scene_state_map)Enum.Parse(typeof(ManagerMap.En_type_scene_state_map), state);
				obj_icon_scene = null;
				// Only access_only and access_tasks create icons. Other states leave
				// obj_icon_scene null, so they are skipped below.
				switch(eTypeState)
				{
				case ManagerMap.En_type_scene_state_map.access_only:
					obj_icon_scene = Instantiate(ObjAccessOnlyScene);
					obj_icon_scene.name = "icon_" + nameScene;
					obj_icon_scene.transform.position = v3;
					break;
				case ManagerMap.En_type_scene_state_map.access_tasks:
					obj_icon_scene = Instantiate(ObjAccessAndTaskOnScene);
					obj_icon_scene.name = "icon_" + nameScene;
					obj_icon_scene.transform.position = v3;
					break;
				}
				if(obj_icon_scene != null)
				{
					obj_icon_scene.GetComponent<show_exit_scene_title_class>().showLayer = "Default";
					obj_icon_scene.GetComponent<show_exit_scene_title_class>().SetXmlTagOfTitle(nameScene);
				}
			}
		}
		// The templates are hidden only after every copy has been made, so the copies keep the
		// active state the templates had when cloned.
		ObjAccessAndTaskOnScene.SetActive(false);		// clear icon markers
		ObjAccessOnlyScene.SetActive(false);			// don`t need anymore
		EndOpenMap();
	}
	
	void Update()
	{
		float scrollSpeedKbh = 0f;
		float scrollSpeedVer = 0f;
		if (Input.GetMouseButtonDown (0)) {
			b_mouse_btn_drag = true;
		} else if (Input.GetMouseButtonUp (0)) {
			b_mouse_btn_drag = false;
		}
		Vector3 v3 = transform.position;
		scrollSpeedKbh = Input.GetAxis("Horizontal");

		if(scrollSpeedKbh != 0)
		{
			// Keyboard scrolling moves up to 7 units per second at full axis. The clamp runs only
			// when the axis is non-zero.
			float newX = v3.x + def_speed_kbd_scroll * Time.deltaTime * scrollSpeedKbh;
	  		v3.x = Mathf.Clamp(newX, def_min_x_scroll_bound, def_max_x_scroll_bound);
		}

		// vertical move
		scrollSpeedVer = Input.GetAxis("Vertical");
		if(scrollSpeedVer != 0)
		{
			float newY = v3.y + def_speed_kbd_scroll * Time.deltaTime * scrollSpeedVer;	// + kbh
	    	v3.y = Mathf.Clamp(newY, def_min_y_scroll_bound, def_max_y_scroll_bound);
		}

		if(b_mouse_btn_drag == true)
		{
			// use mouse
			scrollSpeedKbh = Input.GetAxis("Mouse X");
			if(scrollSpeedKbh != 0)
			{
				// The drag delta is subtracted, so the map follows the pointer. A positive Mouse X
				// moves the camera left.
				float newX = v3.x - def_speed_mouse_drag * Time.deltaTime * scrollSpeedKbh;
	   	 		v3.x = Mathf.Clamp(newX, def_min_x_scroll_bound, def_max_x_scroll_bound);
			}

	    	// vertical mouse
			scrollSpeedVer = Input.GetAxis("Mouse Y");
			if(scrollSpeedVer != 0)
			{
				float newY = v3.y - def_speed_mouse_drag * Time.deltaTime * scrollSpeedVer;		// + mouse
	   	 		v3.y = Mathf.Clamp(newY, def_min_y_scroll_bound, def_max_y_scroll_bound);
			}
		}

		transform.position = v3;
	}

	public void EndOpenMap()
	{
		StartCoroutine(ProcessOpenMap());
	}

	IEnumerator ProcessOpenMap()
	{
		// The spot radius grows by 0.05 every 0.03 s, from 0.05 until it reaches 0.65, which takes
		// about twelve steps. Only then are the filter turned off, the map flags flipped and the
		// mouse lock lifted.
		CameraFilterPack_FX_Spot.ChangeRadius = 0.05f;
		while (CameraFilterPack_FX_Spot.ChangeRadius < 0.65)
		{
			CameraFilterPack_FX_Spot.ChangeRadius += 0.05f;
			yield return new WaitForSeconds(0.03f);
		}
		yield return null;
		GetComponent<CameraFilterPack_FX_Spot>().enabled = false;
		ManagerMap.F_map_opening = false;
		ManagerMap.F_map_opened = true;
		ControlMouseEvents.UnLockMouseEvent (ControlMouseEvents.En_typeLockMouse.map_scene);
	}

	public void StartCloseMap(string sc_loading)
	{
		if (test_index != 0) {
			++test_index;
		}
		++test_index;
		// The closing flag and the mouse lock are set before the fade starts, so the whole fade
		// runs with the map_scene lock in place.
		ManagerMap.F_map_closing = true;
		ControlMouseEvents.LockMouseEvent (ControlMouseEvents.En_typeLockMouse.map_scene);
		StartCoroutine(ProcessCloseMap(sc_loading));
	}

	IEnumerator ProcessCloseMap(string sc_load)
	{
		GetComponent<CameraFilterPack_FX_Spot>().enabled = true;
		CameraFilterPack_FX_Spot.ChangeRadius = 0.66f;		// all black-out
		// The wait comes before each 0.05 decrement. Starting at 0.66, it takes fourteen steps,
		// about 0.42 s, for the radius to drop to zero or below.
		while (CameraFilterPack_FX_Spot.ChangeRadius > 0f)
		{
			yield return new WaitForSeconds(0.03f);
			CameraFilterPack_FX_Spot.ChangeRadius -= 0.05f;
		}
		// The global map and interface cameras, which Start turned off, are turned back on before
		// map_camera finishes closing.
		ManagerGlobaLFunc.PMapCamera.clearFlags = CameraClearFlags.SolidColor;
		ManagerGlobaLFunc.PMapCamera.enabled = true;
		ManagerGlobaLFunc.PInterfaceCamera.enabled = true;
		ManagerGlobaLFunc.PMapCamera.GetComponent<map_camera>().EndClosingMap();
		yield return null;

		ManagerMap.F_map_opened = false;
		ManagerGlobaLFunc.SetMaskOpenedInterface (false, En_maskInterface.map);
		PMClobalFunc.ExitCurrentSceneAndLoadNext(	// map scene must be the last open interface!!
			sc_load,
		   	true,
		   	true);
	}
}
