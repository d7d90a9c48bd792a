/*
 * Drives the scene camera. On start it clears the open and close animator triggers and, when a
 * global flag asks for it, plays the opening animation on every camera in
 * ManagerGlobaLFunc.ListCamerasMovingOnExitScene. The private OnScene_* and OnMiniplan_* handlers
 * pass opened and closed states on to the global managers; three of the four act only when this
 * camera is Camera.main. OnScene_opened counts its calls in a shared static counter, and on the
 * second call it waits two frames, releases a full mouse lock, hides the fade object and runs the
 * scene-opened handler. The class also hosts the coroutine that steps ManagerCursor's animated
 * cursors, while ManagerCursor holds the type, direction and frame state.
 */
using UnityEngine;
using System.Collections;
using System.Collections.Generic;

public class main_camera : MonoBehaviour {

    private ManagerGlobaLFunc PMClobalFunc;
    private Animator animator_cam;
	// Use this for initialization
    void Awake () {
        // Starts false so that the first SetAnimatedCursor(true) launches the cursor coroutine.
        F_active_animated_cursor = false;
        ManagerGlobaLFunc.InitCameraAspectRatioOnStart(GetComponent<Camera>());
        StopCoroutine("ActiveBlinkProcess");
    }
    void Start()
    {
        PMClobalFunc = ManagerGlobaLFunc.Instance;
        animator_cam = Camera.main.GetComponent<Animator>();
        // Clears any pending open or close trigger on the main camera's animator before the code
        // below decides whether to start the opening.
        animator_cam.ResetTrigger("F_start_show_closing");
        animator_cam.ResetTrigger("F_start_show_opening");
        Debug.Log("in Start main_camera");
        // Shared counter for OnScene_opened, zeroed here so earlier calls do not count toward the
        // two needed now.
        ManagerGlobaLFunc.chain_open_scene_cam_plus_fade = 0;            
        if (ManagerGlobaLFunc.bStartCameraOpenEffect)        //например выходим из меню
        {
            // The flag is cleared before the triggers fire, so other main_camera instances
            // starting later do not fire them again.
            ManagerGlobaLFunc.bStartCameraOpenEffect = false;
            Debug.Log("in Start main_camera F_start_show_opening");
            // Each listed camera must carry an Animator, and the trigger name must match the one
            // reset above.
            foreach (Camera cam in ManagerGlobaLFunc.ListCamerasMovingOnExitScene)
            {
                Animator anim = cam.GetComponent<Animator>();
                anim.SetTrigger("F_start_show_opening");
            }
        }
        Debug.Log("main_camera in end of Start");
    }
    private void OnScene_closed()
    {
        Debug.Log("in scene_closed");
        // Only the main camera loads the next scene, so several cameras with this component
        // closing together trigger a single load.
        if (Object.Equals(gameObject.GetComponent<Camera>(), Camera.main))
        {
            PMClobalFunc.ExitCurrentSceneAndLoadNext(PMClobalFunc.sceneNextName);
        }
    }
    private void OnScene_opened()
    {
        // The counter is static and shared by every instance: two calls take it to 1 and then 2,
        // and only the second call resets it to 0 and goes on.
        ManagerGlobaLFunc.chain_open_scene_cam_plus_fade++;
        if (ManagerGlobaLFunc.chain_open_scene_cam_plus_fade > 1)               //2 камеры перешли в состояние  opened
        {
            ManagerGlobaLFunc.chain_open_scene_cam_plus_fade = 0;
            StartCoroutine("DelayedOnScene_opened");
        }
    }
    IEnumerator DelayedOnScene_opened()
    {
        for (int i = 0; i < 2; ++i)     //ждём 2 кадра, чтобы пошел кадр spFade
        {
            yield return null;
        }

        // The full mouse lock is released before the fade object is hidden and the handler runs,
        // so input is back by the time that code executes.
        if (ControlMouseEvents.isFullLocking())
        {
            ControlMouseEvents.UnLockMouseEvent(ControlMouseEvents.En_typeLockMouse.full);
        }
        // The fade object goes back to the Default layer and is turned off once the opening has
        // finished.
        ManagerGlobaLFunc.ObjFadeSp.layer = LayerMask.NameToLayer("Default");
        ManagerGlobaLFunc.ObjFadeSp.SetActive(false);
        Debug.Log("in scene_opened");
        //После открытия текущей сцены запускаем определённый код
        ManagerGlobaLFunc.OnEndOpeningAndFadeOutSceneHandler();
    }
    private void OnMiniplan_opened()
    {
        if (Object.Equals(gameObject.GetComponent<Camera>(), Camera.main))
        {
            ManagerMiniPlan.AnalysOnOpenMiniplan();
        }
    }
    private void OnMiniplan_closed()
    {
        if (Object.Equals(gameObject.GetComponent<Camera>(), Camera.main))
        {
            ManagerMiniPlan.AnalysOnCloseMiniplan();
        }
    }

    /// <summary>
    /// True while the cursor coroutine should keep running; SetAnimatedCursor writes it, and the
    /// coroutine checks it after each wait.
    /// </summary>
    private bool F_active_animated_cursor;
    /// <summary>
    /// Calls on any camera other than Camera.main are ignored, and a coroutine starts only on a
    /// change from off to on.
    /// </summary>
    public void SetAnimatedCursor(bool activate)
    {
        if (Object.Equals(gameObject.GetComponent<Camera>(), Camera.main))          //если выбранная камера главная
        {
            if (activate && (!F_active_animated_cursor))   //запускаем процесс непрерывного моргания, если надо начать моргание непрерывно
            {
                F_active_animated_cursor=activate;
                StartCoroutine(AnimatedCursorProcessing());
            }
            else
                F_active_animated_cursor=activate;
        }
    }

    /// <summary>
    /// Each pass shows the current frame of the list chosen by ManagerCursor's stored type (and,
    /// for exit_anim, its direction), advances CurFrame with wrap-around, then waits koefSpeed ×
    /// 0.01 s. For example, a 10-frame list at 4.0 shows frames 0–9 for 0.04 s each and then starts
    /// over. Each list needs at least one frame, since indexing an empty list throws.
    /// </summary>
    IEnumerator AnimatedCursorProcessing()
    {
        Vector2 hotSpot = Vector2.zero;
        // Set true at the top of each pass and cleared only by an animated branch, so a still
        // cursor type ends the loop after one pass.
        bool breset = false;
        while (F_active_animated_cursor && (!breset))
        {
            breset = true;
            if (ManagerCursor.GetCursorType() == ManagerCursor.En_typeCursor.gear_anim)
            {
                breset = false;
                Cursor.SetCursor(ManagerCursor.CursorGear_anim.ListCursorT2d[ManagerCursor.CursorGear_anim.CurFrame], hotSpot, CursorMode.Auto);
                ManagerCursor.CursorGear_anim.CurFrame++;
                if (ManagerCursor.CursorGear_anim.CurFrame == ManagerCursor.CursorGear_anim.ListCursorT2d.Count)
                    ManagerCursor.CursorGear_anim.CurFrame = 0;
                
                yield return new WaitForSeconds(ManagerCursor.CursorGear_anim.koefSpeed * 0.01f);
                // Checked after the wait because SetCursorType may have turned animation off in
                // the meantime; leaving here keeps the still cursor it set.
                if (!F_active_animated_cursor) break;
            }
            else if (ManagerCursor.GetCursorType() == ManagerCursor.En_typeCursor.take_anim)
            {
                breset = false;
                Cursor.SetCursor(ManagerCursor.CursorTake_anim.ListCursorT2d[ManagerCursor.CursorTake_anim.CurFrame], hotSpot, CursorMode.Auto);
                ManagerCursor.CursorTake_anim.CurFrame++;
                if (ManagerCursor.CursorTake_anim.CurFrame == ManagerCursor.CursorTake_anim.ListCursorT2d.Count)
                    ManagerCursor.CursorTake_anim.CurFrame = 0;

                yield return new WaitForSeconds(ManagerCursor.CursorTake_anim.koefSpeed * 0.01f);
                if (!F_active_animated_cursor) break;
            }
            else if (ManagerCursor.GetCursorType() == ManagerCursor.En_typeCursor.exit_anim)
            {
                breset = false;
                switch (ManagerCursor.GetCursorDirection())
                {
                    case ManagerCursor.En_directionCursor.up:
                        Cursor.SetCursor(ManagerCursor.CursorExitUp_anim.ListCursorT2d[ManagerCursor.CursorExitUp_anim.CurFrame], hotSpot, CursorMode.Auto);
                        ManagerCursor.CursorExitUp_anim.CurFrame++;
                        if (ManagerCursor.CursorExitUp_anim.CurFrame == ManagerCursor.CursorExitUp_anim.ListCursorT2d.Count)
                            ManagerCursor.CursorExitUp_anim.CurFrame = 0;

                        yield return new WaitForSeconds(ManagerCursor.CursorExitUp_anim.koefSpeed * 0.01f);
                        // Inside the switch, continue jumps to the while test, which is now false,
                        // so the loop ends; break only leaves the switch, and the loop runs
                        // another pass.
                        if (!F_active_animated_cursor) continue;
                        break;
                    case ManagerCursor.En_directionCursor.down:
                        Cursor.SetCursor(ManagerCursor.CursorExitDown_anim.ListCursorT2d[ManagerCursor.CursorExitDown_anim.CurFrame], hotSpot, CursorMode.Auto);
                        ManagerCursor.CursorExitDown_anim.CurFrame++;
                        if (ManagerCursor.CursorExitDown_anim.CurFrame == ManagerCursor.CursorExitDown_anim.ListCursorT2d.Count)
                            ManagerCursor.CursorExitDown_anim.CurFrame = 0;

                        yield return new WaitForSeconds(ManagerCursor.CursorExitDown_anim.koefSpeed * 0.01f);
                        if (!F_active_animated_cursor) continue;
                        break;
                    case ManagerCursor.En_directionCursor.left:
                        Cursor.SetCursor(ManagerCursor.CursorExitLeft_anim.ListCursorT2d[ManagerCursor.CursorExitLeft_anim.CurFrame], hotSpot, CursorMode.Auto);
                        ManagerCursor.CursorExitLeft_anim.CurFrame++;
                        if (ManagerCursor.CursorExitLeft_anim.CurFrame == ManagerCursor.CursorExitLeft_anim.ListCursorT2d.Count)
                            ManagerCursor.CursorExitLeft_anim.CurFrame = 0;

                        yield return new WaitForSeconds(ManagerCursor.CursorExitLeft_anim.koefSpeed * 0.01f);
                        if (!F_active_animated_cursor) continue;
                        break;
                    case ManagerCursor.En_directionCursor.right:
                        Cursor.SetCursor(ManagerCursor.CursorExitRight_anim.ListCursorT2d[ManagerCursor.CursorExitRight_anim.CurFrame], hotSpot, CursorMode.Auto);
                        ManagerCursor.CursorExitRight_anim.CurFrame++;
                        if (ManagerCursor.CursorExitRight_anim.CurFrame == ManagerCursor.CursorExitRight_anim.ListCursorT2d.Count)
                            ManagerCursor.CursorExitRight_anim.CurFrame = 0;

                        yield return new WaitForSeconds(ManagerCursor.CursorExitRight_anim.koefSpeed * 0.01f);
                        if (!F_active_animated_cursor) continue;
                        break;
                    default: break;
                }
            }
        }
        yield break;
    }
}
