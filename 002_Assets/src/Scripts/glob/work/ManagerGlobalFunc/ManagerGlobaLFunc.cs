// ManagerGlobaLFunc: the game's global manager (missing from the first commit, written from its callers):
// scene changes through the persist scene, save file and players, registered cameras and objects,
// interface panels and masks, the current scene's callbacks, languages, match-3 constants.
using UnityEngine;
using UnityEngine.SceneManagement;
using System.Collections.Generic;
using System.IO;
using System.Xml.Serialization;

/// <summary>
/// Almost all state is static; the few instance fields (save system, current player, panels,
/// sceneNextName) live on the one object that Instance hands out.
/// </summary>
public class ManagerGlobaLFunc
{
    private static ManagerGlobaLFunc _instance = null;

    public static ManagerGlobaLFunc Instance
    {
        get
        {
            // Created on first access with no arguments; the save system, player and panel fields
            // stay empty until the Init and Load calls fill them.
            if (_instance == null)
            {
                _instance = new ManagerGlobaLFunc();
            }
            return _instance;
        }
    }

    #region match-3 level codes
    public enum enum_board { PUSTO = 0, KND_BOX_TRANSPARENT = 68, SNEG = 69, KND_BOX_RIGHT_01 = 92, CVETOK_FREE = 93 }
    public enum enum_plitka { PUSTO_01 = 60, TYPE_SV_04 = 61, TYPE_S_03 = 62 }
    public enum enum_camera { DIREK_TOP = 1, DIREK_LEFT = 2, DIREK_BOTTOM = 3 }
    /// <summary>
    /// KRYSHKA = 1 makes the eight members after it 2 through 9, in order.
    /// </summary>
    public enum ENUM_ATTS { KRYSHKA = 1, VTK_ATR_01_ZAHVAT_LEV, VTK_ATR_02_LICO_PRAV, VTK_ATR_03_HMURKA, VTK_ATR_04_NOGI_PRAV, RUKA_LEV_VNIZ_01, RUKA_LEV_VNIZ_02, RUKA_LEV_VNIZ_03, RUKA_LEV_VPERED_01 }
    public const float PLOSKOST_ATRIBUT = 182f;
    public const float Z_BOARD_PEREDNIY = 186f;
    #endregion

    public enum En_chanel { FX = 2 }

    #region scenes
    /// <summary>
    /// LoadSceneNow sets sceneCurName to the requested name before loading starts, and
    /// scenePrevName to the scene active at that moment.
    /// </summary>
    public static string sceneCurName;
    public static string scenePrevName;
    public static string sceneNameAfterPersist;
    public string sceneNextName;
    /// <summary>
    /// Static, so a value set by an exit asked with bLoadNow false lasts until the later call that
    /// actually loads.
    /// </summary>
    public static bool bStartCameraOpenEffect;
    public static int chain_open_scene_cam_plus_fade;
    public static List<Camera> ListCamerasMovingOnExitScene = new List<Camera>();
    /// <summary>
    /// bDoubleAskedOnExit limits the double offer to one per scene; ExitHeldByDouble holds the
    /// pending exit while the offer is open.
    /// </summary>
    static bool bDoubleAskedOnExit;
    static _TOnEndAskDoubleOrDoubleGame ExitHeldByDouble;

    /// <summary>
    /// Only the persist scene is loaded here; the real target waits in sceneNameAfterPersist. This
    /// path skips the double offer, the music fade and saving.
    /// </summary>
    public static void LoadPersistScene(string persistScene, string sceneAfterPersist)
    {
        sceneNameAfterPersist = sceneAfterPersist;
        LoadSceneNow(persistScene);
    }

    // bLoadNow false: the cameras first play their closing animation, whose end calls back with the name alone.
    // bOpenEffect: the next scene opens with the cameras' opening animation and the fade.
    public void ExitCurrentSceneAndLoadNext(string sceneName, bool bLoadNow = true, bool bOpenEffect = false)
    {
        // While a miniplan is open, the request goes to a coroutine on the sound controller with
        // its three arguments joined by spaces: ("scene01", false, true) passes "scene01 False
        // True".
        if (ManagerMiniPlan.GetOpenedMiniplanNumber() != -1)
        {
            ManagerSound.PscriptSoundCtrl.StartCoroutine("ProcessExitCurrentSceneAndLoadNext", sceneName + " " + bLoadNow + " " + bOpenEffect);
            return;
        }
        // a level win is offered to double before the scene is left (when the offer is on): the exit is held until the offer
        // or the card game ends (after the scene's own OnEndAskDoubleOrDoubleGame); an exit asked meanwhile is dropped
        if (ExitHeldByDouble != null)
        {
            // Nothing is queued, so this request is lost; only the held exit runs when the offer
            // ends.
            return;
        }
        // The offer needs all four: a current player, no offer yet in this scene, a nonzero
        // levelWin, and b_enable_double_game on.
        if (PCurPlayer != null && !bDoubleAskedOnExit && PStrCurThrowScenes.levelWin != 0 && PStrCurThrowScenes.b_enable_double_game)
        {
            bDoubleAskedOnExit = true;
            // The held call clears ExitHeldByDouble before calling again, so the second pass is
            // not dropped by the check above. bDoubleAskedOnExit is already true, so no second
            // offer is made, and the original bLoadNow and bOpenEffect are kept.
            ExitHeldByDouble = delegate { ExitHeldByDouble = null; ExitCurrentSceneAndLoadNext(sceneName, bLoadNow, bOpenEffect); };
            // Added with +=, after the handler RegisterSceneOnLoad set; a later
            // RegisterSceneOnLoad or ResetSceneHandlers replaces the whole chain with =.
            OnEndAskDoubleOrDoubleGameHandler += ExitHeldByDouble;
            ManagerMoneyControl.SetAskDoubleValue(PStrCurThrowScenes.levelWin);
            ManagerDialog.ShowAskDoubleMessage();
            return;
        }
        // the music fades out with the scene; the next scene's begins when it has loaded (sound_play_ctrl.OnLevelWasLoaded)
        ManagerSound.SoftStopBgMusic();
        if (bOpenEffect)
        {
            // Set before the bLoadNow split, so when a delayed exit later returns with only the
            // scene name, the fade below still runs.
            bStartCameraOpenEffect = true;
        }
        if (!bLoadNow)
        {
            // With bLoadNow false, nothing is saved or loaded yet: the mouse is fully locked and
            // every registered exit camera gets its closing trigger.
            sceneNextName = sceneName;
            ControlMouseEvents.LockMouseEvent(ControlMouseEvents.En_typeLockMouse.full, null);
            foreach (Camera cam in ListCamerasMovingOnExitScene)
            {
                cam.GetComponent<Animator>().SetTrigger("F_start_show_closing");
            }
            return;
        }
        // Saving needs an opened player and is skipped for scenes that UserDefinedClass lists as
        // unsaving.
        if (PCurPlayer != null && !UserDefinedClass.IfSceneIsUnsaving(sceneCurName))
        {
            saveGame();
        }
        if (bStartCameraOpenEffect)
        {
            // Black keeps the sprite's current alpha. The fade camera is enabled and the sprite
            // moved to the Fade layer before the fade-out trigger.
            SetFadeRGB(0f, 0f, 0f);
            ObjFadeSp.SetActive(true);
            PFadeCamera.enabled = true;
            ObjFadeSp.layer = LayerMask.NameToLayer("Fade");
            ObjFadeSp.GetComponent<Animator>().SetTrigger("F_start_fade_out");
        }
        LoadSceneNow(sceneName);
    }

    static void LoadSceneNow(string sceneName)
    {
        // Read before LoadScene, so it names the scene being left.
        scenePrevName = SceneManager.GetActiveScene().name;
        sceneCurName = sceneName;
        // The leaving scene's callbacks give way to the defaults, so nothing calls into that scene
        // before the next RegisterSceneOnLoad. This also drops any held exit still chained on
        // OnEndAskDoubleOrDoubleGameHandler.
        ResetSceneHandlers();
        // Reset so the next scene's level win can be offered for doubling again.
        bDoubleAskedOnExit = false;
        // the money windows stand in every scene; the main menu hides them itself
        ManagerMoneyControl.ShowTotalWindow(true);
        ManagerMoneyControl.ShowLevelWinWindow(true);
        SceneManager.LoadScene(sceneName);
    }
    #endregion

    #region callbacks of the current scene
    public static _TOnEndOpeningAndFadeOutScene OnEndOpeningAndFadeOutSceneHandler;
    public static _TIntefaceEndSwimming IntefaceEndSwimmingHandler;
    public static _TDialogPhrazeChanged DialogPhrazeChangedHandler;
    public static _TGetNextSpecialBgMusic GetNextSpecialBgMusicHandler;
    public static _TOnArriveToInventory OnArriveToInventoryHandler;
    public static _TOnDiaryClosed OnDiaryClosedHandler;
    public static _TOnTutorialClosed OnTutorialClosedHandler;
    public static _TOnHelpMinigameClosed OnHelpMinigameClosedHandler;
    public static _TOnEndShowTitleEndMinigame OnEndShowTitleEndMinigameHandler;
    public static _TOnPressingBtnSkipHog PressingBtnSkipHogHandler;
    public static _TOnEndShowEndOfMg OnEndShowEndOfMgHandler;
    public static _TOnEndAskDoubleOrDoubleGame OnEndAskDoubleOrDoubleGameHandler;
    public static _TOnPressSkipMinigame PressingBtnSkipMinigameHandler;
    public static _THelpPressingDelegate HelpPressingHandler;
    public static _TOnOpenMenuOptionsOnScene OnOpenMenuOptionsOnSceneHandler;
    public static _TOnClosedMenuOptionsOnScene OnClosedMenuOptionsOnSceneHandler;
    public static _TOnMouseClickHogItem OnMouseClickHogItemHandler;
    public static _TOnStartOpenHogGate OnStartOpenHogGateHandler;
    static _TOnSaveGame OnSaveGameHandler;

    /// <summary>
    /// Runs before the type is first used, so every handler can be called without a null check even
    /// before any scene registers.
    /// </summary>
    static ManagerGlobaLFunc()
    {
        ResetSceneHandlers();
    }

    public static void RegisterSceneOnLoad(sceneTemplateClass scene)
    {
        // Each handler is assigned, not added, so anything chained before (such as a held exit) is
        // dropped, and every callback goes to this scene alone.
        OnEndOpeningAndFadeOutSceneHandler = scene.OnEndOpeningAndFadeOutScene;
        IntefaceEndSwimmingHandler = scene.IntefaceEndSwimming;
        DialogPhrazeChangedHandler = scene.DialogPhrazeChanged;
        GetNextSpecialBgMusicHandler = scene.GetNextSpecialBgMusic;
        OnArriveToInventoryHandler = scene.OnArriveToInventory;
        OnDiaryClosedHandler = scene.OnDiaryClosed;
        OnTutorialClosedHandler = scene.OnTutorialClosed;
        OnHelpMinigameClosedHandler = scene.OnHelpMinigameClosed;
        OnEndShowTitleEndMinigameHandler = scene.OnEndShowTitleEndMinigame;
        PressingBtnSkipHogHandler = scene.onPressingBtnSkipHog;
        OnEndShowEndOfMgHandler = scene.OnEndShowEndOfMg;
        OnEndAskDoubleOrDoubleGameHandler = scene.OnEndAskDoubleOrDoubleGame;
        PressingBtnSkipMinigameHandler = scene.onPressSkipMinigame;
        HelpPressingHandler = scene.HelpHintPressing;
        OnOpenMenuOptionsOnSceneHandler = scene.OnOpenMenuOptionsOnScene;
        OnClosedMenuOptionsOnSceneHandler = scene.OnClosedMenuOptionsOnScene;
        OnMouseClickHogItemHandler = scene.OnMouseClickHogItem;
        OnStartOpenHogGateHandler = scene.OnStartOpenHogGate;
        OnSaveGameHandler = scene.OnSaveGame;
    }

    // a scene without a scene script gets the answers of sceneTemplateClass
    static void ResetSceneHandlers()
    {
        // The non-void defaults answer as follows: music -1, skip not_fill, help false, hog item
        // click true.
        OnEndOpeningAndFadeOutSceneHandler = delegate { };
        IntefaceEndSwimmingHandler = delegate { };
        DialogPhrazeChangedHandler = delegate { };
        GetNextSpecialBgMusicHandler = delegate { return -1; };
        OnArriveToInventoryHandler = delegate { };
        OnDiaryClosedHandler = delegate { };
        OnTutorialClosedHandler = delegate { };
        OnHelpMinigameClosedHandler = delegate { };
        OnEndShowTitleEndMinigameHandler = delegate { };
        PressingBtnSkipHogHandler = delegate { };
        OnEndShowEndOfMgHandler = delegate { };
        OnEndAskDoubleOrDoubleGameHandler = delegate { };
        PressingBtnSkipMinigameHandler = delegate { return En_mg_skip_fill.not_fill; };
        HelpPressingHandler = delegate { return false; };
        OnOpenMenuOptionsOnSceneHandler = delegate { };
        OnClosedMenuOptionsOnSceneHandler = delegate { };
        OnMouseClickHogItemHandler = delegate { return true; };
        OnStartOpenHogGateHandler = delegate { };
        OnSaveGameHandler = delegate { };
    }
    #endregion

    #region save file and players
    /// <summary>
    /// OpenPlayer takes this from the current player's "throw_scene" struct; it is null until a
    /// player is opened.
    /// </summary>
    public static StructThrowScenes PStrCurThrowScenes;
    static string SavePath;
    SaveLoadSystem PSaveLoadSystem = new SaveLoadSystem();
    PlayerGame PCurPlayer;
    InitSaveSceneStruct PInitSaveSceneStruct;
    readonly List<string> ListSaveSceneNames = new List<string>();

    public static void FormSavePath()
    {
        // Must run before LoadGameState and saveGame. While SavePath is still null, File.Exists
        // returns false and the game starts with no players.
        SavePath = Path.Combine(Application.persistentDataPath, "save_game.xml");
    }

    public void InitSettingSaveSystem(InitSaveSceneStruct initStructs)
    {
        PInitSaveSceneStruct = initStructs;
        initStructs.FormSetOfSavingScenes();
    }

    public void AddSceneToSaveSystem(string structName)
    {
        // Duplicates are ignored. OpenPlayer later calls the method InitSaveStruct_ plus each name
        // on InitSaveSceneStruct: "throw_scene" calls InitSaveStruct_throw_scene.
        if (!ListSaveSceneNames.Contains(structName))
        {
            ListSaveSceneNames.Add(structName);
        }
    }

    public void AddSaveStructToCurPlayerList(SaveSceneStruct saveStruct)
    {
        // Needs an opened player, since PCurPlayer is null before OpenPlayer.
        PCurPlayer.iListSceneStructure.Add(saveStruct);
    }

    public object GetSaveSceneStruct(string structName)
    {
        // Searches the current player's structs in order; the first match wins, and null means the
        // player has none by that name.
        foreach (ISaveScenes saveStruct in PCurPlayer.iListSceneStructure)
        {
            if (saveStruct.GetStructSceneName() == structName)
            {
                return saveStruct;
            }
        }
        return null;
    }

    public void LoadGameState()
    {
        // With no file, PSaveLoadSystem stays as it was, which on first use is the empty one
        // created with the field.
        if (File.Exists(SavePath))
        {
            try
            {
                using (FileStream fs = File.OpenRead(SavePath))
                {
                    // XmlSerializer wraps read and format errors in InvalidOperationException; the
                    // catch keeps the previous, possibly empty, system.
                    PSaveLoadSystem = (SaveLoadSystem)new XmlSerializer(typeof(SaveLoadSystem)).Deserialize(fs);
                }
            }
            catch (System.InvalidOperationException)
            {
                // an empty or broken save file: the game starts with no players
            }
        }
        // With no players, the creation flag is set and no player is opened, so PCurPlayer and
        // PStrCurThrowScenes stay unset.
        if (PSaveLoadSystem.ListPlayers.Count == 0)
        {
            MainMenuGlobClass.F_need_create_new_player = true;
            return;
        }
        // An empty saved name falls back to the first player in the file; a saved name that
        // matches no player is created by OpenPlayer.
        OpenPlayer(string.IsNullOrEmpty(PSaveLoadSystem.CurPlayer) ? PSaveLoadSystem.ListPlayers[0].PlayerName : PSaveLoadSystem.CurPlayer);
        // Muted music counts as volume 0.
        musicVolume_atStart = PStrCurThrowScenes.musicMuting ? 0f : PStrCurThrowScenes.musicVolume;
    }

    public void saveGame()
    {
        // The scene writes its state into the save structs first, so the file gets the latest
        // values; the StreamWriter replaces the whole file.
        OnSaveGameHandler();
        using (StreamWriter sw = new StreamWriter(SavePath))
        {
            new XmlSerializer(typeof(SaveLoadSystem)).Serialize(sw, PSaveLoadSystem);
        }
    }

    public int GetPlayersCount()
    {
        return PSaveLoadSystem.ListPlayers.Count;
    }

    public string GetPlayerNameByIndex(int index)
    {
        // Only the upper bound is checked; an index at or past the count returns an empty string.
        return index < PSaveLoadSystem.ListPlayers.Count ? PSaveLoadSystem.ListPlayers[index].PlayerName : string.Empty;
    }

    public string GetCurrentPlayerName()
    {
        return PSaveLoadSystem.CurPlayer;
    }

    // selects the player, creating it (with the default structs) when the name is new
    public void OpenPlayer(string playerName)
    {
        // Names must match exactly, case included.
        PlayerGame player = PSaveLoadSystem.ListPlayers.Find(p => p.PlayerName == playerName);
        if (player == null)
        {
            player = new PlayerGame();
            player.PlayerName = playerName;
            PSaveLoadSystem.ListPlayers.Add(player);
        }
        PSaveLoadSystem.CurPlayer = playerName;
        PCurPlayer = player;
        // Any registered struct the player lacks is created here, so a player saved before a scene
        // was registered still gets its defaults. This needs InitSettingSaveSystem and the
        // registered names set up first.
        foreach (string structName in ListSaveSceneNames)
        {
            if (GetSaveSceneStruct(structName) == null)
            {
                // GetMethod finds only public methods; for a name with no such method it returns
                // null, and Invoke then throws.
                typeof(InitSaveSceneStruct).GetMethod("InitSaveStruct_" + structName).Invoke(PInitSaveSceneStruct, null);
            }
        }
        // Needs a "throw_scene" struct; without one the cast gives null and the sound settings
        // below fail.
        PStrCurThrowScenes = (StructThrowScenes)GetSaveSceneStruct("throw_scene");
        // the player's sound, as the options set it
        ManagerSound.SetMuteBgMusic(PStrCurThrowScenes.musicMuting);
        ManagerSound.SetVolumeBgMusic(PStrCurThrowScenes.musicVolume);
        ManagerSound.SetMuteEffSounds(PStrCurThrowScenes.soundMuting);
        ManagerSound.SetVolumeEffectSounds(PStrCurThrowScenes.soundVolume);
        ManagerSound.SetMuteAmbient(PStrCurThrowScenes.ambientMuting);
        ManagerSound.SetVolumeLoopSounds(PStrCurThrowScenes.ambientVolume);
        ManagerDiary.ReloadDiary(); // the player's diary pages
        ManagerMoneyControl.RefreshVisibleTotalValue();
        ManagerMoneyControl.RefreshVisibleLevelWinValue();
        UserDefinedClass.PStrSave_scene_main_menu = null;
        UserDefinedClass.PStrSave_scene01 = null;
        UserDefinedClass.PStructSave_shop = null;
        MainMenuGlobClass.F_need_create_new_player = false;
        // the player's language (languages_class keeps it in num_lang)
        if (ListLangDirectory != null && PStrCurThrowScenes.num_lang != NumLocalLang && PStrCurThrowScenes.num_lang < ListLangDirectory.Count)
        {
            NumLocalLang = PStrCurThrowScenes.num_lang;
            UserDefinedClass.CurLanguage = ListLangDirectory[NumLocalLang];
            UserDefinedClass.LanguageReadableForMan = ListLangReadable[NumLocalLang];
            xml_processing.ChangeLocalization();
        }
        else
        {
            ReOpenHello(); // the greeting names the player just opened (ChangeLocalization does it in the branch above)
        }
    }

    public void DeletePlayer(string playerName)
    {
        // Removes every player with that name. Clearing a matching CurPlayer makes LoadGameState
        // fall back to the first player.
        PSaveLoadSystem.ListPlayers.RemoveAll(p => p.PlayerName == playerName);
        if (PSaveLoadSystem.CurPlayer == playerName)
        {
            PSaveLoadSystem.CurPlayer = string.Empty;
        }
    }
    #endregion

    #region cameras and screen
    public static Camera PInterfaceCamera;
    public static Camera PMiniplanCamera;
    public static Camera PMapCamera;
    public static Camera PDiaryCamera;
    public static Camera PMenuCamera;
    public static Camera PFadeCamera;
    public static Camera PAddMainCamera;
    public static bool WideScreenMode;

    // the game is laid out for 1366x768 (4:3 is forbidden by UserDefinedClass), or 1024x768 where wide screen is forbidden
    public static void InitGameResolutionOnStart(Camera cam, bool bAtStart, bool bFullScreen = false)
    {
        if (bAtStart)
        {
            // Decided only when bAtStart. The mode is wide unless UserDefinedClass forbids it, and
            // then only if 4:3 is not used or the screen is wider than DEF_ResX:DEF_ResY, compared
            // by cross-multiplying. With 1024:768, a 1920x1080 screen gives 1920 * 768 = 1474560 >
            // 1024 * 1080 = 1105920, so wide.
            WideScreenMode = !UserDefinedClass.GetTabuForUsingWideScreen()
                && (UserDefinedClass.Not_Use_4on3_Screen || Screen.width * UserDefinedClass.DEF_ResY > UserDefinedClass.DEF_ResX * Screen.height);
        }
        // The height is always DEF_ResY; only the width depends on the mode.
        Screen.SetResolution(WideScreenMode ? UserDefinedClass.DEF_ResX_wide_shabl : UserDefinedClass.DEF_ResX, UserDefinedClass.DEF_ResY, bFullScreen);
        InitCameraAspectRatioOnStart(cam);
    }

    public static void InitCameraAspectRatioOnStart(Camera cam)
    {
        // The cast keeps the division in floating point; integer division would cut 1366 / 768
        // down to 1.
        cam.aspect = (float)(WideScreenMode ? UserDefinedClass.DEF_ResX_wide_shabl : UserDefinedClass.DEF_ResX) / UserDefinedClass.DEF_ResY;
    }

    public void InitSettingInterfaceCamera(Camera cam)
    {
        PInterfaceCamera = cam;
    }

    public void InitSettingMiniplanCamera(Camera cam)
    {
        PMiniplanCamera = cam;
    }

    public void InitSettingMapCamera(Camera cam)
    {
        PMapCamera = cam;
    }

    public void InitSettingDiaryCamera(Camera cam)
    {
        PDiaryCamera = cam;
    }

    public void InitSettingMenuCamera(Camera cam)
    {
        PMenuCamera = cam;
    }

    public void SetReferenceFadeCamera(Camera cam)
    {
        PFadeCamera = cam;
    }
    #endregion

    #region fade sprite
    public static GameObject ObjFadeSp;

    public void InitSettingFadeSprite(GameObject gObj)
    {
        ObjFadeSp = gObj;
    }

    public static void SetFadeRGB(float r, float g, float b)
    {
        // Only the RGB changes; the current alpha, which is the fade's level, is kept.
        // InitSettingFadeSprite must have set ObjFadeSp.
        SpriteRenderer sprRend = ObjFadeSp.GetComponent<SpriteRenderer>();
        sprRend.color = new Color(r, g, b, sprRend.color.a);
    }
    #endregion

    #region interface panels
    public const float DEF_Time_Interface_Move = 0.5f;
    public static List<GameObject> ListBufHogObjs = new List<GameObject>();
    public static List<GameObject> ListBufInventoryObjs = new List<GameObject>();
    public static List<GameObject> ListBufMinigameObjs = new List<GameObject>();
    public static List<GameObject> ListBufInterfCommonObjs = new List<GameObject>();

    GameObject ObjHogBg, ObjInventoryBg, ObjMinigameBg, ObjCommonInterfBg;
    float HogTableHeight, InventoryHeight, MinigameHeight, CommonInterfHeight;
    bool bHogVisible = true, bInventoryVisible = true, bMinigameVisible = true, bCommonInterfVisible = true;

    public void InitSettingHog()
    {
        ObjHogBg = Object.FindObjectOfType<HogBgClass>().gameObject;
    }

    public void InitSettingMinigame()
    {
        ObjMinigameBg = Object.FindObjectOfType<MinigameBgClass>().gameObject;
        // the table slides out of sight from the next frame on, once the dial on it has taken its places (Awake, Start)
        SwimMinigameInOutVisibleZone(false);
    }

    public void InitSettingInventory()
    {
        ObjInventoryBg = Object.FindObjectOfType<InventoryBgClass>().gameObject;
        // The background goes into its own list; SwimPanel skips it when re-parenting.
        ListBufInventoryObjs.Add(ObjInventoryBg);
        InventoryGlobFuncClass.InitInventory(this);
    }

    public void InitSettingCommonInterface()
    {
        ObjCommonInterfBg = Object.FindObjectOfType<InterfCommonBgClass>().gameObject;
        ListBufInterfCommonObjs.Add(ObjCommonInterfBg);
    }

    // the slide distance of a panel: the height of its background, measured once (or again on request)
    static float PanelHeight(GameObject bg, ref float height, bool bMeasureAgain)
    {
        // A height of 0 means not yet measured. It is read once from the renderer bounds and
        // cached in the ref field; with no background, the cached value (0 at first) is returned.
        if (bg != null && (height == 0f || bMeasureAgain))
        {
            height = bg.GetComponent<Renderer>().bounds.size.y;
        }
        return height;
    }

    public float GetMaximumHogTableHeight()
    {
        return PanelHeight(ObjHogBg, ref HogTableHeight, false);
    }

    public float GetMaximumInventoryHeight()
    {
        return PanelHeight(ObjInventoryBg, ref InventoryHeight, false);
    }

    public float GetMaximumMinigameHeight()
    {
        return PanelHeight(ObjMinigameBg, ref MinigameHeight, false);
    }

    public float GetMaximumCommonInterfHeight(bool bMeasureAgain)
    {
        return PanelHeight(ObjCommonInterfBg, ref CommonInterfHeight, bMeasureAgain);
    }

    public bool IsInventoryInVisibleZone()
    {
        return bInventoryVisible;
    }

    public bool IsMinigameTableInVisibleZone()
    {
        // Counts as visible only when the table sits exactly at its initial y; any point of a
        // slide counts as out of view.
        return ObjMinigameBg != null && ObjMinigameBg.transform.position.y == ObjMinigameBg.GetComponent<MinigameBgClass>().InitialCoordV3.y;
    }

    // the panel's objects ride on its background while it slides; the background frees them at the end
    static void SwimPanel(GameObject bg, List<GameObject> listObjs, ref bool bVisible, bool toVisible)
    {
        // Does nothing without a background or when the flag already matches. The flag flips now,
        // before the slide ends, so a second call in the same direction during the slide does
        // nothing.
        if (bg == null || bVisible == toVisible)
        {
            return;
        }
        bVisible = toVisible;
        foreach (GameObject gObj in listObjs)
        {
            // The background is in the inventory and common lists itself and cannot be made its
            // own parent.
            if (gObj != bg)
            {
                gObj.transform.parent = bg.transform;
            }
        }
        // StartSwimming goes to every script on the background, carrying the target state.
        bg.SendMessage("StartSwimming", toVisible);
    }

    public void SwimInventoryInOutVisibleZone(bool toVisible)
    {
        SwimPanel(ObjInventoryBg, ListBufInventoryObjs, ref bInventoryVisible, toVisible);
    }

    public void SwimMinigameInOutVisibleZone(bool toVisible)
    {
        SwimPanel(ObjMinigameBg, ListBufMinigameObjs, ref bMinigameVisible, toVisible);
    }

    public void SwimCommonInterfInOutVisibleZone(bool toVisible)
    {
        SwimPanel(ObjCommonInterfBg, ListBufInterfCommonObjs, ref bCommonInterfVisible, toVisible);
    }

    // pause and sound buttons: the common panel; hog: the hog table; inventory: the inventory panel
    public void ShowUserControls(bool bPauseButton, bool bSoundButton, bool bHogTable, bool bInventory)
    {
        // The common panel slides in if either button is wanted, and out only when neither is.
        SwimCommonInterfInOutVisibleZone(bPauseButton || bSoundButton);
        SwimPanel(ObjHogBg, ListBufHogObjs, ref bHogVisible, bHogTable);
        SwimInventoryInOutVisibleZone(bInventory);
    }

    public static void SetVisible(GameObject gObj, bool visible)
    {
        // true includes inactive children, so their renderers are set too.
        foreach (Renderer rend in gObj.GetComponentsInChildren<Renderer>(true))
        {
            rend.enabled = visible;
        }
    }
    #endregion

    #region interface masks
    /// <summary>
    /// A set, not a count: opening a mask twice and closing it once leaves it closed.
    /// </summary>
    static readonly HashSet<En_maskInterface> SetOpenedInterfaces = new HashSet<En_maskInterface>();

    public static void SetMaskOpenedInterface(bool opened, En_maskInterface mask)
    {
        if (opened)
        {
            SetOpenedInterfaces.Add(mask);
        }
        else
        {
            SetOpenedInterfaces.Remove(mask);
        }
    }

    public static bool CanOpenInterface(En_maskInterface mask)
    {
        return !SetOpenedInterfaces.Contains(mask);
    }

    public static bool IsInterfaceOpened(En_maskInterface mask)
    {
        return SetOpenedInterfaces.Contains(mask);
    }
    #endregion

    #region registered objects
    public static GameObject ObjBtnDiary;
    public static GameObject ObjBtnMap;
    public static GameObject ObjBtnMenu;
    public static GameObject ObjHelpFilling_inv_anim;
    public static GameObject ObjEffectClearItDigTheGr;
    public static GameObject ObjBlinkActObjParticle;
    public static LoadResTexGuiClass PLoadResTexGuiClass;
    public static bool F_deactivate_right_mouse_click;

    public static GameObject PGetText3dTemplateObj
    {
        // Searched again on each access; GameObject.Find sees only active objects and returns null
        // otherwise.
        get { return GameObject.Find("Text3dDescTemplate"); }
    }

    public void SetReferenceObjBtnDiary(GameObject gObj)
    {
        ObjBtnDiary = gObj;
    }

    public void SetReferenceObjBtnMap(GameObject gObj)
    {
        ObjBtnMap = gObj;
    }

    public void SetReferenceObjBtnMenu(GameObject gObj)
    {
        ObjBtnMenu = gObj;
    }

    public void SetReferenceObjHelpFilling_inv_anim(GameObject gObj)
    {
        ObjHelpFilling_inv_anim = gObj;
    }

    public void SetReferenceObjEffectClearItDigTheGr(GameObject gObj)
    {
        ObjEffectClearItDigTheGr = gObj;
    }

    public void SetReferenceLoadResTexGuiClass(LoadResTexGuiClass loadResTexGui)
    {
        PLoadResTexGuiClass = loadResTexGui;
    }

    public static IMouseAttaching GetScriptAttachedInterface()
    {
        // null when nothing is attached to the cursor or the attached object has no
        // IMouseAttaching.
        return ManagerCursor.AttachedObjToCursor != null ? ManagerCursor.AttachedObjToCursor.GetComponent<IMouseAttaching>() : null;
    }

    public static void OnCallBackScrTexture(Texture2D scrTexture, GameObject Obj3d)
    {
        Obj3d.GetComponent<Renderer>().material.mainTexture = scrTexture;
    }
    #endregion

    #region languages and sound
    public static int CountLocalLang;
    public static int NumLocalLang;
    public static List<string> ListLangReadable;
    public static List<string> ListLangDirectory;
    public static bool b_musicVolume_atstart;
    /// <summary>
    /// Stays 0.15 until LoadGameState sets it from the player's settings.
    /// </summary>
    public static float musicVolume_atStart = 0.15f;

    // the main menu greeting is set once by its scene, so it is written again in the new language
    public static void ReOpenHello()
    {
        GameObject helloObj = GameObject.Find("HelloText");
        // Only when an active HelloText object exists in the scene.
        if (helloObj != null)
        {
            xml_processing.ReadTagFromXmlFile(En_typeXml.messages, "CText_hello_in_main_menu");
            // The text is attribute 0 of the greeting tag, then a space, then the saved
            // current-player name.
            helloObj.GetComponent<TextMesh>().text = xml_processing.GetXmlAttrValue(0) + " " + Instance.GetCurrentPlayerName();
        }
    }
    #endregion
}
