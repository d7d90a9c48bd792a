/*
 * Registers its object with ManagerDialog, keeps it across scene loads and hides it at start;
 * OnEndDisappear hides it again and passes the current text of PText3dEndOfMgObj to
 * ManagerGlobaLFunc.
 */
using UnityEngine;

public class FrameEndOfMg_class : MonoBehaviour
{
    // Use this for initialization
    void Start()
    {
        DontDestroyOnLoad(this.gameObject);
        ManagerDialog.SetReferenceFrameEndOfMg(this.gameObject);
        this.gameObject.SetActive(false);
    }

    private void OnEndDisappear()
    {
        this.gameObject.SetActive(false);
        ManagerGlobaLFunc.OnEndShowTitleEndMinigameHandler(ManagerDialog.PText3dEndOfMgObj.GetComponent<TextMesh>().text);

    }
}
