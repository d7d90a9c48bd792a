/*
 * Registers one of the four minigame table text lines with ManagerMinigame by object name, keeps
 * it across scene loads and adds it to the shared buffer list.
 */
using UnityEngine;

public class mg_text_str_class : MonoBehaviour
{
    void Awake()
    {
        // Registration happens in Awake so the slots and the line-1 width are set early; an object
        // with any other name registers nothing.
        if (this.gameObject.name == "TextMinigame_string1")
        {
            ManagerMinigame.SetReferenceTextMgStr1(this.gameObject);
        }
        else if (this.gameObject.name == "TextMinigame_string2")
        {
            ManagerMinigame.SetReferenceTextMgStr2(this.gameObject);
        }
        else if (this.gameObject.name == "TextMinigame_string3")
        {
            ManagerMinigame.SetReferenceTextMgStr3(this.gameObject);
        }
        else if (this.gameObject.name == "TextMinigame_string4")
        {
            ManagerMinigame.SetReferenceTextMgStr4(this.gameObject);
        }
        DontDestroyOnLoad(this.gameObject);
    }

    void Start()
    {
        ManagerGlobaLFunc.ListBufMinigameObjs.Add(this.gameObject);
    }
}
