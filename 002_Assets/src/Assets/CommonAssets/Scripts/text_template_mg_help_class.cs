/*
 * Registers this object as the help-text template and keeps it across scene loads, then hides it
 * so only its clones show.
 */
using UnityEngine;

public class text_template_mg_help_class : MonoBehaviour
{
    void Start()
    {
        DontDestroyOnLoad(this.gameObject);
        ManagerMinigame.SetReferenceTextTemplateMgHelp(this.gameObject);
        this.gameObject.SetActive(false);
    }
}
