using System;
using System.IO;
using UnityEngine;
using UnityEngine.SceneManagement;
using Xunit;

// D1-D4: the money boxes of the persist scene, the level win banked at a level's end, and double or nothing offered when
// the level (scene01) is left with a level win, as the options menu's main-menu button leaves it.
public class MoneyTests
{
    /// <summary>
    /// Each test instance gets its own save folder, so a save_game.xml written by one test never
    /// feeds another test's start.
    /// </summary>
    readonly string dir = Path.Combine(Path.GetTempPath(), "money-tests-" + Guid.NewGuid().ToString("N"));

    /// <summary>
    /// The shared state that carries money between scenes; the setup writes it and the asserts read
    /// it.
    /// </summary>
    static StructThrowScenes Money => ManagerGlobaLFunc.PStrCurThrowScenes;
    static string Text(string name) => GameObject.Find(name).GetComponent<TextMesh>().text;

    // A player with 1000 in hand enters level 1 from the level menu and wins 200 there (a flower's bloom pays it).
    sc01_control_class Level(bool offer = true)
    {
        PlayerHost.Start(dir);
        PlayerHost.Run("wait 5");
        ManagerGlobaLFunc.Instance.OpenPlayer("Ann");
        // These are set after the player is opened and before the level loads, so scene01 starts
        // with 1000 in hand and the chosen offer setting.
        Money.totalMoney = 1000;
        Money.b_enable_double_game = offer;
        Money.is_level_menu = 1;
        ManagerGlobaLFunc.Instance.ExitCurrentSceneAndLoadNext("scene01", false, true);
        PlayerHost.Run("wait 6");
        Assert.Equal("scene01", SceneManager.GetActiveScene().name);
        // The 200 is the level win the banking asserts count on: 1000 + 200 = 1200, or 1000 + 400
        // = 1400 once doubled.
        PlayerHost.Run("call ManagerMoneyControl.AddGamePlayWin 200");
        PlayerHost.Run("wait 2");
        return UnityEngine.Object.FindObjectOfType<sc01_control_class>();
    }

    static void Leave() => PlayerHost.Run("call ManagerGlobaLFunc.Instance.ExitCurrentSceneAndLoadNext main_menu false true");

    [Fact] // D1: a win counts from the gaming box into the level box, then its end event goes out
    public void AWinFlowsFromTheGamingBoxIntoTheLevelBox()
    {
        Level();
        var ends = new System.Collections.Generic.List<En_SourceMoneyFlow>();
        // The listener is added after the 2 s wait in Level, so the end event for the first 200 is
        // already past and only the 50's event is caught.
        ManagerMoneyControl.EventEndFlowMoney.AddListener(ends.Add);
        PlayerHost.Run("call ManagerMoneyControl.AddGamePlayWin 50");
        PlayerHost.Run("wait 0.3");
        // At 0.3 s the count is still running: the level box holds between 201 and 249, and the
        // two boxes still add up to 200 + 50 = 250.
        Assert.InRange(int.Parse(Text("value_level_win")), 201, 249);
        Assert.Equal(250, int.Parse(Text("value_level_win")) + int.Parse(Text("value_gaming_win")));
        PlayerHost.Run("wait 1");
        // After the full second the count has ended: all 250 is in the level box and the gaming
        // box is empty.
        Assert.Equal(("250", "0", 250, 0), (Text("value_level_win"), Text("value_gaming_win"), Money.levelWin, Money.gamingWin));
        Assert.Equal(new[] { En_SourceMoneyFlow.gaming_win }, ends);
        Assert.Contains("bg_level_win (-4.6, -3.45, 35) sprite=bg_level_win", PlayerHost.Show(null));
    }

    [Fact] // D2: the last step of the level banks the level win into the total, which the save keeps
    public void TheLevelsEndBanksTheLevelWinAndSavesIt()
    {
        var c = Level();
        // With the last sub-level and every fog cell set, the completion call is the level's final
        // step rather than an advance to another sub-level.
        c.sub_level = c.max_sub_level;
        Array.Fill(c.Buf_plitka_tuman, 1); // the water has reached the window's trigger line
        c.sc01_control_comlete();
        PlayerHost.Run("wait 1.5");
        // 1000 + 200 = 1200 goes into the total, the level box empties, and the level number moves
        // from 1 to 2.
        Assert.Equal((1200, 0, "1200", "0"), (Money.totalMoney, Money.levelWin, Text("value_total_money"), Text("value_level_win")));
        Assert.Equal(2, Money.level);
        // Quitting writes the save, so the file is read only after it.
        PlayerHost.Run("quit");
        var save = File.ReadAllText(Path.Combine(dir, "save_game.xml"));
        Assert.Contains("<totalMoney>1200</totalMoney>", save);
        Assert.Contains("<levelWin>0</levelWin>", save);
    }

    // The offer drops in over the level and comes to rest in the middle of the screen.
    static void Offered()
    {
        Leave();
        PlayerHost.Run("wait 2.5");
        Assert.Equal("scene01", SceneManager.GetActiveScene().name);
        // The third argument is a precision in decimal places, so y must round to 0 at one
        // decimal.
        Assert.Equal(0f, GameObject.Find("bg_ask_double").transform.position.y, 1);
        Assert.True(Money.b_in_double_game);
        Assert.Equal("200", Text("value_ask_double"));
    }

    [Fact] // D3: leaving the level with a win offers to double it first; No counts the win into the total, then the level is left
    public void LeavingWithAWinOffersTheDoubleAndNoBanksIt()
    {
        Level();
        Offered();
        Leave(); // asked again while the offer is open: the first exit goes on when it closes
        PlayerHost.Run("wait 1");
        Assert.Equal("scene01", SceneManager.GetActiveScene().name);
        PlayerHost.Run("click btn_no_ask_double");
        PlayerHost.Run("wait 3");
        Assert.Equal("main_menu", SceneManager.GetActiveScene().name);
        Assert.Equal((1200, 0, false), (Money.totalMoney, Money.levelWin, Money.b_in_double_game));
        Assert.Contains("<totalMoney>1200</totalMoney>", File.ReadAllText(Path.Combine(dir, "save_game.xml")));
        Assert.DoesNotContain("bg_total_money", PlayerHost.Show(null)); // the main menu hides the money windows
    }

    [Fact] // D3: the switch turns the offer off, and the save keeps it; X closes and banks the win
    public void TheSwitchTurnsTheOfferOffAndXBanks()
    {
        Level();
        Offered();
        PlayerHost.Run("click btn_disable_double");
        Assert.Equal((false, "disable_double_off"), (Money.b_enable_double_game, GameObject.Find("btn_disable_double").GetComponent<SpriteRenderer>().sprite.name));
        PlayerHost.Run("click btn_close_ask_double");
        PlayerHost.Run("wait 3");
        Assert.Equal(("main_menu", 1200, 0), (SceneManager.GetActiveScene().name, Money.totalMoney, Money.levelWin));
        Assert.Contains("<b_enable_double_game>false</b_enable_double_game>", File.ReadAllText(Path.Combine(dir, "save_game.xml")));
    }

    [Fact] // D3: with the offer off the level is left at once and the win stays in the level box
    public void WithTheOfferOffLeavingAsksNothing()
    {
        Level(offer: false);
        Leave();
        PlayerHost.Run("wait 3");
        Assert.Equal(("main_menu", 1000, 200), (SceneManager.GetActiveScene().name, Money.totalMoney, Money.levelWin));
        Assert.Null(GameObject.Find("bg_ask_double"));
    }

    /// <summary>
    /// A card's face value is the third '_'-separated part of its sprite name.
    /// </summary>
    static int Face(string card) => int.Parse(GameObject.Find(card).GetComponent<SpriteRenderer>().sprite.name.Split('_')[2]);

    // Yes: the card game drops in with the win to double; the stand-in's draws are fixed, the game's rule is not.
    static void Deal(int seed)
    {
        // Seeding Unity's Random fixes the draw: seed 2 gives a pick above the dealer's card and
        // seed 1 a pick below it.
        UnityEngine.Random.InitState(seed);
        PlayerHost.Run("click btn_yes_ask_double");
        PlayerHost.Run("wait 3");
        // The game opens with 200 at stake, 400 to be won, step 1, and the player's card face
        // down.
        Assert.Equal(("200", "400", "1", "card_back"), (Text("value_in_double"), Text("value_double_money"), Text("value_step_double"), GameObject.Find("player_card2").GetComponent<SpriteRenderer>().sprite.name));
        PlayerHost.Run("click player_card2");
        PlayerHost.Run("wait 1");
    }

    [Fact] // D4: Yes, then a pick above the dealer's card doubles the win; Take counts it into the total and the level is left
    public void APickAboveTheDealersCardDoublesTheWinAndTakeBanksIt()
    {
        Level();
        Offered();
        Deal(2);
        Assert.True(Face("player_card2") > Face("dealer_card"));
        // 200 doubled gives 400 in play, and the next double would give 800.
        Assert.Equal((400, "400", "800"), (Money.doubleWin, Text("value_in_double"), Text("value_double_money")));
        PlayerHost.Run("wait 3");
        // After 3 s a new round opens at step 2 with the player's card face down again.
        Assert.Equal(("2", "card_back"), (Text("value_step_double"), GameObject.Find("player_card2").GetComponent<SpriteRenderer>().sprite.name));
        PlayerHost.Run("click btn_take_double");
        PlayerHost.Run("wait 3");
        // 1000 + 400 = 1400, and both the level box and the double box are emptied.
        Assert.Equal(("main_menu", 1400, 0, 0), (SceneManager.GetActiveScene().name, Money.totalMoney, Money.levelWin, Money.doubleWin));
    }

    [Fact] // D4: a pick below the dealer's card loses the whole win; the card game closes and the level is left
    public void APickBelowTheDealersCardLosesTheWin()
    {
        Level();
        Offered();
        Deal(1);
        Assert.True(Face("player_card2") < Face("dealer_card"));
        // A loss zeroes both the level win and the double win at once, before the level is left.
        Assert.Equal((0, 0, "0"), (Money.levelWin, Money.doubleWin, Text("value_in_double")));
        PlayerHost.Run("wait 4");
        // The total stays at 1000: nothing of the 200 was banked.
        Assert.Equal(("main_menu", 1000, false), (SceneManager.GetActiveScene().name, Money.totalMoney, Money.b_in_double_game));
    }
}
