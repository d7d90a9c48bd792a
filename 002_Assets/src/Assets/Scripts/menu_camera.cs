/*
 * Keeps the menu camera across scene loads, sets its start aspect ratio, registers it with the
 * global manager, then deactivates it.
 */
using UnityEngine;

public class menu_camera : MonoBehaviour
{
    private ManagerGlobaLFunc PMClobalFunc;
    
    void Awake()
    {
        DontDestroyOnLoad(gameObject);

        ManagerGlobaLFunc.InitCameraAspectRatioOnStart(GetComponent<Camera>());

        PMClobalFunc = ManagerGlobaLFunc.Instance;
        PMClobalFunc.InitSettingMenuCamera(gameObject.GetComponent<Camera>());

        gameObject.SetActive(false);
    }
}
