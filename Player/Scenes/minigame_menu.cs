// Stands in for the scene file "minigame_menu", the minigames menu (nothing in the first commit loads it; the larger game
// would): the camera, the background holding background_menu_mg_class, 16 minigame buttons in a 4x4 grid (each its own
// BtnReset: the picture that glows) and the exit. Everything on Add_Main; art is blank placeholders in Images/MinigameMenu.
using UnityEngine;

public static class minigame_menu
{
    public static void Build()
    {
        var cam = SceneParts.Camera("Main Camera", 0, -1);
        cam.tag = "MainCamera";
        cam.clearFlags = CameraClearFlags.SolidColor;
        Pic("background_menu_mg", "bg", 0f, 0f, 190f).AddComponent<background_menu_mg_class>();

        for (int i = 1; i <= 16; i++)
        {
            var go = Pic("mg_button_" + i, "mg_locked", -3.3f + 2.2f * ((i - 1) % 4), 2.2f - 1.5f * ((i - 1) / 4), 180f);
            go.AddComponent<BoxCollider2D>();
            var button = go.AddComponent<menu_mg_button_class>();
            (button.num_button, button.BtnReset, button.reset_glow, button.reset_normal) = (i, go, Art("mg_glow"), Art("mg_normal"));
        }

        var exit = Pic("menu_mg_exit", "exit_normal", 5.6f, -3.4f, 180f);
        exit.AddComponent<BoxCollider2D>();
        var back = exit.AddComponent<menu_mg_exit_class>();
        (back.BtnReset, back.reset_push, back.reset_glow, back.reset_normal) = (exit, Art("exit_push"), Art("exit_glow"), Art("exit_normal"));
    }

    static Sprite Art(string name) => Resources.Load("Images/MinigameMenu/" + name, typeof(Sprite)) as Sprite;

    static GameObject Pic(string name, string art, float x, float y, float z) =>
        SceneParts.Sprite(name, "Images/MinigameMenu/" + art, new Vector3(x, y, z), "Add_Main");
}
