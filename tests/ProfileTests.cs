using System;
using System.IO;
using System.Linq;
using System.Xml.Linq;
using UnityEngine;
using Xunit;

// P1-P5: the profile submenu of the main menu, as the Player runs it.
public class ProfileTests
{
    /// <summary>
    /// A new GUID-named directory on every call, so no test reads a save left by another; nothing
    /// here deletes it.
    /// </summary>
    static string NewSaveDir() => Path.Combine(Path.GetTempPath(), "profile-tests-" + Guid.NewGuid().ToString("N"));

    static void ToMainMenu(string dir)
    {
        PlayerHost.Start(dir);
        // Five seconds of play covers the splash and persist scenes, so the main menu is up before
        // the next command.
        PlayerHost.Run("wait 5");
    }

    // A save holding these players, the last one current, as a first run leaves it.
    static string SavedPlayers(params string[] names)
    {
        var dir = NewSaveDir();
        ToMainMenu(dir);
        // Players are opened in order, so the last name passed is the current one when the game
        // quits.
        foreach (var name in names) ManagerGlobaLFunc.Instance.OpenPlayer(name);
        PlayerHost.Run("quit");
        // Restarting on the same directory makes the submenu read the players from the save file,
        // not from memory.
        ToMainMenu(dir);
        return dir;
    }

    static void OpenProfiles()
    {
        // The profile button is reached through the more/less button, and each wait lets the
        // opening finish before the next click.
        PlayerHost.Run("click btn_moreless_mm");
        PlayerHost.Run("wait 3");
        PlayerHost.Run("click btn_profile_mm");
        PlayerHost.Run("wait 1");
    }

    // Quits (the game saves) and reads the save file: the players' names, the current one last.
    static string[] Saved(string dir)
    {
        PlayerHost.Run("quit");
        var root = XDocument.Load(Path.Combine(dir, "save_game.xml")).Root;
        // If LastPlayer is missing, the last element is "current " with nothing after it, so a
        // missing current player fails the comparison too.
        return root.Descendants("PlayerName").Select(e => e.Value).Append("current " + root.Attribute("LastPlayer")?.Value).ToArray();
    }

    /// <summary>
    /// Null when no slot of that index exists, which is how the tests check the number of slots.
    /// </summary>
    static player_mm_profileClass Slot(int i) => GameObject.Find("player_profile_" + i)?.GetComponent<player_mm_profileClass>();

    // P1: the profile button opens the submenu, one slot per player in save order, the current one selected.
    [Fact]
    public void ProfileButtonListsThePlayers()
    {
        SavedPlayers("Ann", "Bob");
        OpenProfiles();
        Assert.Equal(new[] { "Ann", "Bob" }, new[] { Slot(0).GetPlayerName(), Slot(1).GetPlayerName() });
        Assert.True(Slot(1).GetSelectedPlayerState() && !Slot(0).GetSelectedPlayerState());
        Assert.Null(Slot(2));
        // This checks the text as it is drawn on screen, not only the component's value.
        Assert.Contains("player_profile_name_1 (0, 1.03, 30) text=\"Bob\"", PlayerHost.Show(null));
    }

    // P2: a click on another slot opens that player: its settings and their sound, language and greeting; the save names
    // it current.
    [Fact]
    public void ClickOnASlotOpensThatPlayer()
    {
        var dir = NewSaveDir();
        ToMainMenu(dir);
        ManagerGlobaLFunc.Instance.OpenPlayer("Ann");
        // These are set while Ann is current, so they belong to Ann; opening Bob afterwards leaves
        // Bob with the defaults.
        ManagerGlobaLFunc.PStrCurThrowScenes.musicVolume = 0.7f;
        ManagerGlobaLFunc.PStrCurThrowScenes.musicMuting = true;
        ManagerGlobaLFunc.PStrCurThrowScenes.num_lang = 1;
        ManagerGlobaLFunc.Instance.OpenPlayer("Bob");
        PlayerHost.Run("quit");
        ToMainMenu(dir);
        var music = GameObject.Find("SoundControl").GetComponent<AudioSource>();
        // Bob, the last player opened, comes back with the default volume 0.3, unmuted.
        Assert.Equal((0.3f, false), (music.volume, music.mute));
        OpenProfiles();
        PlayerHost.Run("click player_profile_0");
        Assert.Equal((0.7f, true), (music.volume, music.mute));
        Assert.Equal(ManagerGlobaLFunc.ListLangDirectory[1], UserDefinedClass.CurLanguage);
        // The greeting is read after the click, so it is the messages text of the language Ann's
        // num_lang selected.
        xml_processing.ReadTagFromXmlFile(En_typeXml.messages, "CText_hello_in_main_menu");
        Assert.Contains("text=\"" + xml_processing.GetXmlAttrValue(0) + " Ann\"", PlayerHost.Show("HelloText"));
        Assert.Equal(new[] { "Ann", "Bob", "current Ann" }, Saved(dir));
    }

    // P3: New opens the dialog; OK is refused while the name is empty; a typed name is created, opened and greeted.
    [Fact]
    public void NewPlayerThroughTheNameDialog()
    {
        var dir = SavedPlayers("Ann");
        OpenProfiles();
        PlayerHost.Run("click btn_new_mm_profile");
        PlayerHost.Run("wait 1");
        Assert.True(MainMenuGlobClass.Pui_enter_player_name.IsOpen());
        // Run returns the host's reply, so a refused click shows up as text rather than as an
        // exception.
        Assert.Contains("not interactable", PlayerHost.Run("click btn_ok_enter_name"));
        PlayerHost.Run("type Bob");
        PlayerHost.Run("click btn_ok_enter_name");
        PlayerHost.Run("wait 1");
        Assert.False(MainMenuGlobClass.Pui_enter_player_name.IsOpen());
        Assert.Equal("Bob", Slot(1).GetPlayerName());
        Assert.EndsWith(" Bob\"", PlayerHost.Show("HelloText").Trim());
        Assert.Equal(new[] { "Ann", "Bob", "current Bob" }, Saved(dir));
    }

    // P3: a name that exists shows its message and OK does nothing; Cancel then keeps the player who was current.
    [Fact]
    public void ExistingNameIsRefusedAndCancelKeepsThatPlayer()
    {
        var dir = SavedPlayers("Ann", "Bob");
        OpenProfiles();
        PlayerHost.Run("click btn_new_mm_profile");
        PlayerHost.Run("wait 1");
        // The message comes on typing, before any click on OK.
        Assert.Contains("text_name_already_exists ui text=\"This name already exists\"", PlayerHost.Run("type Ann"));
        PlayerHost.Run("click btn_ok_enter_name");
        Assert.True(MainMenuGlobClass.Pui_enter_player_name.IsOpen());
        PlayerHost.Run("click btn_cancel_enter_name");
        PlayerHost.Run("wait 1");
        Assert.False(MainMenuGlobClass.Pui_enter_player_name.IsOpen());
        // Still two players: Cancel creates no one, and the refused OK created no one either.
        Assert.Equal(2, ManagerGlobaLFunc.Instance.GetPlayersCount());
        Assert.EndsWith(" Bob\"", PlayerHost.Show("HelloText").Trim());
        Assert.Equal(new[] { "Ann", "Bob", "current Bob" }, Saved(dir));
    }

    // P4: Delete asks; Cancel keeps the player, OK deletes it at the end of its slot's animation, opens the top one
    // and gives the main-menu buttons back (the image-only ones too).
    [Fact]
    public void DeleteAsksThenDeletes()
    {
        var dir = SavedPlayers("Ann", "Bob");
        OpenProfiles();
        PlayerHost.Run("click btn_delete_mm_profile");
        PlayerHost.Run("wait 1");
        Assert.Contains("text1_bg_delete_profile_mm (0, 0.75, 24) text=\"Delete this player?\"", PlayerHost.Show(null));
        PlayerHost.Run("click btn_cancel_delete_profile");
        PlayerHost.Run("wait 1");
        Assert.Equal(2, ManagerGlobaLFunc.Instance.GetPlayersCount());
        PlayerHost.Run("click btn_delete_mm_profile");
        PlayerHost.Run("wait 1");
        PlayerHost.Run("click btn_ok_delete_profile");
        // Right after OK the player still exists, because deletion waits for the end of the slot's
        // animation; the next wait covers it.
        Assert.Equal(2, ManagerGlobaLFunc.Instance.GetPlayersCount());
        PlayerHost.Run("wait 1");
        // Every button tagged Tag_mm_btn counts, the image-only ones included; the button's name
        // is the failure message.
        Assert.All(GameObject.FindGameObjectsWithTag("Tag_mm_btn"), b => Assert.True(b.GetComponent<Collider2D>().enabled, b.name));
        // Bob, the current player, was deleted, so Ann, now at the top, is opened and saved as
        // current.
        Assert.Equal(new[] { "Ann", "current Ann" }, Saved(dir));
    }

    // P5: with no players the dialog opens by itself and cannot be cancelled; the name given is the first player.
    // Deleting the last player forces the dialog again.
    [Fact]
    public void NoPlayersForcesANewOne()
    {
        var dir = NewSaveDir();
        ToMainMenu(dir);
        Assert.True(MainMenuGlobClass.F_need_create_new_player && MainMenuGlobClass.Pui_enter_player_name.IsOpen());
        // With no players Cancel stays disabled, before and after a name is typed, because there
        // is no player to go back to.
        Assert.Contains("not interactable", PlayerHost.Run("click btn_cancel_enter_name"));
        Assert.Contains("not interactable", PlayerHost.Run("click btn_ok_enter_name"));
        PlayerHost.Run("type Ann");
        Assert.Contains("not interactable", PlayerHost.Run("click btn_cancel_enter_name"));
        PlayerHost.Run("click btn_ok_enter_name");
        PlayerHost.Run("wait 1");
        Assert.False(MainMenuGlobClass.F_need_create_new_player || MainMenuGlobClass.Pui_enter_player_name.IsOpen());

        PlayerHost.Run("click btn_delete_mm_profile");
        PlayerHost.Run("wait 1");
        PlayerHost.Run("click btn_ok_delete_profile");
        PlayerHost.Run("wait 1");
        // Deleting the only player sets the flag and opens the dialog again, with no call to
        // OpenProfiles.
        Assert.True(MainMenuGlobClass.F_need_create_new_player && MainMenuGlobClass.Pui_enter_player_name.IsOpen());
        PlayerHost.Run("type Bob");
        PlayerHost.Run("click btn_ok_enter_name");
        PlayerHost.Run("wait 1");
        Assert.Equal(new[] { "Bob", "current Bob" }, Saved(dir));
    }
}
