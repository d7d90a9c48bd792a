/*
 * OK button of the level menu's continue prompt. It loads its caption from the interfaces XML at
 * start. On an accepted click it swaps to the pressed sprite, plays a sound, schedules the sprite
 * reset and asks the global manager to leave for scene01.
 */
using UnityEngine;

public class lvmenu_btn_ok_class : MonoBehaviour {

    private ManagerGlobaLFunc PMClobalFunc;

    public GameObject text_button_ok;
    public Sprite button_push;
    public Sprite button_glow;
    public Sprite button_normal;
    public int num_button;
    private float TimeMDownFireOnce = 0.0F;

    // Use this for initialization
    void Start()
    {
        // Cached for OnMouseDown, so Start must run before any click.
        PMClobalFunc = ManagerGlobaLFunc.Instance;

        xml_processing.ReadTagFromXmlFile(En_typeXml.interfaces, "btn_ok_continue");
        string str_n;
        if (xml_processing.GetLastXmlOperState() == true)
        {
            str_n = xml_processing.GetXmlAttrValue("name");
        }
        else
        {
            str_n = string.Empty;
        }
        text_button_ok.GetComponent<TextMesh>().text = str_n;
    }

    void OnMouseDown()
    {
        // Same 0.11 s debounce as the cancel button.
        if (TimeMDownFireOnce + 0.11 < Time.time)
        {
            if (GUIUtility.hotControl == 0)
            {
                GetComponent<SpriteRenderer>().sprite = button_push;
                ManagerSound.PlaySound("reset", 2);
                Invoke("reset_back", 0.2f);
                PMClobalFunc.ExitCurrentSceneAndLoadNext("scene01", false, true);           //а мы в первый раз на этот уровень так что сразу на сцену уровеня выходим
            }
            TimeMDownFireOnce = Time.time;
        }
    }


    void reset_back()
    {
        GetComponent<SpriteRenderer>().sprite = button_normal;
    }

    void OnMouseEnter()
    {
        GetComponent<SpriteRenderer>().sprite = button_glow;
    }

    void OnMouseExit()
    {
        // Entry 0 keeps the glow sprite, and PStrSave_scene_main_menu must already be assigned.
        if (UserDefinedClass.PStrSave_scene_main_menu.AchievStates[num_button] == 0) { return; }

        GetComponent<SpriteRenderer>().sprite = button_normal;
    }


    // Update is called once per frame
    void Update()
    {

    }
}
