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
    static sc01_control_class Level(int level, int gameMode)
    {
        PlayerHost.Start(Path.Combine(Path.GetTempPath(), "m3-tests-" + Guid.NewGuid().ToString("N")));
        PlayerHost.Run("wait 5");
        ManagerGlobaLFunc.Instance.OpenPlayer("m3");
        ManagerGlobaLFunc.PStrCurThrowScenes.is_level_menu = level;
        ManagerGlobaLFunc.PStrCurThrowScenes.game_mode = gameMode;
        ManagerGlobaLFunc.Instance.ExitCurrentSceneAndLoadNext("scene01", false, true);
        PlayerHost.Run("wait 6");
        Assert.Equal("scene01", SceneManager.GetActiveScene().name);
        Assert.False(ControlMouseEvents.isFullLocking());
        return UnityEngine.Object.FindObjectOfType<sc01_control_class>();
    }

    static string Piece(sc01_control_class c, int cell) => c.mas_fishka[cell].name;

    static IEnumerable<int> Window(sc01_control_class c) =>
        from y in Enumerable.Range(c.local_min_y, c.local_max_y - c.local_min_y + 1)
        from x in Enumerable.Range(c.local_min_x, c.local_max_x - c.local_min_x + 1)
        select y * c.max_x + x;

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
        foreach (var i in cells.Where(i => board[i] > 0 && board[i] < 60))
            foreach (var step in new[] { 1, c.max_x })
                if ((step == c.max_x || i % c.max_x + 2 <= c.local_max_x) && Same(i, i + step) && Same(i, i + 2 * step))
                    found.AddRange(new[] { i, i + step, i + 2 * step });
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
            if (Plain(c, i)) Assert.Equal("sprite_" + c.Buf_Index[i], c.mas_fishka[i].GetComponent<SpriteRenderer>().sprite.name);
        }
    }

    static int Layer(int plitka) => plitka == 60 ? 0 : plitka > 60 ? plitka - 1 : 0;

    // G1: level 2 (two screens wide, three high) from the level menu: its board, the banner, the first screen, then input.
    [Fact]
    public void G1_TheLevelMenuStartsALevelOnItsBoard()
    {
        var c = Level(2, 0);
        Assert.Equal(2, c.level);
        Assert.Equal(2, ManagerGlobaLFunc.PStrCurThrowScenes.level);
        Assert.Equal("2", GameObject.Find("digit_level_begin") == null ? c.digit_level_begin.GetComponent<TextMesh>().text : "");
        Assert.Equal((34, 33, 1121), (c.max_x, c.max_y, c.max_index));
        Assert.Equal((0, 16, 0, 10), (c.local_min_x, c.local_max_x, c.local_min_y, c.local_max_y));
        Assert.All(Enumerable.Range(0, c.total), i => Assert.True(c.Buf_Index[i] >= 1 && c.Buf_Index[i] <= 6 || c.Buf_Index[i] >= 60));
        Assert.Contains(PlayerHost.Show(null).Split('\n'), l => l.StartsWith(Piece(c, 35) + " (-4.2, 1.86, 185) sprite="));
        AssertSettled(c);

        // a first move on it: a vertical pair falls away and the column above drops one cell
        var pair = Window(c).First(i => i >= 2 * c.max_x && Plain(c, i) && c.Buf_Index[i + c.max_x] == c.Buf_Index[i]
            && Enumerable.Range(1, i / c.max_x).All(r => Plain(c, i - r * c.max_x) || i - r * c.max_x < c.max_x));
        var before = (int[])c.Buf_Index.Clone();
        Chain(c, pair, pair + c.max_x);
        PlayerHost.Run("wait 3");
        AssertSettled(c);
        for (int cell = pair + c.max_x; cell >= 2 * c.max_x; cell -= c.max_x) Assert.Equal(before[cell - 2 * c.max_x], c.Buf_Index[cell]);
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
            c.f_match3 = mode >= 3 ? 1 : 0;
            for (int level = 1; level <= 40; level++)
            {
                c.level = level;
                init.sc01_new_level();
                init.sc01_new_cvetok();
                int max = 17 * c.num_screens_x * 11 * c.num_screens_y - 1;
                Assert.Equal(max, c.max_index);
                Assert.InRange(c.start_1, 0, max);
                Assert.InRange(c.max_sub_level, 1, 319);
                Assert.All(Enumerable.Range(1, c.max_sub_level), s => Assert.InRange(init.camera_direction[s], 1, 4));
                Assert.All(Enumerable.Range(0, 10), k => Assert.InRange(c.buf_cvetok_place[k], 0, max));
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
        var pair = Window(c).First(i => Plain(c, i) && Plain(c, i - c.max_x) && c.Buf_Index[i + 1] == c.Buf_Index[i] && Plain(c, i + 1) && Plain(c, i + 1 - c.max_x));
        var before = (int[])c.Buf_Index.Clone();
        var tiles = (int[])c.Buf_Index_plitka.Clone();
        Chain(c, pair, pair + 1);
        PlayerHost.Run("wait 3");
        AssertSettled(c);
        foreach (var cell in new[] { pair, pair + 1 })
        {
            Assert.Equal(before[cell - c.max_x], c.Buf_Index[cell]);
            Assert.Equal(Layer(tiles[cell]), c.Buf_Index_plitka[cell]);
        }
    }

    // G2: a chain of 5 sets off the bomb at its last piece: the pieces within two steps (a diamond) go with it.
    [Fact]
    public void AChainOfFiveBlowsUpTheDiamondAroundItsLastPiece()
    {
        var c = Level(1, 0);
        int row = 2 * c.max_x;
        int[] chain = { row + 3, row + 4, row + 5, row + 6, row + 7 };
        Lay(c, Orange, chain);
        int last = chain[^1];
        var diamond = Window(c).Where(i => Math.Abs(i % c.max_x - last % c.max_x) + Math.Abs(i / c.max_x - last / c.max_x) <= 2).ToList();
        var plain = diamond.Where(i => Plain(c, i)).ToList();
        Chain(c, chain);
        PlayerHost.Run("frames 5");
        Assert.All(plain, i => Assert.Equal(0, c.Buf_Index[i]));
        Assert.All(Window(c).Except(diamond).Except(chain).Where(i => c.Buf_Index[i] < 10), i => Assert.NotEqual(0, c.Buf_Index[i]));
        PlayerHost.Run("wait 3");
        AssertSettled(c);
    }

    // G3: swap mode on level 1: a drag that lines up three of a colour clears them (their tiles lose a layer) and cascades settle.
    [Fact]
    public void G3_ASwapThatLinesUpThreeClearsThem()
    {
        var c = Level(1, 3);
        foreach (var a in Window(c).Where(i => Plain(c, i)))
            foreach (var b in new[] { a + 1, a + c.max_x }.Where(b => Window(c).Contains(b) && Plain(c, b) && c.Buf_Index[b] != c.Buf_Index[a]))
            {
                var board = (int[])c.Buf_Index.Clone();
                (board[a], board[b]) = (board[b], board[a]);
                var made = Threes(c, board);
                if (made.Count != 3) continue;
                var tiles = (int[])c.Buf_Index_plitka.Clone();
                PlayerHost.Run("drag " + Piece(c, a) + " " + Piece(c, b));
                PlayerHost.Run("wait 4");
                AssertSettled(c);
                Assert.Empty(Threes(c, c.Buf_Index));
                Assert.All(made, i => Assert.Equal(Layer(tiles[i]), c.Buf_Index_plitka[i]));
                return;
            }
        Assert.Fail("no swap makes three");
    }

    // G3: a swap that lines up nothing swaps back: both pieces keep their colours and cells.
    [Fact]
    public void ASwapThatMatchesNothingSwapsBack()
    {
        var c = Level(1, 3);
        var a = Window(c).First(i => Plain(c, i) && Plain(c, i + 1) && c.Buf_Index[i] != c.Buf_Index[i + 1]
            && Threes(c, Swapped(c.Buf_Index, i, i + 1)).Count == 0);
        var before = (int[])c.Buf_Index.Clone();
        PlayerHost.Run("drag " + Piece(c, a) + " " + Piece(c, a + 1));
        PlayerHost.Run("wait 2");
        AssertSettled(c);
        Assert.Equal(before, c.Buf_Index);
        Assert.Equal(new Vector3(c.Xpos_kletka[a], c.Ypos_kletka[a], 185f), c.mas_fishka[a].transform.position);
    }

    static int[] Swapped(int[] board, int a, int b)
    {
        var copy = (int[])board.Clone();
        (copy[a], copy[b]) = (copy[b], copy[a]);
        return copy;
    }

    // G3: four in a row make a bomb on the swapped cell; the other three fly into it.
    [Fact]
    public void FourInARowMakeABombOnTheSwappedCell()
    {
        var c = Level(1, 3);
        int row = 3 * c.max_x;
        Lay(c, Orange, row + 3, row + 4, row + 6, row - c.max_x + 5);
        PlayerHost.Run("drag " + Piece(c, row + 5) + " " + Piece(c, row - c.max_x + 5));
        PlayerHost.Run("wait 4");
        Assert.Equal(40 + Orange, c.Buf_Index[row + 5]);
        Assert.Equal(1, c.mas_fishka[row + 5].GetComponent<sc01_fishka_class>().f_bomb);
        Assert.StartsWith("bomb_orange_", c.mas_fishka[row + 5].GetComponent<SpriteRenderer>().sprite.name);
        AssertSettled(c);
    }

    // G3: click a piece, then the piece above it: they swap (here making three, which clear).
    [Fact]
    public void ClickThenClickTheNeighbourAboveSwaps()
    {
        var c = Level(1, 3);
        int row = 3 * c.max_x;
        Lay(c, Orange, row + 3, row + 4, row - c.max_x + 5);
        PlayerHost.Run("click " + Piece(c, row + 5));
        PlayerHost.Run("click " + Piece(c, row - c.max_x + 5));
        PlayerHost.Run("wait 3");
        Assert.All(new[] { row + 3, row + 4, row + 5 }, i => Assert.NotEqual(Orange, c.Buf_Index[i]));
        AssertSettled(c);
    }
}
