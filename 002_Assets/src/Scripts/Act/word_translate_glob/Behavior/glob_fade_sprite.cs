/*
 * A full-screen fade sprite that stays alive across scene loads and relays fade-end events. Awake
 * registers it with the ManagerGlobaLFunc singleton. Start scales it to cover the main
 * orthographic camera view and then hides it. The fade-end handlers hide it again and notify
 * ManagerGlobaLFunc or ManagerMiniPlan.
 */
using UnityEngine;
using System.Collections;

public class glob_fade_sprite : MonoBehaviour
{
    private ManagerGlobaLFunc PMClobalFunc;

	// Use this for initialization
	void Awake()
	{
        PMClobalFunc = ManagerGlobaLFunc.Instance;
        DontDestroyOnLoad(this.transform.gameObject);
        PMClobalFunc.InitSettingFadeSprite(this.gameObject);
	}

    void Start()
    {
         float width, height, worldScreenHeight;
                
         width = GetComponent<Renderer>().bounds.size.x;
         height = GetComponent<Renderer>().bounds.size.y;
         worldScreenHeight = Camera.main.orthographicSize;
         Vector3 screenScale = transform.localScale;
         // Example: with orthographicSize 5, aspect 1.6 and a bounds width of 2 at scale 1, the
         // scale is 2*(1.6*5/2)*1 = 8, plus 0.5, giving 8.5. The camera view is 16 world units
         // wide, and the 0.5 adds a small margin.
         screenScale.x = (2f * (Camera.main.aspect * worldScreenHeight / width) * transform.localScale.x)+0.5f;
         screenScale.y = (2f * (worldScreenHeight / height) * transform.localScale.y)+0.5f;
         transform.localScale = screenScale;
         gameObject.SetActive(false);
    }

	void OnFadeOutEnd()
	{
        // Acts only on every second call. The shared counter goes to 1, then to 2, which resets it
        // and starts the delayed handler.
        ManagerGlobaLFunc.chain_open_scene_cam_plus_fade++;
        if (ManagerGlobaLFunc.chain_open_scene_cam_plus_fade > 1)
        {
            ManagerGlobaLFunc.chain_open_scene_cam_plus_fade = 0;
            StartCoroutine("DelayedOnFadeOutEnd");
        }
	}

    IEnumerator DelayedOnFadeOutEnd()
    {
        // Waits two frames, then releases one full mouse lock if any is held.
        for (int i = 0; i < 2; i++ )
            yield return null;

        if (ControlMouseEvents.isFullLocking())
        {
            ControlMouseEvents.UnLockMouseEvent(ControlMouseEvents.En_typeLockMouse.full, null);
        }
        this.gameObject.layer = LayerMask.NameToLayer("Default");
        this.gameObject.SetActive(false);
        Debug.Log("in OnFadeOutEnd");
        ManagerGlobaLFunc.OnEndOpeningAndFadeOutSceneHandler();
    }

    void OnFadeInEndMiniplan()
    {
        ManagerMiniPlan.AnalysOnOpenMiniplan();        
    }
    void OnFadeOutEndMiniplan()
    {
        this.gameObject.SetActive(false);
        ManagerMiniPlan.AnalysOnCloseMiniplan();
    } 
}
