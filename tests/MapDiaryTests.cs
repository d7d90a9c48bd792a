using System;
using System.IO;
using UnityEngine;
using UnityEngine.SceneManagement;
using Xunit;

// N1, N2, Y1: the map, the mini plans and the diary, from the HOG scene scene01hog with its inventory panel in view.
// The calls of a scene's script (opening a mini plan, a story event adding a diary page) are made as the Player's `call` makes them.
public class MapDiaryTests
{
    static string Run(string command) => PlayerHost.Run(command);
    /// <summary>
    /// A fresh folder per call, so no test starts from another's save; a test that must reload its
    /// own save passes the same folder twice.
    /// </summary>
    static string NewSaveDir() => Path.Combine(Path.GetTempPath(), "mapdiary-tests-" + Guid.NewGuid().ToString("N"));

    /// <summary>
    /// Each wait lets the step before it finish its transition before the next call; the scene
    /// change comes only after the player "Ann" is opened.
    /// </summary>
    static void ToHogScene(string saveDir = null)
    {
        PlayerHost.Start(saveDir ?? NewSaveDir());
        Run("wait 5");
        ManagerGlobaLFunc.Instance.OpenPlayer("Ann");
        MainMenuGlobClass.PrepareForOpenSubMenu(MainMenuGlobClass.En_typeSubMenu.empty);
        Run("wait 1");
        ManagerGlobaLFunc.Instance.ExitCurrentSceneAndLoadNext("scene01hog");
        Run("wait 2");
        ManagerGlobaLFunc.Instance.ShowUserControls(true, true, false, true);
        Run("wait 1");
    }

    /// <summary>
    /// The point is projected through the camera given, so the click lands where that camera draws
    /// it; Invariant writes the numbers with a dot in any culture.
    /// </summary>
    static void ClickAt(Camera cam, float x, float y)
    {
        var p = cam.WorldToScreenPoint(new Vector3(x, y, 0f));
        Run(FormattableString.Invariant($"mouse {p.x} {p.y}"));
        Run("down");
        Run("up");
    }

    // N1: the map opens from its button (a second click while it opens is locked out), shows the player's open scene with
    // its title on hover and no icon for a closed one, scrolls with the keys, and travels to the scene clicked.
    [Fact]
    public void MapOpensScrollsShowsTitlesAndTravels()
    {
        ToHogScene();
        Run("click Btn_map_inv");
        // The second click follows the first with no wait, so it lands while the map is still
        // opening; the Player's reply names the lock covering the button.
        Assert.Contains("is under LockTrigger", Run("click Btn_map_inv"));
        Run("wait 3");
        Assert.Equal("map", SceneManager.GetActiveScene().name);
        Assert.True(ManagerMap.F_map_opened);
        // A scene the new player has not opened gets no icon object at all, so Find returns null.
        Assert.Null(GameObject.Find("icon_scene02"));
        // The cast to Vector2 drops z, so only the marker's place on the map is compared.
        Assert.Equal(new Vector2(-8.94f, 4.58f), (Vector2)GameObject.Find("map_iamhere").transform.position);

        Run("hover icon_scene01");
        Run("wait 1");
        Assert.NotNull(GameObject.Find("title_effect_text_string"));
        // BufTitleWithEffect is a char array; it is turned into a string to compare the whole
        // title.
        Assert.Equal("Garden Gate", new string(ManagerDialog.BufTitleWithEffect));
        float x = Camera.main.transform.position.x;
        Run("key RightArrow");
        Assert.True(Camera.main.transform.position.x > x);
        Run("key LeftArrow");
        // Two presses left from one step right go past the start; the camera stops at -3.41 (to 2
        // decimal places) instead of going further.
        Run("key LeftArrow");
        Assert.Equal(-3.41f, Camera.main.transform.position.x, 2); // held at the map's edge

        Run("click icon_scene01");
        Run("wait 3");
        Assert.Equal("scene01", SceneManager.GetActiveScene().name);
        // All three must be false: a map still closing, or its camera left on, would keep the new
        // scene's input behind it.
        Assert.False(ManagerMap.F_map_opened || ManagerMap.F_map_closing || ManagerGlobaLFunc.PMapCamera.enabled);
        Assert.True(ManagerGlobaLFunc.CanOpenInterface(En_maskInterface.map));
    }

    // N1: the close button brings the player back to the scene he came from, with its interface and clicks free.
    [Fact]
    public void ClosingTheMapReturnsToTheSceneWithItsInterface()
    {
        ToHogScene();
        Run("click Btn_map_inv");
        Run("wait 3");
        Run("click map_close");
        Run("wait 3");
        Assert.Equal("scene01hog", SceneManager.GetActiveScene().name);
        Assert.True(ManagerGlobaLFunc.PInterfaceCamera.enabled);
        Assert.False(ManagerGlobaLFunc.PMapCamera.enabled || ControlMouseEvents.isFullLocking() || GameObject.Find("LockTrigger") != null);
        // A reply without "is under" means no lock object covers the button any more.
        Assert.DoesNotContain("is under", Run("click Btn_map_inv"));
    }

    // N2: plan 1 opens over the tinted fade with its close button and blends in;
    // the button closes it and frees the mouse; opened again without blending, it shows at full alpha.
    [Fact]
    public void MiniPlanOpensAndItsCloseButtonClosesIt()
    {
        ToHogScene();
        ManagerMiniPlan.OpenMiniplan(1, true, true);
        Run("wait 1");
        Assert.False(ManagerMiniPlan.bOpening || ControlMouseEvents.isFullLocking());
        // The trailing newline pins the whole line, so a longer sprite name would not pass.
        Assert.Contains("mp1_casket (0, 0.3, 29) sprite=mp1_casket\n", PlayerHost.Show("mp1_casket"));
        Assert.Contains("color=(0.06, 0, 0.11, 1)", PlayerHost.Show("FadeSprite"));
        Assert.Contains("mp_close (3.7, 2.7, 28) sprite=mp_close\n", PlayerHost.Show("mp_close"));

        Run("click mp_close");
        Run("wait 1");
        // -1 is what the manager reports when no plan is open.
        Assert.Equal(-1, ManagerMiniPlan.GetOpenedMiniplanNumber());
        Assert.False(ControlMouseEvents.isFullLocking() || ManagerGlobaLFunc.PMiniplanCamera.enabled);
        Assert.Null(GameObject.Find("mp1_frame"));
        Assert.True(ManagerGlobaLFunc.CanOpenInterface(En_maskInterface.miniplan));

        ManagerMiniPlan.OpenMiniplan(1, false, false);
        Run("wait 1");
        Assert.Contains("mp1_frame (0, 0.5, 30) sprite=mp1_frame\n", PlayerHost.Show("mp1_frame"));
    }

    // N2: a scene change asked for while a plan is open waits until a click outside its frame closes it.
    [Fact]
    public void SceneChangeWaitsForTheOpenMiniPlan()
    {
        ToHogScene();
        ManagerMiniPlan.OpenMiniplan(1, false, false);
        Run("wait 1");
        ManagerGlobaLFunc.Instance.ExitCurrentSceneAndLoadNext("scene01");
        Run("wait 1");
        Assert.Equal("scene01hog", SceneManager.GetActiveScene().name);
        // (-6, 3.5) in the interface camera's world is outside plan 1's frame; the diary test uses
        // the same point as a click beside the book.
        ClickAt(ManagerGlobaLFunc.PInterfaceCamera, -6f, 3.5f);
        Run("wait 2");
        Assert.Equal("scene01", SceneManager.GetActiveScene().name);
    }

    // N2: the plans are those of the scene loaded last, so plan 1 opens again once the player is back in the scene.
    [Fact]
    public void MiniPlanOpensAgainAfterTheSceneIsLoadedAgain()
    {
        ToHogScene();
        // The scene is loaded again over itself, so the plans come from this second load.
        ManagerGlobaLFunc.Instance.ExitCurrentSceneAndLoadNext("scene01hog");
        Run("wait 2");
        ManagerMiniPlan.OpenMiniplan(1, false, false);
        Run("wait 1");
        Assert.Contains("mp1_frame (0, 0.5, 30) sprite=mp1_frame", PlayerHost.Show("mp1_frame"));
    }

    // Y1: without pages the diary stays shut; pages gained open it at the newest, the arrow turns back, the slider shows
    // the page under the mouse and jumps to it, a jump from the code too, and a click beside the book closes it.
    [Fact]
    public void DiaryGainsPagesOpensTurnsJumpsAndCloses()
    {
        ToHogScene();
        Run("click Btn_diary_inv");
        Run("wait 1");
        Assert.False(ManagerDiary.F_diary_opened || ManagerGlobaLFunc.PDiaryCamera.enabled);

        // Page 2 is added twice but stored once; the pages are kept as one space-separated string
        // in the order first added.
        foreach (int page in new[] { 1, 2, 3, 2 }) ManagerDiary.AddNewPageToDiary(page);
        Assert.Equal("1 2 3", ManagerGlobaLFunc.PStrCurThrowScenes.CDiaryNumPages);
        Run("click Btn_diary_inv");
        Run("wait 1");
        Assert.True(ManagerDiary.F_diary_opened);
        Assert.Contains("text=\"I found a lens in the attic.\"", PlayerHost.Show("ParentDiary_page1"));
        Assert.Contains("sprite=dr_arrow_right_i", PlayerHost.Show("ArrowRightDiary"));

        Run("click ArrowLeftDiary");
        Run("wait 1");
        Assert.Contains("NumDiaryPage2L (-1.7, -2.2, 7) text=\"3\"", PlayerHost.Show("ParentDiary_page2"));
        Assert.Null(GameObject.Find("ParentDiary_page1"));

        var diaryCam = ManagerGlobaLFunc.PDiaryCamera;
        // A world point on the slider at z 8, seen through the diary camera, under which the label
        // reads page 1.
        var p = diaryCam.WorldToScreenPoint(new Vector3(-2f, -2.75f, 8f));
        Run(FormattableString.Invariant($"mouse {p.x} {p.y}"));
        // Hovering alone updates the label, before any press.
        Assert.Contains("text=\"1\"", PlayerHost.Show("Label_Num_slider_diary"));
        Run("down");
        Run("up");
        Assert.Contains("text=\"Day one.", PlayerHost.Show("ParentDiary_page1"));
        ManagerDiary.JumpDiaryToPage(2);
        Assert.Contains("PicDiary1 (-1.7, 0.8, 7.5) sprite=diary_pic_3", PlayerHost.Show("ParentDiary_page1"));

        ClickAt(ManagerGlobaLFunc.PInterfaceCamera, -6f, 3.5f);
        Run("wait 1");
        Assert.False(ManagerDiary.F_diary_opened || ManagerGlobaLFunc.PDiaryCamera.enabled || ControlMouseEvents.isFullLocking());
        Assert.True(ManagerGlobaLFunc.CanOpenInterface(En_maskInterface.diary));
    }

    // Y1: the pages are saved with the player and come back with him in a new game.
    [Fact]
    public void DiaryPagesComeBackWithThePlayer()
    {
        var dir = NewSaveDir();
        ToHogScene(dir);
        ManagerDiary.AddNewPageToDiary(4);
        ManagerDiary.AddNewPageToDiary(5);
        // Saved after the two pages are added; starting again on the same folder reads this save.
        ManagerGlobaLFunc.Instance.saveGame();

        PlayerHost.Start(dir);
        Run("wait 5");
        Assert.Equal(1, ManagerDiary.NumCurPage);
    }
}
