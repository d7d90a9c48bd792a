/*
 * Registers a hidden, scene-persistent text object with ManagerDialog as its dialog text
 * reference.
 */
using UnityEngine;

public class dlg_text_template_class : MonoBehaviour
{
    // Use this for initialization
    void Start()
    {
        ManagerDialog.SetReferenceTextDialog(this.gameObject);
        DontDestroyOnLoad(this.gameObject);
        this.gameObject.SetActive(false);
    }
}
