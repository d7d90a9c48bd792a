/*
 * Holds static state for the current hidden-object scene. This includes click, fly and shadow item
 * lists filled from their components' Awake, the three gates with their positions and renderers,
 * particle object references and the active hog component. Calling GetHogReference with a
 * background object selects or adds the component for the chosen type and creates a shared overlay
 * camera once; calling it with null just returns the stored component. DeInitHogManager empties
 * the lists and resets the selection between scenes.
 */
using UnityEngine;
using System.Collections.Generic;

public static class ManagerHog {

	/// <summary>
	/// The three lists are created on first registration, so each stays null until an item of that
	/// kind registers.
	/// </summary>
	public static List <GameObject> ListClickObjs = null;
	public static List <GameObject> ListFlyObjs;
	public static List <GameObject> ListShadowObjs;

	/// <summary>
	/// Last component chosen by GetHogReference; callers cast it to the type they expect.
	/// </summary>
	private static object PObjHogRet;
	public static EnHogType CurrentHogType;

	public static GameObject PGate1Close, PGate2Close, PGate3Close;
	public static bool stateGate1, stateGate2, stateGate3;

	public static Vector3 initial_position_Gate1, initial_position_Gate2, initial_position_Gate3;

	public static SpriteRenderer spRendGate1, spRendGate2, spRendGate3;

	public static string pathImageKey1, pathImageKey2, pathImageKey3;

	public static SpriteRenderer spRendKey2, spRendKey3;

	public static float openGateDistance;

	public static GameObject ObjHogCamera;

	private static Camera CameraHog;

	public static GameObject ObjHogParticlesMainScene;

	public static GameObject ObjParticlesSupplyObject;

	public static GameObject ObjParticlesDissappearObject;

	public static void SetReferenceParticlesDissappearObject(GameObject gObj){
		ObjParticlesDissappearObject = gObj;
	}

	public static void SetReferenceHogParticlesMainScene(GameObject gObj){
		ObjHogParticlesMainScene = gObj;
	}

	public static void SetReferenceParticlesSupplyObject(GameObject gObj){
		ObjParticlesSupplyObject = gObj;
	}

	public static void SetReferenceGate1(GameObject gObj){
		PGate1Close = gObj;
		initial_position_Gate1  = gObj.transform.position;
		spRendGate1 = gObj.GetComponent<SpriteRenderer>();
		// Only gate 1 sets openGateDistance, as the full height of its sprite bounds (twice the
		// extents).
		openGateDistance = 2*spRendGate1.bounds.extents.y;

	}

	public static void SetReferenceGate2(GameObject gObj){
		PGate2Close = gObj;
		initial_position_Gate2  = gObj.transform.position;
		spRendGate2 = gObj.GetComponent<SpriteRenderer>();
	}

	public static void SetReferenceGate3(GameObject gObj){
		PGate3Close = gObj;
		initial_position_Gate3  = gObj.transform.position;
		spRendGate3 = gObj.GetComponent<SpriteRenderer>();
	}

	public static void RegisterAsClickHogObject(GameObject regObj)
	{
		if(ListClickObjs == null)
		{
			ListClickObjs = new List <GameObject> ();
		}

		ListClickObjs.Add(regObj);
	}

	public static void RegisterAsFlyHogObject(GameObject regObj)
	{
		if(ListFlyObjs == null)
		{
			ListFlyObjs = new List <GameObject> ();
		}
		
		ListFlyObjs.Add(regObj);
	}

	public static void RegisterAsShadowHogObject(GameObject regObj)
	{
		if(ListShadowObjs == null)
		{
			ListShadowObjs = new List <GameObject> ();
		}
		
		ListShadowObjs.Add(regObj);
	}

	public static object GetHogReference(EnHogType enType, GameObject parentBgObj)
	{
		// Null parent: the type argument is ignored and the stored component, possibly null, is
		// returned.
		if(parentBgObj == null)
		{
			return PObjHogRet;
		}else
		{
			// The camera is made once and reused until DeInitHogManager drops the reference.
			if(ObjHogCamera == null)
			{
				ObjHogCamera = new GameObject();
				ObjHogCamera.name = "CameraHog";
				ObjHogCamera.transform.position = new Vector3(0,0,-10);
				CameraHog = ObjHogCamera.AddComponent<Camera>();
				CameraHog.cameraType = CameraType.Game;
				// It renders only the AboveInterface layer and clears depth alone, so it draws
				// over cameras of lower depth; at size 3.84 it shows 7.68 world units of height.
				CameraHog.cullingMask = 1 << LayerMask.NameToLayer("AboveInterface");
				CameraHog.clearFlags = CameraClearFlags.Depth;
				CameraHog.farClipPlane = 1000;
				CameraHog.nearClipPlane = 0.3f;
				CameraHog.orthographic = true;
				CameraHog.orthographicSize = 3.84f;
				CameraHog.depth = 15;
			}

			// Each case reuses the component already on the background or adds one; an unlisted
			// type such as any leaves the selection unchanged.
			switch(enType)
			{
				case EnHogType.classic:
					CurrentHogType = EnHogType.classic;
					PObjHogRet = parentBgObj.GetComponent<hog_classic>();
					if(PObjHogRet == null)
					{
						PObjHogRet = parentBgObj.AddComponent<hog_classic>();
					}
					break;
				case EnHogType.long_classic:
					CurrentHogType = EnHogType.long_classic;
					PObjHogRet = parentBgObj.GetComponent<hog_long_classic>();
					if(PObjHogRet == null)
					{
						PObjHogRet = parentBgObj.AddComponent<hog_long_classic>();
					}
					break;
				case EnHogType.shadow:
					CurrentHogType = EnHogType.shadow;
					PObjHogRet = parentBgObj.GetComponent<hog_shadow>();
					if(PObjHogRet == null)
					{
						PObjHogRet = parentBgObj.AddComponent<hog_shadow>();
					}
					break;
			}

		}

		// Both branches reset all three gate states to true, the null-parent lookup included.
		stateGate1 = stateGate2 = stateGate3 = true;

		return PObjHogRet;
	}

	public static void DeInitHogManager()
	{
		if(ListClickObjs != null)
		{
			if(ListClickObjs.Count != 0)
			{
				// The lists are emptied but kept, so later registrations reuse them.
				ListClickObjs.RemoveRange(0, ListClickObjs.Count);
			}
		}

		if(ListFlyObjs != null)
		{
			if(ListFlyObjs.Count != 0)
			{
				ListFlyObjs.RemoveRange(0, ListFlyObjs.Count);
			}
		}

		if(ListShadowObjs != null)
		{
			if(ListShadowObjs.Count != 0)
			{
				ListShadowObjs.RemoveRange(0, ListShadowObjs.Count);
			}
		}

		PObjHogRet = null;
		CurrentHogType = EnHogType.any;


		// Only the reference is dropped; the camera GameObject is not destroyed here, and the next
		// lookup with a parent builds a new one.
		ObjHogCamera = null;
	}
}
