using System;
using System.IO;
using System.Linq;
using System.Xml.Linq;
using UnityEngine;
using UnityEngine.SceneManagement;
using Xunit;

// O1-O7: the options submenu, opened from the main menu's Options button and from the match-3 level's menu button.
public class OptionsTests
{
    // A player saved by an earlier run, then the main menu as the next start shows it.
    static string MainMenu()
    {
        // Each call gets a fresh folder, so no earlier run's settings leak into the test.
        var dir = Path.Combine(Path.GetTempPath(), "options-tests-" + Guid.NewGuid().ToString("N"));
        PlayerHost.Start(dir);
        PlayerHost.Run("wait 5");
        ManagerGlobaLFunc.Instance.OpenPlayer("Olga");
        // Quitting writes the save; the restart then shows the main menu as a later start does,
        // with Olga as the current player.
        PlayerHost.Run("quit");
        Restart(dir);
        return dir;
    }

    static void Restart(string dir)
    {
        PlayerHost.Start(dir);
        PlayerHost.Run("wait 5");
        Assert.Equal("Olga", ManagerGlobaLFunc.Instance.GetCurrentPlayerName());
    }

    // The Options button sits in the second row of the main screen, shown by More.
    static void OpenOptions()
    {
        // Options is in the second row, which More must reveal before it can be clicked.
        PlayerHost.Run("click btn_moreless_mm");
        PlayerHost.Run("wait 2");
        PlayerHost.Run("click btn_options_mm");
        PlayerHost.Run("wait 1");
        Assert.Contains("BgOptionsMenu", PlayerHost.Show(null));
    }

    // The match-3 level, entered as the level menu enters it.
    static void Level()
    {
        // 1 marks the entry as coming from the level menu, as the money tests set it too.
        ManagerGlobaLFunc.PStrCurThrowScenes.is_level_menu = 1;
        ManagerGlobaLFunc.Instance.ExitCurrentSceneAndLoadNext("scene01", false, true);
        PlayerHost.Run("wait 6");
        Assert.Equal("scene01", SceneManager.GetActiveScene().name);
    }

    static void ClickOutside()
    {
        // The point (683, 30) lies outside the submenu; down and up make one full click there.
        PlayerHost.Run("mouse 683 30");
        PlayerHost.Run("down");
        PlayerHost.Run("up");
        PlayerHost.Run("wait 1");
    }

    /// <summary>
    /// Single throws if the field is missing or written twice, so every setting must appear exactly
    /// once in the save.
    /// </summary>
    static string Saved(string dir, string field) => XDocument.Load(Path.Combine(dir, "save_game.xml")).Descendants(field).Single().Value;

    /// <summary>
    /// The index is the order of the AudioSource components on SoundControl. Per these tests, 0 is
    /// music, 2 to 5 are ambient, 6 to 10 are sound, and 1 belongs to no toggle.
    /// </summary>
    static AudioSource[] Channels => GameObject.Find("SoundControl").GetComponents<AudioSource>();

    /// <summary>
    /// Alpha 1 marks a lit slider segment and 0 an unlit one.
    /// </summary>
    static float Alpha(string name) => GameObject.Find(name).GetComponent<SpriteRenderer>().color.a;

    // O1: the Options button opens the submenu with the current settings; a click beside it closes it and tells the scene.
    [Fact]
    public void OptionsOpenAndCloseInTheMainMenu()
    {
        MainMenu();
        OpenOptions();
        Assert.Equal(MainMenuGlobClass.En_typeSubMenu.options, MainMenuGlobClass.CurOpenSubMenu);
        Assert.Contains("text=\"Music\"", PlayerHost.Show("musicname_opt_submenu_mm"));
        Assert.Equal(0f, Alpha("slider_music_part_03_mm_opt"));
        // The "Main menu" button appears only when the options are opened from a level.
        Assert.DoesNotContain("Btn_opt_mm", PlayerHost.Show(null));

        bool closed = false;
        // The handler is set before the click outside, so the close can report to it.
        ManagerGlobaLFunc.OnClosedMenuOptionsOnSceneHandler = () => closed = true;
        ClickOutside();
        Assert.True(closed);
        Assert.Equal(MainMenuGlobClass.En_typeSubMenu.empty, MainMenuGlobClass.CurOpenSubMenu);
        Assert.DoesNotContain("BgOptionsMenu", PlayerHost.Show(null));
    }

    // O1 in a level: the level's menu button opens the submenu beside the board and locks the level under it;
    // a click outside closes it, frees the level and tells the scene; the inventory's menu button opens it too.
    [Fact]
    public void OptionsOpenAndCloseInALevel()
    {
        MainMenu();
        // Both flags are set before the level loads, so the submenu shows mute and distortion as
        // on.
        ManagerGlobaLFunc.PStrCurThrowScenes.ambientMuting = ManagerGlobaLFunc.PStrCurThrowScenes.useDistortion = true;
        Level();
        PlayerHost.Run("click button_menu");
        PlayerHost.Run("wait 1");
        Assert.Contains("BgOptionsMenu (3.5, 0.25, 28)", PlayerHost.Show(null));
        Assert.Contains("sprite=sp_TexMute", PlayerHost.Show("ambient_mute_mm_opt"));
        Assert.Contains("sprite=sp_TexFullScrOn", PlayerHost.Show("explosion_distortion_mm_opt"));
        Assert.Contains("Btn_opt_mm", PlayerHost.Show(null));
        // While the submenu is open, the lock trigger lies over the level's own menu button.
        Assert.Contains("under LockTrigger", PlayerHost.Run("hover button_menu"));

        bool closed = false;
        ManagerGlobaLFunc.OnClosedMenuOptionsOnSceneHandler = () => closed = true;
        ClickOutside();
        Assert.True(closed);
        Assert.DoesNotContain("BgOptionsMenu", PlayerHost.Show(null));
        Assert.True(ManagerGlobaLFunc.CanOpenInterface(En_maskInterface.optmenu));
        Assert.DoesNotContain("under", PlayerHost.Run("hover button_menu"));

        // The fourth flag brings the inventory in, and its menu button is a second way into the
        // options.
        ManagerGlobaLFunc.Instance.ShowUserControls(false, false, false, true);
        PlayerHost.Run("wait 1");
        bool opened = false;
        ManagerGlobaLFunc.OnOpenMenuOptionsOnSceneHandler = () => opened = true;
        PlayerHost.Run("click Btn_menu_inv");
        PlayerHost.Run("wait 1");
        Assert.True(opened);
        Assert.Contains("BgOptionsMenu (3.5, 0.25, 28)", PlayerHost.Show(null));
    }

    // O2: each mute toggle shows its state, mutes its channel's sources and is saved; the next start shows it again.
    [Fact]
    public void MuteTogglesMuteTheirChannelsAndComeBack()
    {
        var dir = MainMenu();
        OpenOptions();
        var channels = new[] { ("music", "musicMuting", new[] { 0 }), ("sound", "soundMuting", new[] { 6, 7, 8, 9, 10 }), ("ambient", "ambientMuting", new[] { 2, 3, 4, 5 }) };
        foreach (var (kind, field, sources) in channels)
        {
            PlayerHost.Run("click " + kind + "_mute_mm_opt");
            PlayerHost.Run("click " + kind + "_mute_mm_opt"); // inside the debounce time: no second toggle
            Assert.Contains("sprite=sp_TexMute", PlayerHost.Show(kind + "_mute_mm_opt"));
            Assert.Equal(0f, Alpha("slider_" + kind + "_part_00_mm_opt"));
            Assert.All(sources, i => Assert.True(Channels[i].mute));
        }
        // Channel 1 belongs to none of the three toggles and is never muted by them.
        Assert.False(Channels[1].mute);
        PlayerHost.Run("quit");

        Restart(dir);
        OpenOptions();
        foreach (var (kind, field, sources) in channels)
        {
            // These values come from the save the quit above wrote.
            Assert.Equal("true", Saved(dir, field));
            Assert.Contains("sprite=sp_TexMute", PlayerHost.Show(kind + "_mute_mm_opt"));
            Assert.All(sources, i => Assert.True(Channels[i].mute));
        }
        PlayerHost.Run("click sound_mute_mm_opt");
        // Unmuting gives the sources their sound back, and the slider lights up through segment 02
        // again.
        Assert.All(new[] { 6, 7, 8, 9, 10 }, i => Assert.False(Channels[i].mute));
        Assert.Equal(1f, Alpha("slider_sound_part_02_mm_opt"));
    }

    // O3: a slider segment sets its channel's volume (its number + 1 tenths), lights the segments up to it,
    // takes the mute off (ambient too) and is saved.
    [Fact]
    public void SliderSetsVolumeUnmutesAndIsSaved()
    {
        var dir = MainMenu();
        OpenOptions();
        PlayerHost.Run("click music_mute_mm_opt");
        PlayerHost.Run("click ambient_mute_mm_opt");
        // Segment n sets (n + 1) tenths: part 04 gives 0.5 and part 08 gives 0.9.
        PlayerHost.Run("click slider_music_part_04_mm_opt");
        PlayerHost.Run("click slider_ambient_part_08_mm_opt");
        // The drag ends on part 07, but the volume becomes 0.2, which is part 01's value: the
        // segment that was pressed sets it.
        PlayerHost.Run("drag slider_sound_part_01_mm_opt slider_sound_part_07_mm_opt");
        Assert.Equal(0.5f, Channels[0].volume);
        Assert.False(Channels[0].mute);
        Assert.Contains("sprite=sp_TexNoMute", PlayerHost.Show("music_mute_mm_opt"));
        Assert.Equal(1f, Alpha("slider_music_part_04_mm_opt"));
        Assert.Equal(0f, Alpha("slider_music_part_05_mm_opt"));
        Assert.All(new[] { 2, 3, 4, 5 }, i => Assert.True(Channels[i].volume == 0.9f && !Channels[i].mute));
        Assert.Contains("sprite=sp_TexNoMute", PlayerHost.Show("ambient_mute_mm_opt"));
        Assert.Equal(0.2f, Channels[6].volume);
        PlayerHost.Run("quit");

        // Volumes are saved as text in tenths, and moving a slider also saves the mute as false.
        Assert.Equal(("0.5", "0.2", "0.9", "false", "false"), (Saved(dir, "musicVolume"), Saved(dir, "soundVolume"), Saved(dir, "ambientVolume"),
            Saved(dir, "musicMuting"), Saved(dir, "ambientMuting")));
        Restart(dir);
        OpenOptions();
        Assert.Equal(0.5f, Channels[0].volume);
        Assert.Equal(1f, Alpha("slider_sound_part_01_mm_opt"));
        Assert.Equal(0f, Alpha("slider_sound_part_02_mm_opt"));
    }

    // O4: the toggle switches the window mode and saves it; the next start's options put it back.
    [Fact]
    public void FullScreenFollowsTheToggle()
    {
        var dir = MainMenu();
        OpenOptions();
        Assert.False(Screen.fullScreen);
        PlayerHost.Run("click fullscreen_control_mm_opt");
        Assert.True(Screen.fullScreen && ManagerGlobaLFunc.PStrCurThrowScenes.fullScreen);
        Assert.Contains("sprite=sp_TexFullScrOn", PlayerHost.Show("fullscreen_control_mm_opt"));
        PlayerHost.Run("quit");

        Assert.Equal("true", Saved(dir, "fullScreen"));
        Restart(dir);
        // The saved full-screen mode is not applied at start; only opening the options applies it.
        Assert.False(Screen.fullScreen);
        OpenOptions();
        Assert.True(Screen.fullScreen);
        PlayerHost.Run("click fullscreen_control_mm_opt");
        Assert.False(Screen.fullScreen || ManagerGlobaLFunc.PStrCurThrowScenes.fullScreen);
    }

    // O5: the distortion toggle shows and saves its state.
    [Fact]
    public void DistortionToggleIsSaved()
    {
        var dir = MainMenu();
        OpenOptions();
        PlayerHost.Run("click explosion_distortion_mm_opt");
        Assert.Contains("sprite=sp_TexFullScrOn", PlayerHost.Show("explosion_distortion_mm_opt"));
        PlayerHost.Run("quit");

        Assert.Equal("true", Saved(dir, "useDistortion"));
        Restart(dir);
        OpenOptions();
        Assert.Contains("sprite=sp_TexFullScrOn", PlayerHost.Show("explosion_distortion_mm_opt"));
    }

    // O6: the current language's button unfolds the list; another language re-translates every registered text,
    // the greeting and the button titles, and is saved; the current one only folds the list.
    [Fact]
    public void LanguageChoiceTranslatesAndIsSaved()
    {
        var dir = MainMenu();
        OpenOptions();
        Assert.Contains("text=\"Music\"", PlayerHost.Show("musicname_opt_submenu_mm"));
        PlayerHost.Run("click btn_lang_English");
        PlayerHost.Run("wait 1");
        // The unfolded list shows each language under its own name.
        Assert.Contains("text=\"Русский\"", PlayerHost.Show("btn_lang_Russian"));
        PlayerHost.Run("click btn_lang_Russian");
        PlayerHost.Run("wait 1");
        Assert.Equal("Russian", UserDefinedClass.CurLanguage);
        Assert.Contains("text=\"Музыка\"", PlayerHost.Show("musicname_opt_submenu_mm"));
        Assert.Contains("text=\"Настройки\"", PlayerHost.Show("btn_options_mm"));
        Assert.Contains("text=\"Привет, Olga\"", PlayerHost.Show("HelloText"));
        foreach (var (name, text) in new[] { ("Title_btn_moreless_mm", "Меньше"), ("Title_btn_more_games_mm", "Другие игры"),
            ("text_game_type_dg_chains", "Цепочки"), ("text_game_type_dg_match3", "Три в ряд") })
            Assert.Equal(text, GameObject.Find(name).GetComponent<TextMesh>().text);
        var english = GameObject.Find("btn_lang_English").GetComponent<SpriteRenderer>();
        // Choosing another language folds the list again and hides the other button.
        Assert.Equal(0f, english.color.a);
        // The language change leaves no full mouse lock behind.
        Assert.False(ControlMouseEvents.isFullLocking());

        // A click on the current language only unfolds or folds the list; the language stays the
        // same.
        PlayerHost.Run("click btn_lang_Russian");
        PlayerHost.Run("wait 1");
        Assert.Equal(1f, english.color.a);
        PlayerHost.Run("click btn_lang_Russian");
        PlayerHost.Run("wait 1");
        Assert.Equal(0f, english.color.a);
        Assert.Equal("Russian", UserDefinedClass.CurLanguage);
        Level(); // the money windows, captioned once at the start, show in a level
        Assert.Contains("text=\"Всего\"", PlayerHost.Show("text_total_money"));
        Assert.Contains("text=\"Выигрыш уровня\"", PlayerHost.Show("text_level_win"));
        PlayerHost.Run("quit");
        // Russian is saved as num_lang 1.
        Assert.Equal("1", Saved(dir, "num_lang"));
    }

    // O7: in a level, the options' "Main menu" button slides the panels out and leaves for the main menu.
    [Fact]
    public void MainMenuButtonLeavesTheLevel()
    {
        MainMenu();
        Level();
        // The inventory is shown first so that its slide-out on leaving can be checked.
        ManagerGlobaLFunc.Instance.ShowUserControls(true, true, false, true);
        PlayerHost.Run("wait 1");
        Assert.True(ManagerGlobaLFunc.Instance.IsInventoryInVisibleZone());
        PlayerHost.Run("click button_menu");
        PlayerHost.Run("wait 1");
        PlayerHost.Run("click Btn_opt_mm");
        // Right after the click the panels are gone and the mouse is fully locked while the exit
        // runs.
        Assert.False(ManagerGlobaLFunc.Instance.IsInventoryInVisibleZone());
        Assert.True(ControlMouseEvents.isFullLocking());
        PlayerHost.Run("wait 3");
        Assert.Equal("main_menu", SceneManager.GetActiveScene().name);
        // Arriving in the main menu leaves no submenu marked as open.
        Assert.Equal(MainMenuGlobClass.En_typeSubMenu.empty, MainMenuGlobClass.CurOpenSubMenu);
        Assert.DoesNotContain("Btn_opt_mm", PlayerHost.Show(null));
    }
}
