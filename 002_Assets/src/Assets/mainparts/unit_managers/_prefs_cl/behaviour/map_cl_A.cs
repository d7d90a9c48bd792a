/*
 * Opens the map through a persistent map camera and closes it again. OpenMap enables that camera,
 * and map_camera shrinks the spot filter radius to zero before loading the "map" scene. On the way
 * back, EndClosingMap waits for the next scene load, grows the radius again, then disables the
 * camera, clears the map interface mask and unlocks the mouse. Map buttons close the map through
 * mapscene_camera, passing either the stored return scene or a scene named after an icon.
 */
using UnityEngine;
using System;
using System.Collections;
using System.Collections.Generic;

public static class ManagerMap
{
	public	static bool F_map_opened;
	public  static bool F_map_opening;
	public 	static bool F_map_closing;	
		
	/// <summary>
	/// List of opened map objects, shared through this static class.
	/// </summary>
	public  static List<GameObject> ListMapObjsOpened;
	
	public  static GameObject ObjSrcShot;	
	
	public  static GameObject ObjOverlaySrcShot;		
	private static Vector3 init_posY_overlay_scr_shot;
	private static float height_overlay_scr_shot;	

	public static readonly float DEF_time_open_scrshot = 0.30f;
	
	public enum En_type_scene_state_map 
	{
		no_access,
		access_only,
		access_tasks,
	}
	///////////////////////////////////////////////////////////////////////////////
	public static void OpenMap()
	{
		// Repeated calls while the map is open or opening are ignored.
		if(F_map_opened || F_map_opening)
		{
			return;		
		}
		ManagerSound.PlaySound("open_map", 2);
		F_map_opening = true;
		ManagerGlobaLFunc.PMapCamera.enabled = true;
		ManagerGlobaLFunc.PMapCamera.GetComponent<map_camera>().StartOpeningMap(ManagerGlobaLFunc.sceneCurName);
	}
	///////////////////////////////////////////////////////////////////////////////
	public static void CloseMap()
	{		
		// Returns to the scene that the map camera stored when the map was opened.
		Camera.main.GetComponent<mapscene_camera>().StartCloseMap(ManagerGlobaLFunc.PMapCamera.GetComponent<map_camera>().scene_return);
	}
}
///////////////////////////////// map_camera /////////////////////////////////////
public class map_camera : MonoBehaviour 
{
	[HideInInspector] public string scene_return;
	private ManagerGlobaLFunc PMClobalFunc;
	private bool b_level_loaded;

	///////////////////////////////////////////////////////////////////////////////
	void Awake()
	{
		// The camera must survive scene loads, because the closing coroutine runs after the next
		// scene has loaded.
		DontDestroyOnLoad(gameObject);		
		ManagerGlobaLFunc.InitCameraAspectRatioOnStart(GetComponent<Camera>());		
		PMClobalFunc = ManagerGlobaLFunc.Instance;		
		PMClobalFunc.InitSettingMapCamera(gameObject.GetComponent<Camera>());		
		ManagerGlobaLFunc.PMapCamera.backgroundColor = new Color(0.0f, 0.0f, 0.0f);
	}
	///////////////////////////////////////////////////////////////////////////////
	void OnLevelWasLoaded() 
	{
		// Lets ProcessCloseMap know that a scene load has happened.
		b_level_loaded = true;
	}	
	///////////////////////////////////////////////////////////////////////////////
	public void StartOpeningMap(string scene_ret)
	{
		scene_return = scene_ret;		
		ManagerMap.F_map_opening = true;		
		ManagerGlobaLFunc.PMapCamera.clearFlags = CameraClearFlags.Depth;		
		// The mouse stays locked for the whole transition; ProcessCloseMap is where it is
		// unlocked.
		ControlMouseEvents.LockMouseEvent(ControlMouseEvents.En_typeLockMouse.full, null);
		StartCoroutine(ProcessOpenMap());
	}
	///////////////////////////////////////////////////////////////////////////////
	private IEnumerator ProcessOpenMap()
	{				
		// The radius starts at 0.66 and loses 0.05 every 0.03 s, which takes about 14 steps, or
		// roughly 0.4 s, to reach zero or below.
		CameraFilterPack_FX_Spot.ChangeRadius = 0.66f;			
		while(CameraFilterPack_FX_Spot.ChangeRadius > 0.0f)
		{
			yield return new WaitForSeconds(0.03f);
			CameraFilterPack_FX_Spot.ChangeRadius -= 0.05f;	
		}
		yield return null;		
		// The clear flags switch to a solid colour one frame before the scene change.
		ManagerGlobaLFunc.PMapCamera.clearFlags = CameraClearFlags.Color;		
		yield return null;
		PMClobalFunc.ExitCurrentSceneAndLoadNext("map", true, true);			
	}
	///////////////////////////////////////////////////////////////////////////////
	public void EndClosingMap()
	{
		// The flag is reset first, so the coroutine waits for a load that happens after this call
		// rather than an earlier one.
		b_level_loaded = false;
		StartCoroutine(ProcessCloseMap());		
	}
	///////////////////////////////////////////////////////////////////////////////
	private IEnumerator ProcessCloseMap()
	{				
		while(!b_level_loaded)				
		{
			yield return null;
		}
		ManagerGlobaLFunc.PMapCamera.clearFlags = CameraClearFlags.Depth;
		// The radius reopens from 0.05 in 0.05 steps until it reaches at least 0.65, which takes
		// about 12 steps.
		CameraFilterPack_FX_Spot.ChangeRadius = 0.05f;
		while(CameraFilterPack_FX_Spot.ChangeRadius < 0.65)
		{
			CameraFilterPack_FX_Spot.ChangeRadius += 0.05f;
			yield return new WaitForSeconds(0.03f);
		}
		yield return null;
		// Clears the closing flag, then releases the camera, the interface mask and the mouse lock
		// in that order.
		ManagerMap.F_map_closing = false;
		ManagerGlobaLFunc.PMapCamera.enabled = false;
		ManagerGlobaLFunc.SetMaskOpenedInterface(false, En_maskInterface.map);	
		ControlMouseEvents.UnLockMouseEvent(ControlMouseEvents.En_typeLockMouse.full, null);
	}	
}
///////////////////////////////// map_close_set_class /////////////////////////////
public class map_close_set_class : MonoBehaviour 
{
	public Sprite SpriteNorm;
	public Sprite SpriteHover;
	public Sprite SpritePressed;
	public Sprite SpriteInActive;
	///////////////////////////////////////////////////////////////////////////////	
	IEnumerator Start () 
	{
		button_chang_img_behav PBtnImgChBehav = (button_chang_img_behav)gameObject.GetComponent(typeof(button_chang_img_behav));
		StructDefineGuiBtn StrDef;
		StrDef.SpriteNorm = SpriteNorm; 
		StrDef.SpriteHover = SpriteHover; 
		StrDef.SpritePressed = SpritePressed; 
		StrDef.SpriteInActive = SpriteInActive; 	
		StrDef.numAtlas = 14;
		StrDef.nameNorm = "map_close";
		StrDef.nameHover = "map_close_h";
		StrDef.namePressed = "map_close_d";
		StrDef.nameInActive = "map_close_i";
		PBtnImgChBehav.InitMyButton(StrDef);	
		
		button_scale_behav PBtnScaleBehav = (button_scale_behav)gameObject.GetComponent(typeof(button_scale_behav));
		PBtnScaleBehav.InitMyButton(0.1f, 1.07f);	
		
		PBtnImgChBehav.SetInActive(false);	
		
		GetComponent<SpriteRenderer>().color = new Color(1f, 1f, 1f, 0.0f);
		while(ManagerMap.F_map_opening)
		{
			yield return null;
		}
		// Waits a further 0.1 s after opening before the button becomes active and fades in.
		yield return new WaitForSeconds(0.1f);
		PBtnImgChBehav.SetInActive(true);		
		ManagerPackOperation.QueueAppearDisappearSprite(gameObject, 0.6f, 1f, true, false, false, false);
		
		// Outside wide-screen mode, the button is moved 1.71 units left.
		if(!ManagerGlobaLFunc.WideScreenMode)
		{
			Vector3 pos = transform.position;
			pos.x -= 1.71f;
			transform.position = pos;
		}
	}	
	///////////////////////////////////////////////////////////////////////////////	
	private void mOnMouseDown()
	{			
		ManagerMap.CloseMap();
	}
}
///////////////////////////////// map_icon_class ///////////////////////////////
public class map_icon_class : MonoBehaviour 
{
	public Sprite SpriteNorm;
	public Sprite SpriteHover;
	public Sprite SpritePressed;
	public Sprite SpriteInActive;	
	
	private ManagerGlobaLFunc PMClobalFunc;	
	
	///////////////////////////////////////////////////////////////////////////////	
	void Start()
	{			
		button_chang_img_behav PBtnImgChBehav = (button_chang_img_behav)gameObject.GetComponent(typeof(button_chang_img_behav));
		StructDefineGuiBtn StrDef;
		StrDef.SpriteNorm = SpriteNorm; 
		StrDef.SpriteHover = SpriteHover; 
		StrDef.SpritePressed = SpritePressed; 
		StrDef.SpriteInActive = SpriteInActive; 	
		StrDef.numAtlas = 14;
		StrDef.nameNorm = "map_close";
		StrDef.nameHover = "map_close_h";
		StrDef.namePressed = "map_close_d";
		StrDef.nameInActive = "map_close_i";
		PBtnImgChBehav.InitMyButton(StrDef);
		
		
		button_scale_behav button_scale_behaviour = (button_scale_behav)gameObject.GetComponent(typeof(button_scale_behav));
		button_scale_behaviour.InitMyButton(0.1f, 1.15f);					
				
		PMClobalFunc = ManagerGlobaLFunc.Instance;		
	}	
	///////////////////////////////////////////////////////////////////////////////	
	private void mOnMouseUp()
	{			
		// The target scene is the object name with "icon_" removed. Example: "icon_forest" closes
		// the map toward "forest".
		string scene = gameObject.name.Replace("icon_", String.Empty);		
		Camera.main.GetComponent<mapscene_camera>().StartCloseMap(scene);
	}	
}
