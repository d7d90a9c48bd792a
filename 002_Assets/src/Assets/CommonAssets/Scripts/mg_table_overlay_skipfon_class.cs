/*
 * Adds this object to the shared minigame buffer list and keeps it across scene loads.
 */
using UnityEngine;

public class mg_table_overlay_skipfon_class : MonoBehaviour
{
    void Start()
    {
        ManagerGlobaLFunc.ListBufMinigameObjs.Add(this.gameObject);
        DontDestroyOnLoad(this.gameObject);
    }
}
