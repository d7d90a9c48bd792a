using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using UnityEngine;
using UnityEngine.SceneManagement;
using Xunit;

// G4-G8: the match-3 level scene01, part 2: water and flowers, the camera and the win, the level's buttons, shots and
// effects. Level 1 (one screen wide, five high, the camera going down) is entered as the level menu enters it.
public class Match3WaterTests
{
    const int Orange = 7; // a colour the generator never draws outside expert mode: pieces a test lays match nothing else

    static sc01_control_class Enter(int level, int gameMode) => Match3Tests.Enter(level, gameMode);
    static sc01_control_class Level(int level, int gameMode) => Match3Tests.Level(level, gameMode);

    /// <summary>
    /// One screen is 17 columns, so on level 1 row 3, column 14 is 3 * 17 + 14 = 65.
    /// </summary>
    static int Cell(sc01_control_class c, int row, int column) => row * c.max_x + column;

    static bool Plain(sc01_control_class c, int cell) => c.Buf_Index[cell] > 0 && c.Buf_Index[cell] < 10 && cell != c.strelka_place;

    static bool InWindow(sc01_control_class c, int cell) => cell / c.max_x >= c.local_min_y && cell / c.max_x <= c.local_max_y
        && cell % c.max_x >= c.local_min_x && cell % c.max_x <= c.local_max_x;

    // Pieces of one colour laid as the board holds them: the code and its sprite.
    static void Lay(sc01_control_class c, int colour, params int[] cells)
    {
        foreach (var cell in cells)
        {
            c.Buf_Index[cell] = colour;
            c.mas_fishka[cell].GetComponent<SpriteRenderer>().sprite = c.mas_sprite[colour];
        }
    }

    // Chain mode: press on the first piece, move over the others, release.
    static void Chain(sc01_control_class c, params int[] cells)
    {
        PlayerHost.Run("hover " + c.mas_fishka[cells[0]].name);
        PlayerHost.Run("down");
        foreach (var cell in cells.Skip(1)) PlayerHost.Run("hover " + c.mas_fishka[cell].name);
        PlayerHost.Run("up");
    }

    /// <summary>
    /// FindObjectsOfType returns only active objects, so inactive ones are never counted.
    /// </summary>
    static T[] All<T>() where T : UnityEngine.Object => UnityEngine.Object.FindObjectsOfType(typeof(T)).Cast<T>().ToArray();

    static string Sprite(GameObject go) => go.GetComponent<SpriteRenderer>().sprite.name;

    // A tile after one layer is taken: 62 -> 61 -> 60 -> none (0).
    static int Layer(int plitka) => plitka > 60 ? plitka - 1 : 0;

    // G4: the water of level 1 stands in its pool (rows 1-4, columns 1-5); the tiles of row 3 up to column 13 are dug
    // already; clearing the last two tiles on the way (a chain at column 14) lets it run to the first flower, which blooms,
    // pays its level's 30 into the level win and sends its points up; the liquid's per-cell event reaches the debug listener too.
    [Fact]
    public void G4_WaterReachingAFlowerMakesItBloomAndPay()
    {
        var c = Level(1, 0);
        var log = new List<string>();
        // The sink is static: it is cleared after the wait so later tests do not write into this
        // list.
        EngineHost.LogSink = log.Add;
        for (int x = 6; x <= 13; x++) c.delete_plitka(Cell(c, 3, x), 0);
        int a = Cell(c, 3, 14), b = Cell(c, 2, 14);
        // The cell must be one of flower 0's first 12 board cells, or the water reaching it would
        // bloom no flower.
        Assert.Contains(a, Enumerable.Range(0, 12).Select(k => c.buf_cvetok_board[0, k]));
        Lay(c, Orange, a, b);
        Chain(c, a, b);
        PlayerHost.Run("wait 5");
        EngineHost.LogSink = null;
        Assert.Equal((0, 0), (c.Buf_Index_plitka[a], c.Buf_Index_plitka[b]));
        Assert.Equal(1, c.Buf_plitka_tuman[a]);
        // 1 is bloomed and 0 untouched; the timer test shows 2 for dead.
        Assert.Equal(new[] { 1, 0 }, c.buf_cvetok_complete.Take(2));
        Assert.Equal("cvetok_0_cat_07", Sprite(c.mas_cvetok_pole[0]));
        Assert.True(c.mas_cvetok_pole[0].transform.GetChild(0).gameObject.activeSelf);
        Assert.True(c.mas_cvetok_small[0].activeSelf);
        Assert.False(c.medal.activeSelf);
        Assert.Equal(30, ManagerGlobaLFunc.PStrCurThrowScenes.levelWin);
        Assert.Contains("value_level_win (-4.1, -3.3, 34.5) text=\"30\"", PlayerHost.Show(null));
        Assert.Contains("end fill cell = " + a, log);
    }

    // G4: in the timer mode each flower in the window counts down its seconds; a flower given two (as its level's data
    // holds them) dies when they run out: the dead-flower picture, no fish, no counter; the other one counts on.
    [Fact]
    public void G4_ATimedFlowerDiesWhenItsTimeRunsOut()
    {
        var c = Enter(1, 1);
        PlayerHost.Run("wait 1.5");
        // Two seconds given after the banner, so the flower dies within the waits below.
        c.buf_cvetok_time[0] = 2;
        int time = c.buf_cvetok_time[1];
        PlayerHost.Run("wait 1");
        var flower = c.mas_cvetok_pole[0].GetComponent<sc01_cvetok_anim_class>();
        Assert.Equal(1, flower.f_timer);
        PlayerHost.Run("wait 2");
        Assert.Equal(new[] { 2, 0 }, c.buf_cvetok_complete.Take(2));
        Assert.Equal("cvetok_0_smert", Sprite(c.mas_cvetok_pole[0]));
        Assert.False(c.mas_fish_pole[0].activeSelf);
        Assert.False(c.mas_cvetok_pole[0].transform.GetChild(1).gameObject.activeSelf);
        var other = c.mas_cvetok_pole[1].transform.GetChild(1).GetComponent<TextMesh>();
        Assert.Equal(c.buf_cvetok_time[1].ToString(), other.text);
        // A range, because the waits do not line up with the counter's second ticks.
        Assert.InRange(c.buf_cvetok_time[1], time - 4, time - 2);
    }

    // G5: level 1 dug out (every piece's tile gone, as a long play leaves it): one chain lets the water run down, the camera
    // follows it one row a step with the buttons and borders (44 steps), and the last step wins: the chest opens, the water
    // fills the field (all ten flowers bloom, the medal shows: too late for this win's mark), the flowers' points flow from
    // the level win into the total, level 1 is saved as done (2: no medal) and level 2 opened; five seconds on, level 2's
    // board is built and handed to the player, and the save file holds the progress and the board.
    [Fact]
    public void G5_TheLastCameraStepWinsAndTheNextLevelStarts()
    {
        var c = Level(1, 0);
        // Every tile under a code below 60 is removed, leaving the water's way down open.
        for (int i = 0; i <= c.max_index; i++) if (c.Buf_Index[i] < 60) c.Buf_Index_plitka[i] = 0;
        var dug = c.Buf_Index_plitka.Take(c.max_index + 1).ToArray();
        int a = Cell(c, 5, 13), b = Cell(c, 6, 13);
        Lay(c, Orange, a, b);
        Chain(c, a, b);
        // Polls up to 40 half-seconds, stopping as soon as the level number changes.
        for (int step = 0; step < 40 && c.level == 1; step++) PlayerHost.Run("wait 0.5");
        PlayerHost.Run("wait 1");
        // 44 steps down give rows 44-54: eleven rows, the last of level 1's five screens.
        Assert.Equal((2, 1, 44, 54), (c.level, c.sub_level, c.local_min_y, c.local_max_y));
        Assert.InRange(Camera.main.transform.position.y, -26.41f, -26.39f);
        // The menu button moves down with the camera, keeping its 3.4 above the camera's centre.
        Assert.InRange(GameObject.Find("button_menu").transform.position.y, 3.4f - 26.41f, 3.4f - 26.39f);
        Assert.Equal("sunduk_cat_07", Sprite(c.sunduk));
        Assert.Equal(10, c.buf_cvetok_complete.Count(f => f == 1)); // the water the win pours out reaches every flower
        Assert.True(c.medal.activeSelf);
        var progress = UserDefinedClass.PStrSave_scene_main_menu;
        Assert.Equal((2, 1, 2), (progress.AchievStates[0], progress.AchievStates[1], ManagerGlobaLFunc.PStrCurThrowScenes.level));
        var money = ManagerGlobaLFunc.PStrCurThrowScenes;
        Assert.True(money.totalMoney > 0);
        // The four amounts together equal 30 per bloomed flower: the points move between them and
        // none is lost.
        Assert.Equal(30 * c.buf_cvetok_complete.Count(f => f == 1),
            money.totalMoney + money.levelWin + money.gamingWin + ManagerMoneyControl.GetIntermediateGamingWinValue());

        PlayerHost.Run("wait 7");
        Assert.Equal((2, 34, 33, 1121, 0, 0), (c.level, c.max_x, c.max_y, c.max_index, c.local_min_x, c.local_min_y));
        Assert.Equal(new Vector3(0f, 0f, -10f), Camera.main.transform.position);
        Assert.Equal(3.4f, GameObject.Find("button_menu").transform.position.y, 3);
        Assert.False(ControlMouseEvents.isFullLocking());
        Assert.All(Enumerable.Range(0, c.total), i => Assert.True(c.Buf_Index[i] >= 1 && c.Buf_Index[i] <= 6 || c.Buf_Index[i] >= 60));

        // Read again from the save, so the file is checked and not only what is in memory.
        ManagerGlobaLFunc.Instance.LoadGameState();
        var saved = (StructSave_main_menu)ManagerGlobaLFunc.Instance.GetSaveSceneStruct("main_menu");
        Assert.Equal((2, 1), (saved.AchievStates[0], saved.AchievStates[1]));
        Assert.Equal(dug, saved.IndexPlitkaStates.Take(dug.Length)); // the board, stored by the scene's OnSaveGame
        Assert.Equal(2, ManagerGlobaLFunc.PStrCurThrowScenes.level);
    }

    // G5: the 40th level's last step (the win reads only the level's number: level 1's board stands in) ends the game's
    // levels: "Excellent!" is shown, the level is saved as done, and four seconds on the main menu comes with level 1 next.
    [Fact]
    public void G5_WinningTheFortiethLevelEndsInExcellentAndTheMainMenu()
    {
        var c = Level(1, 0);
        // The scene's level and the current level are both set, since the win reads the level's
        // number.
        c.level = ManagerGlobaLFunc.PStrCurThrowScenes.level = 40;
        c.sub_level = c.max_sub_level;
        Array.Fill(c.Buf_plitka_tuman, 1); // the water on the window's trigger line
        c.sc01_control_comlete();
        PlayerHost.Run("wait 2");
        Assert.Equal(2, UserDefinedClass.PStrSave_scene_main_menu.AchievStates[39]);
        Assert.Contains("Text3dEndOfMg (-3, 1, 31) text=\"<b><i>Excellent!</i></b>\"", PlayerHost.Show(null));
        Assert.Equal("scene01", SceneManager.GetActiveScene().name);
        PlayerHost.Run("wait 4");
        Assert.Equal("main_menu", SceneManager.GetActiveScene().name);
        Assert.Equal(1, ManagerGlobaLFunc.PStrCurThrowScenes.level);
    }

    // G5 in timed mode: a level won without the medal is recorded in the timed records, from their own best, not the normal one.
    [Fact]
    public void ATimedWinIsRecordedFromTheTimedBest()
    {
        var c = Level(1, 1);
        var progress = UserDefinedClass.PStrSave_scene_main_menu;
        // 3 is set in the normal records first; after the timed win it is still 3 there and the
        // timed record gets 2.
        progress.AchievStates[0] = 3;
        c.sub_level = c.max_sub_level;
        Array.Fill(c.Buf_plitka_tuman, 1); // the water on the window's trigger line
        c.sc01_control_comlete();
        Assert.Equal((3, 2), (progress.AchievStates[0], progress.AchievStatesTimer[0]));
    }

    // G6: while the level's opening keeps the board locked the help button does nothing; then it opens the rules (the chain
    // style's rows from minigame_help) and their close button puts them away; the reset button asks "Restart the level?":
    // no leaves the board as it is, yes starts level 1 anew on a new board. (The menu button's options: OptionsTests.)
    [Fact]
    public void G6_TheLevelsHelpResetAndMenuButtonsAnswer()
    {
        var c = Enter(1, 0);
        PlayerHost.Run("wait 1.5");
        PlayerHost.Run("click button_help");
        // The click came while the opening still locks the board, so no help is shown.
        Assert.Null(GameObject.Find("help_fon"));
        PlayerHost.Run("wait 3");
        PlayerHost.Run("click button_help");
        var rows = All<TextMesh>().Where(t => t.name.EndsWith("(Clone)") && t.name.StartsWith("help_stroka")).Select(t => t.text).ToList();
        Assert.Equal(6, rows.Count);
        Assert.Contains("Drag through three or more pieces of the same colour and release to clear them.", rows);
        PlayerHost.Run("click button_close_help");
        Assert.Null(GameObject.Find("help_fon"));
        Assert.True(ManagerGlobaLFunc.HelpPressingHandler());

        var board = (int[])c.Buf_Index.Clone();
        PlayerHost.Run("click button_reset");
        Assert.Contains("text_reset_1 (0, 0.4, 39) text=\"Restart the level?\"", PlayerHost.Show("bg_restart"));
        PlayerHost.Run("click btn_restart_no");
        PlayerHost.Run("wait 1");
        Assert.Null(GameObject.Find("bg_restart"));
        Assert.Equal(board, c.Buf_Index);
        PlayerHost.Run("click button_reset");
        PlayerHost.Run("click btn_restart_yes");
        PlayerHost.Run("wait 6");
        var again = UnityEngine.Object.FindObjectOfType<sc01_control_class>();
        // The restart destroys the old control object; Unity's == null reports it.
        Assert.True(c == null);
        Assert.Equal((1, 1, 0), (again.level, again.sub_level, again.local_min_y));
        Assert.False(ControlMouseEvents.isFullLocking());
    }

    // The four lines a trident can fire from a cell, as get_max_index walks them: the cells passed before the first wall
    // (68 and 69 are passed) or the window's edge.
    static List<int> Line(sc01_control_class c, int from, int type)
    {
        var line = new List<int>();
        // Type 1 steps one row up (-max_x), 2 one cell right, 3 one row down, 4 one cell left.
        int step = type == 1 ? -c.max_x : type == 2 ? 1 : type == 3 ? c.max_x : -1;
        for (int i = from + step; ; i += step)
        {
            // Steps along a row stop at the row's end, so a line never wraps into the next row.
            if (!InWindow(c, i) || Math.Abs(step) == 1 && i / c.max_x != from / c.max_x) return line;
            if (c.Buf_Index[i] > 9 && c.Buf_Index[i] != 68 && c.Buf_Index[i] != 69) return line;
            line.Add(i);
        }
    }

    // G7: the arrow bonus the level sets on a piece ten seconds in, as a trident aimed along its longest line: a chain
    // through it fires the line of shot, which knocks out every piece up to the wall or the window's edge; each takes a
    // tile layer with it and flies off the board with 2D physics, exploding three seconds later; the board then refills.
    [Fact]
    public void G7_AShotKnocksOutThePiecesOnItsLine()
    {
        var c = Level(1, 0);
        while (c.strelka_place == 0) PlayerHost.Run("frames 5");
        int p = c.strelka_place;
        // The longest of the four lines; on a tie the lower type wins, as OrderByDescending keeps
        // order.
        int type = Enumerable.Range(1, 4).OrderByDescending(t => Line(c, p, t).Count).First();
        (c.bonus_type, c.strelka_type) = (1, type);
        var line = Line(c, p, type);
        Assert.NotEmpty(line);
        // A plain neighbour in any of the eight directions and not on the line, given the arrow
        // piece's colour so the two make a chain.
        int partner = new[] { -c.max_x - 1, -c.max_x, -c.max_x + 1, -1, 1, c.max_x - 1, c.max_x, c.max_x + 1 }
            .Select(d => p + d).First(q => InWindow(c, q) && Plain(c, q) && !line.Contains(q));
        Lay(c, c.Buf_Index[p], partner);
        var (board, tiles) = ((int[])c.Buf_Index.Clone(), (int[])c.Buf_Index_plitka.Clone());
        Chain(c, partner, p);
        PlayerHost.Run("wait 0.5");
        Assert.Contains(All<physics_ball_control_class>(), b => b.b_jump_out_in_progress && b.GetComponent<Rigidbody2D>().bodyType == RigidbodyType2D.Dynamic);
        // Up to five seconds for the shot to end and the lock to lift.
        for (int wait = 0; wait < 20 && ControlMouseEvents.isFullLocking(); wait++) PlayerHost.Run("wait 0.25");
        Assert.All(line, i => Assert.Equal(board[i] == 69 ? tiles[i] : Layer(tiles[i]), c.Buf_Index_plitka[i])); // 69 keeps its tile
        PlayerHost.Run("wait 3.5");
        Assert.DoesNotContain(All<physics_ball_control_class>(), b => b.b_jump_out_in_progress);
        Assert.False(ControlMouseEvents.isFullLocking());
        Assert.All(line, i => Assert.True(c.Buf_Index[i] is > 0 and < 10 && c.mas_fishka[i].activeSelf));
    }

    // G8: a chain grown to eight builds a lightning: at five the wave circles play round the last piece, at eight they stop
    // and the crossed light lines play along its row and column; released, the lines stop, the lightning's two strikes play
    // out and remove themselves, and the pieces that fall shake as they land.
    [Fact]
    public void G8_ALightningChainPlaysItsEffects()
    {
        var c = Level(1, 0);
        var chain = Enumerable.Range(4, 8).Select(x => Cell(c, 2, x)).ToArray();
        Lay(c, Orange, chain);
        var waves = c.krug_effect.GetComponentInChildren<ParticleSystem>();
        var lines = c.liniya_effect.GetComponentsInChildren<ParticleSystem>();
        PlayerHost.Run("hover " + c.mas_fishka[chain[0]].name);
        PlayerHost.Run("down");
        foreach (var cell in chain.Skip(1).Take(4)) PlayerHost.Run("hover " + c.mas_fishka[cell].name);
        Assert.True(waves.isPlaying);
        Assert.Equal(c.mas_fishka[chain[4]].transform.position.x, c.krug_effect.transform.position.x);
        foreach (var cell in chain.Skip(5)) PlayerHost.Run("hover " + c.mas_fishka[cell].name);
        Assert.False(waves.isPlaying);
        Assert.All(lines, l => Assert.True(l.isPlaying));
        // The row's light line is centred at x 0, on the last piece's row.
        Assert.Equal(new Vector3(0f, c.Ypos_kletka[chain[7]], 25f), lines[0].transform.position);
        PlayerHost.Run("up");
        Assert.All(lines, l => Assert.False(l.isPlaying));
        PlayerHost.Run("frames 5");
        Assert.Equal(2, All<sc01_molniya_anim_class>().Count(m => m.flag == 1));
        Assert.Null(GameObject.Find("lighting_distortion(Clone)")); // O5: no distortion while the options have it off (as a new player has)
        PlayerHost.Run("wait 1");
        Assert.Empty(All<sc01_molniya_anim_class>().Where(m => m.flag == 1));
        PlayerHost.Run("wait 2");
        Assert.Contains(All<Animator>(), a => a.name.StartsWith("fishka(Clone)") && a.enabled && a.TriggersSet.Contains("F_scale_horizontal"));
        // Distortion is switched on by hand and the effect called directly, so the object shows
        // only once the option is on.
        ManagerGlobaLFunc.PStrCurThrowScenes.useDistortion = true;
        GameObject.Find("obj_control_particle").GetComponent<control_destroy_particle_class>().ActivateLightingDistortion(Vector3.zero);
        Assert.NotNull(GameObject.Find("lighting_distortion(Clone)"));
    }

    // G5 on level 2 (the camera going right): with its first twenty columns dug the camera follows the water to columns
    // 12-28, whose bottom-right cell holds a piece; a press there darkens the other colours, the release takes every
    // darkening away, that last cell's too.
    [Fact]
    public void AfterTheCameraMovedAReleaseUndarkensTheWholeWindow()
    {
        var c = Level(2, 0);
        // Columns 0-19 of rows 0-9 lose their tiles, so the water can run right.
        for (int i = 0; i <= c.max_index; i++) if (c.Buf_Index[i] < 60 && i % c.max_x <= 19 && i / c.max_x <= 9) c.Buf_Index_plitka[i] = 0;
        int a = Cell(c, 2, 10), b = Cell(c, 3, 10);
        Lay(c, Orange, a, b);
        Chain(c, a, b);
        PlayerHost.Run("wait 6");
        // Columns 12-28 are a 17-column window; sub-level 13 is 12 steps right from 1.
        Assert.Equal((12, 28, 13), (c.local_min_x, c.local_max_x, c.sub_level));
        int last = Cell(c, c.local_max_y, c.local_max_x);
        Assert.True(Plain(c, last));
        // Column local_min_x + 3, a colour other than the last cell's, so the press darkens that
        // last cell as well.
        int pressed = Enumerable.Range(0, 11).Select(r => Cell(c, r, c.local_min_x + 3)).First(i => Plain(c, i) && c.Buf_Index[i] != c.Buf_Index[last]);
        PlayerHost.Run("hover " + c.mas_fishka[pressed].name);
        PlayerHost.Run("down");
        Assert.Contains("dark(Clone) (12, -3.54, 184) sprite=dark", PlayerHost.Show(null));
        PlayerHost.Run("up");
        Assert.DoesNotContain("dark(Clone)", PlayerHost.Show(null));
    }

    // Level data slips mended: level 34's ledge under its wall block (row 27, columns 14-18) is wall, its channel cell beside
    // it (column 19) open; level 36's second diagonal runs beside its twin (from 3057 and 3058) and not across the left pool.
    [Fact]
    public void LevelsThirtyFourAndThirtySixHaveTheWallsTheirShapesDraw()
    {
        var c = Level(1, 0);
        var init = c.init_obj.GetComponent<sc01_init_class>();
        c.level = 34;
        init.sc01_new_level();
        // Level 34 has 68 columns a row: row 27, column 14 is 27 * 68 + 14 = 1850; 1855 is column
        // 19.
        Assert.All(Enumerable.Range(1850, 5), i => Assert.Equal(92, c.Buf_Index[i]));
        Assert.NotEqual(92, c.Buf_Index[1855]);
        c.level = 36;
        init.sc01_new_level();
        // Steps of 50 go one row down and one column left when a row holds 51 cells.
        Assert.All(Enumerable.Range(0, 5), k => Assert.Equal(92, c.Buf_Index[3058 + 50 * k]));
        Assert.All(new[] { 55 * 51 + 3, 56 * 51 + 2, 57 * 51 + 1 }, i => Assert.NotEqual(92, c.Buf_Index[i])); // 51 cells a row
    }
}
