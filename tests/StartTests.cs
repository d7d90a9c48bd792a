using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using UnityEngine;
using UnityEngine.SceneManagement;
using Xunit;

// S1-S5, S7, S8: the game from its first scene, as the Player runs it.
public class StartTests
{
    static string NewSaveDir() => Path.Combine(Path.GetTempPath(), "start-tests-" + Guid.NewGuid().ToString("N"));

    static void ToMainMenu(string saveDir)
    {
        PlayerHost.Start(saveDir);
        PlayerHost.Run("wait 5");
        // Checking the scene proves five seconds were enough to reach the main menu.
        Assert.Equal("main_menu", SceneManager.GetActiveScene().name);
    }

    // An inventory item held on the cursor (as a click on it in the inventory leaves it).
    static GameObject ItemOnCursor()
    {
        var item = new GameObject("item");
        item.AddComponent<SpriteRenderer>();
        item.AddComponent<BoxCollider2D>();
        item.AddComponent<inventory_obj_class>().AttachToCursor();
        // The cursor manager holds this object, so a later null proves the item was released.
        Assert.Equal(item, ManagerCursor.AttachedObjToCursor);
        return item;
    }

    // A scene whose root script is a bare sceneTemplateClass, and a scene without a root script.
    class BareScene : sceneTemplateClass
    {
        public int saves;
        /// <summary>
        /// Registered in Awake, so the scene's callbacks point at this script as soon as the scene
        /// loads.
        /// </summary>
        void Awake() => ManagerGlobaLFunc.RegisterSceneOnLoad(this);
        /// <summary>
        /// True here and false with no root script, which tells the two scenes apart.
        /// </summary>
        public override bool HelpHintPressing() => true;
        public override void OnSaveGame() => saves++;
    }

    /// <summary>
    /// Scenes built in code for the engine host; the setups must be registered before either scene
    /// name is loaded.
    /// </summary>
    static void TestScenes()
    {
        EngineHost.SceneSetups["bare_scene"] = () =>
        {
            // Tagged so that Camera.main finds it.
            SceneParts.Camera("Main Camera", 0, -1).tag = "MainCamera";
            var bg = SceneParts.Object("background", new Vector3(0f, 0f, 100f), "Add_Main");
            // A 20 by 10 collider at the centre, so a click on "background" hits it.
            bg.AddComponent<BoxCollider2D>().size = new Vector2(20f, 10f);
            bg.AddComponent<BareScene>();
        };
        EngineHost.SceneSetups["empty_scene"] = () => SceneParts.Camera("Main Camera", 0, -1).tag = "MainCamera";
    }

    // S1: the logo (a click skips it), the persist scene's objects register themselves, then the main menu.
    [Fact]
    public void SplashThenPersistThenMainMenu()
    {
        var log = new List<string>();
        // Every log line is collected so any Exception or Error fails the test; the finally block
        // unhooks the list so later tests do not write into it.
        EngineHost.LogSink = log.Add;
        try
        {
            PlayerHost.Start(NewSaveDir());
            PlayerHost.Run("frames 10");
            PlayerHost.Run("click SplashScreen");
            PlayerHost.Run("frames 5");
            // Within five frames of the click the splash has moved on to logo2.
            Assert.Contains("sprite=logo2", PlayerHost.Show("SplashScreen"));
            PlayerHost.Run("wait 2.5");
            Assert.Equal("main_menu", SceneManager.GetActiveScene().name);
            // The main menu was entered from the persist scene, whose objects then registered with
            // the managers checked below.
            Assert.Equal("persist", ManagerGlobaLFunc.scenePrevName);
            Assert.True(ManagerGlobaLFunc.PInterfaceCamera.enabled && ManagerGlobaLFunc.PMiniplanCamera.enabled);
            Assert.False(ManagerGlobaLFunc.PMapCamera.enabled || ManagerGlobaLFunc.PDiaryCamera.enabled || ManagerGlobaLFunc.PFadeCamera.enabled);
            Assert.True(ManagerGlobaLFunc.PMenuCamera != null && ManagerGlobaLFunc.ObjFadeSp != null && ManagerGlobaLFunc.PLoadResTexGuiClass != null);
            Assert.True(ManagerSound.PscriptSoundCtrl != null && ManagerGlobaLFunc.ObjBlinkActObjParticle != null);
            Assert.DoesNotContain(log, l => l.StartsWith("Exception") || l.StartsWith("Error"));
        }
        finally { EngineHost.LogSink = null; }
    }

    // S2: the language list from CommonXmlData/map, every file of the first language, the greeting from its messages.
    [Fact]
    public void TextsComeFromTheFirstLanguagesFiles()
    {
        ToMainMenu(NewSaveDir());
        // At least two languages, so index 1, used by other tests, exists.
        Assert.True(ManagerGlobaLFunc.CountLocalLang >= 2);
        Assert.Equal(ManagerGlobaLFunc.CountLocalLang, ManagerGlobaLFunc.ListLangDirectory.Count);
        Assert.Equal(ManagerGlobaLFunc.ListLangDirectory[0], UserDefinedClass.CurLanguage);
        foreach (En_typeXml type in Enum.GetValues(typeof(En_typeXml)))
        {
            xml_processing.ReadTagFromXmlFile(type, "");
            // The message names the type whose file did not load.
            Assert.True(xml_processing.GetLastXmlOperState(), type + " is not loaded");
        }
        xml_processing.ReadTagFromXmlFile(En_typeXml.messages, "CText_hello_in_main_menu");
        var hello = xml_processing.GetXmlAttrValue(0);
        Assert.False(string.IsNullOrEmpty(hello));
        // With no player the greeting is the text, a space and no name.
        Assert.Contains("text=\"" + hello + " \"", PlayerHost.Show("HelloText"));
    }

    // S2 with S4: a player's language (num_lang, set by the options) is the language of the next start.
    [Fact]
    public void PlayersLanguageComesBackAtTheNextStart()
    {
        var dir = NewSaveDir();
        ToMainMenu(dir);
        ManagerGlobaLFunc.Instance.OpenPlayer("Olga");
        ManagerGlobaLFunc.PStrCurThrowScenes.num_lang = 1;
        // Quitting saves, so num_lang reaches the file.
        PlayerHost.Run("quit");

        ToMainMenu(dir);
        Assert.Equal(1, ManagerGlobaLFunc.NumLocalLang);
        Assert.Equal(ManagerGlobaLFunc.ListLangDirectory[1], UserDefinedClass.CurLanguage);
        xml_processing.ReadTagFromXmlFile(En_typeXml.messages, "CText_hello_in_main_menu");
        Assert.Contains("text=\"" + xml_processing.GetXmlAttrValue(0) + " Olga\"", PlayerHost.Show("HelloText"));
    }

    // S3: closing move, load, opening move and fade (on screen), then the mouse is free and the scene hears of it; S6 in the new scene.
    [Fact]
    public void SceneChangeClosesLoadsOpensAndUnlocks()
    {
        ToMainMenu(NewSaveDir());
        var oldCamera = Camera.main;
        ManagerGlobaLFunc.Instance.ExitCurrentSceneAndLoadNext("main_menu", false, true);
        // Right after the call, before any frame, the mouse is locked and the closing trigger is
        // set.
        Assert.True(ControlMouseEvents.isFullLocking());
        Assert.Contains("F_start_show_closing", oldCamera.GetComponent<Animator>().TriggersSet);

        PlayerHost.Run("wait 0.6");
        bool opened = false;
        // Set while the opening runs, so it must fire at the end of that opening.
        ManagerGlobaLFunc.OnEndOpeningAndFadeOutSceneHandler = () => opened = true;
        // Unity's == reports a destroyed object as null: the old camera went with the old scene.
        Assert.True(oldCamera == null);
        Assert.Contains("F_start_show_opening", Camera.main.GetComponent<Animator>().TriggersSet);
        Assert.True(PlayerHost.Screen().Any(l => l.StartsWith("FadeSprite")) && ControlMouseEvents.isFullLocking());

        PlayerHost.Run("wait 0.6");
        Assert.True(opened);
        Assert.False(PlayerHost.Screen().Any(l => l.StartsWith("FadeSprite")) || ControlMouseEvents.isFullLocking());
        Assert.Equal("main_menu", ManagerGlobaLFunc.scenePrevName);

        ControlMouseEvents.LockMouseEvent(ControlMouseEvents.En_typeLockMouse.full);
        // A click under a full lock is swallowed rather than reaching the background.
        Assert.Contains("under LockTrigger", PlayerHost.Run("click background_main_menu"));
    }

    // S3: with the name alone the next scene loads at the end of the frame, with no lock and no camera move.
    [Fact]
    public void SceneNameAloneLoadsAtOnce()
    {
        ToMainMenu(NewSaveDir());
        ManagerGlobaLFunc.Instance.ExitCurrentSceneAndLoadNext("main_menu");
        // One frame is enough: this change loads at the end of the frame.
        PlayerHost.Run("frames 1");
        Assert.Equal("main_menu", ManagerGlobaLFunc.scenePrevName);
        Assert.False(ControlMouseEvents.isFullLocking());
        Assert.DoesNotContain("F_start_show_opening", Camera.main.GetComponent<Animator>().TriggersSet);
    }

    // S4: a new player gets the defaults; quitting saves; the next start opens the last player with its settings.
    [Fact]
    public void SavedPlayerIsFoundAtTheNextStart()
    {
        var dir = NewSaveDir();
        ToMainMenu(dir);
        Assert.Equal(0, ManagerGlobaLFunc.Instance.GetPlayersCount());
        Assert.True(MainMenuGlobClass.F_need_create_new_player);
        ManagerGlobaLFunc.Instance.OpenPlayer("Ann");
        var thrown = ManagerGlobaLFunc.PStrCurThrowScenes;
        // The current settings struct and the saved "throw_scene" struct are one object, so
        // changing it changes what is saved.
        Assert.Same(thrown, ManagerGlobaLFunc.Instance.GetSaveSceneStruct("throw_scene"));
        Assert.Equal(1, thrown.level);
        Assert.Equal(0.3f, thrown.musicVolume);
        Assert.True(thrown.b_enable_double_game);
        Assert.Equal(1, ((StructSave_main_menu)ManagerGlobaLFunc.Instance.GetSaveSceneStruct("main_menu")).AchievStates[0]);
        thrown.musicVolume = 0.7f;
        PlayerHost.Run("quit");
        // Quitting has written the player to the save file.
        Assert.Contains("<PlayerName>Ann</PlayerName>", File.ReadAllText(Path.Combine(dir, "save_game.xml")));

        ToMainMenu(dir);
        Assert.Equal(1, ManagerGlobaLFunc.Instance.GetPlayersCount());
        Assert.Equal("Ann", ManagerGlobaLFunc.Instance.GetCurrentPlayerName());
        Assert.Equal(0.7f, ManagerGlobaLFunc.PStrCurThrowScenes.musicVolume);
        Assert.False(MainMenuGlobClass.F_need_create_new_player);
        Assert.EndsWith(" Ann\"", PlayerHost.Show("HelloText").Trim());
    }

    // S4: an empty or broken save file starts the game with no players, and the main menu comes up whole.
    [Theory]
    [InlineData("")]
    [InlineData("<RootSave><ListOfPlayers><Player>")]
    public void BrokenSaveFileStartsWithNoPlayers(string content)
    {
        var dir = NewSaveDir();
        // File.WriteAllText does not create directories, so the directory is made first.
        Directory.CreateDirectory(dir);
        File.WriteAllText(Path.Combine(dir, "save_game.xml"), content);
        ToMainMenu(dir);
        Assert.Equal(0, ManagerGlobaLFunc.Instance.GetPlayersCount());
        Assert.True(MainMenuGlobClass.F_need_create_new_player);
        Assert.True(ManagerGlobaLFunc.PInterfaceCamera.enabled);
    }

    // S5: the loaded scene's root script gets the callbacks and a click on its background sends the held item back;
    // a scene without a root script leaves the callbacks empty.
    [Fact]
    public void SceneScriptGetsCallbacksAndBackgroundClickReturnsItem()
    {
        ToMainMenu(NewSaveDir());
        TestScenes();
        ManagerGlobaLFunc.Instance.ExitCurrentSceneAndLoadNext("bare_scene");
        PlayerHost.Run("frames 5");
        var scene = UnityEngine.Object.FindObjectOfType<BareScene>();
        ManagerGlobaLFunc.Instance.saveGame();
        // saveGame called the root script's OnSaveGame exactly once.
        Assert.Equal(1, scene.saves);
        Assert.True(ManagerGlobaLFunc.HelpPressingHandler());

        ItemOnCursor();
        PlayerHost.Run("click background");
        // The click on the background collider sent the held item back.
        Assert.True(ManagerCursor.AttachedObjToCursor == null);

        ManagerGlobaLFunc.Instance.ExitCurrentSceneAndLoadNext("empty_scene");
        PlayerHost.Run("frames 1");
        Assert.False(ManagerGlobaLFunc.HelpPressingHandler());
        // With no root script the handlers give their empty results: false, and -1 for the music.
        Assert.Equal(-1, ManagerGlobaLFunc.GetNextSpecialBgMusicHandler(En_type_ending_bg.end));
        // Still one: leaving bare_scene by name alone did not save it.
        Assert.Equal(1, scene.saves);
    }

    // S7: a right click drops the held item, a click outside the open detail plan closes it, pack animations advance.
    [Fact]
    public void InterfaceCameraRoutesClicksAndTicksPacks()
    {
        var dir = NewSaveDir();
        ToMainMenu(dir);
        ManagerGlobaLFunc.Instance.OpenPlayer("Ann"); // a saved player: no profile submenu forced open (P5)
        PlayerHost.Run("quit");
        ToMainMenu(dir);
        ItemOnCursor();
        PlayerHost.Run("rclick");
        Assert.True(ManagerCursor.AttachedObjToCursor == null);

        var plan = InventoryGlobFuncClass.PBg_DetailPlus_plan;
        // The plan is listed as open before it appears; the wait lets the appearing finish.
        InventoryGlobFuncClass.ListDetailOpenedPlanObjs.Add(plan);
        plan.GetComponent<bg_detail_plan_class>().AppearCurrentDetailPlan();
        PlayerHost.Run("wait 0.3");
        Assert.True(InventoryGlobFuncClass.F_DetailPlanOpened);
        // A press and release at this point, outside the plan, closes it and frees the mouse.
        PlayerHost.Run("mouse 20 20");
        PlayerHost.Run("down");
        PlayerHost.Run("up");
        PlayerHost.Run("wait 0.3");
        Assert.False(InventoryGlobFuncClass.F_DetailPlanOpened || plan.activeSelf || ControlMouseEvents.isFullLocking());

        var bg = GameObject.Find("background_main_menu");
        // The sprite fades over 0.2 s, so the 0.3 s wait ends with alpha 0, to two decimals.
        ManagerPackOperation.QueueSimpleDisappearSprite(bg, 0.2f, false);
        PlayerHost.Run("wait 0.3");
        Assert.Equal(0f, bg.GetComponent<SpriteRenderer>().color.a, 2);
    }

    // S8: idle at the menu's start; an animated cursor runs through its atlas frames until a static one replaces it.
    [Fact]
    public void CursorsStaticAndAnimated()
    {
        ToMainMenu(NewSaveDir());
        Assert.Equal("cursor_game_idle", EngineHost.CursorTexture.name);
        Assert.All(new[] { ManagerCursor.CursorExitUp_anim, ManagerCursor.CursorExitDown_anim, ManagerCursor.CursorExitLeft_anim,
            ManagerCursor.CursorExitRight_anim, ManagerCursor.CursorGear_anim, ManagerCursor.CursorTake_anim }, c => Assert.True(c.ListCursorT2d.Count > 1));

        ManagerCursor.SetCursorType(ManagerCursor.En_typeCursor.gear_anim, ManagerCursor.En_directionCursor.up);
        var shown = new HashSet<string>();
        for (int i = 0; i < 20; i++) { PlayerHost.Run("frames 1"); shown.Add(EngineHost.CursorTexture.name); }
        // More than two distinct frames in twenty shows the animation advancing, and every frame
        // is a gear frame.
        Assert.True(shown.Count > 2 && shown.All(n => n.StartsWith("cursor_gear_")));

        ManagerCursor.SetCursorType(ManagerCursor.En_typeCursor.take, ManagerCursor.En_directionCursor.up);
        PlayerHost.Run("wait 0.2");
        // The static cursor replaces the animation and stops it.
        Assert.Equal("cursor_game_take", EngineHost.CursorTexture.name);
    }
}
