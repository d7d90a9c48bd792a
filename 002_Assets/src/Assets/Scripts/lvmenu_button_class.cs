/*
 * Shows one level button of the level menu and starts that level when it is clicked. Start reads
 * the saved state of button num_button from the achievement array for the current game mode (0 to
 * 4) and loads the main menu save on first use. State 0 gives grey and an inert button, state 1
 * gives blue, and states 2 and 3 give green; state 3 also shows the first child object. The mouse
 * handlers repeat the same per-mode check, swap among the push, glow and normal sprites, and a
 * click stores the chosen level and asks the global manager to load scene01.
 */
using UnityEngine;

public class lvmenu_button_class : MonoBehaviour
{
    ManagerGlobaLFunc   PMClobalFunc;
    /// <summary>
    /// The green set is used for states 2 and 3, and the blue set for state 1.
    /// </summary>
    public Sprite button_green_push;
    public Sprite button_green_glow;
    public Sprite button_green_normal;

    public Sprite button_blue_push;
    public Sprite button_blue_glow;
    public Sprite button_blue_normal;

    /// <summary>
    /// Shown alone for state 0; no push, glow or normal set is chosen in that case.
    /// </summary>
    public Sprite button_grey;

    /// <summary>
    /// Holds the chosen colour set: [0] pressed, [1] hover glow, [2] normal. It stays null for a
    /// locked button, which is why every handler returns early for state 0 before using it.
    /// </summary>
    Sprite[] mas_sprite;

    /// <summary>
    /// Index into the per-mode achievement arrays. A click also passes it on, plus one, as the
    /// level number.
    /// </summary>
    public int num_button;

    /// <summary>
    /// Time of the last accepted click. It starts at 0, so clicks in the first 0.11 s of play are
    /// ignored.
    /// </summary>
    float   TimeMDownFireOnce;

    // Use this for initialization
    void Start()
    {
        PMClobalFunc = ManagerGlobaLFunc.Instance;
        // The save struct is cached in a static field, so only the first button to start loads it.
        // Later buttons, including those in later scenes, reuse the cached copy.
        if (UserDefinedClass.PStrSave_scene_main_menu == null)
            UserDefinedClass.PStrSave_scene_main_menu = (StructSave_main_menu)PMClobalFunc.GetSaveSceneStruct("main_menu");

        // Always three slots, even for a locked button.
        mas_sprite = new Sprite[3];

        // Each mode reads its own achievement array. The five branches apply the same state rules
        // and differ only in which array they read.
        switch (ManagerGlobaLFunc.PStrCurThrowScenes.game_mode)
        {
            case 0: // обычная игра
                // Example: in normal play, state 3 gives green sprites and shows the first child,
                // while state 1 gives blue sprites and hides the child.
                if ((UserDefinedClass.PStrSave_scene_main_menu.AchievStates[num_button] == 2) || (UserDefinedClass.PStrSave_scene_main_menu.AchievStates[num_button] == 3))
                {
                    mas_sprite[0] = button_green_push;
                    mas_sprite[1] = button_green_glow;
                    mas_sprite[2] = button_green_normal;
                    this.gameObject.GetComponent<SpriteRenderer>().sprite = mas_sprite[2];
                }
                else if (UserDefinedClass.PStrSave_scene_main_menu.AchievStates[num_button] == 1)
                {
                    mas_sprite[0] = button_blue_push;
                    mas_sprite[1] = button_blue_glow;
                    mas_sprite[2] = button_blue_normal;
                    this.gameObject.GetComponent<SpriteRenderer>().sprite = mas_sprite[2];
                }
                else
                {
                    this.gameObject.GetComponent<SpriteRenderer>().sprite = button_grey;
                }

                // The first child is set in every branch, shown at state 3 and hidden otherwise,
                // so its active state as placed in the scene is overridden.
                if (UserDefinedClass.PStrSave_scene_main_menu.AchievStates[num_button] == 3)
                    gameObject.transform.GetChild(0).gameObject.SetActive(true);
                else
                    gameObject.transform.GetChild(0).gameObject.SetActive(false);

                break;

            // Timer mode reads AchievStatesTimer.
            case 1: // игра на время
                if ((UserDefinedClass.PStrSave_scene_main_menu.AchievStatesTimer[num_button] == 2) || (UserDefinedClass.PStrSave_scene_main_menu.AchievStatesTimer[num_button] == 3))
                {
                    mas_sprite[0] = button_green_push;
                    mas_sprite[1] = button_green_glow;
                    mas_sprite[2] = button_green_normal;
                    this.gameObject.GetComponent<SpriteRenderer>().sprite = mas_sprite[2];
                }
                else if (UserDefinedClass.PStrSave_scene_main_menu.AchievStatesTimer[num_button] == 1)
                {
                    mas_sprite[0] = button_blue_push;
                    mas_sprite[1] = button_blue_glow;
                    mas_sprite[2] = button_blue_normal;
                    this.gameObject.GetComponent<SpriteRenderer>().sprite = mas_sprite[2];
                }
                else
                {
                    this.gameObject.GetComponent<SpriteRenderer>().sprite = button_grey;
                }

                if (UserDefinedClass.PStrSave_scene_main_menu.AchievStatesTimer[num_button] == 3)
                    gameObject.transform.GetChild(0).gameObject.SetActive(true);
                else
                    gameObject.transform.GetChild(0).gameObject.SetActive(false);

                break;

            // Mode 2 reads AchievStatesExpert.
            case 2:
                if ((UserDefinedClass.PStrSave_scene_main_menu.AchievStatesExpert[num_button] == 2) || (UserDefinedClass.PStrSave_scene_main_menu.AchievStatesExpert[num_button] == 3))
                {
                    mas_sprite[0] = button_green_push;
                    mas_sprite[1] = button_green_glow;
                    mas_sprite[2] = button_green_normal;
                    this.gameObject.GetComponent<SpriteRenderer>().sprite = mas_sprite[2];
                }
                else if (UserDefinedClass.PStrSave_scene_main_menu.AchievStatesExpert[num_button] == 1)
                {
                    mas_sprite[0] = button_blue_push;
                    mas_sprite[1] = button_blue_glow;
                    mas_sprite[2] = button_blue_normal;
                    this.gameObject.GetComponent<SpriteRenderer>().sprite = mas_sprite[2];
                }
                else
                {
                    this.gameObject.GetComponent<SpriteRenderer>().sprite = button_grey;
                }

                if (UserDefinedClass.PStrSave_scene_main_menu.AchievStatesExpert[num_button] == 3)
                    gameObject.transform.GetChild(0).gameObject.SetActive(true);
                else
                    gameObject.transform.GetChild(0).gameObject.SetActive(false);

                break;

            // Mode 3 reads AchievStates_m3.
            case 3:
                if ((UserDefinedClass.PStrSave_scene_main_menu.AchievStates_m3[num_button] == 2) || (UserDefinedClass.PStrSave_scene_main_menu.AchievStates_m3[num_button] == 3))
                {
                    mas_sprite[0] = button_green_push;
                    mas_sprite[1] = button_green_glow;
                    mas_sprite[2] = button_green_normal;
                    this.gameObject.GetComponent<SpriteRenderer>().sprite = mas_sprite[2];
                }
                else if (UserDefinedClass.PStrSave_scene_main_menu.AchievStates_m3[num_button] == 1)
                {
                    mas_sprite[0] = button_blue_push;
                    mas_sprite[1] = button_blue_glow;
                    mas_sprite[2] = button_blue_normal;
                    this.gameObject.GetComponent<SpriteRenderer>().sprite = mas_sprite[2];
                }
                else
                {
                    this.gameObject.GetComponent<SpriteRenderer>().sprite = button_grey;
                }

                if (UserDefinedClass.PStrSave_scene_main_menu.AchievStates_m3[num_button] == 3)
                    gameObject.transform.GetChild(0).gameObject.SetActive(true);
                else
                    gameObject.transform.GetChild(0).gameObject.SetActive(false);

                break;

            // Mode 4 reads AchievStatesTimer_m3.
            case 4:
                if ((UserDefinedClass.PStrSave_scene_main_menu.AchievStatesTimer_m3[num_button] == 2) || (UserDefinedClass.PStrSave_scene_main_menu.AchievStatesTimer_m3[num_button] == 3))
                {
                    mas_sprite[0] = button_green_push;
                    mas_sprite[1] = button_green_glow;
                    mas_sprite[2] = button_green_normal;
                    this.gameObject.GetComponent<SpriteRenderer>().sprite = mas_sprite[2];
                }
                else if (UserDefinedClass.PStrSave_scene_main_menu.AchievStatesTimer_m3[num_button] == 1)
                {
                    mas_sprite[0] = button_blue_push;
                    mas_sprite[1] = button_blue_glow;
                    mas_sprite[2] = button_blue_normal;
                    this.gameObject.GetComponent<SpriteRenderer>().sprite = mas_sprite[2];
                }
                else
                {
                    this.gameObject.GetComponent<SpriteRenderer>().sprite = button_grey;
                }

                if (UserDefinedClass.PStrSave_scene_main_menu.AchievStatesTimer_m3[num_button] == 3)
                    gameObject.transform.GetChild(0).gameObject.SetActive(true);
                else
                    gameObject.transform.GetChild(0).gameObject.SetActive(false);

                break;
        }
    }

    /// <summary>
    /// OnMouseDown is called when the user has pressed the mouse button while
    /// over the GUIElement or Collider.
    /// </summary>
    void OnMouseDown()
    {
        // A press within 0.11 s of the last accepted one is ignored. A locked button returns
        // before the timestamp is updated, so its clicks never restart the window.
        if (TimeMDownFireOnce + 0.11f < Time.time)
        {
            // This is the same per-mode lock check as in Start. Because state 0 leaves mas_sprite
            // empty, returning here also keeps the null sprites from being used.
            switch (ManagerGlobaLFunc.PStrCurThrowScenes.game_mode)
            {
                case 0: // обычная игра
                    if (UserDefinedClass.PStrSave_scene_main_menu.AchievStates[num_button] == 0)
                        return;
                    break;

                case 1: // игра на время
                    if (UserDefinedClass.PStrSave_scene_main_menu.AchievStatesTimer[num_button] == 0)
                        return;
                    break;

                case 2:
                    if (UserDefinedClass.PStrSave_scene_main_menu.AchievStatesExpert[num_button] == 0)
                        return;
                    break;

                case 3:
                    if (UserDefinedClass.PStrSave_scene_main_menu.AchievStates_m3[num_button] == 0)
                        return;
                    break;

                case 4:
                    if (UserDefinedClass.PStrSave_scene_main_menu.AchievStatesTimer_m3[num_button] == 0)
                        return;
                    break;
            }

            // hotControl is nonzero while an immediate-mode GUI control holds the mouse, so the
            // level isn't started during such a drag. The press still counts for the debounce.
            if (UnityEngine.GUIUtility.hotControl == 0)
            {
                // Stored as num_button + 1, so button 0 selects level 1.
                ManagerGlobaLFunc.PStrCurThrowScenes.is_level_menu = num_button + 1;
                // The pressed sprite is shown now, and reset_back restores the normal sprite 0.2 s
                // later. Invoke calls reset_back by its name.
                this.gameObject.GetComponent<SpriteRenderer>().sprite = mas_sprite[0];
                ManagerSound.PlaySound("reset", (int)ManagerGlobaLFunc.En_chanel.FX);
                Invoke("reset_back", 0.2f);
                // is_level_menu is stored first, so the value is in place before the scene change
                // is requested.
                PMClobalFunc.ExitCurrentSceneAndLoadNext("scene01", false, true);
            }
            TimeMDownFireOnce = Time.time;
        }
    }

    /// <summary>
    /// Restores the normal sprite after a press. It runs only through the Invoke in OnMouseDown.
    /// </summary>
    void reset_back()
    {
        this.gameObject.GetComponent<SpriteRenderer>().sprite = mas_sprite[2];
    }

    /// <summary>
    /// Shows the hover glow. Locked buttons skip it, so they stay grey.
    /// </summary>
    void OnMouseEnter()
    {
        switch (ManagerGlobaLFunc.PStrCurThrowScenes.game_mode)
        {
            case 0: // обычная игра
                if (UserDefinedClass.PStrSave_scene_main_menu.AchievStates[num_button] == 0)
                    return;
                break;

            case 1: // игра на время
                if (UserDefinedClass.PStrSave_scene_main_menu.AchievStatesTimer[num_button] == 0)
                    return;
                break;

            case 2:
                if (UserDefinedClass.PStrSave_scene_main_menu.AchievStatesExpert[num_button] == 0)
                    return;
                break;

            case 3:
                if (UserDefinedClass.PStrSave_scene_main_menu.AchievStates_m3[num_button] == 0)
                    return;
                break;

            case 4:
                if (UserDefinedClass.PStrSave_scene_main_menu.AchievStatesTimer_m3[num_button] == 0)
                    return;
                break;
        }
        this.gameObject.GetComponent<SpriteRenderer>().sprite = mas_sprite[1];
    }

    /// <summary>
    /// Returns to the normal sprite when the pointer leaves. Locked buttons skip this too.
    /// </summary>
    void OnMouseExit()
    {
        switch (ManagerGlobaLFunc.PStrCurThrowScenes.game_mode)
        {
            case 0: // обычная игра
                if (UserDefinedClass.PStrSave_scene_main_menu.AchievStates[num_button] == 0)
                    return;
                break;

            case 1: // игра на время
                if (UserDefinedClass.PStrSave_scene_main_menu.AchievStatesTimer[num_button] == 0)
                    return;
                break;

            case 2:
                if (UserDefinedClass.PStrSave_scene_main_menu.AchievStatesExpert[num_button] == 0)
                    return;
                break;

            case 3:
                if (UserDefinedClass.PStrSave_scene_main_menu.AchievStates_m3[num_button] == 0)
                    return;
                break;

            case 4:
                if (UserDefinedClass.PStrSave_scene_main_menu.AchievStatesTimer_m3[num_button] == 0)
                    return;
                break;
        }
        this.gameObject.GetComponent<SpriteRenderer>().sprite = mas_sprite[2];
    }

    // Update is called once per frame
    void Update()
    {

    }
}
