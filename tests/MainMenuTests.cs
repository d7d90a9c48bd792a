/*
 * Runs the main menu through the Player host's text commands, one test per behaviour. Each test
 * opens a player in its own save folder, quits, and starts again, so the menu comes up from a
 * saved player and not from the first-start profile screen. Clicks, hovers and waits then drive
 * the game, and the checks read sprites, texts, scene names and the game's static state. Expected
 * labels are read from the game's XML string files through Xml, so the checks follow the loaded
 * text data rather than fixed strings. The waits give fades, button sequences and scene loads time
 * to finish before anything is checked.
 */
using System;
using System.IO;
using System.Linq;
using UnityEngine;
using Xunit;

// M1-M13: the main menu as the game opens it: from the splash, with a saved player (a first start has none, and the
// forced profile creation would cover the screen), then clicks on the buttons through the Player.
public class MainMenuTests
{
    /// <summary>
    /// xUnit makes a new class instance for each test, so each test gets its own save folder and no
    /// test reads another's save.
    /// </summary>
    readonly string dir = Path.Combine(Path.GetTempPath(), "menu-tests-" + Guid.NewGuid().ToString("N"));

    /// <summary>
    /// The saved callback edits the live scene state after the player is opened and before quit, so
    /// the quit writes those edits into the save that the second start loads.
    /// </summary>
    void StartWithPlayer(Action<StructThrowScenes> saved = null)
    {
        PlayerHost.Start(dir);
        PlayerHost.Run("wait 5");
        ManagerGlobaLFunc.Instance.OpenPlayer("Ann");
        saved?.Invoke(ManagerGlobaLFunc.PStrCurThrowScenes);
        // The quit is what writes save_game.xml; the difficulty test reads that file straight
        // after a quit.
        PlayerHost.Run("quit");
        PlayerHost.Start(dir);
        PlayerHost.Run("wait 5");
        // This check makes sure the restart landed on the menu and not on the forced profile
        // creation, which every test below depends on.
        Assert.Equal("main_menu\n", PlayerHost.Run("scene"));
    }

    static GameObject Find(string name) => GameObject.Find(name);
    static string SpriteOf(string name) => Find(name).GetComponent<SpriteRenderer>().sprite.name;
    static string Text(string name) => Find(name).GetComponent<TextMesh>().text;
    /// <summary>
    /// With attr null the first attribute of the tag is returned. Otherwise the named one is
    /// returned, "name" by default.
    /// </summary>
    static string Xml(En_typeXml file, string tag, string attr = "name")
    {
        // The getter reads from the tag loaded last, so this call must come first.
        xml_processing.ReadTagFromXmlFile(file, tag);
        return attr == null ? xml_processing.GetXmlAttrValue(0) : xml_processing.GetXmlAttrValue(attr);
    }

    /// <summary>
    /// The default point is one the tests treat as bare background, outside any submenu frame; the
    /// credits test passes 683, 384 to land inside the frame instead.
    /// </summary>
    static void ClickBackground(float x = 400f, float y = 700f)
    {
        PlayerHost.Run("mouse " + x + " " + y);
        PlayerHost.Run("down");
        PlayerHost.Run("up");
    }

    /// <summary>
    /// These six buttons exist only after the more/less toggle has shown the second row; the M7
    /// test checks that none of them is found before that or after it is hidden again.
    /// </summary>
    static string[] SecondRow = { "btn_profile_mm", "btn_difficult_mm", "btn_exit_mm", "btn_options_mm", "btn_credits_mm", "btn_achievement_mm" };

    /// <summary>
    /// The second-row buttons appear one after another: after 0.1 seconds only the first is there
    /// and after 1.1 all are, so 1.5 seconds leaves a margin.
    /// </summary>
    static void ShowSecondRow()
    {
        PlayerHost.Run("click btn_moreless_mm");
        PlayerHost.Run("wait 1.5");
    }

    [Fact] // M1, M13
    public void StartUpGreetsRebuildsTheInventoryLabelsTheGameTypesAndHidesBuyAndRestore()
    {
        // The inventory item is put into the save before the restart, so its presence in
        // ListBufInventoryObjs with an inventory_obj_class shows that start-up rebuilt it from the
        // save.
        StartWithPlayer(t => t.ListInvObjSave.Add(new InvObjSaveClass { name = "klyuch_kryshka_inv", textureName = "inv_l11_klyuch", count = 1 }));
        // The greeting is the first attribute of its message tag, then a space and the player
        // name.
        Assert.Equal(Xml(En_typeXml.messages, "CText_hello_in_main_menu", null) + " Ann", Text("HelloText"));
        Assert.Equal(Xml(En_typeXml.interfaces, "text_type_game_dg_match3"), Text("text_game_type_dg_match3"));
        Assert.Equal(Xml(En_typeXml.interfaces, "text_type_game_dg_chains"), Text("text_game_type_dg_chains"));
        Assert.Contains(ManagerGlobaLFunc.ListBufInventoryObjs, o => o.name == "klyuch_kryshka_inv" && o.GetComponent<inventory_obj_class>() != null);
        Assert.Equal("cursor_game_idle", EngineHost.CursorTexture.name);
        Assert.True(Find("btn_buy_mm") == null && Find("btn_restore_mm") == null);
        Assert.DoesNotContain(PlayerHost.Screen(), l => l.StartsWith("btn_buy") || l.StartsWith("btn_restore")
            || l.StartsWith("bg_total_money") || l.StartsWith("bg_level_win")); // nor the money windows of a level

        // the menu's music: when a scene change has softly stopped a track, the main menu asks for its own
        var music = Find("SoundControl").GetComponents<AudioSource>()[ManagerSound.DEF_Posit_Bg_Channel];
        // Channel 0 is started and then soft-stopped; the one-second wait lets that stop finish
        // before the menu's callback is called.
        ManagerSound.PlaySound("bg01", 0);
        ManagerSound.SoftStopBgMusic();
        PlayerHost.Run("wait 1");
        Assert.False(music.isPlaying);
        ManagerSound.CallBackEndPlayingBgAudio();
        Assert.True(music.isPlaying);
        // After the callback the menu's own track bg02 plays, not the track that was stopped.
        Assert.Equal("bg02", music.clip.name);
    }

    [Fact] // M2
    public void ButtonsHoverZoomPressAndGoInactive()
    {
        StartWithPlayer();
        PlayerHost.Run("hover btn_play_mm");
        PlayerHost.Run("wait 0.2");
        Assert.Equal("mm_empty_btn_h", SpriteOf("btn_play_mm"));
        // The hovered button grows to 1.04 times its size; the check allows three decimals of
        // error, and the scale returns to 1 once the hover moves away.
        Assert.Equal(1.04f, Find("btn_play_mm").transform.localScale.x, 3);
        Assert.Equal(Xml(En_typeXml.interfaces, "btn_play_mscr_mm"), Text("Title_btn_play_mm"));
        PlayerHost.Run("hover btn_shop_mm"); // an image button: its frames come from atlas 27
        PlayerHost.Run("wait 0.2");
        Assert.Equal("mm_empty_btn", SpriteOf("btn_play_mm"));
        Assert.Equal(1f, Find("btn_play_mm").transform.localScale.x, 3);
        Assert.Equal("x_h", SpriteOf("btn_shop_mm"));

        // a press shows the pressed frame and reaches the button's script
        var moreless = Find("btn_moreless_mm");
        PlayerHost.Run("hover btn_moreless_mm");
        PlayerHost.Run("down");
        Assert.Equal("mm_empty_btn_d", SpriteOf("btn_moreless_mm"));
        // The press must reach the button's Animator as the F_start_change_title trigger as well
        // as change the frame.
        Assert.Contains("F_start_change_title", moreless.GetComponent<Animator>().TriggersSet);
        PlayerHost.Run("up");
        Assert.Equal("mm_empty_btn_h", SpriteOf("btn_moreless_mm"));

        // an inactive button shows its inactive frame and no longer answers
        Find("btn_play_mm").GetComponent<buttonfont_chang_img_behav>().SetInActive(false);
        // The host reports that the click fell on the background, and after a second the scene is
        // still the main menu, so the inactive play button did nothing.
        Assert.Contains("(btn_play_mm is under background_main_menu)", PlayerHost.Run("click btn_play_mm"));
        Assert.Equal("mm_empty_btn_i", SpriteOf("btn_play_mm"));
        PlayerHost.Run("wait 1");
        Assert.Equal("main_menu\n", PlayerHost.Run("scene"));
    }

    [Fact] // M3
    public void BackgroundClickClosesTheSubmenuButNotInsideItNorWhileTheNameDialogIsOpen()
    {
        StartWithPlayer();
        ShowSecondRow();
        PlayerHost.Run("click btn_credits_mm");
        PlayerHost.Run("wait 1");
        ClickBackground(683f, 384f); // inside the submenu's frame
        PlayerHost.Run("wait 1");
        // A click inside the submenu's frame leaves the credits open.
        Assert.Equal(MainMenuGlobClass.En_typeSubMenu.credits, MainMenuGlobClass.CurOpenSubMenu);
        ClickBackground();
        PlayerHost.Run("wait 1");
        Assert.Equal(MainMenuGlobClass.En_typeSubMenu.empty, MainMenuGlobClass.CurOpenSubMenu);

        PlayerHost.Run("click btn_profile_mm");
        PlayerHost.Run("wait 1");
        PlayerHost.Run("click btn_new_mm_profile");
        PlayerHost.Run("wait 1");
        // While the name dialog is open a background click must leave the profile submenu open;
        // only after cancel does the same click close it.
        Assert.True(MainMenuGlobClass.Pui_enter_player_name.IsOpen());
        ClickBackground();
        PlayerHost.Run("wait 1");
        Assert.Equal(MainMenuGlobClass.En_typeSubMenu.profile, MainMenuGlobClass.CurOpenSubMenu);
        PlayerHost.Run("click btn_cancel_enter_name");
        PlayerHost.Run("wait 1");
        ClickBackground();
        PlayerHost.Run("wait 1");
        Assert.Equal(MainMenuGlobClass.En_typeSubMenu.empty, MainMenuGlobClass.CurOpenSubMenu);
    }

    [Fact] // M4, V1: each of the five modes' buttons wears its title; expert mode is played (with a click sound)
    public void PlayClosesTheOpenSubmenuSetsTheGameModeAndOpensTheLevelMenu()
    {
        // is_level_menu is saved as 1 so that the later check shows the play button resets it to
        // 0.
        StartWithPlayer(t => t.is_level_menu = 1);
        foreach (var (button, tag) in new[] { ("play", "play"), ("timer", "timer"), ("expert", "expert"), ("play_m3", "play_m3"), ("timer_m3", "timer_m3") })
            Assert.Equal(Xml(En_typeXml.interfaces, "btn_" + tag + "_mscr_mm"), Text("Title_btn_" + button + "_mm"));
        ShowSecondRow();
        // Credits are opened first so the test shows that a mode button closes an open submenu.
        PlayerHost.Run("click btn_credits_mm");
        PlayerHost.Run("wait 1");
        PlayerHost.Run("click btn_expert_mm");
        Assert.Contains("clip=click_button", PlayerHost.Show("SoundControl"));
        Assert.Equal(MainMenuGlobClass.En_typeSubMenu.empty, MainMenuGlobClass.CurOpenSubMenu);
        // The expert button sets game_mode 2.
        Assert.Equal(2, ManagerGlobaLFunc.PStrCurThrowScenes.game_mode);
        Assert.Equal(0, ManagerGlobaLFunc.PStrCurThrowScenes.is_level_menu);
        PlayerHost.Run("wait 2");
        Assert.Equal("level_menu\n", PlayerHost.Run("scene"));
    }

    [Fact] // M5
    public void DifficultyChoiceIsCheckedDescribedAndSaved()
    {
        StartWithPlayer();
        ShowSecondRow();
        PlayerHost.Run("click btn_difficult_mm");
        PlayerHost.Run("wait 1");
        PlayerHost.Run("click btn_hard_mode_mm_diffclt");
        // The hard button sets DifficultMode 3, turns its own check on and the other two off, and
        // swaps both description texts.
        Assert.Equal(3, ManagerGlobaLFunc.PStrCurThrowScenes.DifficultMode);
        Assert.Equal(new[] { "dfclt_off", "dfclt_off", "dfclt_on" },
            new[] { "btn_light_mode_mm_diffclt", "btn_normal_mode_mm_diffclt", "btn_hard_mode_mm_diffclt" }.Select(SpriteOf));
        Assert.Equal(Xml(En_typeXml.interfaces, "hardtext1_dfclt_submenu_mm"), Text("text1_dfclt_submenu_mm"));
        Assert.Equal(Xml(En_typeXml.interfaces, "hardtext2_dfclt_submenu_mm"), Text("text2_dfclt_submenu_mm"));
        PlayerHost.Run("quit");
        Assert.Contains("<DifficultMode>3</DifficultMode>", File.ReadAllText(Path.Combine(dir, "save_game.xml")));

        // After the restart the hard check is shown again, so the choice came back from the save.
        PlayerHost.Start(dir);
        PlayerHost.Run("wait 5");
        ShowSecondRow();
        PlayerHost.Run("click btn_difficult_mm");
        PlayerHost.Run("wait 1");
        Assert.Equal("dfclt_on", SpriteOf("btn_hard_mode_mm_diffclt"));
        PlayerHost.Run("click btn_light_mode_mm_diffclt");
        Assert.Equal(new[] { "dfclt_on", "dfclt_off" }, new[] { "btn_light_mode_mm_diffclt", "btn_hard_mode_mm_diffclt" }.Select(SpriteOf));
        Assert.Equal(Xml(En_typeXml.interfaces, "easytext1_dfclt_submenu_mm"), Text("text1_dfclt_submenu_mm"));
    }

    [Fact] // M6
    public void CreditsShowTheirTextsAndGiveWayToTheNextSubmenu()
    {
        StartWithPlayer();
        ShowSecondRow();
        PlayerHost.Run("click btn_credits_mm");
        PlayerHost.Run("wait 1");
        var shown = PlayerHost.Run("show");
        foreach (var tag in new[] { "title_cred_submenu_mm", "design_cred_submenu_mm", "man4_music_cred_submenu_mm", "man1_program_cred_submenu_mm" })
            Assert.Contains(tag + " (", shown);
        Assert.Equal(Xml(En_typeXml.interfaces, "man4_music_cred_submenu_mm"), Text("man4_music_cred_submenu_mm"));
        // Fifteen credit objects are active while the credits are open; opening the difficulty
        // submenu turns all of them off.
        Assert.Equal(15, MainMenuGlobClass.ListCredits.Count(o => o.activeSelf));

        PlayerHost.Run("click btn_difficult_mm");
        PlayerHost.Run("wait 1");
        Assert.Equal(0, MainMenuGlobClass.ListCredits.Count(o => o.activeSelf));
        Assert.Equal(MainMenuGlobClass.En_typeSubMenu.difficult, MainMenuGlobClass.CurOpenSubMenu);
        Assert.NotNull(Find("title_dfclt_submenu_mm"));
    }

    [Fact] // M7
    public void MoreShowsTheSecondRowOneAfterAnotherAndLessHidesIt()
    {
        StartWithPlayer();
        Assert.All(SecondRow, n => Assert.Null(Find(n)));
        Assert.Equal(Xml(En_typeXml.interfaces, "btn_more_mscr_mm"), Text("Title_btn_moreless_mm"));
        PlayerHost.Run("click btn_moreless_mm");
        PlayerHost.Run("wait 0.1");
        Assert.NotNull(Find("btn_profile_mm"));
        Assert.Null(Find("btn_exit_mm"));
        PlayerHost.Run("wait 1");
        Assert.All(SecondRow, n => Assert.NotNull(Find(n)));
        Assert.Equal(Xml(En_typeXml.interfaces, "btn_less_mscr_mm"), Text("Title_btn_moreless_mm"));

        PlayerHost.Run("click btn_moreless_mm");
        // Hiding runs in reverse order: half a second in, the last button is gone while the first
        // is still there.
        PlayerHost.Run("wait 0.5");
        Assert.Null(Find("btn_exit_mm"));
        Assert.NotNull(Find("btn_profile_mm"));
        PlayerHost.Run("wait 1");
        Assert.All(SecondRow, n => Assert.Null(Find(n)));
        Assert.Equal(Xml(En_typeXml.interfaces, "btn_more_mscr_mm"), Text("Title_btn_moreless_mm"));
    }

    [Fact] // M8
    public void AchievementsOpenTheLevelMenu()
    {
        // game_mode 3 is saved so the test can show that the achievements button opens the level
        // menu without changing the mode.
        StartWithPlayer(t => t.game_mode = 3);
        ShowSecondRow();
        PlayerHost.Run("click btn_achievement_mm");
        PlayerHost.Run("wait 2");
        Assert.Equal("level_menu\n", PlayerHost.Run("scene"));
        Assert.Equal(3, ManagerGlobaLFunc.PStrCurThrowScenes.game_mode);
    }

    [Fact] // M9
    public void MoreGamesOpensTheStoreAddressAndReturns()
    {
        StartWithPlayer();
        PlayerHost.Run("click btn_more_games_mm");
        PlayerHost.Run("wait 2");
        Assert.Equal("more_games\n", PlayerHost.Run("scene"));
        // The store address is the "text" attribute of its message tag, and clicking the link
        // makes the host report that it opened it.
        Assert.Contains("open URL " + Xml(En_typeXml.messages, "tag_url_more_games_en", "text") + "\n", PlayerHost.Run("click url_more_games"));
        PlayerHost.Run("click btn_more_games_exit");
        PlayerHost.Run("wait 2");
        Assert.Equal("main_menu\n", PlayerHost.Run("scene"));

        // a language without a store address has no store button
        UserDefinedClass.CurLanguage = "German";
        PlayerHost.Run("click btn_more_games_mm");
        PlayerHost.Run("wait 2");
        Assert.Null(Find("url_more_games"));
        Assert.NotNull(Find("btn_more_games_exit"));
    }

    [Fact] // M10
    public void ShopButtonOpensTheDogShop()
    {
        StartWithPlayer();
        PlayerHost.Run("click btn_shop_mm");
        PlayerHost.Run("wait 2");
        Assert.Equal("shop_bandit\n", PlayerHost.Run("scene"));
    }

    [Fact] // M11
    public void ExitQuitsTheGame()
    {
        StartWithPlayer();
        ShowSecondRow();
        Assert.False(EngineHost.QuitRequested);
        PlayerHost.Run("click btn_exit_mm");
        // The exit button only raises the host's quit request; the scene is not checked after it.
        Assert.True(EngineHost.QuitRequested);
    }

    [Fact] // M12
    public void SubmenuOpensAndClosesThroughTheRenderMenuWithTheMouseLocked()
    {
        StartWithPlayer();
        ShowSecondRow();
        var title = Find("title_cred_submenu_mm");
        Assert.Null(title);
        PlayerHost.Run("click btn_credits_mm");
        // While the submenu opens, the mouse is fully locked and ScrShotMenuObj_ objects are on
        // screen; half a second later both are gone and the real submenu objects are there.
        Assert.True(ControlMouseEvents.isFullLocking());
        Assert.Contains(PlayerHost.Screen(), l => l.StartsWith("ScrShotMenuObj_"));
        Assert.Equal("credits", ManagerRenderMenuClass.GetOpenedKeyMenu());
        PlayerHost.Run("wait 0.5");
        Assert.False(ControlMouseEvents.isFullLocking());
        Assert.DoesNotContain(PlayerHost.Screen(), l => l.StartsWith("ScrShotMenuObj_"));
        title = Find("title_cred_submenu_mm");
        // The credits title is placed at a fixed position on the Interface layer once the opening
        // finishes.
        Assert.Equal(new Vector3(0f, 2.3f, 34f), title.transform.position);
        Assert.Equal(LayerMask.NameToLayer("Interface"), title.layer);

        ClickBackground();
        // Closing works the same way in reverse: the mouse locks, the title hides at once, and
        // after half a second the render menu has no open key and no credits objects remain.
        Assert.True(ControlMouseEvents.isFullLocking());
        Assert.False(title.activeSelf);
        PlayerHost.Run("wait 0.5");
        Assert.False(ControlMouseEvents.isFullLocking());
        Assert.True(string.IsNullOrEmpty(ManagerRenderMenuClass.GetOpenedKeyMenu()));
        Assert.Equal(MainMenuGlobClass.En_typeSubMenu.empty, MainMenuGlobClass.CurOpenSubMenu);
        Assert.DoesNotContain(PlayerHost.Screen(), l => l.StartsWith("ScrShotMenuObj_") || l.StartsWith("BgCreditsMenu"));
    }
}
