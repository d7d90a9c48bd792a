/*
 * Launches one mini-game from the mini-game menu. Button 1 is always open; any other button is
 * open only when its entry in the normal-mode AchievStates is nonzero. Start, the click handler
 * and both hover handlers all check this in the same way. A click on an open button plays a press
 * animation, sets the shared flag that marks a run started from this menu and loads the scene
 * mapped to num_button. The menu background clears that flag again when it starts.
 */
using UnityEngine;

public class menu_mg_button_class : MonoBehaviour
{
    /// <summary>
    /// Selects both the achievement entry and, in OnMouseDown, the scene. Values 1 to 16 map to a
    /// scene, and any other value loads nothing.
    /// </summary>
    public int num_button;

    ManagerGlobaLFunc PMClobalFunc;

    float   TimeMDownFireOnce;

    /// <summary>
    /// A separate object whose sprite shows the hover glow, instead of this button's own renderer.
    /// </summary>
    public GameObject BtnReset;
    public Sprite reset_glow;
    public Sprite reset_normal;

    void Start()
    {
        PMClobalFunc = ManagerGlobaLFunc.Instance;
        if (UserDefinedClass.PStrSave_scene_main_menu == null)
            UserDefinedClass.PStrSave_scene_main_menu = (StructSave_main_menu)PMClobalFunc.GetSaveSceneStruct("main_menu");

        // Button 1, or a state of 1, puts reset_normal on this object's own renderer; other states
        // keep the sprite set in the scene. Because || short-circuits, button 1 never reads
        // AchievStates.
        if (num_button == 1 || UserDefinedClass.PStrSave_scene_main_menu.AchievStates[num_button] == 1)
        {
            this.gameObject.GetComponent<SpriteRenderer>().sprite = reset_normal;
        }
    }

    /// <summary>
    /// OnMouseDown is called when the user has pressed the mouse button while
    /// over the GUIElement or Collider.
    /// </summary>
    void OnMouseDown()
    {
        // Presses within 0.11 s of the last one are ignored. A press blocked by hotControl still
        // restarts the window, but a locked button returns before the timestamp is updated.
        if (TimeMDownFireOnce + 0.11f < Time.time)
        {
            if (UnityEngine.GUIUtility.hotControl == 0)
            {
                if (num_button != 1 && UserDefinedClass.PStrSave_scene_main_menu.AchievStates[num_button] == 0)
                    return;

                // This call passes 0.9 and 0.1, and reset_back passes 1.0 and 0.2 after a 0.2 s
                // delay, which gives a shrink-and-restore press effect.
                ManagerPackOperation.QueueScaleSprite(this.gameObject, 0.9f, true, true, 0.1f, false, false);
                // Clears any hover glow on BtnReset before the scene is left.
                BtnReset.GetComponent<SpriteRenderer>().sprite = reset_normal;
                Invoke("reset_back", 0.2f);
                ManagerSound.PlaySound("reset", (int)ManagerGlobaLFunc.En_chanel.FX);
                // Set before the load is requested.
                UserDefinedClass.F_minigame_run_from_mg_menu = true;

                // A num_button outside 1 to 16 matches no case. The sound and the flag still
                // happen, but no scene is loaded.
                switch (num_button)
                {
                    case 1:
                        PMClobalFunc.ExitCurrentSceneAndLoadNext("scene03mg1", false, true);
                        break;
                    case 2:
                        PMClobalFunc.ExitCurrentSceneAndLoadNext("scene01mg1", false, true);
                        break;
                    case 3:
                        PMClobalFunc.ExitCurrentSceneAndLoadNext("scene02mg2", false, true);
                        break;
                    case 4:
                        PMClobalFunc.ExitCurrentSceneAndLoadNext("scene08mg3", false, true);
                        break;
                    case 5:
                        PMClobalFunc.ExitCurrentSceneAndLoadNext("scene09mg1", false, true);
                        break;
                    case 6:
                        PMClobalFunc.ExitCurrentSceneAndLoadNext("scene10mg1", false, true);
                        break;

                    case 7:
                        PMClobalFunc.ExitCurrentSceneAndLoadNext("scene10mg3", false, true);
                        break;
                    case 8:
                        PMClobalFunc.ExitCurrentSceneAndLoadNext("scene11mg1", false, true);
                        break;
                    case 9:
                        PMClobalFunc.ExitCurrentSceneAndLoadNext("scene13mg1", false, true);
                        break;
                    case 10:
                        PMClobalFunc.ExitCurrentSceneAndLoadNext("scene13mg2", false, true);
                        break;
                    case 11:
                        PMClobalFunc.ExitCurrentSceneAndLoadNext("scene16mg1", false, true);
                        break;
                    case 12:
                        PMClobalFunc.ExitCurrentSceneAndLoadNext("scene17mg1", false, true);
                        break;
                    case 13:
                        PMClobalFunc.ExitCurrentSceneAndLoadNext("scene19mg2", false, true);
                        break;
                    case 14:
                        PMClobalFunc.ExitCurrentSceneAndLoadNext("scene20mg1", false, true);
                        break;
                    case 15:
                        PMClobalFunc.ExitCurrentSceneAndLoadNext("scene20mg2", false, true);
                        break;
                    case 16:
                        PMClobalFunc.ExitCurrentSceneAndLoadNext("scene24mg1", false, true);
                        break;
                }
            }
            TimeMDownFireOnce = Time.time;
        }
    }

    /// <summary>
    /// Scales the button back to 1.0. It is called only through the Invoke in OnMouseDown.
    /// </summary>
    void reset_back()
    {
        ManagerPackOperation.QueueScaleSprite(this.gameObject, 1.0f, true, true, 0.2f, false, false);
    }


    /// <summary>
    /// Locked buttons show no hover glow.
    /// </summary>
    void OnMouseEnter()
    {
        if (num_button != 1 && UserDefinedClass.PStrSave_scene_main_menu.AchievStates[num_button] == 0)
            return;

        BtnReset.GetComponent<SpriteRenderer>().sprite = reset_glow;
    }

    void OnMouseExit()
    {
        if (num_button != 1 && UserDefinedClass.PStrSave_scene_main_menu.AchievStates[num_button] == 0)
            return;

        BtnReset.GetComponent<SpriteRenderer>().sprite = reset_normal;
    }

    // Update is called once per frame
    void Update()
    {
    }
}
