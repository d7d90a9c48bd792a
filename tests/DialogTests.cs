using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Text.RegularExpressions;
using UnityEngine;
using Xunit;

// C1-C7: the dialogs, messages, tutorial, help and minigame services, called as a scene script would call them, in the
// main menu (with a saved player: a first start's forced profile creation would take the clicks) or, for the help, in a
// search of the HOG scene scene01hog.
public class DialogTests
{
    readonly string dir = Path.Combine(Path.GetTempPath(), "dialog-tests-" + Guid.NewGuid().ToString("N"));

    // A scene root as the larger game's scene scripts have one: it hears the services' callbacks.
    class SceneScript : sceneTemplateClass
    {
        public readonly List<string> heard = new List<string>();
        public En_mg_skip_fill fill = En_mg_skip_fill.not_fill;
        void Awake() => ManagerGlobaLFunc.RegisterSceneOnLoad(this);
        public override bool HelpHintPressing() { ManagerHelp.AutoShowHelpHintMainInHog(); return false; } // as in a search
        public override void OnTutorialClosed(string btn_name) => heard.Add("tutorial " + btn_name);
        public override void OnHelpMinigameClosed() => heard.Add("mg help closed");
        public override void OnEndShowEndOfMg(string param) => heard.Add("end of mg " + param);
        public override void OnEndShowTitleEndMinigame(string textTitle) => heard.Add("title " + Plain(textTitle));
        public override void DialogPhrazeChanged(string old_phraze) => heard.Add("phraze " + old_phraze);
        public override En_mg_skip_fill onPressSkipMinigame(bool atStart) { heard.Add("skip " + atStart); return fill; }
    }

    class Caller : IMsgCallBack
    {
        public string pressed;
        public string next; // a message the caller opens in answer to the press
        public void OnUserPressedBtnMsgBox(string title_btn, int parameter_cb)
        {
            pressed = title_btn + " " + parameter_cb;
            if (next != null) ManagerDialog.OpenMessageBox(next, true, false, false, null, En_ImportanceLog.info, 0);
        }
    }

    SceneScript StartInMainMenu()
    {
        PlayerHost.Start(dir);
        PlayerHost.Run("wait 5");
        ManagerGlobaLFunc.Instance.OpenPlayer("Ann");
        PlayerHost.Run("quit");
        PlayerHost.Start(dir);
        PlayerHost.Run("wait 5");
        Assert.Equal(MainMenuGlobClass.En_typeSubMenu.empty, MainMenuGlobClass.CurOpenSubMenu);
        return new GameObject("scene_script").AddComponent<SceneScript>();
    }

    static string Xml(En_typeXml file, string tag, string attr)
    {
        xml_processing.ReadTagFromXmlFile(file, tag);
        return xml_processing.GetXmlAttrValue(attr);
    }

    static string Plain(string text) => Regex.Replace(text, "<[^>]*>", "");
    static string Lines(IEnumerable<GameObject> lines) => string.Join(" ", lines.Select(l => l.GetComponent<TextMesh>().text).Where(t => t != ""));
    static string Portrait() => ManagerDialog.PDialogPictPersonObj == null ? null : ManagerDialog.PDialogPictPersonObj.GetComponent<SpriteRenderer>().sprite.name;
    static bool MouseFree() => GameObject.Find("LockTrigger") == null;

    // C1: portrait, wrapped phrase and voice; a click (not while opening) or 15 seconds move along the chain; the last closes.
    [Fact]
    public void DialogFollowsItsChainByClickAndTimeThenCloses()
    {
        var scene = StartInMainMenu();
        ManagerDialog.OpenDialog("dlg_intro_01", true);
        PlayerHost.Run("frames 5");
        PlayerHost.Run("click bg_dialog_frame");
        Assert.False(ManagerDialog.F_opened);
        PlayerHost.Run("wait 1");
        Assert.Equal("dlg_char_professor", Portrait());
        Assert.Equal(Xml(En_typeXml.dialog, "dlg_intro_01", "phraze"), Lines(ManagerDialog.ListTextDlgStrings));
        Assert.True(ManagerDialog.ListTextDlgStrings.Count > 1);
        var voice = ManagerSound.PscriptSoundCtrl.gameObject.GetComponents<AudioSource>()[ManagerSound.DEF_Posit_Dlg_Channel];
        Assert.True(voice.isPlaying && voice.clip.name == "dlg_intro_01");

        PlayerHost.Run("click bg_dialog_frame");
        PlayerHost.Run("wait 1");
        Assert.Equal("dlg_char_mike_1", Portrait());
        Assert.Equal(Xml(En_typeXml.dialog, "dlg_intro_02", "phraze"), Lines(ManagerDialog.ListTextDlgStrings));
        Assert.Equal("dlg_intro_02", voice.clip.name);
        PlayerHost.Run("wait 15.5");
        Assert.Equal(Xml(En_typeXml.dialog, "dlg_intro_03", "phraze"), Lines(ManagerDialog.ListTextDlgStrings));

        PlayerHost.Run("click bg_dialog_frame");
        PlayerHost.Run("wait 1");
        Assert.Null(GameObject.Find("bg_dialog_frame"));
        Assert.False(ManagerGlobaLFunc.IsInterfaceOpened(En_maskInterface.dialog) || ManagerDialog.F_closing || voice.isPlaying);
        Assert.True(MouseFree());
        Assert.Equal(new[] { "phraze dlg_intro_01", "phraze dlg_intro_02", "phraze dlg_intro_03" }, scene.heard);

        // closed by the scene part way, a dialog leaves the next one its own voice
        ManagerDialog.OpenDialog("dlg_intro_01", true);
        PlayerHost.Run("wait 1");
        ManagerDialog.CloseDialog();
        PlayerHost.Run("wait 1");
        ManagerDialog.OpenDialog("dlg_intro_03", true);
        Assert.Equal("dlg_intro_03", voice.clip.name);
    }

    // C1: a word wider than a line gets a line of its own instead of an endless loop.
    [Fact]
    public void WordWiderThanALineTakesALineOfItsOwn()
    {
        StartInMainMenu();
        SceneParts.Text("narrow_template", "ab", new Vector3(-2.3f, 1.2f, 46f), "Interface").AddComponent<dlg_text_template_class>();
        SceneParts.Text("narrow_mg_template", "ab", Vector3.zero, "Interface").AddComponent<text_template_mg_help_class>();
        PlayerHost.Run("frames 1");
        ManagerDialog.OpenDialog("dlg_starik_01");
        var words = Xml(En_typeXml.dialog, "dlg_starik_01", "phraze").Split(' ');
        Assert.Equal(words, ManagerDialog.ListTextDlgStrings.Select(l => l.GetComponent<TextMesh>().text));
        ManagerMinigame.OpenMiniGameHelp("", "mg_help_scene02");
        Assert.Equal(Xml(En_typeXml.minigame_help, "mg_help_scene02", "text").Split(' ').Length, ManagerMinigame.ListMgTextHelpFrameObj.Count);
    }

    // C2: the phrase at the top of the screen, closed by a click or when its time is up.
    [Fact]
    public void RejectionClosesOnClickOrWhenItsTimeIsUp()
    {
        StartInMainMenu();
        ManagerDialog.OpenRejection("dummy02", 2f);
        PlayerHost.Run("frames 1");
        Assert.Equal(Xml(En_typeXml.rejection, "dummy02", "phraze"), Lines(ManagerDialog.ListTextRejectStrings));
        PlayerHost.Run("click HelloText");
        PlayerHost.Run("wait 0.5");
        Assert.True(ManagerDialog.PRejectBgObj == null && ManagerDialog.ListTextRejectStrings.Count == 0);

        ManagerDialog.OpenRejection("dummy03", 2f);
        PlayerHost.Run("wait 1.5");
        Assert.NotNull(GameObject.Find("background_rejection"));
        PlayerHost.Run("wait 1");
        Assert.Null(GameObject.Find("background_rejection"));
    }

    // C3: the window with its text and arrow; its Ok button closes it and the scene hears which button did.
    [Fact]
    public void TutorialClosesWithItsButtonAndTellsTheScene()
    {
        var scene = StartInMainMenu();
        ManagerDialog.CloseTutorial("btn_ok_tutorial");
        ManagerDialog.OpenTutorial("tutor_map", new Vector2(0f, 1f), new Vector2(2f, -2f), new Vector3(0f, 0f, 90f), true);
        PlayerHost.Run("frames 2");
        Assert.Equal(Xml(En_typeXml.tutorial, "tutor_map", "text"), GameObject.Find("text_tutorial").GetComponent<TextMesh>().text);
        var arrow = GameObject.Find("arrow_tutorial").transform.position;
        Assert.True(Mathf.Approximately(arrow.x, 2f) && Mathf.Approximately(arrow.y, -2f));
        Assert.Equal("Cancel", GameObject.Find("btn_cancel_tutorial_title").GetComponent<TextMesh>().text);
        PlayerHost.Run("click btn_ok_tutorial");
        PlayerHost.Run("wait 0.5");
        Assert.Null(GameObject.Find("bg_tutorial"));
        Assert.Equal(new[] { "tutorial btn_ok_tutorial" }, scene.heard);
    }

    // C3: a player with the tutorial on: the main menu closes the open window at its start.
    [Fact]
    public void MainMenuClosesTheTutorialOfAPlayerWhoUsesIt()
    {
        StartInMainMenu();
        ManagerGlobaLFunc.PStrCurThrowScenes.UseTutorial = true;
        ManagerDialog.OpenTutorial("tutor_help", Vector2.zero, Vector2.zero, Vector3.zero, false);
        ManagerGlobaLFunc.Instance.ExitCurrentSceneAndLoadNext("main_menu", false, true);
        PlayerHost.Run("wait 4");
        Assert.Equal("main_menu\n", PlayerHost.Run("scene"));
        Assert.Null(GameObject.Find("bg_tutorial"));
    }

    // C4: the wrapped text, the title and icon of its kind, the asked buttons; the pressed one reaches the caller.
    [Fact]
    public void MessageBoxButtonReachesTheCaller()
    {
        StartInMainMenu();
        var caller = new Caller();
        var text = "Do you want to replace the saved game of this player with the new one?";
        ManagerDialog.OpenMessageBox(text, false, true, true, caller, En_ImportanceLog.warning, 7);
        PlayerHost.Run("frames 2");
        var lines = GameObject.Find("MsgBox_bgnd").GetComponent<MsgBox_bgnd_class>().ArrTextMessageBox;
        Assert.Equal(text, Regex.Replace(Lines(lines), " +", " ").Trim());
        Assert.NotEqual("", lines[1].GetComponent<TextMesh>().text);
        Assert.Equal("Warning", GameObject.Find("MsgBox_title").GetComponent<TextMesh>().text);
        Assert.Equal("icon_warning", GameObject.Find("MsgBox_icon").GetComponent<SpriteRenderer>().sprite.name);
        Assert.Null(GameObject.Find("MsgBox_btn_ok"));
        Assert.False(MouseFree());

        PlayerHost.Run("click MsgBox_btn_no");
        Assert.Equal("No 7", caller.pressed);
        Assert.False(ManagerDialog.IsMsgBoxOpened());
        Assert.True(MouseFree());

        // a caller that answers the press with another message: that one opens and locks the mouse
        caller.next = "Saved.";
        ManagerDialog.OpenMessageBox(text, false, true, true, caller, En_ImportanceLog.warning, 8);
        PlayerHost.Run("click MsgBox_btn_yes");
        Assert.Equal("Yes 8", caller.pressed);
        Assert.True(ManagerDialog.IsMsgBoxOpened());
        Assert.NotNull(GameObject.Find("MsgBox_btn_ok"));
        Assert.False(MouseFree());
    }

    // C5: in a search, a press pushes the button and the scene's hint marks an item not found yet; the button recharges for
    // 5 seconds (clicks meanwhile do nothing), then glows.
    [Fact]
    public void HelpPressMarksAnItemNotFoundAndRecharges()
    {
        StartInMainMenu();
        ManagerGlobaLFunc.Instance.ExitCurrentSceneAndLoadNext("scene01hog");
        PlayerHost.Run("wait 2");
        new GameObject("scene_script").AddComponent<SceneScript>();
        var hog = (HogImplementationClass)ManagerHog.GetHogReference(EnHogType.classic, GameObject.Find("hog_bg_table"));
        hog.OpenHog("braslet rozetka moneta chasy", "braslet rozetka moneta chasy", null, 4);
        ManagerGlobaLFunc.Instance.ShowUserControls(true, true, true, false);
        PlayerHost.Run("wait 1");

        var button = GameObject.Find("help_filling_inv_anim");
        PlayerHost.Run("click help_filling_inv_anim");
        Assert.True(GameObject.Find("help_push_inv_anim").GetComponent<SpriteRenderer>().enabled);
        var point = GameObject.Find("help_point_main1").transform.position;
        Assert.Contains(hog.GetNotFoundedHogObjs(), item => item.transform.position.x == point.x && item.transform.position.y == point.y);
        Assert.True(ManagerHelp.PHelpParticleMain.activeSelf);
        PlayerHost.Run("wait 0.5");
        Assert.False(button.GetComponent<CircleCollider2D>().enabled);
        Assert.True(GameObject.Find("help_shift_overlay_inv").GetComponent<SpriteRenderer>().enabled);
        PlayerHost.Run("click help_filling_inv_anim");
        Assert.False(GameObject.Find("help_push_inv_anim").GetComponent<SpriteRenderer>().enabled);
        PlayerHost.Run("wait 5");
        Assert.Null(GameObject.Find("help_point_main1"));
        Assert.True(button.GetComponent<CircleCollider2D>().enabled);
        Assert.True(GameObject.Find("help_glow_full_inv").GetComponent<SpriteRenderer>().enabled);
        PlayerHost.Run("wait 1");
        Assert.False(GameObject.Find("help_glow_full_inv").GetComponent<SpriteRenderer>().enabled);
    }

    // C6: the help window (picture and wrapped text) stays on a click inside, closes on one outside and the scene hears
    // it; the table's caption is the minigame's phrase.
    [Fact]
    public void MinigameHelpClosesOnAClickOutsideAndTheTableShowsItsCaption()
    {
        var scene = StartInMainMenu();
        ManagerMinigame.OpenMiniGameHelp("Images/Interface/Mg/mg_help_scene01", "help_stroka3");
        PlayerHost.Run("wait 1");
        Assert.Equal("mg_help_scene01", GameObject.Find("pict_image_mg_help").GetComponent<SpriteRenderer>().sprite.name);
        Assert.Equal(Xml(En_typeXml.minigame_help, "help_stroka3", "text"), Lines(ManagerMinigame.ListMgTextHelpFrameObj));
        PlayerHost.Run("click pict_image_mg_help");
        PlayerHost.Run("wait 1");
        Assert.NotNull(GameObject.Find("bg_mg_help_frame"));
        PlayerHost.Run("click HelloText");
        PlayerHost.Run("wait 1");
        Assert.Null(GameObject.Find("bg_mg_help_frame"));
        Assert.Equal(new[] { "mg help closed" }, scene.heard);
        Assert.True(MouseFree() && ManagerGlobaLFunc.CanOpenInterface(En_maskInterface.mghelp));

        ManagerMinigame.SetTextOnMinigameTable("mg_scene01");
        Assert.Equal(Xml(En_typeXml.minigame, "mg_scene01", "phraze"), Lines(ManagerMinigame.PTextStrMgTableObj));
    }

    // C6: the skip dial fills only for a scene that asks for it; full, it lets the player skip (the scene is asked again).
    [Fact]
    public void SkipDialFillsWhenTheSceneAsksThenAllowsASkip()
    {
        var scene = StartInMainMenu();
        GameObject.Find("MinigameBg").GetComponent<MinigameBgClass>().StartSwimming(true);
        ManagerMinigame.StartFillingMinigameSkip(true);
        PlayerHost.Run("wait 11");
        Assert.False(ManagerMinigame.BoxCollidFullFill.enabled || ManagerMinigame.Pbtn_skip_mg_chang_img_behav.GetInActive());

        scene.fill = En_mg_skip_fill.normal_fill;
        ManagerMinigame.StartFillingMinigameSkip(false);
        PlayerHost.Run("wait 5.2");
        Assert.Equal(53f, ManagerMinigame.PSkipFullFillObj.transform.position.z);
        Assert.False(ManagerMinigame.BoxCollidFullFill.enabled);
        PlayerHost.Run("wait 5");
        Assert.True(ManagerMinigame.BoxCollidFullFill.enabled && ManagerMinigame.Pbtn_skip_mg_chang_img_behav.GetInActive());
        Assert.True(ManagerMinigame.PParticleSkipObj.activeSelf);
        PlayerHost.Run("wait 1");
        Assert.False(ManagerMinigame.PParticleSkipObj.activeSelf);
        ManagerMinigame.PSkipFullFillObj.SendMessage("OnMouseDown");
        Assert.Equal(new[] { "skip True", "skip False", "skip False" }, scene.heard);
    }

    // C7: "Excellent!" written letter by letter with its frame, then closed; the scene hears of both ends.
    [Fact]
    public void EndOfMinigameTitleIsWrittenLetterByLetter()
    {
        var scene = StartInMainMenu();
        ManagerDialog.ShowEndOfMinigameWithEffect(null, "CText_Excellent", new Vector3(-3f, 1f, 31f));
        var text = Xml(En_typeXml.messages, "CText_Excellent", "text");
        PlayerHost.Run("wait 0.5");
        var shown = Plain(GameObject.Find("Text3dEndOfMg").GetComponent<TextMesh>().text);
        Assert.True(shown.Length > 1 && shown.Length < text.Length && text.StartsWith(shown));
        Assert.NotNull(GameObject.Find("FrameEndOfMg"));
        PlayerHost.Run("wait 1");
        Assert.Equal(text, Plain(GameObject.Find("Text3dEndOfMg").GetComponent<TextMesh>().text));
        PlayerHost.Run("wait 4");
        Assert.Null(GameObject.Find("Text3dEndOfMg"));
        Assert.Null(GameObject.Find("FrameEndOfMg"));
        Assert.Equal(new[] { "end of mg CText_Excellent", "title " + text }, scene.heard.OrderBy(h => h));
    }

    // C7: hovering a scene's icon shows its name revealed by the running light in a frame; leaving it closes the title.
    [Fact]
    public void SceneTitleShowsOnHoverAndClosesOnLeaving()
    {
        StartInMainMenu();
        var icon = SceneParts.Object("icon_scene01", new Vector3(1f, 0f, 40f), "Add_Main");
        icon.AddComponent<BoxCollider2D>();
        icon.AddComponent<show_exit_scene_title_class>().SetXmlTagOfTitle("scene01");
        PlayerHost.Run("wait 0.2");
        PlayerHost.Run("hover icon_scene01");
        PlayerHost.Run("frames 5");
        var title = GameObject.Find("title_effect_text_string").GetComponent<TextMesh>();
        Assert.True(Plain(title.text).Length < 4);
        PlayerHost.Run("wait 3");
        Assert.Equal(Xml(En_typeXml.scene_name, "scene01", "name"), Plain(title.text));
        Assert.Null(GameObject.Find("eff_begunok"));
        Assert.Equal(icon.transform.position.x, GameObject.Find("frame_title_effect").transform.position.x, 2);

        PlayerHost.Run("mouse 900 700");
        PlayerHost.Run("wait 0.5");
        Assert.Null(GameObject.Find("frame_title_effect"));
        Assert.Null(GameObject.Find("title_effect_text_string"));
    }
}
