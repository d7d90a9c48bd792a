// Stands in for the scene file "level_menu": the camera; the background holding lvmenu_bgnd_class with the level-button
// template it clones 40 times (its star is child 0); the level numbers; the "continue the saved game?" panel, hidden until
// the background shows it; the exit to the main menu. Everything on Add_Main; art is blank placeholders in Images/LevelMenu.
using UnityEngine;

/// <summary>
/// Builds the level-select scene and wires its parts into the background's lvmenu_bgnd_class: the
/// level-button template and every piece of the continue panel become that script's fields. The
/// panel's No button also gets every panel part and reuses the OK button's three looks. The
/// template and the seven panel parts are the only objects this code switches off, and each is
/// switched off after its references are stored. Sprites come from one Resources folder, so a
/// placeholder and a sprite field with the same art name share one image.
/// </summary>
public static class level_menu
{
    public static void Build()
    {
        var cam = SceneParts.Camera("Main Camera", 0, -1);
        cam.tag = "MainCamera";
        cam.clearFlags = CameraClearFlags.SolidColor;
        var menu = Pic("background_level_menu", "bg", 0f, 0f, 190f).AddComponent<lvmenu_bgnd_class>();

        // Box adds a BoxCollider2D, which Unity fits to the sprite already on the object; the
        // template starts with its grey look, the same art later stored in button_grey.
        var button = Box(Pic("level_button", "btn_grey", 0f, 0f, 185f));
        Pic("level_star", "star", 0.3f, 0.3f, 184.5f, button.transform);
        var level = button.AddComponent<lvmenu_button_class>();
        (level.button_green_push, level.button_green_glow, level.button_green_normal) = (Art("btn_green_push"), Art("btn_green_glow"), Art("btn_green_normal"));
        (level.button_blue_push, level.button_blue_glow, level.button_blue_normal) = (Art("btn_blue_push"), Art("btn_blue_glow"), Art("btn_blue_normal"));
        level.button_grey = Art("btn_grey");
        // It is switched off only after all its sprite fields are set, then handed to the
        // background's script through button_temp.
        button.SetActive(false);
        menu.button_temp = button;
        SceneParts.Object("levels_digits", new Vector3(0f, -0.3f, 184f), "Add_Main").AddComponent<lv_menu_levels_digits_class>().SpFullDigits = Art("levels_digits");

        // the panel: its background stops clicks on the grid behind it
        menu.bg_continue = Box(Pic("bg_continue", "bg_continue", 0f, 0f, 100f));
        // The texts sit at z 98, in front of the panel's buttons (99) and background (100), and
        // each button label shares its button's x and y.
        menu.text_continue_1 = Text("text_continue_1", 0f, 0.9f);
        menu.text_continue_2 = Text("text_continue_2", 0f, 0.4f);
        menu.text_btn_ok = Text("text_btn_ok", -1.2f, -0.8f);
        menu.text_btn_no = Text("text_btn_no", 1.2f, -0.8f);
        menu.btn_ok = Box(Pic("btn_ok_continue", "btn_panel_normal", -1.2f, -0.8f, 99f));
        var ok = menu.btn_ok.AddComponent<lvmenu_btn_ok_class>();
        ok.text_button_ok = menu.text_btn_ok;
        (ok.button_push, ok.button_glow, ok.button_normal) = (Art("btn_panel_push"), Art("btn_panel_glow"), Art("btn_panel_normal"));
        menu.btn_no = Box(Pic("btn_no_continue", "btn_panel_normal", 1.2f, -0.8f, 99f));
        var no = menu.btn_no.AddComponent<lvmenu_btn_no_class>();
        no.text_button_cancel = menu.text_btn_no;
        (no.bg_continue, no.btn_ok, no.btn_no) = (menu.bg_continue, menu.btn_ok, menu.btn_no);
        (no.text_btn_ok, no.text_btn_no, no.text_continue_1, no.text_continue_2) = (menu.text_btn_ok, menu.text_btn_no, menu.text_continue_1, menu.text_continue_2);
        (no.button_push, no.button_glow, no.button_normal) = (ok.button_push, ok.button_glow, ok.button_normal);
        // The parts are switched off last, so every reference above is already stored.
        foreach (var part in new[] { menu.bg_continue, menu.btn_ok, menu.btn_no, menu.text_btn_ok, menu.text_btn_no, menu.text_continue_1, menu.text_continue_2 })
            part.SetActive(false);

        var exit = Box(Pic("lvmenu_exit", "exit_normal", 5.6f, -3.4f, 180f)).AddComponent<lvmenu_exit_class>();
        (exit.reset_push, exit.reset_glow, exit.reset_normal) = (Art("exit_push"), Art("exit_glow"), Art("exit_normal"));
    }

    /// <summary>
    /// The as cast yields null when no Sprite exists at that path.
    /// </summary>
    static Sprite Art(string name) => Resources.Load("Images/LevelMenu/" + name, typeof(Sprite)) as Sprite;

    /// <summary>
    /// Uses the same folder as Art, so Pic's art name and an Art name point to the same resource.
    /// </summary>
    static GameObject Pic(string name, string art, float x, float y, float z, Transform parent = null) =>
        SceneParts.Sprite(name, "Images/LevelMenu/" + art, new Vector3(x, y, z), "Add_Main", parent);

    static GameObject Text(string name, float x, float y)
    {
        var go = SceneParts.Text(name, "", new Vector3(x, y, 98f), "Add_Main");
        var text = go.GetComponent<TextMesh>();
        (text.characterSize, text.anchor) = (0.1f, TextAnchor.MiddleCenter);
        return go;
    }

    /// <summary>
    /// Returns its argument, so Box can wrap a Pic call inline.
    /// </summary>
    static GameObject Box(GameObject go)
    {
        go.AddComponent<BoxCollider2D>();
        return go;
    }
}
