/*
 * Reference-counted mouse blocking for a Unity scene. Callers lock and unlock levels, and one
 * counter per level records how many locks are held. A single shared blocker object,
 * FullLockTrigger, is placed in front of the camera with the layer and z depth of the highest
 * level still held. GetLockUpperOrEqualPriority ranks the levels from full, through
 * all_but_opt_menu, all_but_plus_inv, except_dialog and except_diary, down to main_scene and
 * exit_scene. InitControlMouse must run before any lock or unlock, because both use the blocker.
 * Separate paths disable single objects for a tutorial, toggle two inventory buttons, and gate raw
 * mouse button reads while a full lock is held.
 */
using UnityEngine;
using System.Collections.Generic;

/// <summary>
/// All state is static, so every caller shares one set of counters and one blocker. Locks and
/// unlocks of a level must be paired, or that level keeps the blocker up.
/// </summary>
public static class ControlMouseEvents {
    /// <summary>
    /// Assigned once by InitControlMouse, then moved, re-layered, shown and hidden by the counted
    /// lock and unlock cases.
    /// </summary>
    static GameObject FullLockTrigger;
    /// <summary>
    /// Selects Input.GetMouseButtonDown (down) or Input.GetMouseButtonUp (up) in
    /// GetMouseButtonState.
    /// </summary>
    public enum En_typeStateMouseButton : int{down = 0, up};
    /// <summary>
    /// full, all_but_opt_menu, all_but_plus_inv, except_dialog, except_diary, main_scene and
    /// exit_scene each have a counter. map_scene, singleObj and btn_diary_map have no counter and
    /// are handled as one-off actions.
    /// </summary>
    public enum En_typeLockMouse : int{ full = 0, main_scene, all_but_plus_inv, singleObj, exit_scene, all_but_opt_menu, btn_diary_map, except_diary, except_dialog, map_scene};
    /// <summary>
    /// Each counter is the number of locks of its level not yet released. Unlocks stop at zero, so
    /// an extra unlock leaves a counter at 0 rather than negative.
    /// </summary>
    static int CountLockFull = 0;
    static int CountLockDiary = 0;
    static int CountLockMainSc = 0;
    static int CountLockForPlusInvent = 0;
    static int CountLockExitScene = 0;
    static int CountLockForOptMenu = 0;
    static int CountLockForDialog = 0;
    /// <summary>
    /// Filled by GameObject.Find on first use of btn_diary_map and looked up again only while still
    /// null.
    /// </summary>
    static GameObject ObjInvBtnDiary = null;
    static GameObject ObjInvBtnMap = null;
    /// <summary>
    /// Optional second blocker, shown when the full count rises from 0 and hidden whenever a full
    /// unlock leaves that count at 0.
    /// </summary>
    static GameObject ObjLocalBigLockTrigger = null;


    /// <summary>
    /// With a null argument, full locks and unlocks simply show or hide no second blocker.
    /// </summary>
    public static void SetReferenceLocalBigLockTrigger(GameObject gObj){
        ObjLocalBigLockTrigger = gObj;
    }

    //локер для OptPanel, DiaryBook, inventory или LockExit в Test1
    public static void InitControlMouse(GameObject LockTrigger)
    {
        // Only the first call takes effect: while FullLockTrigger is set, later calls are ignored
        // and the counters are kept. The test uses Unity's overloaded null comparison, so a
        // trigger that has been destroyed counts as null. The next call then adopts the new object
        // and resets every counter to 0.
        if (FullLockTrigger == null)
        {
            FullLockTrigger = LockTrigger;            
            CountLockFull = 0;
            CountLockDiary = 0;
            CountLockMainSc = 0;
            CountLockForPlusInvent = 0;
            CountLockExitScene = 0;
            CountLockForOptMenu = 0;
            CountLockForDialog = 0;
        }
    }

    /// <summary>
    /// True while at least one exit_scene lock is held. No priority check made in this class reads
    /// that counter, so it only affects this query.
    /// </summary>
    public static bool IsLockExitScene()
    {
        if (CountLockExitScene == 0)
        {
            return false;
        }
        else
        {
            return true;
        }
    }


    /// <summary>
    /// Returns Unity's per-frame button edge for btn_num, or false for both down and up while any
    /// full lock is held. Only the full counter is checked here, so locks of other levels leave the
    /// result unchanged.
    /// </summary>
    public static bool GetMouseButtonState(En_typeStateMouseButton stateBtn, int btn_num)
    {
        if (CountLockFull == 0) {
            if (stateBtn == En_typeStateMouseButton.down)
                return Input.GetMouseButtonDown(btn_num);
            else return Input.GetMouseButtonUp(btn_num);
        } 
        else return false;
    }

    /// <summary>
    /// Same test as the full case of GetLockUpperOrEqualPriority, made public.
    /// </summary>
    public static bool isFullLocking()
    {
        if (CountLockFull == 0)
            return false;
        else return true;
    }

    /// <summary>
    /// Tells whether typeLock or any level ranked above it is held, ranked full, all_but_opt_menu,
    /// all_but_plus_inv, except_dialog, except_diary, main_scene, exit_scene. Each case ORs its own
    /// counter with every counter above it. For example, with only CountLockForDialog at 1, the
    /// except_dialog, except_diary, main_scene and exit_scene cases return true, while full,
    /// all_but_opt_menu and all_but_plus_inv return false. Uncounted values reach the default and
    /// return false.
    /// </summary>
    private static bool GetLockUpperOrEqualPriority(En_typeLockMouse typeLock)
    {
        switch (typeLock)
        {
            case En_typeLockMouse.full:
                if (CountLockFull != 0) {                  
                    return true;                 
                } 
                else return false;
              
            case En_typeLockMouse.all_but_opt_menu:
                if ((CountLockFull != 0) || (CountLockForOptMenu != 0)) {
                    return true;                   
                }
                else return false;
                
            case En_typeLockMouse.all_but_plus_inv:
                if ((CountLockFull != 0) || (CountLockForOptMenu != 0) || (CountLockForPlusInvent != 0))
                {
                    return true;
                }
                else return false;

            case En_typeLockMouse.except_dialog:
                if ((CountLockFull != 0) || (CountLockForOptMenu != 0) || (CountLockForPlusInvent != 0) || (CountLockForDialog != 0))
                {
                    return true;
                }
                else return false;

            case En_typeLockMouse.except_diary:
                if ((CountLockFull != 0) || (CountLockForOptMenu != 0) || (CountLockForPlusInvent != 0) || (CountLockForDialog != 0) || (CountLockDiary != 0))
                {
                    return true;
                }
                else return false;

            case En_typeLockMouse.main_scene:
                if ((CountLockFull != 0) || (CountLockForOptMenu != 0) || (CountLockForDialog != 0) || (CountLockDiary != 0) || (CountLockForPlusInvent != 0) || (CountLockMainSc != 0)) {
                    return true;
                } else return false;

            case En_typeLockMouse.exit_scene:
                if ((CountLockFull != 0) || (CountLockForOptMenu != 0) || (CountLockForDialog != 0) || (CountLockDiary != 0) || (CountLockForPlusInvent != 0) || (CountLockMainSc != 0) || (CountLockExitScene != 0))
                {
                    return true;
                }
                else return false;
            
            default:
                return false;
        }
    }


    /// <summary>
    /// Objects changed by the last LockObjectsForTutorial call, kept so that
    /// UnLockObjectsForTutorial restores exactly those. Created on first use.
    /// </summary>
    static List<GameObject> ListAllObjForUnLock = null;
    /// <summary>
    /// except_objnames is a space-separated list of exact GameObject names to leave clickable. Any
    /// earlier tutorial lock is released first, so only one set is locked at a time.
    /// </summary>
    public static void LockObjectsForTutorial(string except_objnames)
    {
        if (ListAllObjForUnLock == null)
            ListAllObjForUnLock = new List<GameObject>();
        else
            UnLockObjectsForTutorial();
        // The blocker's own name is always appended, so the blocker is never disabled. String
        // concatenation treats a null argument as empty, so null ends up as just the blocker's
        // name after Trim.
        except_objnames += " " + FullLockTrigger.name;
        except_objnames = except_objnames.Trim();
        string[] strr = null;
        if (!string.IsNullOrEmpty(except_objnames))
        {
            // Splits on single spaces, so two adjacent spaces yield an empty entry that matches
            // only an object with an empty name.
            strr = except_objnames.Split(' ');
        }
        // FindObjectsOfType returns only active objects, so anything inactive at this moment is
        // neither locked nor later restored.
        GameObject[] allos = Object.FindObjectsOfType(typeof(GameObject)) as GameObject[];
        bool isFind = false;
        foreach (GameObject go in allos)
        {
            isFind = false;
            if (strr != null && strr.Length > 0)
            {
                foreach (string str in strr)
                {
                    // Matching is by exact name, so every object sharing an excepted name stays
                    // clickable.
                    if (go.name == str)
                    {
                        isFind = true;
                        break;
                    }
                }
            }
            if (!isFind)
            {
                // Default-layer objects are taken whether or not they have colliders; objects on
                // other layers are taken only with an enabled Collider2D. The singleObj lock
                // changes only Default, MiniPlan and Interface objects, so objects on other layers
                // are recorded but left as they are.
                if (go.layer == LayerMask.NameToLayer("Default"))
                {
                    ListAllObjForUnLock.Add(go);
                    LockMouseEvent(En_typeLockMouse.singleObj, go);
                }
                else
                {
                    Collider2D col_go = go.GetComponent<Collider2D>();
                    if ((col_go != null) && (col_go.enabled))
                    {
                        ListAllObjForUnLock.Add(go);
                        LockMouseEvent(En_typeLockMouse.singleObj, go);
                    }
                }
            }
        }        
    }

    /// <summary>
    /// Takes the first entry until the list is empty and reverses its singleObj lock. Does nothing
    /// when the list is null or empty.
    /// </summary>
    public static void UnLockObjectsForTutorial()
    {
        if ((ListAllObjForUnLock != null) && (ListAllObjForUnLock.Count > 0))
        {
            while (ListAllObjForUnLock.Count > 0)
            {
                GameObject go = ListAllObjForUnLock[0];
                ListAllObjForUnLock.Remove(go);
                UnLockMouseEvent(En_typeLockMouse.singleObj, go);
            }
        }
    }

    /// <summary>
    /// First moves the blocker under the camera, then applies the level. A counted level rewrites
    /// the blocker's layer and z only when no equal or higher level is held, so a lower lock never
    /// moves the blocker from under a higher one, but its count still rises. Depths are full 13,
    /// all_but_opt_menu 30, all_but_plus_inv 42, except_dialog 51, except_diary and main_scene 0.
    /// The six placing levels return their new count; exit_scene, map_scene, singleObj and
    /// btn_diary_map return 1.
    /// </summary>
    public static int LockMouseEvent(En_typeLockMouse typeLock = En_typeLockMouse.full, GameObject gObj = null)
    {
        int res = 1;
        // Only x and y follow the camera; z is kept here and set per level below. This runs for
        // every typeLock, including singleObj and exit_scene, and needs both FullLockTrigger and
        // Camera.main to exist.
        Vector3 lockTriggerPos = FullLockTrigger.transform.position;
        Vector3 cameraPos = Camera.main.transform.position;
        lockTriggerPos.x = cameraPos.x;
        lockTriggerPos.y = cameraPos.y;
        FullLockTrigger.transform.position = lockTriggerPos;        
        switch (typeLock)
        {
            // Uses its own layer at depth 13, with no counter and no priority check. It replaces
            // the current placement until UnLockMouseEvent(map_scene) derives the placement again
            // from the counters.
            case En_typeLockMouse.map_scene:
                FullLockTrigger.layer = LayerMask.NameToLayer("Add_Main");
                FullLockTrigger.SetActive(true);
                lockTriggerPos = FullLockTrigger.transform.position;
                lockTriggerPos.z = 13;
                FullLockTrigger.transform.position = lockTriggerPos;
                res = 1;
                break;

            // Layer and activation are set even when another full lock is held; z is set to 13
            // only for the first full lock.
            case En_typeLockMouse.full:
                FullLockTrigger.layer = LayerMask.NameToLayer("Interface");
                FullLockTrigger.SetActive(true);
                if (!GetLockUpperOrEqualPriority(En_typeLockMouse.full))
                {
                    lockTriggerPos = FullLockTrigger.transform.position;
                    lockTriggerPos.z = 13;
                    FullLockTrigger.transform.position = lockTriggerPos;
                }
                // Checked before the increment, so the second blocker is activated only on the 0
                // to 1 transition.
                if ((CountLockFull == 0) && (ObjLocalBigLockTrigger != null))
                {
                    ObjLocalBigLockTrigger.SetActive(true);
                }
                CountLockFull++;
                res = CountLockFull;
                Debug.Log("full LockMouseEvent");
                break;

            case En_typeLockMouse.all_but_opt_menu:
                // Placement is skipped if full or another all_but_opt_menu lock already holds the
                // blocker, but activation still happens on every call.
                if (!GetLockUpperOrEqualPriority(En_typeLockMouse.all_but_opt_menu))
                {
                    FullLockTrigger.layer = LayerMask.NameToLayer("Interface");
                    lockTriggerPos = FullLockTrigger.transform.position;
                    lockTriggerPos.z = 30;
                    FullLockTrigger.transform.position = lockTriggerPos;
                }
                FullLockTrigger.SetActive(true);
                ++CountLockForOptMenu;
                res = CountLockForOptMenu;
                break;

            case En_typeLockMouse.all_but_plus_inv:
                // Activation here is inside the check, so when an equal or higher level is held,
                // the blocker stays in whatever active state that level left it.
                if (!GetLockUpperOrEqualPriority(En_typeLockMouse.all_but_plus_inv))
                {
                    FullLockTrigger.SetActive(true);
                    FullLockTrigger.layer = LayerMask.NameToLayer("Interface");
                    lockTriggerPos = FullLockTrigger.transform.position;
                    lockTriggerPos.z = 42;
                    FullLockTrigger.transform.position = lockTriggerPos;
                }
                ++CountLockForPlusInvent;
                res = CountLockForPlusInvent;
                break;

            case En_typeLockMouse.except_dialog:
                if (!GetLockUpperOrEqualPriority(En_typeLockMouse.except_dialog))
                {
                    FullLockTrigger.layer = LayerMask.NameToLayer("Interface");
                    lockTriggerPos = FullLockTrigger.transform.position;
                    lockTriggerPos.z = 51;
                    FullLockTrigger.transform.position = lockTriggerPos;
                }
                FullLockTrigger.SetActive(true);
                ++CountLockForDialog;
                res = CountLockForDialog;
                break;

            case En_typeLockMouse.except_diary:
                if (!GetLockUpperOrEqualPriority (En_typeLockMouse.except_diary))
                {
                    // MiniPlan layer when GetOpenedMiniplanNumber returns anything but -1,
                    // otherwise Default; depth 0 in both cases.
                    if (ManagerMiniPlan.GetOpenedMiniplanNumber() != -1)
                    {
                        FullLockTrigger.layer = LayerMask.NameToLayer("MiniPlan");
                    }
                    else
                    {
                        FullLockTrigger.layer = LayerMask.NameToLayer("Default");
                    }
                    lockTriggerPos = FullLockTrigger.transform.position;
                    lockTriggerPos.z = 0;
                    FullLockTrigger.transform.position = lockTriggerPos;
                }
                FullLockTrigger.SetActive(true);
                ++CountLockDiary;
                res = CountLockDiary;
                break;

            case En_typeLockMouse.main_scene:
                if (!GetLockUpperOrEqualPriority (En_typeLockMouse.main_scene))
                {                  
                    // Lowest counted placement: Default layer at depth 0.
                    FullLockTrigger.layer = LayerMask.NameToLayer("Default");
                    lockTriggerPos = FullLockTrigger.transform.position;
                    lockTriggerPos.z = 0;
                    FullLockTrigger.transform.position = lockTriggerPos;
                }
                FullLockTrigger.SetActive(true);
               
                CountLockMainSc++;
                res = CountLockMainSc;
                break;

            case En_typeLockMouse.singleObj:
                if (gObj != null)
                {
                    // Default-layer objects move to layer LayerMaskToLayerNum(4), which is 2,
                    // since mask 4 has bit 2 set. UnLockMouseEvent moves objects on layer 2 back
                    // to Default.
                    if (gObj.layer == LayerMask.NameToLayer("Default"))
                    {
                        gObj.layer = LayerMaskToLayerNum(4);
                    }
                    else if ((gObj.layer == LayerMask.NameToLayer("MiniPlan")) || (gObj.layer == LayerMask.NameToLayer("Interface")))
                    {
                        Collider2D colbox = gObj.GetComponent<Collider2D>();
                        if (colbox != null)
                            colbox.enabled = false;
                    }
                }
                break;

            // Only counts: the blocker was moved to the camera above but is not activated or
            // re-layered here.
            case En_typeLockMouse.exit_scene:
                ++CountLockExitScene;
                break;

            case En_typeLockMouse.btn_diary_map:
                // Both buttons are found by exact name and cached. The calls below expect each to
                // exist and to carry a buttonfont_chang_img_behav.
                if (ObjInvBtnDiary == null)
                {
                    ObjInvBtnDiary = GameObject.Find("Btn_diary_inv");
                }
                if (ObjInvBtnMap == null)
                {
                    ObjInvBtnMap = GameObject.Find("Btn_map_inv");
                }
                // Lock passes false to SetInActive; UnLockMouseEvent passes true.
                ObjInvBtnDiary.GetComponent<buttonfont_chang_img_behav>().SetInActive(false);
                ObjInvBtnMap.GetComponent<buttonfont_chang_img_behav>().SetInActive(false);
                break;
        }
        return res;
    }

    /// <summary>
    /// Reverses LockMouseEvent. A counted level lowers its counter, floored at 0, then derives the
    /// blocker again from the highest level still held, testing from the bottom. With nothing at
    /// main_scene or above it is hidden; with only main_scene held it gets Default at depth 0. With
    /// except_diary on top it gets MiniPlan or Default at 0; except_dialog gives 51,
    /// all_but_plus_inv 42 and all_but_opt_menu 30. If full is still held, the placement is left
    /// alone. Each case tests only the levels at or below its own.
    /// </summary>
    public static int UnLockMouseEvent(En_typeLockMouse typeLock = En_typeLockMouse.full, GameObject gObj = null)
    {
        int res = 1;
        switch (typeLock)
        {
            // No counter to release. The whole cascade runs so that the map_scene layer and depth
            // are replaced by those of the highest counted level, and the case returns 0.
            case En_typeLockMouse.map_scene:
                if (!GetLockUpperOrEqualPriority(En_typeLockMouse.main_scene))
                {
                    FullLockTrigger.SetActive(false);
                }
                else if (!GetLockUpperOrEqualPriority(En_typeLockMouse.except_diary))
                {
                    FullLockTrigger.layer = LayerMask.NameToLayer("Default");
                    Vector3 lockTriggerPos = FullLockTrigger.transform.position;
                    lockTriggerPos.z = 0;
                    FullLockTrigger.transform.position = lockTriggerPos;
                }
                else if (!GetLockUpperOrEqualPriority(En_typeLockMouse.except_dialog))
                {
                    if (ManagerMiniPlan.GetOpenedMiniplanNumber() != -1)
                    {
                        FullLockTrigger.layer = LayerMask.NameToLayer("MiniPlan");
                    }
                    else
                    {
                        FullLockTrigger.layer = LayerMask.NameToLayer("Default");
                    }           
                    Vector3 lockTriggerPos = FullLockTrigger.transform.position;
                    lockTriggerPos.z = 0;
                    FullLockTrigger.transform.position = lockTriggerPos;
                }
                else if (!GetLockUpperOrEqualPriority(En_typeLockMouse.all_but_plus_inv))
                {
                    FullLockTrigger.layer = LayerMask.NameToLayer("Interface");
                    Vector3 lockTriggerPos = FullLockTrigger.transform.position;
                    lockTriggerPos.z = 51;
                    FullLockTrigger.transform.position = lockTriggerPos;
                }
                else if (!GetLockUpperOrEqualPriority(En_typeLockMouse.all_but_opt_menu))
                {
                    FullLockTrigger.layer = LayerMask.NameToLayer("Interface");
                    Vector3 lockTriggerPos = FullLockTrigger.transform.position;
                    lockTriggerPos.z = 42;
                    FullLockTrigger.transform.position = lockTriggerPos;
                }
                else if (!GetLockUpperOrEqualPriority(En_typeLockMouse.full))
                {
                    FullLockTrigger.layer = LayerMask.NameToLayer("Interface");
                    Vector3 lockTriggerPos = FullLockTrigger.transform.position;
                    lockTriggerPos.z = 30;
                    FullLockTrigger.transform.position = lockTriggerPos;
                }
                res = 0;
                break;

            case En_typeLockMouse.full:
                // Example: with CountLockFull 1 and CountLockForPlusInvent 1, this drops
                // CountLockFull to 0. The main_scene, except_diary, except_dialog and
                // all_but_plus_inv tests are all held, while all_but_opt_menu is not. The blocker
                // therefore goes to Interface at depth 42, the same depth the all_but_plus_inv
                // lock sets.
                if (CountLockFull > 0) CountLockFull--;
                // Hides the second blocker whenever the full count is 0 after this call, including
                // extra unlocks made while it was already 0.
                if ((CountLockFull == 0) && (ObjLocalBigLockTrigger != null))
                {
                    ObjLocalBigLockTrigger.SetActive(false);
                }
                if (!GetLockUpperOrEqualPriority(En_typeLockMouse.main_scene))
                {
                    FullLockTrigger.SetActive(false);
                }
                else if (!GetLockUpperOrEqualPriority(En_typeLockMouse.except_diary))
                {                 
                    FullLockTrigger.layer = LayerMask.NameToLayer("Default");
                    Vector3 lockTriggerPos = FullLockTrigger.transform.position;
                    lockTriggerPos.z = 0;
                    FullLockTrigger.transform.position = lockTriggerPos;
                }
                else if (!GetLockUpperOrEqualPriority(En_typeLockMouse.except_dialog))
                {
                    if (ManagerMiniPlan.GetOpenedMiniplanNumber() != -1)
                    {
                        FullLockTrigger.layer = LayerMask.NameToLayer("MiniPlan");
                    }
                    else
                    {
                        FullLockTrigger.layer = LayerMask.NameToLayer("Default");
                    }
                    Vector3 lockTriggerPos = FullLockTrigger.transform.position;
                    lockTriggerPos.z = 0;
                    FullLockTrigger.transform.position = lockTriggerPos;
                }
                else if (!GetLockUpperOrEqualPriority(En_typeLockMouse.all_but_plus_inv))
                {
                    FullLockTrigger.layer = LayerMask.NameToLayer("Interface");
                    Vector3 lockTriggerPos = FullLockTrigger.transform.position;
                    lockTriggerPos.z = 51;
                    FullLockTrigger.transform.position = lockTriggerPos;
                }
                else if (!GetLockUpperOrEqualPriority(En_typeLockMouse.all_but_opt_menu))
                {
                    FullLockTrigger.layer = LayerMask.NameToLayer("Interface");
                    Vector3 lockTriggerPos = FullLockTrigger.transform.position;
                    lockTriggerPos.z = 42;
                    FullLockTrigger.transform.position = lockTriggerPos;
                }
                else if (!GetLockUpperOrEqualPriority(En_typeLockMouse.full))
                {
                    FullLockTrigger.layer = LayerMask.NameToLayer("Interface");
                    Vector3 lockTriggerPos = FullLockTrigger.transform.position;
                    lockTriggerPos.z = 30;
                    FullLockTrigger.transform.position = lockTriggerPos;
                }
                // Returns the remaining full count.
                res = CountLockFull;
                Debug.Log("full UnLockMouseEvent");
                break;

            case En_typeLockMouse.all_but_opt_menu:
                // The cascade stops at the all_but_opt_menu test, so a full lock still held keeps
                // its depth 13.
                if (CountLockForOptMenu > 0) --CountLockForOptMenu;

                if (!GetLockUpperOrEqualPriority(En_typeLockMouse.main_scene))
                {
                    FullLockTrigger.SetActive(false);
                }
                else if (!GetLockUpperOrEqualPriority(En_typeLockMouse.except_diary))
                {                    
                    FullLockTrigger.layer = LayerMask.NameToLayer("Default");
                    Vector3 lockTriggerPos = FullLockTrigger.transform.position;
                    lockTriggerPos.z = 0;
                    FullLockTrigger.transform.position = lockTriggerPos;
                }
                else if (!GetLockUpperOrEqualPriority(En_typeLockMouse.except_dialog))
                {
                    if (ManagerMiniPlan.GetOpenedMiniplanNumber() != -1)
                    {
                        FullLockTrigger.layer = LayerMask.NameToLayer("MiniPlan");
                    }
                    else
                    {
                        FullLockTrigger.layer = LayerMask.NameToLayer("Default");
                    }
                    Vector3 lockTriggerPos = FullLockTrigger.transform.position;
                    lockTriggerPos.z = 0;
                    FullLockTrigger.transform.position = lockTriggerPos;
                }
                else if (!GetLockUpperOrEqualPriority(En_typeLockMouse.all_but_plus_inv))
                {
                    FullLockTrigger.layer = LayerMask.NameToLayer("Interface");
                    Vector3 lockTriggerPos = FullLockTrigger.transform.position;
                    lockTriggerPos.z = 51;
                    FullLockTrigger.transform.position = lockTriggerPos;
                }
                else if (!GetLockUpperOrEqualPriority(En_typeLockMouse.all_but_opt_menu))
                {
                    FullLockTrigger.layer = LayerMask.NameToLayer("Interface");
                    Vector3 lockTriggerPos = FullLockTrigger.transform.position;
                    lockTriggerPos.z = 42;
                    FullLockTrigger.transform.position = lockTriggerPos;
                }
                // Returns the remaining all_but_opt_menu count.
                res = CountLockForOptMenu;
                break;

            case En_typeLockMouse.all_but_plus_inv:
                // Stops at the all_but_plus_inv test, so the placement of a higher level still
                // held is kept.
                if (CountLockForPlusInvent > 0) --CountLockForPlusInvent;               
               
                if (!GetLockUpperOrEqualPriority(En_typeLockMouse.main_scene))
                {
                    FullLockTrigger.SetActive(false);
                }
                else if (!GetLockUpperOrEqualPriority(En_typeLockMouse.except_diary))
                {
                    FullLockTrigger.layer = LayerMask.NameToLayer("Default");
                    Vector3 lockTriggerPos = FullLockTrigger.transform.position;
                    lockTriggerPos.z = 0;
                    FullLockTrigger.transform.position = lockTriggerPos;
                }
                else if (!GetLockUpperOrEqualPriority(En_typeLockMouse.except_dialog))
                {
                    if (ManagerMiniPlan.GetOpenedMiniplanNumber() != -1)
                    {
                        FullLockTrigger.layer = LayerMask.NameToLayer("MiniPlan");
                    }
                    else
                    {
                        FullLockTrigger.layer = LayerMask.NameToLayer("Default");
                    }
                    Vector3 lockTriggerPos = FullLockTrigger.transform.position;
                    lockTriggerPos.z = 0;
                    FullLockTrigger.transform.position = lockTriggerPos;
                }
                else if (!GetLockUpperOrEqualPriority(En_typeLockMouse.all_but_plus_inv))
                {
                    FullLockTrigger.layer = LayerMask.NameToLayer("Interface");
                    Vector3 lockTriggerPos = FullLockTrigger.transform.position;
                    lockTriggerPos.z = 51;
                    FullLockTrigger.transform.position = lockTriggerPos;
                }
                res = CountLockForPlusInvent;
                break;

            case En_typeLockMouse.except_dialog:
                // Stops at the except_dialog test. res is not reassigned here, so this case
                // returns 1, not the remaining count.
                if (CountLockForDialog > 0) --CountLockForDialog;

                if (!GetLockUpperOrEqualPriority(En_typeLockMouse.main_scene))
                {
                    FullLockTrigger.SetActive(false);
                }
                else if (!GetLockUpperOrEqualPriority(En_typeLockMouse.except_diary))
                {
                    FullLockTrigger.layer = LayerMask.NameToLayer("Default");
                    Vector3 lockTriggerPos = FullLockTrigger.transform.position;
                    lockTriggerPos.z = 0;
                    FullLockTrigger.transform.position = lockTriggerPos;
                }
                else if (!GetLockUpperOrEqualPriority(En_typeLockMouse.except_dialog))
                {
                    if (ManagerMiniPlan.GetOpenedMiniplanNumber() != -1)
                    {
                        FullLockTrigger.layer = LayerMask.NameToLayer("MiniPlan");
                    }
                    else
                    {
                        FullLockTrigger.layer = LayerMask.NameToLayer("Default");
                    }
                    Vector3 lockTriggerPos = FullLockTrigger.transform.position;
                    lockTriggerPos.z = 0;
                    FullLockTrigger.transform.position = lockTriggerPos;
                }
                break;

            case En_typeLockMouse.except_diary:
                // Only the hide and main_scene steps apply below this level. Like except_dialog,
                // this case returns 1.
                if (CountLockDiary > 0) --CountLockDiary;

                if (!GetLockUpperOrEqualPriority(En_typeLockMouse.main_scene))
                {
                    FullLockTrigger.SetActive(false);
                }
                else if (!GetLockUpperOrEqualPriority(En_typeLockMouse.except_diary))
                {
                    FullLockTrigger.layer = LayerMask.NameToLayer("Default");
                    Vector3 lockTriggerPos = FullLockTrigger.transform.position;
                    lockTriggerPos.z = 0;
                    FullLockTrigger.transform.position = lockTriggerPos;
                }
                break;

            case En_typeLockMouse.main_scene:
                // Only decides whether the blocker can be hidden, since any higher level still
                // held already owns the placement.
                if (CountLockMainSc > 0) CountLockMainSc--;

                if (!GetLockUpperOrEqualPriority(En_typeLockMouse.main_scene))
                {
                    FullLockTrigger.SetActive(false);
                }
                res = CountLockMainSc;
                break;

            case En_typeLockMouse.singleObj:
                if (gObj != null)
                {
                    // The test is by current layer only, so any object on layer 2 passed here is
                    // set to Default.
                    if (gObj.layer == LayerMaskToLayerNum(4))
                    {
                        gObj.layer = LayerMask.NameToLayer("Default");
                    }
                    else if ((gObj.layer == LayerMask.NameToLayer("MiniPlan")) || (gObj.layer == LayerMask.NameToLayer("Interface")))
                    {
                        Collider2D colbox = gObj.GetComponent<Collider2D>();
                        if (colbox != null)
                            colbox.enabled = true;
                    }
                }
                break;

            case En_typeLockMouse.exit_scene:
                // Floored at 0, with no blocker change, matching the lock side.
                if (CountLockExitScene > 0) --CountLockExitScene;
                break;

            case En_typeLockMouse.btn_diary_map:
                if (ObjInvBtnDiary == null)
                {
                    ObjInvBtnDiary = GameObject.Find("Btn_diary_inv");
                }
                if (ObjInvBtnMap == null)
                {
                    ObjInvBtnMap = GameObject.Find("Btn_map_inv");
                }
                // Unlock passes true to SetInActive, the reverse of the false passed on lock.
                ObjInvBtnDiary.GetComponent<buttonfont_chang_img_behav>().SetInActive(true);
                ObjInvBtnMap.GetComponent<buttonfont_chang_img_behav>().SetInActive(true);
                break;
        }
        return res;
    }

    /// <summary>
    /// Returns the bit index of a mask by shifting val left until it equals lmask; for 4, val goes
    /// 1, 2, 4 and the result is 2. The loop ends only on an exact match, so lmask is expected to
    /// have a single bit set.
    /// </summary>
    static int LayerMaskToLayerNum(int lmask)
    {
        int max = 0;
        int val = 1;
        while (lmask != val)
        {
            val <<= 1;
            ++max;
        }
        return max;
    }
}
