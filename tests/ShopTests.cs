/*
 * Drives the built game through PlayerHost commands (wait, hover, click, mouse, scene) and checks
 * the shop scenes through named scene objects, their TextMesh and SpriteRenderer contents, the
 * money total and the bought-items list. Each test first runs StartGame, which starts the game in
 * its own save folder and opens a player with a given total, then calls Enter to load a shop
 * scene. Purchases are stored in ListBoughtItems as stable-hash keys: a pet alone, or pet and
 * house joined by an underscore.
 */
using System;
using System.IO;
using UnityEngine;
using Xunit;

// H1-H6: the dog shop (scene shop_bandit) and the garden shop (scene shop), reached as a player reaches them: the game
// starts at its splash and opens the main menu, a player is opened with the money a saved game holds, and the shop
// scene loads the way the main menu's shop button loads it.
public class ShopTests
{
    /// <summary>
    /// xUnit makes a new instance for each test, so each test gets its own fresh save folder and
    /// none reads another's save_game.xml.
    /// </summary>
    readonly string dir = Path.Combine(Path.GetTempPath(), "shop-tests-" + Guid.NewGuid().ToString("N"));

    void StartGame(int money)
    {
        PlayerHost.Start(dir);
        PlayerHost.Run("wait 5");
        ManagerGlobaLFunc.Instance.OpenPlayer("Ann");
        // Set after OpenPlayer, on the current player's struct; ManagerMoneyControl.GetTotalValue
        // reads it back, as the refused-purchase test shows with 1000.
        ManagerGlobaLFunc.PStrCurThrowScenes.totalMoney = money;
    }

    static void Enter(string scene)
    {
        // With these flags the change runs the closing move, the load and the opening move under a
        // mouse lock, so the wait below must cover all of it before the scene is checked.
        ManagerGlobaLFunc.Instance.ExitCurrentSceneAndLoadNext(scene, false, true);
        PlayerHost.Run("wait 2");
        // The scene command answers with the name and a newline.
        Assert.Equal(scene + "\n", PlayerHost.Run("scene"));
    }

    static GameObject Find(string name) => GameObject.Find(name);
    static string Text(string name) => Find(name).GetComponent<TextMesh>().text;
    /// <summary>
    /// The null-conditional gives null when no sprite is set, rather than throwing.
    /// </summary>
    static string SpriteOf(string name) => Find(name).GetComponent<SpriteRenderer>().sprite?.name;
    static System.Collections.Generic.List<string> Bought => UserDefinedClass.PStructSave_shop.ListBoughtItems;
    /// <summary>
    /// A stable hash gives the same key in every run, unlike string.GetHashCode, so keys written to
    /// the save still match on a later start.
    /// </summary>
    static string Key(string name) => name.GetStableHashCode().ToString();

    [Fact] // H1
    public void OpensWithThePetsBoughtBeforeHousedOrFlownHome()
    {
        StartGame(1000);
        var saved = (StructSave_shop)ManagerGlobaLFunc.Instance.GetSaveSceneStruct("shop");
        // dog2 is stored as already housed in house2, while cat1 has no house yet and must be
        // given one when the shop opens.
        saved.ListBoughtItems.Add(Key("dog2") + "_" + Key("house2"));
        saved.ListBoughtItems.Add(Key("cat1"));
        Enter("shop_bandit");

        Assert.NotNull(Find("dog2_grid_opened"));
        Assert.Null(Find("dog2_pet"));
        Assert.Equal(Find("house2").transform.position, Find("dog2_in_house").transform.position);
        Assert.Equal("Buddy", Text("house2_plate"));
        PlayerHost.Run("wait 5");
        // After the wait the houses page has slid to x = 0, and cat1 has flown into house5, whose
        // pair replaces the bare key at index 1.
        Assert.Equal(0f, Find("shop_bg_page2").transform.position.x, 3);
        Assert.Equal("Tom", Text("house5_plate"));
        Assert.Equal(Key("cat1") + "_" + Key("house5"), Bought[1]);
    }

    [Fact] // H2
    public void HoverShowsTheInfoTableTheGlowTheLockWobbleAndTheWave()
    {
        StartGame(1000);
        Enter("shop_bandit");
        PlayerHost.Run("hover dog1");
        PlayerHost.Run("wait 0.5");
        // dog1's 500 fits the 1000 total, so the buy marker reads can_buy; cat2 further down costs
        // more than the total.
        Assert.Equal(("Rex", "500", "can_buy"), (Text("info_title"), Text("info_price"), SpriteOf("info_buy_access")));
        Assert.Equal(1f, Find("dog1_glow").GetComponent<SpriteRenderer>().color.a);
        Assert.Equal("zamok_scale", SpriteOf("dog1_zamok"));
        Assert.NotNull(Find("bandit_hand_wellcome"));

        PlayerHost.Run("hover cat2");
        PlayerHost.Run("wait 0.5");
        Assert.Equal(("Luna", "can_not_buy"), (Text("info_title"), SpriteOf("info_buy_access")));
        Assert.Null(Find("dog1_glow"));
        Assert.Equal("zamok_closed", SpriteOf("dog1_zamok"));
        // A point away from every item clears the info table.
        PlayerHost.Run("mouse 5 5");
        Assert.Equal("", Text("info_title"));
    }

    [Fact] // H3: the money and the save; a second start finds the pet at home
    public void BuyingPaysSavesAndBringsThePetHome()
    {
        StartGame(1000);
        Enter("shop_bandit");
        PlayerHost.Run("hover dog1");
        PlayerHost.Run("click dog1");
        Assert.Equal("Rex?", Text("ask_buy_item"));
        PlayerHost.Run("wait 0.5");
        PlayerHost.Run("click btn_shop_ask_buy_yes");
        // 1000 less dog1's 500 leaves 500.
        Assert.Equal(500, ManagerMoneyControl.GetTotalValue());
        Assert.Equal(new[] { Key("dog1") }, Bought);
        // Long enough for the bought pet to fly to its house and get its plate.
        PlayerHost.Run("wait 7");
        Assert.Equal("Rex", Text("house1_plate"));
        Assert.NotNull(Find("dog1_in_house"));
        PlayerHost.Run("click btn_shop_exit");
        PlayerHost.Run("wait 2");
        // Leaving the shop writes the save into this test's folder.
        var save = File.ReadAllText(Path.Combine(dir, "save_game.xml"));
        Assert.Contains("<totalMoney>500</totalMoney>", save);
        Assert.Contains("<string>3089013_-1211425519</string>", save); // "dog1"_"house1", the same in every run

        // Restarting with the same folder reads that save back, so the money and the housed pet
        // must survive it.
        PlayerHost.Start(dir);
        PlayerHost.Run("wait 5");
        Enter("shop_bandit");
        Assert.Equal(500, ManagerMoneyControl.GetTotalValue());
        Assert.NotNull(Find("dog1_grid_opened"));
        Assert.Equal("Rex", Text("house1_plate"));
        PlayerHost.Run("click dog1");
        // A pet already bought opens no dialog.
        Assert.Null(Find("confirm_buy_dialog"));
    }

    [Fact] // H3: more than the player has
    public void APetDearerThanTheTotalIsRefused()
    {
        StartGame(1000);
        Enter("shop_bandit");
        // Clicked without hovering first; the refusal opens no dialog and leaves the money and the
        // list untouched.
        PlayerHost.Run("click cat2");
        Assert.Null(Find("confirm_buy_dialog"));
        Assert.Equal(1000, ManagerMoneyControl.GetTotalValue());
        Assert.Empty(Bought);
    }

    [Fact] // H3: No
    public void NoClosesTheDialogWithoutPaying()
    {
        StartGame(1000);
        Enter("shop_bandit");
        PlayerHost.Run("click dog1");
        PlayerHost.Run("wait 0.5");
        PlayerHost.Run("click btn_shop_ask_buy_no");
        PlayerHost.Run("wait 0.5");
        Assert.Null(Find("confirm_buy_dialog"));
        Assert.Equal(1000, ManagerMoneyControl.GetTotalValue());
        Assert.Empty(Bought);
        // After No, the same pet can be asked for again.
        PlayerHost.Run("click dog1");
        Assert.NotNull(Find("confirm_buy_dialog"));
    }

    [Fact] // H4, and the arrow to the houses waits while the dialog is open
    public void ArrowsSlideBetweenTheCagesAndTheHouses()
    {
        StartGame(1000);
        Enter("shop_bandit");
        PlayerHost.Run("click dog1");
        // Ignored while the dialog is open, so page 1 stays at x = 0.
        PlayerHost.Run("click arrow_to_page2");
        PlayerHost.Run("wait 2");
        Assert.Equal(0f, Find("shop_bg_page1").transform.position.x, 3);
        PlayerHost.Run("click btn_shop_ask_buy_no");
        PlayerHost.Run("wait 0.5");

        PlayerHost.Run("click arrow_to_page2");
        PlayerHost.Run("wait 2");
        // The pages lie 13.66 apart, and each slide moves both by that width.
        Assert.Equal((-13.66f, 0f), (Find("shop_bg_page1").transform.position.x, Find("shop_bg_page2").transform.position.x));
        PlayerHost.Run("click arrow_to_page1");
        PlayerHost.Run("wait 2");
        Assert.Equal((0f, 13.66f), (Find("shop_bg_page1").transform.position.x, Find("shop_bg_page2").transform.position.x));
    }

    [Fact] // H5, not while the dialog is open
    public void ExitLeavesForTheMainMenu()
    {
        StartGame(1000);
        Enter("shop_bandit");
        PlayerHost.Run("click dog1");
        PlayerHost.Run("click btn_shop_exit");
        PlayerHost.Run("wait 2");
        // The exit button is ignored while the dialog is open.
        Assert.Equal("shop_bandit\n", PlayerHost.Run("scene"));
        PlayerHost.Run("click btn_shop_ask_buy_no");
        PlayerHost.Run("wait 0.5");
        PlayerHost.Run("click btn_shop_exit");
        PlayerHost.Run("wait 2");
        Assert.Equal("main_menu\n", PlayerHost.Run("scene"));
    }

    [Fact] // H6: reveal, buy, and the purchase still there at the next visit
    public void GardenShopRevealsSellsAndKeepsItsItems()
    {
        StartGame(1000);
        Enter("shop");
        // An item not yet bought shows its outline sprite, and hovering shows it in colour.
        Assert.Equal("bench_kontur", SpriteOf("bench"));
        PlayerHost.Run("hover bench");
        PlayerHost.Run("wait 0.5");
        Assert.Equal(("bench_color", "Bench", "300", "money_usd"), (SpriteOf("bench"), Text("info_title"), Text("info_price"), SpriteOf("info_money_type")));
        // The bench part appears only once the bench is bought.
        Assert.Null(Find("bench_part"));
        PlayerHost.Run("click bench");
        PlayerHost.Run("wait 0.5");
        PlayerHost.Run("click btn_shop_ask_buy_yes");
        Assert.Equal(700, ManagerMoneyControl.GetTotalValue());
        Assert.Equal(new[] { Key("bench") }, Bought);
        Assert.NotNull(Find("bench_part"));
        PlayerHost.Run("hover fountain");
        PlayerHost.Run("wait 0.5");
        // The bought bench keeps its colour when the hover moves away, and the fountain is priced
        // in crystals.
        Assert.Equal(("bench_color", "money_crystall"), (SpriteOf("bench"), SpriteOf("info_money_type")));

        PlayerHost.Run("mouse 5 5");
        Enter("main_menu");
        Enter("shop");
        // After leaving and coming back, the bought bench is still in colour, while the unbought
        // fountain is back to its outline.
        Assert.Equal(("bench_color", "fountain_kontur"), (SpriteOf("bench"), SpriteOf("fountain")));
    }
}
