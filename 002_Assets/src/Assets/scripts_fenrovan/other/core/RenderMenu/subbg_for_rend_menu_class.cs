/*
 * Before the options background closes, outside the main_menu scene, releases the mouse locks on
 * the other menus and on the map, diary, inventory-help and menu buttons. Any other object name
 * does nothing.
 */
using UnityEngine;

public class subbg_for_rend_menu_class : MonoBehaviour
{
    public void OnBeforeClosing()
    {
        switch(gameObject.name)
        {
            case "BgOptionsMenu":
                if (ManagerGlobaLFunc.sceneCurName != "main_menu")
                {
                    ControlMouseEvents.UnLockMouseEvent(ControlMouseEvents.En_typeLockMouse.all_but_opt_menu, null);
                    ControlMouseEvents.UnLockMouseEvent(ControlMouseEvents.En_typeLockMouse.singleObj, ManagerGlobaLFunc.ObjBtnMap);
                    // The diary button stays locked in scenes whose name contains "hog".
                    if(!ManagerGlobaLFunc.sceneCurName.Contains("hog"))
                        ControlMouseEvents.UnLockMouseEvent(ControlMouseEvents.En_typeLockMouse.singleObj, ManagerGlobaLFunc.ObjBtnDiary);
                    ControlMouseEvents.UnLockMouseEvent(ControlMouseEvents.En_typeLockMouse.singleObj, ManagerGlobaLFunc.ObjHelpFilling_inv_anim);
                    ControlMouseEvents.UnLockMouseEvent(ControlMouseEvents.En_typeLockMouse.singleObj, ManagerGlobaLFunc.ObjBtnMenu);                    
                }
            break;
        }
    }
}
