// Stands in for the scene file "main_menu": the scene's camera, the background holding the scene script, the greeting,
// the game-type labels and the buttons of the main screen (layer Add_Main, tag Tag_mm_btn; font buttons wear the frames
// of atlas 22, the second row rests in the disappeared state of its controller until More), the credits and difficulty
// submenus (layer Interface, inside the white_increment_menu frame; their scripts hide them at start); the profile
// submenu comes from ProfileParts.
using UnityEngine;

public static class main_menu
{
    const string BtnAtlas = "Images/Menu/mm_btn_scr_empty_set"; // atlas 22 of LoadResTexGuiClass

    public static void Build()
    {
        var cam = SceneParts.Camera("Main Camera", 0, -1);
        cam.tag = "MainCamera";
        cam.clearFlags = CameraClearFlags.SolidColor;

        var bg = SceneParts.Sprite("background_main_menu", "Images/Menu/main_menu_bg", new Vector3(0f, 0f, 100f), "Add_Main");
        bg.AddComponent<BoxCollider2D>();
        bg.AddComponent<background_main_menuClass>();

        var hello = SceneParts.Text("HelloText", "", new Vector3(-5.5f, 3.4f, 50f), "Add_Main");
        hello.GetComponent<TextMesh>().characterSize = 0.25f;
        hello.AddComponent<HelloTextClass>();

        // the play buttons of the five game modes in a row under their game-type labels (chains: play, timer, expert;
        // match 3: play, timer); the difficulty buttons take the first as ObjBtnPlay
        Label<Assets._GAME.Scripts.MainMenu.MainScreenBtn.text_game_type_dg_class>("text_game_type_dg_chains", -5.3f, 2.75f, 50f, "Add_Main");
        var play = FontButton<btn_play_control>("btn_play_mm", -5.3f, 2.3f);
        FontButton<btn_play_control>("btn_timer_mm", -3.2f, 2.3f).game_mode = 1;
        FontButton<btn_play_control>("btn_expert_mm", -1.1f, 2.3f).game_mode = 2;
        Label<Assets._GAME.Scripts.MainMenu.MainScreenBtn.text_game_type_dg_class>("text_game_type_dg_match3", -5.3f, 1.75f, 50f, "Add_Main");
        FontButton<btn_play_control>("btn_play_m3_mm", -5.3f, 1.3f).game_mode = 3;
        FontButton<btn_play_control>("btn_timer_m3_mm", -3.2f, 1.3f).game_mode = 4;

        SceneParts.Animator(FontButton<btn_moreless_control>("btn_moreless_mm", -5.3f, 0.5f).gameObject, "Animations/Menu/btn_moreless");
        foreach (var (name, type, x, y) in new[] {
            ("btn_profile_mm", typeof(btn_profile_control), -5.3f, -0.2f), ("btn_difficult_mm", typeof(btn_difficult_control), -5.3f, -0.9f),
            ("btn_exit_mm", typeof(btn_exit_control), -5.3f, -1.6f), ("btn_options_mm", typeof(btn_options_control), 5.3f, -0.2f),
            ("btn_credits_mm", typeof(btn_credits_control), 5.3f, -0.9f), ("btn_achievement_mm", typeof(btn_achievement_control), 5.3f, -1.6f) })
            SceneParts.Animator(FontButton(name, type, x, y).gameObject, "Animations/Menu/btn_mm_second_row");
        // (the more-games button carries both image behaviours; its script keeps the font one)
        FontButton<btn_moregames_control>("btn_more_games_mm", 5.3f, 2.3f).gameObject.AddComponent<button_chang_img_behav>();
        var shop = SceneParts.Object("btn_shop_mm", new Vector3(5.3f, 1.3f, 50f), "Add_Main");
        shop.tag = "Tag_mm_btn";
        shop.AddComponent<SpriteRenderer>().sprite = Frame("Images/Double/AskDouble/close_ask_double_set", "x"); // atlas 27
        shop.AddComponent<button_chang_img_behav>();
        shop.AddComponent<button_scale_behav>();
        shop.AddComponent<btn_shop_control_mm_class>();
        FontButton<btn_buy_control>("btn_buy_mm", 5.3f, -2.6f);
        FontButton<btn_restore_control>("btn_restore_mm", -5.3f, -2.6f);

        // credits: the background and fourteen labels
        Panel<BgCreditsMenuClass>("BgCreditsMenu");
        Label<title_cred_submenu_mm_class>("title_cred_submenu_mm", 0f, 2.3f);
        foreach (var (kind, y, men) in new[] { ("design", 1.6f, 1), ("graphic", 1.0f, 3), ("music", -0.4f, 4), ("program", -2.1f, 1) })
        {
            Label(kind + "_cred_submenu_mm", -1.5f, y);
            for (int i = 1; i <= men; i++) Label("man" + i + "_" + kind + "_cred_submenu_mm", 1.2f, y - 0.4f * (i - 1));
        }

        // difficulty: the background, the labels, the three choice buttons and the two description lines
        Panel<BgDifficultMenuClass>("BgDifficultMenu");
        Label<title_dfclt_submenu_mm_class>("title_dfclt_submenu_mm", 0f, 2.3f);
        Label<easyname_dfclt_submenu_mm_class>("easyname_dfclt_submenu_mm", -1.2f, 1.4f);
        Label<normalname_dfclt_submenu_mm_class>("normalname_dfclt_submenu_mm", -1.2f, 0.7f);
        Label<difficultname_dfclt_submenu_mm_class>("difficultname_dfclt_submenu_mm", -1.2f, 0f);
        Choice<btn_light_mm_diffclt>("btn_light_mode_mm_diffclt", 1.4f, play.gameObject);
        Choice<btn_normal_mm_diffclt>("btn_normal_mode_mm_diffclt", 0.7f, play.gameObject);
        Choice<btn_hard_mm_diffclt>("btn_hard_mode_mm_diffclt", 0f, play.gameObject);
        Label<text1_dfclt_submenu_mm>("text1_dfclt_submenu_mm", 0f, -1.0f);
        Label<text2_dfclt_submenu_mm>("text2_dfclt_submenu_mm", 0f, -1.6f);

        ProfileParts.Build();
        AudioVideoParts.Decor(cam);
    }

    static T FontButton<T>(string name, float x, float y) where T : MonoBehaviour => (T)FontButton(name, typeof(T), x, y);

    // A main-screen button: the atlas frames in its script's sprite fields, its title cloned from a font template at start.
    static MonoBehaviour FontButton(string name, System.Type role, float x, float y)
    {
        var go = SceneParts.Object(name, new Vector3(x, y, 50f), "Add_Main");
        go.tag = "Tag_mm_btn";
        go.AddComponent<SpriteRenderer>().sprite = Frame(BtnAtlas, "mm_empty_btn");
        go.AddComponent<buttonfont_chang_img_behav>();
        go.AddComponent<button_scale_behav>();
        var script = (MonoBehaviour)go.AddComponent(role);
        foreach (var (field, suffix) in new[] { ("SpriteNorm", ""), ("SpriteHover", "_h"), ("SpritePressed", "_d"), ("SpriteInActive", "_i") })
            role.GetField(field).SetValue(script, Frame(BtnAtlas, "mm_empty_btn" + suffix));
        return script;
    }

    static void Choice<T>(string name, float y, GameObject play) where T : MonoBehaviour
    {
        var go = SceneParts.Object(name, new Vector3(1.4f, y, 34f), "Interface");
        go.AddComponent<SpriteRenderer>().sprite = Art("dfclt_off", 60, 60);
        go.AddComponent<BoxCollider2D>();
        go.AddComponent<button_scale_behav>();
        var script = go.AddComponent<T>();
        typeof(T).GetField("ObjBtnPlay").SetValue(script, play);
        typeof(T).GetField("sp_TexOn").SetValue(script, Art("dfclt_on", 60, 60));
        typeof(T).GetField("sp_TexOff").SetValue(script, go.GetComponent<SpriteRenderer>().sprite);
    }

    static void Panel<T>(string name) where T : MonoBehaviour
    {
        var go = SceneParts.Object(name, new Vector3(0f, 0f, 35f), "Interface");
        go.AddComponent<SpriteRenderer>().sprite = Art(name, 600, 540);
        go.AddComponent<T>();
    }

    // A submenu label (the class named after it) or a main-screen one.
    static void Label(string name, float x, float y) => Label(name, x, y, typeof(ManagerGlobaLFunc).Assembly.GetType(name + "_class"));
    static void Label<T>(string name, float x, float y, float z = 34f, string layer = "Interface") => Label(name, x, y, typeof(T), z, layer);

    static void Label(string name, float x, float y, System.Type script, float z = 34f, string layer = "Interface")
    {
        var go = SceneParts.Text(name, "", new Vector3(x, y, z), layer);
        go.GetComponent<TextMesh>().characterSize = 0.1f;
        go.AddComponent(script);
    }

    static Sprite Frame(string atlas, string frame)
    {
        var tex = TPackManager.getAtlas(atlas).getUnityTexture(frame);
        return Sprite.Create(tex, new Rect(0f, 0f, tex.width, tex.height), new Vector2(0.5f, 0.5f));
    }

    static Sprite Art(string name, int w, int h) =>
        Sprite.Create(new Texture2D(w, h) { name = name }, new Rect(0f, 0f, w, h), new Vector2(0.5f, 0.5f));
}
