using UnityEngine;

public class background_menu_mg_class : MonoBehaviour
{
    ManagerGlobaLFunc PMClobalFunc;

    // Use this for initialization
    void Start()
    {
        PMClobalFunc = ManagerGlobaLFunc.Instance;
        // Arriving here clears the flag set by menu_mg_button_class before it launches a minigame.
        UserDefinedClass.F_minigame_run_from_mg_menu = false;
        PMClobalFunc.ShowUserControls(false, false, false, false);
    }

    // Update is called once per frame
    void Update()
    {

    }
}
