// Stands in for the profile submenu's part of the scene file "main_menu": the six player slots with their names,
// the title, New and Delete, the delete confirmation box, the uGUI enter-name dialog (CanvasEnterName) with its
// InputField and Buttons wired to ui_enter_player_name, and the older IMGUI dialog object EmptyPlayerNameEnter.
using UnityEngine;
using UnityEngine.UI;

public static class ProfileParts
{
    const string Art = "Images/Menu/Profile/";
    const float X = 0f; // in the white_increment_menu frame, as the other submenus

    public static void Build()
    {
        SceneParts.Sprite("BgProfileMenu", Art + "bg_profile_menu", new Vector3(X, 0.2f, 36f), "Interface").AddComponent<BgProfileMenuClass>();
        SceneParts.Sprite("TitleProfileMenu", Art + "title_profile_menu", new Vector3(X, 2.3f, 35f), "Interface").AddComponent<TitleProfileMenuClass>();
        Label("title_profile_submenu_mm", new Vector3(X, 2.3f, 34f), 0.12f).AddComponent<title_profile_submenu_mm_class>();

        // the slots: playerIndex pairs each with its name object player_profile_name_<index>
        for (int i = 0; i < MainMenuGlobClass.DEF_count_player_profile; i++)
        {
            var y = MainMenuGlobClass.BufYPosProfile[i];
            Label("player_profile_name_" + i, new Vector3(X, y, 30f), 0.1f).AddComponent<playername_mm_profileClass>();
            var slot = SceneParts.Sprite("player_profile_" + i, Art + "subbg_player_profile", new Vector3(X, y, 31f), "Interface");
            slot.AddComponent<BoxCollider2D>();
            slot.AddComponent<button_scale_behav>();
            var profile = slot.AddComponent<player_mm_profileClass>();
            profile.playerIndex = i;
            profile.sp_TexNonSelected = Sprite("subbg_player_profile");
            profile.sp_TexSelected = Sprite("subbg_player_profile_selected");
            profile.sp_TexEntered = Sprite("subbg_player_profile_entered");
        }

        // New before Delete: New's Start finds Delete, which hides itself in its own Start
        var newBtn = Button<btn_new_mm_profile>("btn_new_mm_profile", new Vector3(X - 0.9f, -1.85f, 30f));
        var deleteBtn = Button<btn_delete_mm_profile>("btn_delete_mm_profile", new Vector3(X + 0.9f, -1.85f, 30f));

        // the delete confirmation, over the submenu
        SceneParts.Sprite("bg_msg_delete_profile", Art + "bg_msg_delete_profile", new Vector3(X, 0.2f, 25f), "Interface").AddComponent<bg_msg_delete_profile>();
        Label("text1_bg_delete_profile_mm", new Vector3(X, 0.75f, 24f), 0.1f).AddComponent<text1_bg_delete_profile_mm_class>();
        Label("text2_bg_delete_profile_mm", new Vector3(X, 0.4f, 24f), 0.08f).AddComponent<text2_bg_delete_profile_mm_class>();
        Button<btn_ok_delete_profile>("btn_ok_delete_profile", new Vector3(X - 0.8f, -0.35f, 24f));
        Button<btn_cancel_delete_profile>("btn_cancel_delete_profile", new Vector3(X + 0.8f, -0.35f, 24f));

        new GameObject("EmptyPlayerNameEnter").AddComponent<gui_enter_player_name>();

        // the enter-name dialog that the code opens (uGUI), its events wired as the scene holds them
        var canvas = SceneParts.Object("CanvasEnterName", Vector3.zero, "UI");
        canvas.AddComponent<Canvas>();
        var dlg = canvas.AddComponent<ui_enter_player_name>();
        dlg.PCanGroup = canvas.AddComponent<CanvasGroup>();
        dlg.Ptext_title_enter_name = UiPart<Text>("text_title_enter_name", canvas.transform);
        dlg.InpEnterName = UiPart<InputField>("input_player_name", canvas.transform);
        dlg.Ptext_already_exist = UiPart<Text>("text_name_already_exists", canvas.transform);
        dlg.BtnOk = UiPart<Button>("btn_ok_enter_name", canvas.transform);
        dlg.textBtnOk = UiPart<Text>("text_btn_ok_enter_name", dlg.BtnOk.transform);
        dlg.BtnCancel = UiPart<Button>("btn_cancel_enter_name", canvas.transform);
        dlg.textBtnCancel = UiPart<Text>("text_btn_cancel_enter_name", dlg.BtnCancel.transform);
        dlg.BtnOk.interactable = false; // no name typed yet
        dlg.Pbtn_new_mm_profile = newBtn.GetComponent<btn_new_mm_profile>();
        dlg.Pbtn_delete_mm_profile = deleteBtn.GetComponent<btn_delete_mm_profile>();
        dlg.InpEnterName.onValueChanged.AddListener(_ => dlg.OnInputChanged());
        dlg.BtnOk.onClick.AddListener(dlg.OnPressedOkBtn);
        dlg.BtnCancel.onClick.AddListener(dlg.OnPressedCancelBtn);
    }

    static Sprite Sprite(string name) => Resources.Load(Art + name, typeof(Sprite)) as Sprite;

    static GameObject Label(string name, Vector3 position, float size)
    {
        var go = SceneParts.Text(name, "", position, "Interface");
        go.GetComponent<TextMesh>().characterSize = size;
        return go;
    }

    // A sprite button of atlas 23's look (btn_msg*), its sprites wired as the scene file holds them.
    static GameObject Button<T>(string name, Vector3 position) where T : MonoBehaviour
    {
        var go = SceneParts.Sprite(name, Art + "btn_msg", position, "Interface");
        go.AddComponent<button_scale_behav>();
        go.AddComponent<buttonfont_chang_img_behav>();
        var script = go.AddComponent<T>();
        foreach (var (field, art) in new[] { ("SpriteNorm", "btn_msg"), ("SpriteHover", "btn_msg_h"), ("SpritePressed", "btn_msg_d"), ("SpriteInActive", "btn_msg_i") })
            typeof(T).GetField(field).SetValue(script, Sprite(art));
        return go;
    }

    static T UiPart<T>(string name, Transform parent) where T : Component => SceneParts.Object(name, parent.position, "UI", parent).AddComponent<T>();
}
