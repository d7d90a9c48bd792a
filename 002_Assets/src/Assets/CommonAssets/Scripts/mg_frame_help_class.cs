/*
 * Receives the help frame's animation events and drives the popup's state flags and mouse locks.
 * The end of the scale-up marks the popup opened and swaps the full mouse lock for the partial
 * one. A fade event dims the picture and text. The end of the scale-down clears the open mask and
 * flags, destroys the picture, text lines and frame, and reports the close to the global handler.
 */
using UnityEngine;

public class mg_frame_help_class : MonoBehaviour
{
    void Start()
    {

    }

    // Animation event
    void OnEndIncreaseScale()
    {
        ManagerMinigame.F_mg_help_opening = false;
        ManagerMinigame.F_mg_help_opened = true;
        ControlMouseEvents.UnLockMouseEvent(ControlMouseEvents.En_typeLockMouse.full, null);
        ControlMouseEvents.LockMouseEvent(ControlMouseEvents.En_typeLockMouse.all_but_plus_inv, null);
    }

    // Animation event
    void OnStartReduceAlpha()
    {
        Color SetColor = Color.white;
        // The picture and text keep a white tint but drop to 40 percent opacity.
        SetColor.a = 0.4f;

        if (ManagerMinigame.PMgPictHelpFrameObj != null)
        {
            ManagerMinigame.PMgPictHelpFrameObj.GetComponent<SpriteRenderer>().color = SetColor;
        }

        if (ManagerMinigame.ListMgTextHelpFrameObj != null)
        {
            foreach (GameObject gObj in ManagerMinigame.ListMgTextHelpFrameObj)
            {
                gObj.GetComponent<TextMesh>().color = SetColor;
            }
        }
    }

    // Animation event // Уничтожить bg_mg_help_frame
    void OnEndDecreaseScale()
    {
        ManagerGlobaLFunc.SetMaskOpenedInterface(false, En_maskInterface.mghelp);
        ManagerMinigame.F_mg_help_opened = false;
        ManagerMinigame.F_mg_help_closing = false;
        if (ManagerMinigame.PMgPictHelpFrameObj != null)
        {
            ManagerMinigame.PMgPictHelpFrameObj.transform.parent = null;
            GameObject.Destroy(ManagerMinigame.PMgPictHelpFrameObj);
        }

        if (ManagerMinigame.ListMgTextHelpFrameObj != null)
        {
            // Entries are removed before they are destroyed, so the list ends empty for the next
            // popup.
            while (ManagerMinigame.ListMgTextHelpFrameObj.Count != 0)
            {
                GameObject gObj = ManagerMinigame.ListMgTextHelpFrameObj[0];
                ManagerMinigame.ListMgTextHelpFrameObj.RemoveAt(0);
                GameObject.Destroy(gObj);
            }
        }

        GameObject.Destroy(this.gameObject);
        ControlMouseEvents.UnLockMouseEvent(ControlMouseEvents.En_typeLockMouse.full, null);
        ManagerGlobaLFunc.OnHelpMinigameClosedHandler();
    }


}
