// Stands in for the options submenu's objects in the scene file "persist": each adds itself to MainMenuGlobClass.ListOptions
// and is kept across scenes in its Start (the main menu and the levels open the same submenu), on the Interface layer
// between the full lock (z 13) and the options lock (z 30). The sprites in the script fields are blank placeholders
// named as their fields; the language flags come from Resources, where languages_class loads them.
using UnityEngine;

public static class OptionsParts
{
    public static void Build()
    {
        var bg = Pic("BgOptionsMenu", Art("bg_options", 600, 540), 0f, 0f, 28f);
        bg.AddComponent<BgOptionsMenuClass>();

        // a row per channel: its label, the mute toggle, the slider's background and its ten segments (volume 0.1 ... 1.0)
        var rows = new[] {
            ("music", typeof(musicname_opt_submenu_mm), typeof(btn_music_mute), typeof(subbg_music_sliders)),
            ("sound", typeof(soundname_opt_submenu_mm_class), typeof(btn_sound_mute), typeof(subbg_sound_sliders)),
            ("ambient", typeof(ambientname_opt_submenu_mm), typeof(btn_ambient_mute), typeof(subbg_ambient_sliders)) };
        float y = 1.8f;
        foreach (var (kind, label, toggle, sliders) in rows)
        {
            Row(kind + "name_opt_submenu_mm", label, kind + "_mute_mm_opt", toggle, y, "sp_TexMute", "sp_TexNoMute");
            Pic("subbg_" + kind + "_sliders", Art("subbg_sliders", 300, 40), 1.36f, y, 27f).AddComponent(sliders);
            for (int i = 0; i < 10; i++)
            {
                var part = Button("slider_" + kind + "_part_0" + i + "_mm_opt", Art("slider_part", 25, 30), 0.1f + 0.28f * i, y);
                part.tag = "Tag_slider_" + kind + "_mm_opt";
                part.AddComponent<slider_mouse_events>();
            }
            y -= 0.7f;
        }
        // (the distortion toggle names its looks as the full-screen one does)
        Row("fullscrname_opt_submenu_mm", typeof(fullscrname_opt_submenu_mm), "fullscreen_control_mm_opt", typeof(btn_fullscreen_contol), y, "sp_TexFullScrOn", "sp_TexFullScrOff");
        Row("title_distortion_opt_submenu_mm", typeof(title_distortion_opt_submenu_mm), "explosion_distortion_mm_opt", typeof(btn_distortion_contol), y - 0.7f, "sp_TexFullScrOn", "sp_TexFullScrOff");

        // the language picker rides on the background: its template (inactive) holds the title text and the flag
        var languages = SceneParts.Object("languages", new Vector3(1.5f, -0.4f, 25f), "Interface", bg.transform);
        var template = Pic("btn_lang_template", Art("SpriteNorm", 160, 40), 1.5f, -0.4f, 25f, languages.transform);
        template.AddComponent<BoxCollider2D>();
        template.AddComponent<button_chang_img_behav>();
        template.AddComponent<button_scale_behav>();
        var select = template.AddComponent<btn_select_lang_class>();
        (select.SpriteNorm, select.SpriteHover, select.SpritePressed, select.SpriteInActive) = Sprites(160, 40);
        SceneParts.Text("text_lang", "", new Vector3(1.7f, -0.4f, 24f), "Interface", template.transform).GetComponent<TextMesh>().characterSize = 0.1f;
        Pic("flag_lang", null, 0.95f, -0.4f, 24f, template.transform);
        template.SetActive(false);
        languages.AddComponent<languages_class>().ObjTemplateBtnLanguage = template;

        // "Main menu": shown only in a level (sound_play_ctrl), it leaves the level
        var mm = Pic("Btn_opt_mm", Art("SpriteNorm", 200, 50), 0f, -2.1f, 26f);
        mm.AddComponent<BoxCollider2D>();
        mm.AddComponent<buttonfont_chang_img_behav>();
        mm.AddComponent<button_scale_behav>();
        var mmScript = mm.AddComponent<btn_opt_mm_class>();
        (mmScript.SpriteNorm, mmScript.SpriteHover, mmScript.SpritePressed, mmScript.SpriteInActive) = Sprites(200, 50);
    }

    static GameObject Pic(string name, Sprite sprite, float x, float y, float z, Transform parent = null)
    {
        var go = SceneParts.Object(name, new Vector3(x, y, z), "Interface", parent);
        go.AddComponent<SpriteRenderer>().sprite = sprite;
        return go;
    }

    // A clickable picture with the hover zoom of the options' widgets.
    static GameObject Button(string name, Sprite sprite, float x, float y)
    {
        var go = Pic(name, sprite, x, y, 26f);
        go.AddComponent<BoxCollider2D>();
        go.AddComponent<button_scale_behav>();
        return go;
    }

    // A setting's label and its toggle, showing the second of its two looks (the state of a new player).
    static void Row(string label, System.Type labelScript, string toggle, System.Type toggleScript, float y, string on, string off)
    {
        SceneParts.Text(label, "", new Vector3(-2.7f, y, 26f), "Interface").AddComponent(labelScript);
        var script = Button(toggle, Art(off, 50, 50), -0.9f, y).AddComponent(toggleScript);
        foreach (var look in new[] { on, off }) toggleScript.GetField(look).SetValue(script, Art(look, 50, 50));
    }

    static (Sprite, Sprite, Sprite, Sprite) Sprites(int w, int h) =>
        (Art("SpriteNorm", w, h), Art("SpriteHover", w, h), Art("SpritePressed", w, h), Art("SpriteInActive", w, h));

    static Sprite Art(string name, int w, int h) =>
        Sprite.Create(new Texture2D(w, h) { name = name }, new Rect(0f, 0f, w, h), new Vector2(0.5f, 0.5f));
}
