/*
 * On Awake, keeps this camera across scene loads and hands it to ManagerGlobaLFunc for
 * aspect-ratio and diary setup.
 */
using UnityEngine;

public class diary_camera : MonoBehaviour 
{
	private ManagerGlobaLFunc PMClobalFunc;
	
	private void Awake()
	{
		DontDestroyOnLoad(gameObject);
		PMClobalFunc = ManagerGlobaLFunc.Instance;
		
		ManagerGlobaLFunc.InitCameraAspectRatioOnStart( gameObject.GetComponent<Camera>());
		PMClobalFunc.InitSettingDiaryCamera(gameObject.GetComponent<Camera>());
	}
	
}
