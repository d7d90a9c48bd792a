/*
 * Handles the end of the dialog frame's opening and its closing, working through ManagerDialog's
 * shared state. When opening ends, it marks the dialog opened and, after ManagerDialog's idle
 * time, opens the next tagged phrase. StartCloseDialog fades the frame, the speaker picture and
 * the text lines over 0.3 seconds. It then destroys them and clears the opening, opened and
 * closing flags.
 */
using System.Collections;
using UnityEngine;

public class dialog_frame_class : MonoBehaviour
{
    private float StartTime;
    private float def_time_close_dialog = 0.3f;

    private void OnEndOpen()
    {
        ManagerDialog.F_opening = false;
        ManagerDialog.F_opened = true;
        Invoke("InvokeChangePhrazeDlg", ManagerDialog.DEF_IdleTime_Change_DlgPhraze);
    }

    /// <summary>
    /// StartTime must be set before the coroutine starts, because each fade step measures elapsed
    /// time from it.
    /// </summary>
    public void StartCloseDialog()
    {
        StartTime = Time.time;
        StartCoroutine(CloseDialogProcess());
    }

    private IEnumerator CloseDialogProcess()
    {
        Color colorT = Color.white;

        Color color = this.gameObject.GetComponent<SpriteRenderer>().color;
        // Text alpha starts from the first line's color, or from white when there are no lines;
        // all lines then share that one color.
        if (ManagerDialog.ListTextDlgStrings.Count!=0)
        {
            colorT = ManagerDialog.ListTextDlgStrings[0].GetComponent<TextMesh>().color;
        }

        while (true)
        {
            // koef is the fraction of the fade already done. For example, 0.15 s after the start
            // koef is 0.5, so alpha is 0.5; from 0.3 s on, the else branch runs.
            float koef = (Time.time - StartTime) / def_time_close_dialog;
            if (koef < 1)
            {
                color.a = 1.0f - koef;
                colorT.a = color.a;
                this.gameObject.GetComponent<SpriteRenderer>().color = color;
                ManagerDialog.PDialogPictPersonObj.GetComponent<SpriteRenderer>().color = color;
                foreach (GameObject item in ManagerDialog.ListTextDlgStrings)
                {
                    item.GetComponent<TextMesh>().color = colorT;
                }

                yield return null;
            } else
            {
                // Cleanup runs once, and then break ends the coroutine. Each text line is removed
                // from the list before it is destroyed, so the list ends empty.
                ManagerGlobaLFunc.SetMaskOpenedInterface(false, En_maskInterface.dialog);
                if (ManagerDialog.PDialogPictPersonObj!=null)
                {
                    ManagerDialog.PDialogPictPersonObj.transform.parent = null;

                    Destroy(ManagerDialog.PDialogPictPersonObj);
                }
                if (ManagerDialog.PDialogGlowFrameObj != null)
                {
                    ManagerDialog.PDialogGlowFrameObj.transform.parent = null;
                    Destroy(ManagerDialog.PDialogGlowFrameObj);
                }
                if (ManagerDialog.PDialogFrameObj != null)
                {
                    Destroy(ManagerDialog.PDialogFrameObj);
                }

                while (ManagerDialog.ListTextDlgStrings.Count!=0)
                {
                    GameObject it = ManagerDialog.ListTextDlgStrings[0];
                    ManagerDialog.ListTextDlgStrings.RemoveAt(0);
                    it.transform.parent = null;
                    Destroy(it);
                }
                ManagerDialog.F_opening = false;
                ManagerDialog.F_opened = false;
                ManagerDialog.F_closing = false;
                break;
            }
        }
    }

    private void InvokeChangePhrazeDlg()
    {
        ManagerDialog.OpenDialog(ManagerDialog.NextDlgTagToOpen);
    }
}
