// The per-player save structures listed in PlayerGame.iListSceneStructure (missing from the first commit,
// written from their users); each is found by its structName.
using System.Collections.Generic;

/// <summary>
/// Shown subclasses never assign structName themselves, so whoever creates one must set it; as a
/// public serialized field it is saved along with the data.
/// </summary>
[System.Serializable]
public abstract class SaveSceneStruct : ISaveScenes
{
    public string structName;

    /// <summary>
    /// Implements ISaveScenes by returning structName as it is, which is null in a new instance
    /// until it is assigned.
    /// </summary>
    public string GetStructSceneName()
    {
        return structName;
    }
}

// "throw_scene": settings and progress carried through all scenes
[System.Serializable]
public class StructThrowScenes : SaveSceneStruct
{
    public string sceneName;
    public float musicVolume;
    public float soundVolume;
    public float ambientVolume;
    public bool musicMuting;
    public bool soundMuting;
    public bool ambientMuting;
    public int levelWin;
    public int doubleWin;
    public int gamingWin;
    public int totalMoney;
    public bool b_in_double_game;
    public bool b_enable_double_game;
    public bool fullScreen;
    /// <summary>
    /// Checked by control_destroy_particle_class before it plays the lightning distortion.
    /// </summary>
    public bool useDistortion;
    public int DifficultMode;
    public string CDiaryNumPages;
    /// <summary>
    /// When the restart panel's yes is pressed, sc01_restart_answer_class copies the level into
    /// is_level_menu before reloading scene01.
    /// </summary>
    public int level;
    public int sub_level;
    public int game_mode;
    public int old_game_mode;
    public int is_level_menu;
    public int num_lang;
    public bool UseTutorial;
    public List<InvObjSaveClass> ListInvObjSave;
}

// "main_menu": level-menu progress per mode (0 locked, 1 open, 2 done, 3 done with star) and the saved boards
[System.Serializable]
public class StructSave_main_menu : SaveSceneStruct
{
    /// <summary>
    /// The length of each of the four Index board arrays; DEF_cvetok_count is the length of the
    /// four buf_cvetok arrays, and all eight start zero-filled.
    /// </summary>
    const int DEF_board_size = 4000;
    const int DEF_cvetok_count = 10;

    public int[] AchievStates;
    public int[] AchievStatesTimer;
    public int[] AchievStatesExpert;
    public int[] AchievStates_m3;
    public int[] AchievStatesTimer_m3;
    public int[] IndexStates = new int[DEF_board_size];
    public int[] IndexPlitkaStates = new int[DEF_board_size];
    public int[] IndexStates_m3 = new int[DEF_board_size];
    public int[] IndexPlitkaStates_m3 = new int[DEF_board_size];
    public int[] buf_cvetok_complete = new int[DEF_cvetok_count];
    public int[] buf_cvetok_time = new int[DEF_cvetok_count];
    public int[] buf_cvetok_complete_m3 = new int[DEF_cvetok_count];
    public int[] buf_cvetok_time_m3 = new int[DEF_cvetok_count];

    /// <summary>
    /// Each of the five achievement arrays gets its own array from NewAchievStates, so writing to
    /// one mode never changes another.
    /// </summary>
    public StructSave_main_menu()
    {
        AchievStates = NewAchievStates();
        AchievStatesTimer = NewAchievStates();
        AchievStatesExpert = NewAchievStates();
        AchievStates_m3 = NewAchievStates();
        AchievStatesTimer_m3 = NewAchievStates();
    }

    // a new player can start the first level in every mode
    static int[] NewAchievStates()
    {
        // With def_level_menu_count of 3 this gives {1, 0, 0}: the first level open and the others
        // locked.
        int[] states = new int[UserDefinedClass.def_level_menu_count];
        states[0] = 1;
        return states;
    }
}

[System.Serializable]
public class StructSave_shop : SaveSceneStruct
{
    /// <summary>
    /// Starts empty rather than null, so a new shop save can be read and appended to directly.
    /// </summary>
    public List<string> ListBoughtItems = new List<string>();
}

/// <summary>
/// This struct and the scene structs below have no fields of their own, so they save only
/// structName.
/// </summary>
[System.Serializable]
public class StructSave_scene01 : SaveSceneStruct
{
}

[System.Serializable]
public class StructSave_scene11 : SaveSceneStruct
{
}

[System.Serializable]
public class StructSave_scene12 : SaveSceneStruct
{
}

[System.Serializable]
public class StructSave_scene13 : SaveSceneStruct
{
}

[System.Serializable]
public class StructSave_scene14 : SaveSceneStruct
{
}

[System.Serializable]
public class StructSave_scene15 : SaveSceneStruct
{
}
