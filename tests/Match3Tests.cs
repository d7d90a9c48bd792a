using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using UnityEngine;
using UnityEngine.SceneManagement;
using Xunit;

// G1-G3: the match-3 level scene01, entered as the level menu enters it and played through the Player's mouse.
public class Match3Tests
{
    const int Orange = 7; // a colour the generator never draws outside expert mode: pieces a test lays match nothing else

    // A new player, then the level menu's way in: the level and play style chosen, the scene changed with its opening effect.
    // The stand-in's random numbers are seeded, so that each test deals the same board every run.
    internal static sc01_control_class Enter(int level, int gameMode)
    {
        PlayerHost.Start(Path.Combine(Path.GetTempPath(), "m3-tests-" + Guid.NewGuid().ToString("N")));
        // Seeded with the level number before the scene loads, so two tests on the same level are
        // dealt the same board.
        UnityEngine.Random.InitState(level);
        PlayerHost.Run("wait 5");
        ManagerGlobaLFunc.Instance.OpenPlayer("m3");
        ManagerGlobaLFunc.PStrCurThrowScenes.is_level_menu = level;
        ManagerGlobaLFunc.PStrCurThrowScenes.game_mode = gameMode;
        ManagerGlobaLFunc.Instance.ExitCurrentSceneAndLoadNext("scene01", false, true);
        while (SceneManager.GetActiveScene().name != "scene01") PlayerHost.Run("frames 1");
        return UnityEngine.Object.FindObjectOfType<sc01_control_class>();
    }

    // The level entered and its start over: the board is the player's.
    internal static sc01_control_class Level(int level, int gameMode)
    {
        var c = Enter(level, gameMode);
        // Five seconds covers the opening banner's lock (G1 sees it still locked at 1.5 seconds).
        PlayerHost.Run("wait 5");
        Assert.False(ControlMouseEvents.isFullLocking());
        return c;
    }

    static string Piece(sc01_control_class c, int cell) => c.mas_fishka[cell].name;

    /// <summary>
    /// Cells of the visible window, row by row, as y * max_x + x; level 2's first window (columns
    /// 0-16, rows 0-10) gives 17 * 11 = 187 cells.
    /// </summary>
    static IEnumerable<int> Window(sc01_control_class c) =>
        from y in Enumerable.Range(c.local_min_y, c.local_max_y - c.local_min_y + 1)
        from x in Enumerable.Range(c.local_min_x, c.local_max_x - c.local_min_x + 1)
        select y * c.max_x + x;

    /// <summary>
    /// Codes 1-9 are plain pieces; the arrow's cell is left out even though its code is plain.
    /// </summary>
    static bool Plain(sc01_control_class c, int cell) => c.Buf_Index[cell] > 0 && c.Buf_Index[cell] < 10 && cell != c.strelka_place;

    // Chain mode: press on the first piece, move over the others, release.
    static void Chain(sc01_control_class c, params int[] cells)
    {
        PlayerHost.Run("hover " + Piece(c, cells[0]));
        PlayerHost.Run("down");
        foreach (var cell in cells.Skip(1)) PlayerHost.Run("hover " + Piece(c, cell));
        PlayerHost.Run("up");
    }

    // Lays pieces of one colour as the board holds them: the code and its sprite.
    static void Lay(sc01_control_class c, int colour, params int[] cells)
    {
        // Code and sprite are both written: the board reads the code, and AssertSettled compares
        // the sprite name with it.
        foreach (var cell in cells)
        {
            c.Buf_Index[cell] = colour;
            c.mas_fishka[cell].GetComponent<SpriteRenderer>().sprite = c.mas_sprite[colour];
        }
    }

    // The lines of 3 or more of one colour (codes compared as the game does, % 10) in the window.
    static List<int> Threes(sc01_control_class c, int[] board)
    {
        var found = new List<int>();
        var cells = Window(c).ToHashSet();
        bool Same(int a, int b) => cells.Contains(b) && board[b] > 0 && board[b] < 60 && board[a] % 10 == board[b] % 10;
        // A row line must end within the window's last column (i % max_x + 2 <= local_max_x), so
        // it never wraps into the next row.
        foreach (var i in cells.Where(i => board[i] > 0 && board[i] < 60))
            foreach (var step in new[] { 1, c.max_x })
                if ((step == c.max_x || i % c.max_x + 2 <= c.local_max_x) && Same(i, i + step) && Same(i, i + 2 * step))
                    found.AddRange(new[] { i, i + step, i + 2 * step });
        // Overlapping lines add cells twice (a line of four gives six entries), so duplicates are
        // dropped.
        return found.Distinct().ToList();
    }

    // The board at rest: every window cell filled, nothing moving, each piece showing its colour's sprite.
    static void AssertSettled(sc01_control_class c)
    {
        Assert.False(ControlMouseEvents.isFullLocking());
        foreach (var i in Window(c))
        {
            Assert.NotEqual(0, c.Buf_Index[i]);
            Assert.Equal(0, c.Buf_MoveState[i]);
            // Each plain piece's sprite is named after its code, e.g. "sprite_3" for code 3.
            if (Plain(c, i)) Assert.Equal("sprite_" + c.Buf_Index[i], c.mas_fishka[i].GetComponent<SpriteRenderer>().sprite.name);
        }
    }

    // A tile after one layer is taken: 62 -> 61 -> 60 -> none (0).
    static int Layer(int plitka) => plitka > 60 ? plitka - 1 : 0;

    // G1: level 2 (two screens wide, three high) from the level menu: its board, the banner, the first screen, then input.
    [Fact]
    public void G1_TheLevelMenuStartsALevelOnItsBoard()
    {
        var c = Enter(2, 0);
        PlayerHost.Run("wait 1.5");
        Assert.True(ControlMouseEvents.isFullLocking());
        Assert.Contains("digit_level_begin (0.8, 0, 89) text=\"2\"", PlayerHost.Show("info_begin"));
        PlayerHost.Run("wait 3.5");
        Assert.Equal(2, c.level);
        Assert.Equal(2, ManagerGlobaLFunc.PStrCurThrowScenes.level);
        // Two screens wide and three high: 34 * 33 = 1122 cells, indexed 0 to 1121.
        Assert.Equal((34, 33, 1121), (c.max_x, c.max_y, c.max_index));
        Assert.Equal((0, 16, 0, 10), (c.local_min_x, c.local_max_x, c.local_min_y, c.local_max_y));
        Assert.All(Enumerable.Range(0, c.total), i => Assert.True(c.Buf_Index[i] >= 1 && c.Buf_Index[i] <= 6 || c.Buf_Index[i] >= 60));
        // Cell 35 is row 1, column 1 (34 + 1), drawn at (-4.2, 1.86) with z 185.
        Assert.Contains(PlayerHost.Show(null).Split('\n'), l => l.StartsWith(Piece(c, 35) + " (-4.2, 1.86, 185) sprite="));
        AssertSettled(c);

        // a first move on it: a vertical pair falls away and the column above drops two cells
        var pair = Window(c).First(i => Plain(c, i) && Plain(c, i - c.max_x) && Plain(c, i + c.max_x) && c.Buf_Index[i + c.max_x] == c.Buf_Index[i]);
        var before = (int[])c.Buf_Index.Clone();
        Chain(c, pair, pair + c.max_x);
        PlayerHost.Run("wait 3");
        AssertSettled(c);
        // Walking up from the pair's lower cell: each cell must now hold what was two rows above
        // it, up to the first code that is not plain.
        for (int cell = pair + c.max_x; before[cell - 2 * c.max_x] is > 0 and < 10; cell -= c.max_x) Assert.Equal(before[cell - 2 * c.max_x], c.Buf_Index[cell]);
    }

    // G1: a level left after the camera's first step (sub-level 2 in the save) is continued on the board it had.
    [Fact]
    public void ALevelLeftPartWayResumesOnItsSavedBoard()
    {
        var c = Level(1, 0);
        // Set by hand as the camera's first step would set it, so the exit saves a level left part
        // way.
        ManagerGlobaLFunc.PStrCurThrowScenes.sub_level = 2;
        // Only the cells in use, indices 0 to max_index, are copied; the arrays can be longer.
        var board = c.Buf_Index.Take(c.max_index + 1).ToArray();
        var tiles = c.Buf_Index_plitka.Take(c.max_index + 1).ToArray();
        ManagerGlobaLFunc.Instance.ExitCurrentSceneAndLoadNext("main_menu", false, true);
        PlayerHost.Run("wait 3");
        Assert.Equal("main_menu", SceneManager.GetActiveScene().name);
        // 0 takes the next start the save's way instead of the level menu's.
        ManagerGlobaLFunc.PStrCurThrowScenes.is_level_menu = 0;
        ManagerGlobaLFunc.Instance.ExitCurrentSceneAndLoadNext("scene01", false, true);
        PlayerHost.Run("wait 6");
        c = UnityEngine.Object.FindObjectOfType<sc01_control_class>();
        board[c.start_1] = c.Buf_Index[c.start_1]; // the generator colours the water's two start cells anew at every start
        board[c.start_2] = c.Buf_Index[c.start_2];
        Assert.Equal(board, c.Buf_Index.Take(c.max_index + 1));
        Assert.Equal(tiles, c.Buf_Index_plitka.Take(c.max_index + 1));
        AssertSettled(c);
    }

    // G1: every level's data builds, in chain and in swap style (timer modes 1 and 4): field, route, flowers and timers.
    [Fact]
    public void AllFortyLevelsBuildInBothPlayStyles()
    {
        var c = Level(1, 0);
        var init = c.init_obj.GetComponent<sc01_init_class>();
        foreach (var mode in new[] { 1, 4 })
        {
            ManagerGlobaLFunc.PStrCurThrowScenes.game_mode = mode;
            // Swap style is f_match3 1 for modes 3 and up; it is set by hand because no scene is
            // entered again here.
            c.f_match3 = mode >= 3 ? 1 : 0;
            for (int level = 1; level <= 40; level++)
            {
                c.level = level;
                init.sc01_new_level();
                init.sc01_new_cvetok();
                // Each screen is 17 by 11 cells; 2 by 3 screens give 17 * 2 * 11 * 3 - 1 = 1121.
                int max = 17 * c.num_screens_x * 11 * c.num_screens_y - 1;
                Assert.Equal(max, c.max_index);
                Assert.Equal((0, 0), (c.Buf_Index[c.start_1], c.Buf_Index[c.start_2]));
                Assert.InRange(c.max_sub_level, 1, 319);
                Assert.All(Enumerable.Range(1, c.max_sub_level), s => Assert.InRange(init.camera_direction[s], 1, 4));
                // All ten flower cells hold code 93 once the flowers are built.
                Assert.All(Enumerable.Range(0, 10), k => Assert.Equal(93, c.Buf_Index[c.buf_cvetok_place[k]]));
                Assert.All(Enumerable.Range(0, 10), k => Assert.True(c.buf_cvetok_time[k] > 0, "level " + level + " flower " + k));
                Assert.All(Enumerable.Range(0, max + 1), i => Assert.False(c.f_match3 == 1 && (c.Buf_Index[i] == 68 || c.Buf_Index[i] == 69)));
            }
        }
    }

    // G2: chain mode on level 1: a pair of one colour dragged through and released falls away; the column above drops.
    [Fact]
    public void G2_AChainOfTwoClearsAndThePiecesAboveFall()
    {
        var c = Level(1, 0);
        // A horizontal pair with plain cells above both, so both columns drop one row.
        var pair = Window(c).First(i => Plain(c, i) && Plain(c, i - c.max_x) && c.Buf_Index[i + 1] == c.Buf_Index[i] && Plain(c, i + 1) && Plain(c, i + 1 - c.max_x));
        var before = (int[])c.Buf_Index.Clone();
        var tiles = (int[])c.Buf_Index_plitka.Clone();
        Chain(c, pair, pair + 1);
        PlayerHost.Run("wait 3");
        AssertSettled(c);
        foreach (var cell in new[] { pair, pair + 1 })
        {
            // Each cleared cell holds the piece from the row above, and its tile has lost one
            // layer.
            Assert.Equal(before[cell - c.max_x], c.Buf_Index[cell]);
            Assert.Equal(Layer(tiles[cell]), c.Buf_Index_plitka[cell]);
        }
    }

    // G2: chains of 5, 8, 11 and 14 set off a bomb (two steps round the last piece), lightning (its row and column),
    // dynamite (three steps) and a nuclear blast (four steps); each piece blown up leaves a crash ball of its colour.
    [Theory]
    [InlineData(5, 2, 5)]
    [InlineData(8, 0, 30)]
    [InlineData(11, 3, 5)]
    [InlineData(14, 4, 5)]
    public void LongChainsBlowUpTheAreaRoundTheirLastPiece(int length, int reach, int frames)
    {
        var c = Level(1, 0);
        // Up to eight pieces fit in row 2 ending at column 11; longer chains add (3, 10), (3, 9)
        // and (4, 8), so 11 and 14 end at (4, 8).
        int row = length <= 8 ? length : length - 3;
        var chain = Enumerable.Range(12 - row, row).Select(x => 2 * c.max_x + x)
            .Concat(new[] { 3 * c.max_x + 10, 3 * c.max_x + 9, 4 * c.max_x + 8 }.Take(length - row)).ToArray();
        int last = chain[^1];
        Lay(c, Orange, chain);
        // The cell above the last piece gets colour 4, whose crash ball is checked below as (1, 0,
        // 1).
        Lay(c, 4, last - c.max_x);
        // Reach 0 means row and column; otherwise the cells within that many steps across plus
        // down, e.g. 13 cells for reach 2.
        bool Hit(int i) => reach == 0 ? i / c.max_x == last / c.max_x || i % c.max_x == last % c.max_x
            : Math.Abs(i % c.max_x - last % c.max_x) + Math.Abs(i / c.max_x - last / c.max_x) <= reach;
        // Only plain cells outside the chain are checked; the chain's own cells clear in any case.
        var hit = Window(c).Where(Hit).Where(i => Plain(c, i)).Except(chain).ToList();
        var spared = Window(c).Where(i => !Hit(i) && Plain(c, i)).Except(chain).ToList();
        Chain(c, chain);
        // Read after a few frames, before the refill fills the blown cells again; the lightning
        // needs 30.
        PlayerHost.Run("frames " + frames);
        Assert.All(hit, i => Assert.Equal(0, c.Buf_Index[i]));
        Assert.All(spared, i => Assert.NotEqual(0, c.Buf_Index[i]));
        // Single also proves no second crash ball sits on that cell.
        var purple = UnityEngine.Object.FindObjectsOfType(typeof(SpriteRenderer)).Cast<SpriteRenderer>()
            .Single(r => r.name == "ball_crash(Clone)" && r.transform.position == new Vector3(c.Xpos_kletka[last - c.max_x], c.Ypos_kletka[last - c.max_x], 182f));
        Assert.Equal((1f, 0f, 1f), (purple.color.r, purple.color.g, purple.color.b));
        PlayerHost.Run("wait 3");
        AssertSettled(c);
    }

    // G2: a chain of 11's dynamite breaks a wall of three layers in its reach at once.
    [Fact]
    public void DynamiteBreaksAThreeLayerWallAtOnce()
    {
        var c = Level(1, 0);
        // Eleven pieces ending at (4, 8); the wall at (4, 9) is one step from the last piece,
        // inside the dynamite's three.
        var chain = Enumerable.Range(4, 8).Select(x => 2 * c.max_x + x).Concat(new[] { 3 * c.max_x + 10, 3 * c.max_x + 9, 4 * c.max_x + 8 }).ToArray();
        int wall = 4 * c.max_x + 9;
        Lay(c, Orange, chain);
        // 62 is a tile of three layers (62 -> 61 -> 60 -> none).
        Lay(c, 62, wall);
        Chain(c, chain);
        PlayerHost.Run("frames 5");
        // Five frames allow a single blast, so a 0 here means all three layers went at once.
        Assert.Equal(0, c.Buf_Index[wall]);
    }

    // G3: swap mode on level 1: a drag that lines up three of a colour clears them (their tiles lose a layer) and cascades settle.
    [Fact]
    public void G3_ASwapThatLinesUpThreeClearsThem()
    {
        var c = Level(1, 3);
        // Tries neighbouring plain pieces of different colours until a swap makes exactly three;
        // the test fails only if none does.
        foreach (var a in Window(c).Where(i => Plain(c, i)))
            foreach (var b in new[] { a + 1, a + c.max_x }.Where(b => Window(c).Contains(b) && Plain(c, b) && c.Buf_Index[b] != c.Buf_Index[a]))
            {
                var made = Threes(c, Swapped(c.Buf_Index, a, b));
                // Exactly three, so no four, five or corner bonus changes what clears.
                if (made.Count != 3) continue;
                var tiles = (int[])c.Buf_Index_plitka.Clone();
                PlayerHost.Run("drag " + Piece(c, a) + " " + Piece(c, b));
                PlayerHost.Run("wait 4");
                AssertSettled(c);
                Assert.Empty(Threes(c, c.Buf_Index));
                // At most one layer less, since a cascade can take more.
                Assert.All(made, i => Assert.True(c.Buf_Index_plitka[i] <= Layer(tiles[i])));
                return;
            }
        Assert.Fail("no swap makes three");
    }

    // G3: a swap that lines up nothing swaps back: both pieces keep their colours and cells.
    [Fact]
    public void ASwapThatMatchesNothingSwapsBack()
    {
        var c = Level(1, 3);
        // Columns left of local_max_x, so the right neighbour is still inside the window.
        var a = Unmatched(c, c.local_max_x);
        var before = (int[])c.Buf_Index.Clone();
        PlayerHost.Run("drag " + Piece(c, a) + " " + Piece(c, a + 1));
        PlayerHost.Run("wait 2");
        AssertSettled(c);
        Assert.Equal(before, c.Buf_Index);
        // The piece object is back on its own cell's position at z 185.
        Assert.Equal(new Vector3(c.Xpos_kletka[a], c.Ypos_kletka[a], 185f), c.mas_fishka[a].transform.position);
    }

    // A piece left of column maxColumn whose swap with its right neighbour lines up nothing.
    static int Unmatched(sc01_control_class c, int maxColumn) => Window(c).First(i => i % c.max_x < maxColumn && Plain(c, i) && Plain(c, i + 1)
        && c.Buf_Index[i] != c.Buf_Index[i + 1] && Threes(c, Swapped(c.Buf_Index, i, i + 1)).Count == 0);

    static int[] Swapped(int[] board, int a, int b)
    {
        var copy = (int[])board.Clone();
        (copy[a], copy[b]) = (copy[b], copy[a]);
        return copy;
    }

    // G3: four in a row make a bomb, five a multicolour piece, a corner of 3 and 3 lightning, each on the swapped cell
    // (the other pieces fly into it).
    [Theory]
    [InlineData("four", 40 + Orange, 1, "bomb_orange_")]
    [InlineData("five", 59, 6, "multicolor_")]
    [InlineData("corner", 50 + Orange, 2, "molnii_orange_")]
    public void ShapesMakeTheirBonusOnTheSwappedCell(string shape, int code, int bomb, string sprite)
    {
        var c = Level(1, 3);
        // s is row 3, column 5; up is one row up on the board.
        int s = 3 * c.max_x + 5, up = -c.max_x;
        // The last cell laid is the one dragged into s: from above for four and five, from below
        // for the corner, which then has rows and columns of three through s.
        var laid = shape == "four" ? new[] { s - 2, s - 1, s + 1, s + up } : shape == "five" ? new[] { s - 2, s - 1, s + 1, s + 2, s + up }
            : new[] { s + up, s + 2 * up, s + 1, s + 2, s - up };
        Lay(c, Orange, laid);
        PlayerHost.Run("drag " + Piece(c, s) + " " + Piece(c, laid[^1]));
        PlayerHost.Run("wait 4");
        // 40 + colour is a bomb, 59 the multicolour piece and 50 + colour the lightning, each with
        // its f_bomb value.
        Assert.Equal(code, c.Buf_Index[s]);
        Assert.Equal(bomb, c.mas_fishka[s].GetComponent<sc01_fishka_class>().f_bomb);
        Assert.StartsWith(sprite, c.mas_fishka[s].GetComponent<SpriteRenderer>().sprite.name);
        AssertSettled(c);
    }

    // G3: click a piece, then the piece above it: they swap (here making three, which clear).
    [Fact]
    public void ClickThenClickTheNeighbourAboveSwaps()
    {
        var c = Level(1, 3);
        int row = 3 * c.max_x;
        // Oranges at row 3 columns 3-4 and row 2 column 5; swapping (3, 5) with the cell above
        // brings that orange down into a line of three.
        Lay(c, Orange, row + 3, row + 4, row - c.max_x + 5);
        PlayerHost.Run("click " + Piece(c, row + 5));
        PlayerHost.Run("click " + Piece(c, row - c.max_x + 5));
        PlayerHost.Run("wait 3");
        // Refills never draw colour 7 outside expert mode, so no orange left means the three
        // cleared.
        Assert.All(new[] { row + 3, row + 4, row + 5 }, i => Assert.NotEqual(Orange, c.Buf_Index[i]));
        AssertSettled(c);
    }

    // G3: a bomb in a line of three goes off; a multicolour piece in its blast then takes the bomb's colour off the board.
    [Fact]
    public void ABombThatSetsOffAMulticolourPassesOnItsColour()
    {
        var c = Level(1, 3);
        // far is row 1 column 12, away from the swap, so only the multicolour's colour clear
        // removes that orange.
        int row = 3 * c.max_x, far = c.max_x + 12;
        Lay(c, Orange, row + 3, row + 4, far);
        // Code and f_bomb are set together as a made bomb carries them; AssertSettled checks
        // sprites of plain cells only.
        c.Buf_Index[row - c.max_x + 5] = 40 + Orange;
        c.mas_fishka[row - c.max_x + 5].GetComponent<sc01_fishka_class>().f_bomb = 1;
        c.Buf_Index[row + 7] = 59;
        c.mas_fishka[row + 7].GetComponent<sc01_fishka_class>().f_bomb = 6;
        // Dragging the bomb from row 2 into (3, 5) lines it up with the two oranges at columns 3
        // and 4.
        PlayerHost.Run("drag " + Piece(c, row - c.max_x + 5) + " " + Piece(c, row + 5));
        PlayerHost.Run("wait 5");
        Assert.NotEqual(Orange, c.Buf_Index[far]);
        AssertSettled(c);
    }

    // G3 on a board two screens wide: three of a colour reaching past the window's right edge are no line; a swap
    // elsewhere that matches nothing swaps back and leaves them.
    [Fact]
    public void ALineReachingPastTheWindowIsNoMatch()
    {
        var c = Level(2, 3);
        // edge is the window's last column but one, so edge + 2 lies one column past the window.
        int edge = Window(c).First(i => i % c.max_x == c.local_max_x - 1 && Plain(c, i) && Plain(c, i + 1) && Plain(c, i + 2));
        Lay(c, Orange, edge, edge + 1, edge + 2);
        // A column under 10 keeps the swap away from the oranges at the right edge.
        var a = Unmatched(c, 10);
        PlayerHost.Run("drag " + Piece(c, a) + " " + Piece(c, a + 1));
        PlayerHost.Run("wait 3");
        // Only two of the three oranges are inside the window, so they stay.
        Assert.All(new[] { edge, edge + 1, edge + 2 }, i => Assert.Equal(Orange, c.Buf_Index[i]));
        AssertSettled(c);
    }

    // The next level (as a won level changes it): the old board's objects go, its fog too.
    [Fact]
    public void TheNextLevelTakesTheOldBoardAway()
    {
        var c = Level(1, 0);
        // Objects of cell 20 from the old board; Unity's == null is true for a destroyed object.
        var old = new[] { c.mas_fishka[20], c.mas_plitka[20], c.mas_tuman[20] };
        PlayerHost.Run("send sc01_control change_level");
        PlayerHost.Run("wait 3");
        Assert.All(old, o => Assert.True(o == null));
        // The fog slot holds a new object of the next level's board.
        Assert.False(c.mas_tuman[20] == null);
    }
}
