using System;
using System.IO;
using System.Linq;
using UnityEngine;
using UnityEngine.SceneManagement;
using Xunit;

// L1-L4: the level menu (40 levels, the "continue?" panel, back) and the minigames menu, from a save the game wrote.
public class LevelMenuTests
{
    // A player saved with the given progress, then a fresh start of the game on that save, at the main menu.
    static string SavedGame(Action<StructSave_main_menu, StructThrowScenes> progress)
    {
        // Each call gets its own folder, so a save written by one test is never read by another.
        var dir = Path.Combine(Path.GetTempPath(), "levelmenu-tests-" + Guid.NewGuid().ToString("N"));
        PlayerHost.Start(dir);
        PlayerHost.Run("wait 5");
        ManagerGlobaLFunc.Instance.OpenPlayer("lv");
        // Changes made here go into the live save structures before saveGame, so they reach the
        // file the second start reads.
        progress((StructSave_main_menu)ManagerGlobaLFunc.Instance.GetSaveSceneStruct("main_menu"), ManagerGlobaLFunc.PStrCurThrowScenes);
        ManagerGlobaLFunc.Instance.saveGame();
        // Starting again on the same folder makes the game load what saveGame wrote, so every
        // later check sees the progress as read back from disk.
        PlayerHost.Start(dir);
        PlayerHost.Run("wait 5");
        Assert.Equal("main_menu", SceneManager.GetActiveScene().name);
        return dir;
    }

    static void Enter(string button, string scene)
    {
        PlayerHost.Run("click " + button);
        PlayerHost.Run("wait 3");
        Assert.Equal(scene, SceneManager.GetActiveScene().name);
    }

    /// <summary>
    /// num_button counts from zero, so Level(n) takes the 1-based level number. Single throws if no
    /// button or more than one matches.
    /// </summary>
    static GameObject Level(int n) => UnityEngine.Object.FindObjectsOfType(typeof(lvmenu_button_class)).Cast<lvmenu_button_class>().Single(b => b.num_button == n - 1).gameObject;

    static string Sprite(GameObject go) => go.GetComponent<SpriteRenderer>().sprite.name;

    // The mouse onto one of the 40 like-named level buttons (the Player's click aims by name).
    static void Hover(GameObject go)
    {
        var p = Camera.main.WorldToScreenPoint(go.transform.position);
        // Invariant formatting keeps a dot as the decimal sign whatever the machine's culture, so
        // the Player reads "512.5" and never "512,5".
        PlayerHost.Run(FormattableString.Invariant($"mouse {p.x} {p.y}"));
    }

    // L1: each level shows its saved state; hover and press looks; a locked level refuses, an open one goes to scene01.
    [Fact]
    public void LevelsShowTheSavedStatesAndAnOpenOneStartsTheLevel()
    {
        // AchievStates[0..2] belong to levels 1 to 3. State 2 shows green with the first child
        // hidden, 3 shows green with it shown, 1 shows blue, and level 4, left at 0, shows grey.
        SavedGame((p, t) => (p.AchievStates[0], p.AchievStates[1], p.AchievStates[2]) = (2, 3, 1));
        Enter("btn_play_mm", "level_menu");
        Assert.Equal(40, UnityEngine.Object.FindObjectsOfType(typeof(lvmenu_button_class)).Length);
        Assert.Equal(("btn_green_normal", false), (Sprite(Level(1)), Level(1).transform.GetChild(0).gameObject.activeSelf));
        Assert.Equal(("btn_green_normal", true), (Sprite(Level(2)), Level(2).transform.GetChild(0).gameObject.activeSelf));
        Assert.Equal("btn_blue_normal", Sprite(Level(3)));
        Assert.Equal("btn_grey", Sprite(Level(4)));
        Assert.Contains("sprite=levels_digits", PlayerHost.Show(null));
        Assert.Null(GameObject.Find("bg_continue"));

        Hover(Level(4));
        // A press and release on a grey level must leave the scene and is_level_menu unchanged.
        PlayerHost.Run("down");
        PlayerHost.Run("up");
        PlayerHost.Run("wait 1");
        Assert.Equal(("level_menu", "btn_grey", 0), (SceneManager.GetActiveScene().name, Sprite(Level(4)), ManagerGlobaLFunc.PStrCurThrowScenes.is_level_menu));

        var third = Level(3);
        Hover(third);
        Assert.Equal("btn_blue_glow", Sprite(third));
        PlayerHost.Run("down");
        Assert.Equal("btn_blue_push", Sprite(third));
        PlayerHost.Run("up");
        PlayerHost.Run("wait 4");
        // is_level_menu holds the chosen level's 1-based number, here 3 for the third button.
        Assert.Equal(("scene01", 3), (SceneManager.GetActiveScene().name, ManagerGlobaLFunc.PStrCurThrowScenes.is_level_menu));
    }

    // L2: a saved game part-way in the same mode brings up the panel; OK continues it in scene01.
    [Fact]
    public void SavedGameInTheSameModeAsksAndOkContinues()
    {
        // A non-zero sub_level makes the save count as a game part-way in. btn_play_mm then picks
        // the same mode as that save.
        SavedGame((p, t) => t.sub_level = 5);
        Enter("btn_play_mm", "level_menu");
        var shown = PlayerHost.Show(null);
        foreach (var text in new[] { "You have a saved game.", "Continue it?", "Yes", "No" })
            Assert.Contains("text=\"" + text + "\"", shown);
        Assert.Contains("bg_continue", shown);

        Enter("btn_ok_continue", "scene01");
        Assert.Equal((0, 5), (ManagerGlobaLFunc.PStrCurThrowScenes.is_level_menu, ManagerGlobaLFunc.PStrCurThrowScenes.sub_level));
    }

    // L2, No: the panel fades out with the mouse locked till the fade ends, so a click on the fading OK does not continue
    // the saved game; then the levels take clicks again.
    [Fact]
    public void NoFadesThePanelOutAndKeepsTheMouseLockedMeanwhile()
    {
        SavedGame((p, t) => t.sub_level = 5);
        Enter("btn_play_mm", "level_menu");
        PlayerHost.Run("click btn_no_continue");
        // A quarter second is inside the fade, so the lock is checked while the panel is still
        // fading.
        PlayerHost.Run("wait 0.25");
        Assert.True(ControlMouseEvents.isFullLocking());
        // This click lands on the fading OK, and the scene check after the wait shows it was
        // ignored.
        PlayerHost.Run("click btn_ok_continue");
        PlayerHost.Run("wait 1");
        Assert.Equal("level_menu", SceneManager.GetActiveScene().name);
        Assert.False(ControlMouseEvents.isFullLocking());
        Assert.Null(GameObject.Find("bg_continue"));
        // The panel's text stays in the scene, only at zero alpha.
        Assert.Contains("text=\"Continue it?\" color=(1, 1, 1, 0)", PlayerHost.Show(null));
    }

    // A saved game of another mode: no panel, the part-way level is dropped and the new mode remembered.
    [Fact]
    public void SavedGameOfAnotherModeIsNotOffered()
    {
        SavedGame((p, t) => t.sub_level = 5);
        // btn_play_m3_mm is the other mode. sub_level drops to 0 and old_game_mode records 3.
        Enter("btn_play_m3_mm", "level_menu");
        Assert.Null(GameObject.Find("bg_continue"));
        Assert.Equal((0, 3), (ManagerGlobaLFunc.PStrCurThrowScenes.sub_level, ManagerGlobaLFunc.PStrCurThrowScenes.old_game_mode));
    }

    // L3: back to the main menu; leaving saves the level menu's state (a new game's sub_level 1).
    [Fact]
    public void ExitReturnsToTheMainMenuAndSaves()
    {
        var dir = SavedGame((p, t) => { });
        Enter("btn_play_mm", "level_menu");
        Enter("lvmenu_exit", "main_menu");
        // With no level played, leaving the level menu writes sub_level 1 into the save file.
        Assert.Contains("<sub_level>1</sub_level>", File.ReadAllText(Path.Combine(dir, "save_game.xml")));
    }

    // L4: the minigames menu (nothing in the first commit loads it: the scene load the larger game makes): a locked minigame
    // refuses; the first, always open, runs its scene, which has no set-up and loads empty.
    [Fact]
    public void MinigamesMenuRunsAnOpenMinigameOnly()
    {
        SavedGame((p, t) => { });
        ManagerGlobaLFunc.Instance.ExitCurrentSceneAndLoadNext("minigame_menu", false, true);
        PlayerHost.Run("wait 3");
        Assert.Equal("minigame_menu", SceneManager.GetActiveScene().name);
        Assert.Equal(("mg_normal", "mg_locked"), (Sprite(GameObject.Find("mg_button_1")), Sprite(GameObject.Find("mg_button_2"))));

        PlayerHost.Run("click mg_button_2");
        PlayerHost.Run("wait 1");
        Assert.Equal("minigame_menu", SceneManager.GetActiveScene().name);
        // A click on a locked minigame leaves the run-from-menu flag unset.
        Assert.False(UserDefinedClass.F_minigame_run_from_mg_menu);

        Enter("mg_button_1", "scene03mg1");
        Assert.True(UserDefinedClass.F_minigame_run_from_mg_menu);
        Assert.Equal("scene03mg1 (no set-up: empty)\n", PlayerHost.Run("scene"));
    }

    // L4, back: the minigames menu keeps its first minigame open without opening level 2 of the level menu.
    [Fact]
    public void MinigamesMenuBackLeavesTheLevelsAsTheyWere()
    {
        SavedGame((p, t) => { });
        ManagerGlobaLFunc.Instance.ExitCurrentSceneAndLoadNext("minigame_menu", false, true);
        PlayerHost.Run("wait 3");
        Enter("menu_mg_exit", "main_menu");
        Enter("btn_play_mm", "level_menu");
        Assert.Equal(("btn_blue_normal", "btn_grey"), (Sprite(Level(1)), Sprite(Level(2))));
        // Slot 1 is level 2. It stays 0, so level 2 keeps the grey look.
        Assert.Equal(0, UserDefinedClass.PStrSave_scene_main_menu.AchievStates[1]);
    }
}
