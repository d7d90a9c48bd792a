// Stands in for the dialog and message objects of the scene file "persist", each kept across scenes by its own script:
// the dialog text template, the tutorial window, the message box, the help button set (on the common interface panel,
// which ManagerHelp measures) and the hint markers, the skip dial and caption lines on the minigame table, the minigame
// help text template, the end-of-minigame title and the hover title. Windows that block the mouse lie in front of the
// full lock (z 13). Sprites in script fields are blank placeholders named after their art; clips are built here as a
// scene file holds them, with the events the scripts have a method for.
using UnityEngine;

public static class DialogParts
{
    public static void Build()
    {
        // a blank line as wide as a dialog line may be; the rejections, the hover title and the dialogs clone it
        var dlg = Text("dlg_text_template", 40, 0.1f, 30, TextAnchor.UpperLeft, -2.3f, 1.2f, 46f);
        dlg.AddComponent<dlg_text_template_class>();

        Tutorial();
        MessageBox();
        Help(GameObject.Find("InterfCommonBg").transform);
        Minigame(GameObject.Find("MinigameBg"));

        // the end-of-minigame title: the text written letter by letter, its frame and the two particle effects
        var endText = Text("Text3dEndOfMg", 0, 0.15f, 40, TextAnchor.MiddleLeft, 0f, 0f, 31f);
        Clips(endText, "F_start_scale_close 0.5 OnEndScaleClosing");
        endText.AddComponent<Text3dEndOfMgClass>();
        Clips(Pic("FrameEndOfMg", 400, 140, 0f, 0f, 32f), "F_start_appear 0.3", "F_start_disappear 0.5 OnEndDisappear").AddComponent<FrameEndOfMg_class>();
        Particle<ParticleFrameEndOfMg_class>("ParticleFrameEndOfMg", 30f);
        Particle<ParticleMoveEndOfMg_class>("ParticleMoveEndOfMg", 30f);

        // the hover title: the running light and the frame that follows the mouse
        Clips(Pic("eff_begunok", 24, 30, 0f, 0f, 30f), "F_start_disappear 0.3 OnEndDisappear").AddComponent<eff_begunok_class>();
        Clips(Pic("frame_title_effect", 100, 100, 0f, 0f, 32f), "F_start_appear 0.2", "F_start_disappear 0.3 OnEndDisappear").AddComponent<frame_title_effect_class>();
    }

    // The tutorial window: its text, its arrow and the Ok / Cancel pair that closes it.
    static void Tutorial()
    {
        var bg = Pic("bg_tutorial", 700, 250, 0f, 1f, 12f);
        var tutorial = bg.AddComponent<bg_tutorial_class>();
        tutorial.TextTutorial = Text("text_tutorial", 0, 0.06f, 20, TextAnchor.UpperLeft, -3.2f, 2f, 11.5f, bg.transform).GetComponent<TextMesh>();
        tutorial.ArrowTutorial = Pic("arrow_tutorial", 60, 90, 0f, -0.6f, 11.5f, bg.transform).transform;
        tutorial.ObjOkCancelButtons = SceneParts.Object("ok_cancel_tutorial", new Vector3(0f, 0.3f, 11f), "Interface", bg.transform);
        foreach (var (name, x) in new[] { ("btn_ok_tutorial", -1f), ("btn_cancel_tutorial", 1f) })
        {
            var btn = Pic(name, 150, 50, x, 0.3f, 11f, tutorial.ObjOkCancelButtons.transform);
            btn.AddComponent<BoxCollider2D>();
            Text(name + "_title", 0, 0.1f, 20, TextAnchor.MiddleCenter, x, 0.3f, 10.5f, btn.transform);
            btn.AddComponent<btn_tutorial_class>();
        }
    }

    static void MessageBox()
    {
        var bg = Pic("MsgBox_bgnd", 600, 300, 0f, 0f, 11f);
        var box = bg.AddComponent<MsgBox_bgnd_class>();
        box.ObjImageIcon = Pic("MsgBox_icon", 64, 64, -2.4f, 0.9f, 10.5f, bg.transform);
        box.TextTitleIcon = Text("MsgBox_title", 0, 0.1f, 24, TextAnchor.MiddleLeft, -1.9f, 0.9f, 10.5f, bg.transform);
        box.ArrTextMessageBox = new GameObject[3];
        for (int i = 0; i < 3; i++)
            box.ArrTextMessageBox[i] = Text("MsgBox_text" + (i + 1), 0, 0.1f, 20, TextAnchor.UpperLeft, -2.4f, 0.4f - 0.3f * i, 10.5f, bg.transform);
        (box.spriteIconAck, box.spriteIconWarning, box.spriteIconError, box.spriteIconInformation) =
            (Art("icon_ack", 64, 64), Art("icon_warning", 64, 64), Art("icon_error", 64, 64), Art("icon_info", 64, 64));
        box.ObjBtnYes = MsgBoxButton<Btn_message_box_Yes_class>("MsgBox_btn_yes", -1.8f, bg.transform);
        box.ObjBtnOk = MsgBoxButton<Btn_message_box_Ok_class>("MsgBox_btn_ok", 0f, bg.transform);
        box.ObjBtnNo = MsgBoxButton<Btn_message_box_No_class>("MsgBox_btn_no", 1.8f, bg.transform);
    }

    // A message-box button: its four looks in the role script; buttonfont_chang_img_behav gives it its title.
    static GameObject MsgBoxButton<T>(string name, float x, Transform box) where T : MonoBehaviour
    {
        var go = Pic(name, 150, 50, x, -1f, 10f, box);
        go.AddComponent<buttonfont_chang_img_behav>();
        go.AddComponent<button_scale_behav>();
        var role = go.AddComponent<T>();
        foreach (var (field, suffix) in new[] { ("SpriteNorm", ""), ("SpriteHover", "_h"), ("SpritePressed", "_d"), ("SpriteInActive", "_i") })
            typeof(T).GetField(field).SetValue(role, Art("btn_msgbox" + suffix, 150, 50));
        return go;
    }

    // The help button with its push, recharge (overlay and level) and ready glow, a trigger behind it that takes the clicks
    // while it recharges, and the hint markers with their particle.
    static void Help(Transform panel)
    {
        const float x = 4.55f, y = -3.54f;
        SceneParts.Object("help_fill_overlay_inv", new Vector3(x, y, 19.5f), "Interface", panel).AddComponent<help_fill_overlay>();
        var dummy = SceneParts.Object("help_trig_dummy_mclick", new Vector3(x, y, 18.5f), "Interface", panel);
        dummy.AddComponent<BoxCollider2D>().size = new Vector2(0.6f, 0.6f);
        dummy.AddComponent<help_trig_dummy_mclick_class>();
        var btn = Pic("help_filling_inv_anim", 50, 50, x, y, 18f, panel);
        btn.AddComponent<CircleCollider2D>().radius = 0.25f;
        btn.AddComponent<btn_help_pressing>();
        Clips(Pic("help_push_inv_anim", 50, 50, x, y, 17.9f, panel), "F_start_push_animation 0.3 OnAnimationEnd").AddComponent<help_push_anim_class>();
        Pic("help_shift_overlay_inv", 50, 50, x, y, 17.8f, panel).AddComponent<help_shift_overlay>();
        Pic("help_uroven_inv_anim", 50, 6, x, y, 17.7f, panel).AddComponent<help_uroven_inv_anim_class>();
        Clips(Pic("help_glow_full_inv", 64, 64, x, y, 17.6f, panel), "F_start_animation 1 OnAnimationEnd").AddComponent<help_glow_full_class>();

        foreach (var name in new[] { "help_point_main1", "help_point_main2", "help_point_additional1", "help_point_additional2" })
        {
            var point = Pic(name, 60, 60, 0f, 0f, 14f);
            if (name.StartsWith("help_point_main")) SceneParts.Animator(point, "Animations/Persist/Help/" + name);
            point.AddComponent<help_point_class>();
        }
        Particle<help_particle_main_class>("help_particle_main", 14f);
    }

    // On the minigame table (on its layer): the skip dial's four halves over its background, the particle of a full dial
    // and the four caption lines (the first one's blank text is as wide as a line may be). The help text template.
    static void Minigame(GameObject table)
    {
        string layer = LayerMask.LayerToName(table.layer);
        const float x = 4.3f, y = -3.34f;
        var fon = SceneParts.Object("SkipFonOverlayMinigameTable", new Vector3(x, y, 56f), layer, table.transform);
        fon.AddComponent<SpriteRenderer>().sprite = Art("skip_fon", 120, 120);
        fon.AddComponent<mg_table_overlay_skipfon_class>();
        foreach (var (name, art, z) in new[] { ("SkipEmptyFillMinigameTable", "skip_empty_half", 52f), ("SkipEmptyFillMinigameTable2", "skip_empty_half", 51f),
                                               ("SkipFullFillMinigameTable", "skip_full_half", 55f), ("SkipFullFillMinigameTable2", "skip_full_half", 53f) })
        {
            var half = SceneParts.Object(name, new Vector3(x, y, z), layer, table.transform);
            half.AddComponent<SpriteRenderer>().sprite = Art(art, 60, 120);
            if (name == "SkipFullFillMinigameTable") half.AddComponent<BoxCollider2D>();
            half.AddComponent<rotate_mg_skip_class>();
        }
        var particle = SceneParts.Object("ParticleSkipMinigame", new Vector3(x, y, 50f), layer, table.transform);
        Clips(particle, "F_start_animation 1 OnEndAnimation").AddComponent<particle_mg_skip_class>();
        for (int i = 1; i <= 4; i++)
        {
            Text("TextMinigame_string" + i, i == 1 ? 48 : 0, 0.08f, 28, TextAnchor.UpperLeft, -5.5f, -2.8f - 0.25f * (i - 1), 21f, table.transform, layer)
                .AddComponent<mg_text_str_class>();
        }
        Text("TextTemplateMgHelp", 28, 0.08f, 28, TextAnchor.UpperLeft, 0f, 0f, 69f).AddComponent<text_template_mg_help_class>();
    }

    static GameObject Pic(string name, int w, int h, float x, float y, float z, Transform parent = null)
    {
        var go = SceneParts.Object(name, new Vector3(x, y, z), "Interface", parent);
        go.AddComponent<SpriteRenderer>().sprite = Art(name, w, h);
        return go;
    }

    // A text on the Interface layer; "blanks" spaces stand for the template text that gives a line's width.
    static GameObject Text(string name, int blanks, float size, int fontSize, TextAnchor anchor, float x, float y, float z, Transform parent = null, string layer = "Interface")
    {
        var go = SceneParts.Text(name, new string(' ', blanks), new Vector3(x, y, z), layer, parent);
        var text = go.GetComponent<TextMesh>();
        (text.characterSize, text.fontSize, text.anchor) = (size, fontSize, anchor);
        return go;
    }

    static void Particle<T>(string name, float z) where T : Component =>
        SceneParts.Object(name, new Vector3(0f, 0f, z), "Interface").AddComponent<ParticleSystem>().gameObject.AddComponent<T>();

    static GameObject Clips(GameObject go, params string[] clips)
    {
        go.AddComponent<Animator>().runtimeAnimatorController = RuntimeAnimatorController.FromText(go.name, string.Join("\n", clips));
        return go;
    }

    static Sprite Art(string name, int w, int h) =>
        Sprite.Create(new Texture2D(w, h) { name = name }, new Rect(0f, 0f, w, h), new Vector2(0.5f, 0.5f));
}
