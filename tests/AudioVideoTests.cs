using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Text.RegularExpressions;
using UnityEngine;
using UnityEngine.SceneManagement;
using Xunit;

// V1-V7: sound, the intro video, the render menu, the tween queues, the GUI atlases, the flow shader's controller and the decor.
public class AudioVideoTests
{
    /// <summary>
    /// A fresh folder per call, so one test never finds another test's saved player.
    /// </summary>
    static string NewSaveDir() => Path.Combine(Path.GetTempPath(), "av-tests-" + Guid.NewGuid().ToString("N"));

    // The main menu of a start that finds the player Ann saved by an earlier one.
    static string MainMenuWithPlayer()
    {
        var dir = NewSaveDir();
        PlayerHost.Start(dir);
        PlayerHost.Run("wait 5");
        ManagerGlobaLFunc.Instance.OpenPlayer("Ann");
        PlayerHost.Run("quit");
        // The same folder again, so this start reads the save that the quit above wrote.
        PlayerHost.Start(dir);
        PlayerHost.Run("wait 5");
        Assert.Equal("main_menu", SceneManager.GetActiveScene().name);
        return dir;
    }

    /// <summary>
    /// Looked up on every use, so it reads the SoundControl of whatever scene is loaded at that
    /// moment.
    /// </summary>
    static AudioSource Music => GameObject.Find("SoundControl").GetComponents<AudioSource>()[ManagerSound.DEF_Posit_Bg_Channel];

    /// <summary>
    /// The wait must cover the whole transition, or the scene check below fails.
    /// </summary>
    static void LoadScene(string scene, float seconds)
    {
        ManagerGlobaLFunc.Instance.ExitCurrentSceneAndLoadNext(scene, false, true);
        PlayerHost.Run("wait " + seconds.ToString(CultureInfo.InvariantCulture));
        Assert.Equal(scene, SceneManager.GetActiveScene().name);
    }

    // V1: the main menu's own track at the player's volume; leaving, it fades out with the closing cameras; the next scene
    // plays the next track of the playlist; a level button's effect; the music muted by the player; saved on quit.
    [Fact]
    public void MusicFollowsTheScenesAndTheSettings()
    {
        var dir = MainMenuWithPlayer();
        Assert.Contains("SoundControl audio 0 clip=bg02 volume=0.3", PlayerHost.Show("SoundControl"));

        // Leaving starts the fade: 0.2 s in, the track still plays but has dropped from 0.3 to
        // below 0.25.
        ManagerGlobaLFunc.Instance.ExitCurrentSceneAndLoadNext("level_menu", false, true);
        PlayerHost.Run("wait 0.2");
        Assert.True(Music.isPlaying && Music.volume < 0.25f);
        PlayerHost.Run("wait 2");
        Assert.Equal("level_menu", SceneManager.GetActiveScene().name);
        // Assert.Equal compares the tuple exactly, so the volume must be back at exactly 0.3f, not
        // just near it.
        Assert.Equal(("bg01", 0.3f), (Music.clip.name, Music.volume));

        // The level button is an instantiated copy, hence Unity's "(Clone)" suffix on its name.
        PlayerHost.Run("click level_button(Clone)");
        Assert.Contains("SoundControl audio 7 clip=reset volume=0.3", PlayerHost.Show("SoundControl"));
        PlayerHost.Run("wait 2");
        Assert.Equal("scene01", SceneManager.GetActiveScene().name);
        Assert.Equal("bg02", Music.clip.name);

        // Set straight on the settings, so it takes effect with the next scene: the clip stays
        // bg02 but plays at volume 0.
        ManagerGlobaLFunc.PStrCurThrowScenes.musicMuting = true;
        LoadScene("main_menu", 2f);
        Assert.Equal(("bg02", 0f), (Music.clip.name, Music.volume));
        PlayerHost.Run("quit");
        Assert.Contains("<musicMuting>true</musicMuting>", File.ReadAllText(Path.Combine(dir, "save_game.xml")));
    }

    // V1: a track that has played its length gives way to the next of the playlist; a clip that is not there plays nothing.
    [Fact]
    public void AnEndedTrackGivesWayToTheNextAndAMissingClipFails()
    {
        MainMenuWithPlayer();
        LoadScene("level_menu", 2f);
        // Waits track 1's own length plus 20 s of margin, so the track has surely ended before the
        // check.
        PlayerHost.Run("wait " + (UserDefinedClass.GetBgMusicLength(1) + 20f).ToString(CultureInfo.InvariantCulture));
        Assert.Equal("bg02", Music.clip.name);
        Assert.True(Music.isPlaying);
        // A known sound name is expected to give the same 255 as a name with no sound behind it.
        Assert.Equal(255, ManagerSound.PlaySound("rain", 1));
        Assert.Equal(255, ManagerSound.PlaySound("no_such_sound", 2));
    }

    // V1: when a track ends while a fade-out runs, the fade stops and leaves the next track alone (else it fades that
    // one out too and a third one follows).
    [Fact]
    public void AFadeOutStopsWhenTheTrackEnds()
    {
        MainMenuWithPlayer();
        ManagerSound.SoftStopBgMusic();
        // A few frames let the fade start before the end of the track is sent by hand.
        PlayerHost.Run("frames 3");
        PlayerHost.Run("send SoundControl onEndPlayingCh0");
        PlayerHost.Run("wait 1");
        Assert.True(Music.isPlaying);
        // Full volume shows that the fade stopped and did not carry over to the next track.
        Assert.Equal(("bg02", 0.3f), (Music.clip.name, Music.volume));
    }

    // V2: the intro plays with its sound and the subtitles of its XML, no music; the skip button, active after 3 s, stops it,
    // the fade covers it and the first scene follows.
    [Fact]
    public void TheIntroPlaysWithSubtitlesAndIsSkipped()
    {
        MainMenuWithPlayer();
        LoadScene("video", 2f);
        Assert.Contains("VideoQuadScr (0, 0, 0) scale=(13.66, 7.68) _MainTex=Intro playing", PlayerHost.Show("VideoQuadScr"));
        Assert.Contains("VideoQuadScr audio 0 clip=Intro volume=0.3", PlayerHost.Show("VideoQuadScr"));
        Assert.False(Music.isPlaying);
        // The expected subtitle comes from the intro XML's sub01 entry, so changes to the XML text
        // don't break the test.
        xml_processing.ReadTagFromXmlFile(En_typeXml.intro_video, "sub01");
        Assert.Contains("text=\"" + xml_processing.GetXmlAttrValue("text") + "\"", PlayerHost.Show("TextSubtitle"));
        Assert.Contains("BgSubtitle", PlayerHost.Show(null));

        // LoadScene waited only 2 s, before the 3 s mark, so this click hits nothing; at 4 s the
        // next click reaches the button.
        Assert.Contains("is under nothing", PlayerHost.Run("click btn_skip_video"));
        PlayerHost.Run("wait 2");
        PlayerHost.Run("click btn_skip_video");
        Assert.Contains("_MainTex=Intro stopped", PlayerHost.Show("VideoQuadScr"));
        // Right after the skip, the fade sprite is already fully opaque black in front of the
        // quad.
        Assert.Contains("FadeVideo (0, 0, -3) sprite=FadeVideo color=(0, 0, 0, 1)", PlayerHost.Show(null));
        PlayerHost.Run("wait 1");
        Assert.Equal("scene01", SceneManager.GetActiveScene().name);
        Assert.True(Music.isPlaying);
    }

    // V2: at the movie's end the first scene follows by itself, after the last subtitle has faded.
    [Fact]
    public void TheIntroLeadsOnAtItsEnd()
    {
        MainMenuWithPlayer();
        // Waits 10.5 s, then 4.5 s more, 15 s in all, for the movie to end, the last subtitle to
        // fade and scene01 to load.
        LoadScene("video", 10.5f);
        xml_processing.ReadTagFromXmlFile(En_typeXml.intro_video, "sub03");
        Assert.Contains(xml_processing.GetXmlAttrValue("text"), PlayerHost.Show(null));
        PlayerHost.Run("wait 4.5");
        Assert.Equal("scene01", SceneManager.GetActiveScene().name);
    }

    // V3: a render menu with generated buttons opens over a switch from the open credits, the mouse locked until the bands
    // have arrived; then a button answers; closing locks again and frees the mouse at the end.
    [Fact]
    public void GeneratedButtonsAnswerOnceTheRenderMenuHasOpened()
    {
        // Collects log lines so the button handler's message can be checked.
        var log = new List<string>();
        MainMenuWithPlayer();
        PlayerHost.Run("click btn_moreless_mm");
        PlayerHost.Run("wait 2");
        PlayerHost.Run("click btn_credits_mm");
        PlayerHost.Run("wait 1");
        // Hooked only after setup, so earlier lines are not collected; reset in finally so later
        // tests log as usual.
        EngineHost.LogSink = log.Add;
        try
        {
            // Registers the credits background under the key the parameters name as keyDictName.
            ManagerRenderMenuClass.AddObjToDictionaryRendMenu("Key_Btns", GameObject.Find("BgCreditsMenu"));
            ManagerRenderMenuClass.OpenRenderMenu(new RenderMenuParameters
            {
                keyDictName = "Key_Btns", Name_bgMenuObj = "BgCreditsMenu", countDivParts = 9, sourceLayer = "Interface",
                openType = ManagerRenderMenuClass.En_opening_type.horiz_bands, Make_case_for_active = ManagerRenderMenuClass.En_condition_enable.all,
                countAllButtons = 3, bufStateButtons = new[] { 0, 1, 2 }, count_btn_in_row = 3, step_btn_X = 1f, UpLeftPosBtn = new Vector3(-1f, 0f, 30f),
                path_opened_btn_texture_set = "Images/Interface/plus_option", path_gamed_btn_texture_set = "Images/Interface/plus_option",
                path_not_access_btn_texture_set = "Images/Interface/plus_option", CurOpenSubMenu = MainMenuGlobClass.En_typeSubMenu.credits
            });
            // Locked right after opening; 1 s later the bands have arrived and the mouse is free
            // again.
            Assert.True(ControlMouseEvents.isFullLocking());
            PlayerHost.Run("wait 1");
            Assert.False(ControlMouseEvents.isFullLocking());
            PlayerHost.Run("click btn_rendmenu_2_2");
            Assert.Contains(log, l => l.Contains("in BtnRenderMenuPressed  id_menu = 2 btn_num = 2 state_btn 2"));

            // Closing locks again until the bands have gone, and its generated buttons are removed
            // at the end.
            ManagerRenderMenuClass.CloseRenderMenu();
            Assert.True(ControlMouseEvents.isFullLocking());
            PlayerHost.Run("wait 1");
            Assert.False(ControlMouseEvents.isFullLocking());
            Assert.DoesNotContain("btn_rendmenu_2", PlayerHost.Show(null));
        }
        finally { EngineHost.LogSink = null; }
    }

    // V3: a close asked for with no render menu open takes no lock.
    [Fact]
    public void ClosingWithNoRenderMenuOpenLeavesTheMouseFree()
    {
        MainMenuWithPlayer();
        ManagerRenderMenuClass.CloseRenderMenu();
        Assert.False(ControlMouseEvents.isFullLocking());
    }

    /// <summary>
    /// Private methods are enough here: the end notices are expected to arrive as messages sent by
    /// name.
    /// </summary>
    class PackEnds : MonoBehaviour
    {
        public readonly List<string> Ends = new List<string>();
        void onScalingPackEnd(bool grew) => Ends.Add("scale " + grew);
        void onDisappearPackEnd() => Ends.Add("disappear");
    }

    // V4: a queued scale runs over its time, ticked by the interface camera, and tells its end; a disappearing sprite fades
    // and is switched off when asked.
    [Fact]
    public void QueuedTweensRunOverTimeAndTellTheirEnd()
    {
        MainMenuWithPlayer();
        var ends = GameObject.Find("coral_item").AddComponent<PackEnds>().Ends;
        PlayerHost.Run("call ManagerPackOperation.QueueScaleSprite coral_item 2 true true 1 false false");
        PlayerHost.Run("wait 0.5");
        // Halfway through, the pattern accepts 1.4 to 1.59 on each axis; at 1.1 s the scale must
        // be exactly (2, 2), with one end notice.
        Assert.Matches(@"coral_item .* scale=\(1\.[45]\d?, 1\.[45]\d?\)", PlayerHost.Show("coral_item"));
        PlayerHost.Run("wait 0.6");
        Assert.Contains("scale=(2, 2)", PlayerHost.Show("coral_item"));
        Assert.Equal(new[] { "scale True" }, ends);

        // A 0.4 s fade: at 0.2 s the alpha is part-way down, and at 0.5 s the object is inactive,
        // so Find no longer sees it.
        ManagerPackOperation.QueueSimpleDisappearSprite(GameObject.Find("coral_item"), 0.4f, true);
        PlayerHost.Run("wait 0.2");
        Assert.Contains("color=(1, 1, 1, 0.", PlayerHost.Show("coral_item"));
        PlayerHost.Run("wait 0.3");
        Assert.Null(GameObject.Find("coral_item"));
        Assert.Equal(new[] { "scale True", "disappear" }, ends);
    }

    // V4: a ripple comes back from the right at its own (right) pace, then swings to the left.
    [Fact]
    public void ARippleComesBackFromTheRightAtTheRightPace()
    {
        MainMenuWithPlayer();
        var coral = GameObject.Find("coral_item");
        // right: 100 -> 20 deg/s over 30 deg (0.5 s out, 0.5 s back); left: a steady 100 deg/s
        ManagerPackOperation.QueueRippleDamping(coral, 0f, 30f, 30f, 100f, 100f, 20f, 100f, true);
        PlayerHost.Run("wait 0.4");
        // At 0.4 s it is still on the right-hand swing, which tips its x axis below horizontal; by
        // 1.1 s it is past the 1 s return and swinging left.
        Assert.True((coral.transform.rotation * new Vector3(1f, 0f, 0f)).y < 0f);
        PlayerHost.Run("wait 0.7");
        Assert.True((coral.transform.rotation * new Vector3(1f, 0f, 0f)).y > 0f);
    }

    // V5: the menu atlases load for the main menu only, the skip-video atlas for the video only; they come by number.
    [Fact]
    public void GuiAtlasesLoadPerScene()
    {
        MainMenuWithPlayer();
        var atlases = ManagerGlobaLFunc.PLoadResTexGuiClass;
        Assert.NotNull(atlases.getAtlasHandle(22).getUnityTexture("mm_empty_btn"));
        Assert.Null(atlases.getAtlasHandle(3));
        LoadScene("video", 1f);
        Assert.Equal(160, atlases.getAtlasHandle(3).getUnityTexture("skip_video_h").width);
        Assert.Null(atlases.getAtlasHandle(22));
        // An unknown frame name gives null rather than an error.
        Assert.Null(atlases.getAtlasHandle(3).getUnityTexture("no_such_frame"));
    }

    /// <summary>
    /// Skip(1) drops the whole match and keeps the two numbers; they are parsed with the invariant
    /// culture because Show prints them with dots.
    /// </summary>
    static float[] FlowOffset() => Regex.Match(PlayerHost.Show("water_flow"), @"_FlowMapOffset=\(([-\d.]+), ([-\d.]+)").Groups.Values.Skip(1)
        .Select(g => float.Parse(g.Value, CultureInfo.InvariantCulture)).ToArray();

    // V6: the flow controller moves the flow map by its speed each second, the two phases half a phase apart.
    [Fact]
    public void FlowControllerMovesTheFlowMap()
    {
        MainMenuWithPlayer();
        // One frame lets the new phase length apply before the first reading. With 10, the phases
        // sit 5 apart, the shown _PhaseLength is 5, and one second moves the first offset by 0.1 ±
        // 0.002.
        UnityEngine.Object.FindObjectOfType<VacuumShaders.Flow.FlowController>().phaseLength = 10f;
        PlayerHost.Run("frames 1");
        var before = FlowOffset();
        PlayerHost.Run("wait 1");
        var after = FlowOffset();
        Assert.InRange(after[0] - before[0], 0.098f, 0.102f);
        Assert.InRange(after[1] - after[0], 4.998f, 5.002f);
        Assert.Contains("_PhaseLength=5\n", PlayerHost.Show("water_flow"));
    }

    // V6: on a material without the flow shader's tag the controller switches itself off and sets nothing.
    [Fact]
    public void FlowControllerLeavesOtherMaterialsAlone()
    {
        MainMenuWithPlayer();
        var plain = SceneParts.Object("plain_quad", new Vector3(0f, 0f, 99f), "Add_Main");
        plain.AddComponent<MeshRenderer>();
        var flow = plain.AddComponent<VacuumShaders.Flow.FlowController>();
        PlayerHost.Run("wait 0.5");
        Assert.False(flow.enabled);
        // Only the name and position are shown, so the controller set no material property.
        Assert.Equal("plain_quad (0, 0, 99)\n", PlayerHost.Show("plain_quad"));
    }

    // V7: the up arrow shakes the main camera, which comes back and reports the end; the coral's animator gets its speeds and
    // scale layer, and switching its animations off stops the animator and puts the coral back to its size.
    [Fact]
    public void CameraShakesAndCoralAnimates()
    {
        MainMenuWithPlayer();
        Camera ended = null;
        ManagerCallBackClass.EventEndCameraShake += cam => ended = cam;
        var start = Camera.main.transform.position;
        PlayerHost.Run("key UpArrow");
        // Two frames are enough for the shake to move the camera off its start.
        PlayerHost.Run("frames 2");
        Assert.NotEqual(start, Camera.main.transform.position);
        PlayerHost.Run("wait 1.2");
        // This Vector3 does not override Equals, so Assert.Equal needs the camera back exactly at
        // the start, not merely within =='s tolerance.
        Assert.Equal(start, Camera.main.transform.position);
        Assert.Equal(Camera.main, ended);

        var coral = GameObject.Find("coral_item");
        var animator = coral.GetComponent<Animator>();
        Assert.Equal((0.25f, 0.31f), (animator.Floats["speed_mult"], animator.Floats["speed_scale_mult"]));
        // Scaled away from one first, so that the reset to one can be seen.
        coral.transform.localScale = new Vector3(1.2f, 1.2f, 1f);
        coral.GetComponent<Assets._GAME.Scripts.GameFeatures.coral_item_control_class>().b_disabled_all_animations = true;
        PlayerHost.Run("frames 1");
        Assert.False(animator.enabled);
        Assert.Equal(Vector3.one, coral.transform.localScale);
    }
}
