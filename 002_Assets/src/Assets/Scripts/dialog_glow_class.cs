/*
 * Glow animation handlers: at the glow's centre the next tagged phrase opens; at its end the
 * dialog is marked opened and the next phrase is scheduled after ManagerDialog's idle time.
 */
using UnityEngine;

public class dialog_glow_class : MonoBehaviour
{
    // Use this for initialization
    void Start()
    {

    }

    private void OnCenterGlow()
    {
        ManagerDialog.OpenDialog(ManagerDialog.NextDlgTagToOpen);
    }

    private void OnEndGlow()
    {
        ManagerDialog.F_opening = false;
        ManagerDialog.F_opened = true;
        Invoke("InvokeChangePhrazeDlg", ManagerDialog.DEF_IdleTime_Change_DlgPhraze);
    }

    private void InvokeChangePhrazeDlg()
    {
        ManagerDialog.OpenDialog(ManagerDialog.NextDlgTagToOpen);
    }
}
