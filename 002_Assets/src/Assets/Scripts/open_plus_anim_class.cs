/*
 * onAnimationEnd finishes opening a detail plan: it turns the opening flag into the opened flag,
 * hides all four opening animations and relaxes the mouse lock.
 */
using UnityEngine;

public class open_plus_anim_class : MonoBehaviour {

    private void onAnimationEnd()
    {
        InventoryGlobFuncClass.F_DetailPlanOpened = true;
        InventoryGlobFuncClass.F_DetailPlanOpening = false;
        InventoryGlobFuncClass.AnimObjOpenDetailPlanBottom.SetActive(false);
        InventoryGlobFuncClass.AnimObjOpenDetailPlanUp.SetActive(false);
        InventoryGlobFuncClass.AnimObjOpenDetailPlanLeft.SetActive(false);
        InventoryGlobFuncClass.AnimObjOpenDetailPlanRight.SetActive(false);

        // Lifts the full lock that OpenDetailPlanInvObj set, while the main scene stays locked.
        ControlMouseEvents.UnLockMouseEvent(ControlMouseEvents.En_typeLockMouse.full, null);
        ControlMouseEvents.LockMouseEvent(ControlMouseEvents.En_typeLockMouse.main_scene, null);
    }
}
