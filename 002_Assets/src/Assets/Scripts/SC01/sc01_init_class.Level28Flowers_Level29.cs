public partial class sc01_init_class : UnityEngine.MonoBehaviour
{
    public void sc01_init_cvetok_28() // Расстановка цветочков
    {
        pos1 = 888;
        pos2 = 2730;
        pos3 = 3546;
        pos4 = 3293;
        pos5 = 2337;
        pos6 = 1106;
        pos7 = 1066;
        pos8 = 2156;
        pos9 = 3316;
        pos10 = 2309;
        delta = 68;

        for (int j = 1; j <= 10; j++)
        {
            switch (j)
            {
                case 1: pos = pos1; break;
                case 2: pos = pos2; break;
                case 3: pos = pos3; break;
                case 4: pos = pos4; break;
                case 5: pos = pos5; break;
                case 6: pos = pos6; break;
                case 7: pos = pos7; break;
                case 8: pos = pos8; break;
                case 9: pos = pos9; break;
                case 10: pos = pos10; break;
            }

            Pcntr.Buf_Index[pos] = 93;
            Pcntr.Buf_Index[pos + 1] = 93;
            Pcntr.Buf_Index[pos + delta] = 93;
            Pcntr.Buf_Index[pos + delta + 1] = 93;

            // Cell coordinates are those of pos, the block's top-left cell. Adding half of Sdvig
            // to x and subtracting it from y moves the object right and down toward the middle of
            // the 2x2 block. z is fixed at 184.
            Pcntr.mas_cvetok_pole[j - 1].transform.position = new UnityEngine.Vector3(Pcntr.Xpos_kletka[pos] + Pcntr.Sdvig / 2f,
                                                                                      Pcntr.Ypos_kletka[pos] - Pcntr.Sdvig / 2f,
                                                                                      184.0f);
            // Slots 0..11 hold the twelve cells around the 2x2 block: two to the left, four above,
            // two to the right and four below. For pos 888 and delta 68 they are 887, 819, 820,
            // 821, 822, 890, 958, 1026, 1025, 1023, 1024, 955. Slots 8 to 10 do not list the
            // bottom row left to right. Flat indices wrap at row ends, so a block in the first or
            // last column would take ring cells from the next row.
            Pcntr.buf_cvetok_board[j - 1, 0] = pos - 1;
            Pcntr.buf_cvetok_board[j - 1, 1] = pos - 1 - delta;
            Pcntr.buf_cvetok_board[j - 1, 2] = pos - delta;
            Pcntr.buf_cvetok_board[j - 1, 3] = pos - delta + 1;
            Pcntr.buf_cvetok_board[j - 1, 4] = pos - delta + 2;
            Pcntr.buf_cvetok_board[j - 1, 5] = pos + 2;
            Pcntr.buf_cvetok_board[j - 1, 6] = pos + 2 + delta;
            Pcntr.buf_cvetok_board[j - 1, 7] = pos + 2 + 2 * delta;
            Pcntr.buf_cvetok_board[j - 1, 8] = pos + 1 + 2 * delta;
            Pcntr.buf_cvetok_board[j - 1, 9] = pos - 1 + 2 * delta;
            Pcntr.buf_cvetok_board[j - 1, 10] = pos + 2 * delta;
            Pcntr.buf_cvetok_board[j - 1, 11] = pos - 1 + delta;
        }

        // Holds each flower's top-left cell in the same 0..9 order as buf_cvetok_board and
        // buf_cvetok_time.
        Pcntr.buf_cvetok_place[0] = pos1;
        Pcntr.buf_cvetok_place[1] = pos2;
        Pcntr.buf_cvetok_place[2] = pos3;
        Pcntr.buf_cvetok_place[3] = pos4;
        Pcntr.buf_cvetok_place[4] = pos5;
        Pcntr.buf_cvetok_place[5] = pos6;
        Pcntr.buf_cvetok_place[6] = pos7;
        Pcntr.buf_cvetok_place[7] = pos8;
        Pcntr.buf_cvetok_place[8] = pos9;
        Pcntr.buf_cvetok_place[9] = pos10;

        // game_mode 0 sets every flower's buf_cvetok_time entry to 0. Any other mode takes one of
        // two fixed ten-value tables, chosen by f_match3.
        if (ManagerGlobaLFunc.PStrCurThrowScenes.game_mode == 0)
        {
            for (int j = 0; j <= 9; j++)
            {
                Pcntr.buf_cvetok_time[j] = 0;
            }
        }
        else
        {
            // Only an f_match3 of exactly 0 selects this first table. Every other value selects
            // the second table, and each of its entries is larger than the matching one here.
            if (Pcntr.f_match3 == 0)
            {
                Pcntr.buf_cvetok_time[0] = 20;
                Pcntr.buf_cvetok_time[1] = 20;
                Pcntr.buf_cvetok_time[2] = 20;
                Pcntr.buf_cvetok_time[3] = 30;
                Pcntr.buf_cvetok_time[4] = 30;
                Pcntr.buf_cvetok_time[5] = 20;
                Pcntr.buf_cvetok_time[6] = 20;
                Pcntr.buf_cvetok_time[7] = 20;
                Pcntr.buf_cvetok_time[8] = 40;
                Pcntr.buf_cvetok_time[9] = 50;
            }
            else
            {
                Pcntr.buf_cvetok_time[0] = 30;
                Pcntr.buf_cvetok_time[1] = 30;
                Pcntr.buf_cvetok_time[2] = 40;
                Pcntr.buf_cvetok_time[3] = 50;
                Pcntr.buf_cvetok_time[4] = 50;
                Pcntr.buf_cvetok_time[5] = 40;
                Pcntr.buf_cvetok_time[6] = 40;
                Pcntr.buf_cvetok_time[7] = 35;
                Pcntr.buf_cvetok_time[8] = 80;
                Pcntr.buf_cvetok_time[9] = 99;
            }
        }

        // Расстановка сундучка
        pos = 63;

        // The chest block starts at cell 63 and covers four columns by three rows: 63-66, 131-134
        // and 199-202. All of them are marked 93, like the flower footprints.
        Pcntr.Buf_Index[pos] = 93;
        Pcntr.Buf_Index[pos + 1] = 93;
        Pcntr.Buf_Index[pos + 2] = 93;
        Pcntr.Buf_Index[pos + 3] = 93;
        Pcntr.Buf_Index[pos + delta] = 93;
        Pcntr.Buf_Index[pos + delta + 1] = 93;
        Pcntr.Buf_Index[pos + delta + 2] = 93;
        Pcntr.Buf_Index[pos + delta + 3] = 93;
        Pcntr.Buf_Index[pos + 2 * delta] = 93;
        Pcntr.Buf_Index[pos + 2 * delta + 1] = 93;
        Pcntr.Buf_Index[pos + 2 * delta + 2] = 93;
        Pcntr.Buf_Index[pos + 2 * delta + 3] = 93;

        // Moves pos to the middle of the three rows, so 63 becomes 131. The chest's y then comes
        // from that row with no offset.
        pos = pos + delta;

        // x comes from the second of the four columns plus half of Sdvig, the same half-step used
        // for the flowers. With pos 131 the x value is read from cell 132.
        Pcntr.sunduk.transform.position = new UnityEngine.Vector3(Pcntr.Xpos_kletka[pos + 1] + Pcntr.Sdvig / 2f,
                                                                      Pcntr.Ypos_kletka[pos],
                                                                      184.0f);
    }

    /// <summary>
    /// Builds level 29's board as rows of 17 cells, indexed y*17+x, for indices 0..2804 (rows
    /// 0..164). Every cell is first filled with 92, then long runs of writes shape Buf_Index,
    /// followed by Buf_Index_plitka bands, object placement and level limits. Many later loops or
    /// single writes overwrite cells that an earlier loop set, so reordering blocks changes the
    /// board. It uses the class fields i, x, y and delta as loop variables and leaves delta at 17.
    /// </summary>
    public void sc01_init_level_29()
    {
        Pcntr.num_screens_x = 1;
        Pcntr.num_screens_y = 15;
        Pcntr.num_random_colors = 7;

        // start_1 and start_2 are cells 18 and 19, which are row 1, columns 1 and 2. Their
        // Buf_Index_plitka entries are set to 0 right after the fill.
        Pcntr.start_1 = 18;
        Pcntr.start_2 = 19;
        Pcntr.nachalo_direction = 3;

        // There are 17 cells per row, but the row loops below only set columns 1 to 15. Columns 0
        // and 16 of each row keep 92 unless a later write reaches them.
        delta = 17;

        // The upper bound 2804 is the same value written to max_index at the end, so the two must
        // change together. 2804 is 164*17+16, the last cell of row 164.
        for (i = 0; i <= 2804; i++)
        {
            Pcntr.Buf_Index[i] = 92;
            Pcntr.Buf_Index_plitka[i] = 60; // Пусто - можно ставить атрибуты
        }

        // The fill just set these two start cells to 60 in the plitka layer. This clears them to
        // 0.
        Pcntr.Buf_Index_plitka[18] = 0;
        Pcntr.Buf_Index_plitka[19] = 0;

        // i = y*delta + x, so y 1 and x 1 give cell 18. Rows 1..56, columns 1..15 all become 0.
        for (y = 1; y <= 56; y++)
        {
            for (x = 1; x <= 15; x++)
            {
                i = y * delta + x;
                Pcntr.Buf_Index[i] = 0;
            }
        }

        // A step of delta+1 (18) moves one row down and one column right. This diagonal covers 62,
        // 80, 98 and 116, from row 3 column 11 to row 6 column 14. The next two loops start one
        // column further right each, widening the line.
        for (i = 62; i <= 116; i = i + delta + 1)
        {
            Pcntr.Buf_Index[i] = 92;
        }

        for (i = 63; i <= 117; i = i + delta + 1)
        {
            Pcntr.Buf_Index[i] = 92;
        }
        
        for (i = 64; i <= 100; i = i + delta + 1)
        {
            Pcntr.Buf_Index[i] = 92;
        }

        // A step of delta-1 (16) moves one row down and one column left. The line runs from 128
        // (row 7, column 9) to 256 (row 15, column 1).
        for (i = 128; i <= 256; i = i + delta - 1)
        {
            Pcntr.Buf_Index[i] = 92;
        }

        for (i = 129; i <= 257; i = i + delta - 1)
        {
            Pcntr.Buf_Index[i] = 92;
        }

        for (i = 130; i <= 258; i = i + delta - 1)
        {
            Pcntr.Buf_Index[i] = 92;
        }

        for (i = 273; i <= 435; i = i + delta + 1)
        {
            Pcntr.Buf_Index[i] = 92;
        }

        for (i = 274; i <= 436; i = i + delta + 1)
        {
            Pcntr.Buf_Index[i] = 92;
        }
        
        for (i = 275; i <= 437; i = i + delta + 1)
        {
            Pcntr.Buf_Index[i] = 92;
        }

        // Sets back to 0 six cells in rows 19 and 20 that the 273/274/275 diagonals just marked
        // 92. These writes must stay after those loops.
        Pcntr.Buf_Index[327] = 0;
        Pcntr.Buf_Index[328] = 0;
        Pcntr.Buf_Index[329] = 0;
        Pcntr.Buf_Index[345] = 0;
        Pcntr.Buf_Index[346] = 0;
        Pcntr.Buf_Index[347] = 0;

        for (i = 336; i <= 384; i = i + delta - 1)
        {
            Pcntr.Buf_Index[i] = 92;
        }

        for (i = 337; i <= 385; i = i + delta - 1)
        {
            Pcntr.Buf_Index[i] = 92;
        }
        //для 3-го окошка
        for (i = 338; i <= 386; i = i + delta - 1)
        {
            Pcntr.Buf_Index[i] = 92;
        }

        // A +1 step fills a run within one row. 232..236 is row 13, columns 11..15.
        for (i = 232; i <= 236; i++)
        {
            Pcntr.Buf_Index[i] = 92;
        }

        for (i = 249; i <= 253; i++)
        {
            Pcntr.Buf_Index[i] = 92;
        }

        for (i = 486; i <= 491; i++)
        {
            Pcntr.Buf_Index[i] = 92;
        }

        for (i = 503; i <= 508; i++)
        {
            Pcntr.Buf_Index[i] = 92;
        }

        for (i = 528; i <= 535; i++)
        {
            Pcntr.Buf_Index[i] = 92;
        }

        for (i = 545; i <= 552; i++)
        {
            Pcntr.Buf_Index[i] = 92;
        }

        for (i = 596; i <= 610; i++)
        {
            Pcntr.Buf_Index[i] = 92;
        }

        // A step of delta moves straight down one column. 412..480 is column 4, rows 24 to 28.
        for (i = 412; i <= 480; i = i + delta)
        {
            Pcntr.Buf_Index[i] = 92;
        }

        for (i = 413; i <= 481; i = i + delta)
        {
            Pcntr.Buf_Index[i] = 92;
        }

        // Clears 602..604, which the 596..610 run just set to 92. Further down the same three
        // cells are set to 69, and that later value is the one that remains.
        Pcntr.Buf_Index[602] = 0;
        Pcntr.Buf_Index[603] = 0;
        Pcntr.Buf_Index[604] = 0;

        // A step of 2 marks every other cell. 648..660 is row 38, even columns 2 to 14. The next
        // loop does the same in row 39, starting at 665.
        for (i = 648; i <= 660; i = i + 2)
        {
            Pcntr.Buf_Index[i] = 92;
        }

        for (i = 665; i <= 677; i = i + 2)
        {
            Pcntr.Buf_Index[i] = 92;
        }

        for (i = 700; i <= 710; i = i + 2)
        {
            Pcntr.Buf_Index[i] = 92;
        }

        for (i = 717; i <= 727; i = i + 2)
        {
            Pcntr.Buf_Index[i] = 92;
        }

        // 766 and 767 start in neighbouring columns of row 45. Together these two loops mark
        // columns 1 to 14 of that row.
        for (i = 766; i <= 778; i = i + 2)
        {
            Pcntr.Buf_Index[i] = 92;
        }
        
        for (i = 767; i <= 779; i = i + 2)
        {
            Pcntr.Buf_Index[i] = 92;
        }

        // This loop and the next four mark columns 3, 6, 9, 12 and 15, each from row 48 to row 53.
        for (i = 819; i <= 904; i = i + delta)
        {
            Pcntr.Buf_Index[i] = 92;
        }

        for (i = 822; i <= 907; i = i + delta)
        {
            Pcntr.Buf_Index[i] = 92;
        }

        for (i = 825; i <= 910; i = i + delta)
        {
            Pcntr.Buf_Index[i] = 92;
        }

        for (i = 828; i <= 913; i = i + delta)
        {
            Pcntr.Buf_Index[i] = 92;
        }

        for (i = 831; i <= 916; i = i + delta)
        {
            Pcntr.Buf_Index[i] = 92;
        }

        // Sets the flat range 929..984 to 0. It runs from row 54 column 11 to row 57 column 15, so
        // it also covers columns 0 and 16 of rows 55 to 57.
        for (i = 929; i <= 984; i++)
        {
            Pcntr.Buf_Index[i] = 0;
        }

        for (i = 999; i <= 1001; i++)
        {
            Pcntr.Buf_Index[i] = 0;
        }

        // Diagonal runs of 0 going one row down and one column left, from 1016 (row 59, column 13)
        // to 1208 (row 71, column 1). The delta+1 runs after these slant the other way, from row
        // 72 to row 81.
        for (i = 1016; i <= 1208; i = i + (delta - 1))
        {
            Pcntr.Buf_Index[i] = 0;
        }

        for (i = 1017; i <= 1209; i = i + (delta - 1))
        {
            Pcntr.Buf_Index[i] = 0;
        }

        for (i = 1018; i <= 1210; i = i + (delta - 1))
        {
            Pcntr.Buf_Index[i] = 0;
        }

        for (i = 1035; i <= 1211; i = i + (delta - 1))
        {
            Pcntr.Buf_Index[i] = 0;
        }

        for (i = 1226; i <= 1388; i = i + (delta + 1))
        {
            Pcntr.Buf_Index[i] = 0;
        }

        for (i = 1227; i <= 1389; i = i + (delta + 1))
        {
            Pcntr.Buf_Index[i] = 0;
        }

        for (i = 1228; i <= 1390; i = i + (delta + 1))
        {
            Pcntr.Buf_Index[i] = 0;
        }

        for (i = 1229; i <= 1391; i = i + (delta + 1))
        {
            Pcntr.Buf_Index[i] = 0;
        }

        // Rows 82..163, columns 1..15 become 0. Every earlier run ends by row 81, and the loops
        // that follow mark 92 shapes inside this area.
        for (y = 82; y <= 163; y++)
        {
            for (x = 1; x <= 15; x++)
            {
                i = y * delta + x;
                Pcntr.Buf_Index[i] = 0;
            }
        }

        // Marks a 3x5 block: columns 2..4 of rows 85..89. Its first cell is 85*17+2 = 1447.
        for (y = 85; y <= 89; y++)
        {
            for (x = 2; x <= 4; x++)
            {
                i = y * delta + x;
                Pcntr.Buf_Index[i] = 92;
            }
        }
        for (y = 93; y <= 97; y++)
        {
            for (x = 2; x <= 4; x++)
            {
                i = y * delta + x;
                Pcntr.Buf_Index[i] = 92;
            }
        }

        for (i = 1455; i <= 1519; i = i + (delta - 1))
        {
            Pcntr.Buf_Index[i] = 92;
        }

        for (i = 1456; i <= 1520; i = i + (delta - 1))
        {
            Pcntr.Buf_Index[i] = 92;
        }

        for (i = 1587; i <= 1659; i = i + (delta + 1))
        {
            Pcntr.Buf_Index[i] = 92;
        }

        for (i = 1588; i <= 1660; i = i + (delta + 1))
        {
            Pcntr.Buf_Index[i] = 92;
        }

        for (i = 1458; i <= 1526; i = i + delta)
        {
            Pcntr.Buf_Index[i] = 92;
        }

        for (i = 1459; i <= 1527; i = i + delta)
        {
            Pcntr.Buf_Index[i] = 92;
        }

        for (i = 1594; i <= 1662; i = i + delta)
        {
            Pcntr.Buf_Index[i] = 92;
        }

        for (i = 1595; i <= 1663; i = i + delta)
        {
            Pcntr.Buf_Index[i] = 92;
        }

        // Marks column 8 from 1725 (row 101) to 1793 (row 105).
        for (i = 1725; i <= 1793; i = i + delta)
        {
            Pcntr.Buf_Index[i] = 92;
        }

        for (i = 1763; i <= 1865; i = i + delta)
        {
            Pcntr.Buf_Index[i] = 92;
        }

        for (i = 1925; i <= 2010; i = i + delta)
        {
            Pcntr.Buf_Index[i] = 92;
        }

        for (i = 1963; i <= 2082; i = i + delta)
        {
            Pcntr.Buf_Index[i] = 92;
        }

        for (i = 2096; i <= 2147; i = i + delta)
        {
            Pcntr.Buf_Index[i] = 92;
        }

        for (i = 2256; i <= 2324; i = i + delta)
        {
            Pcntr.Buf_Index[i] = 92;
        }

        // Marks row 101, columns 1..15. The next two writes clear columns 6 and 7 (1723, 1724),
        // and those two cells are later set to 69.
        for (i = 1718; i <= 1732; i = i + 1)
        {
            Pcntr.Buf_Index[i] = 92;
        }

        Pcntr.Buf_Index[1723] = 0;
        Pcntr.Buf_Index[1724] = 0;

        for (i = 1788; i <= 1793; i = i + 1)
        {
            Pcntr.Buf_Index[i] = 92;
        }

        for (i = 1854; i <= 1865; i = i + 1)
        {
            Pcntr.Buf_Index[i] = 92;
        }

        for (i = 1925; i <= 1936; i = i + 1)
        {
            Pcntr.Buf_Index[i] = 92;
        }

        for (i = 2014; i <= 2020; i = i + 1)
        {
            Pcntr.Buf_Index[i] = 92;
        }

        for (i = 2075; i <= 2082; i = i + 1)
        {
            Pcntr.Buf_Index[i] = 92;
        }

        for (i = 2313; i <= 2323; i = i + 1)
        {
            Pcntr.Buf_Index[i] = 92;
        }

        for (i = 2436; i <= 2446; i = i + 1)
        {
            Pcntr.Buf_Index[i] = 92;
        }

        for (i = 2551; i <= 2561; i = i + 1)
        {
            Pcntr.Buf_Index[i] = 92;
        }

        // Marks columns 2..4 of rows 123..127. The loop over columns 1..4 of the same rows runs
        // after this and after the f_match3 branch, so these cells end at 0.
        for (y = 123; y <= 127; y++)
        {
            for (x = 2; x <= 4; x++)
            {
                i = y * delta + x;
                Pcntr.Buf_Index[i] = 92;
            }
        }

        for (i = 2135; i <= 2247; i = i + (delta - 1))
        {
            Pcntr.Buf_Index[i] = 92;
        }

        for (i = 2152; i <= 2248; i = i + (delta - 1))
        {
            Pcntr.Buf_Index[i] = 92;
        }

        for (i = 2169; i <= 2249; i = i + (delta - 1))
        {
            Pcntr.Buf_Index[i] = 92;
        }

        for (i = 2336; i <= 2432; i = i + (delta - 1))
        {
            Pcntr.Buf_Index[i] = 92;
        }

        for (i = 2565; i <= 2645; i = i + (delta - 1))
        {
            Pcntr.Buf_Index[i] = 92;
        }

        for (i = 2432; i <= 2540; i = i + (delta + 1))
        {
            Pcntr.Buf_Index[i] = 92;
        }

        for (i = 2457; i <= 2565; i = i + (delta + 1))
        {
            Pcntr.Buf_Index[i] = 92;
        }

        // Сетка
        for (i = 227; i <= 231; i = i + 1)
        {
            // 69 replaces the 0 from the row carving: 227..231 is row 13, columns 6..10, and
            // 243..248 is row 14, columns 5..10.
            Pcntr.Buf_Index[i] = 69;
        }

        for (i = 243; i <= 248; i = i + 1)
        {
            Pcntr.Buf_Index[i] = 69;
        }

        // These three cells were set to 0 above. This 69 is their final value, and the same holds
        // for 1723 and 1724 below.
        Pcntr.Buf_Index[602] = 69;
        Pcntr.Buf_Index[603] = 69;
        Pcntr.Buf_Index[604] = 69;

        Pcntr.Buf_Index[982] = 69;
        Pcntr.Buf_Index[983] = 69;
        Pcntr.Buf_Index[984] = 69;

        Pcntr.Buf_Index[999] = 69;
        Pcntr.Buf_Index[1000] = 69;
        Pcntr.Buf_Index[1001] = 69;

        Pcntr.Buf_Index[1723] = 69;
        Pcntr.Buf_Index[1724] = 69;

        Pcntr.Buf_Index[2245] = 69;
        Pcntr.Buf_Index[2246] = 69;

        // These four cells are spaced by delta, forming a vertical line in column 12, rows
        // 128..131.
        Pcntr.Buf_Index[2188] = 69;
        Pcntr.Buf_Index[2205] = 69;
        Pcntr.Buf_Index[2222] = 69;
        Pcntr.Buf_Index[2239] = 69;

        // ---------- атрибутики
        if (Pcntr.f_match3 == 0)
        {
            // These plitka bands are written only when f_match3 is 0. Rows 15..18 columns 6..15
            // and rows 54..56 all columns get 62; rows 100..156 get 61. Otherwise these cells keep
            // 60 from the fill.
            for (y = 15; y <= 18; y++)
            {
                for (x = 6; x <= 15; x++)
                {
                    i = y * delta + x;
                    Pcntr.Buf_Index_plitka[i] = 62;
                }
            }

            for (y = 54; y <= 56; y++)
            {
                for (x = 1; x <= 15; x++)
                {
                    i = y * delta + x;
                    Pcntr.Buf_Index_plitka[i] = 62;
                }
            }

            for (y = 100; y <= 156; y++)
            {
                for (x = 1; x <= 15; x++)
                {
                    i = y * delta + x;
                    Pcntr.Buf_Index_plitka[i] = 61;
                }
            }
        }

        // Clears the first cell of the column runs that began at 1763 and 1963, and also 1980 just
        // below 1963.
        Pcntr.Buf_Index[1763] = 0;
        Pcntr.Buf_Index[1963] = 0;
        Pcntr.Buf_Index[1980] = 0;

        // Rows 155 and 159 are marked across columns 1..15. Then one cell in each is cleared: 2637
        // (row 155, column 2) and 2717 (row 159, column 14).
        for (i = 2636; i <= 2650; i = i + 1)
        {
            Pcntr.Buf_Index[i] = 92;
        }

        for (i = 2704; i <= 2718; i = i + 1)
        {
            Pcntr.Buf_Index[i] = 92;
        }

        Pcntr.Buf_Index[2637] = 0;
        Pcntr.Buf_Index[2717] = 0;

        // Clears 2015..2020 after the run from 2014 marked them. Only 2014 (row 118, column 8)
        // stays 92.
        for (i = 2015; i <= 2020; i = i + 1)
        {
            Pcntr.Buf_Index[i] = 0;
        }

        // Marks row 119, columns 9..14. The f_match3 == 1 branch clears these cells again.
        for (i = 2032; i <= 2037; i = i + 1)
        {
            Pcntr.Buf_Index[i] = 92;
        }

        for (y = 123; y <= 127; y++)
        {
            for (x = 11; x <= 15; x++)
            {
                i = y * delta + x;
                Pcntr.Buf_Index[i] = 92;
            }
        }

        // Runs only when f_match3 is exactly 1. It clears many cells carved earlier to 0 and marks
        // 1959..1970 (row 115, columns 4..15) as 92. Other non-zero values of f_match3 get neither
        // this branch nor the plitka bands above.
        if (Pcntr.f_match3 == 1)
        {
            Pcntr.Buf_Index[413] = 0;
            Pcntr.Buf_Index[430] = 0;
            Pcntr.Buf_Index[447] = 0;

            Pcntr.Buf_Index[551] = 0;
            Pcntr.Buf_Index[552] = 0;

            for (i = 665; i <= 677; i = i + 2)
            {
                Pcntr.Buf_Index[i] = 0;
            }

            for (i = 700; i <= 710; i = i + 2)
            {
                Pcntr.Buf_Index[i] = 0;
            }

            Pcntr.Buf_Index[825] = 0;
            Pcntr.Buf_Index[842] = 0;
            Pcntr.Buf_Index[856] = 0;
            Pcntr.Buf_Index[862] = 0;
            Pcntr.Buf_Index[873] = 0;
            Pcntr.Buf_Index[879] = 0;

            Pcntr.Buf_Index[893] = 0;

            Pcntr.Buf_Index[910] = 0;

            for (i = 1015; i <= 1175; i = i + (delta - 1))
            {
                Pcntr.Buf_Index[i] = 0;
            }

            for (i = 1212; i <= 1392; i = i + (delta + 1))
            {
                Pcntr.Buf_Index[i] = 0;
            }

            Pcntr.Buf_Index[1456] = 0;
            Pcntr.Buf_Index[1519] = 0;

            Pcntr.Buf_Index[1587] = 0;
            Pcntr.Buf_Index[1660] = 0;

            Pcntr.Buf_Index[1788] = 0;
            Pcntr.Buf_Index[1789] = 0;
            Pcntr.Buf_Index[1790] = 0;
            Pcntr.Buf_Index[1793] = 0;
            Pcntr.Buf_Index[1797] = 0;

            Pcntr.Buf_Index[1780] = 0;


            Pcntr.Buf_Index[1976] = 0;
            Pcntr.Buf_Index[1993] = 0;

            Pcntr.Buf_Index[1997] = 0;

            Pcntr.Buf_Index[2010] = 0;
            Pcntr.Buf_Index[2014] = 0;

            for (i = 1925; i <= 1936; i = i + 1)
            {
                Pcntr.Buf_Index[i] = 0;
            }

            for (i = 1959; i <= 1970; i = i + 1)
            {
                Pcntr.Buf_Index[i] = 92;
            }

            Pcntr.Buf_Index[2082] = 0;

            Pcntr.Buf_Index[2130] = 0;

            Pcntr.Buf_Index[2147] = 0;

            Pcntr.Buf_Index[2247] = 0;
            Pcntr.Buf_Index[2249] = 0;

            Pcntr.Buf_Index[2256] = 0;
            Pcntr.Buf_Index[2273] = 0;

            Pcntr.Buf_Index[2436] = 0;
            Pcntr.Buf_Index[2437] = 0;

            Pcntr.Buf_Index[2560] = 0;
            Pcntr.Buf_Index[2561] = 0;

            Pcntr.Buf_Index[768] = 0;
            Pcntr.Buf_Index[769] = 0;

            Pcntr.Buf_Index[772] = 0;
            Pcntr.Buf_Index[773] = 0;

            Pcntr.Buf_Index[776] = 0;
            Pcntr.Buf_Index[777] = 0;

            for (i = 2638; i <= 2641; i = i + 1)
            {
                Pcntr.Buf_Index[i] = 0;
            }

            for (i = 2713; i <= 2716; i = i + 1)
            {
                Pcntr.Buf_Index[i] = 0;
            }

            for (i = 2032; i <= 2037; i = i + 1)
            {
                Pcntr.Buf_Index[i] = 0;
            }
        }


        // Runs after both f_match3 branches, so columns 1..4 of rows 123..127 end at 0 in every
        // mode.
        for (y = 123; y <= 127; y++)
        {
            for (x = 1; x <= 4; x++)
            {
                i = y * delta + x;
                Pcntr.Buf_Index[i] = 0;
            }
        }

        // In every mode, the plitka layer of rows 160..163 is set to 0, replacing the fill's 60.
        // The chest from sc01_init_cvetok_29 sits in rows 161..163 of this band.
        for (y = 160; y <= 163; y++)
        {
            for (x = 1; x <= 15; x++)
            {
                i = y * delta + x;
                Pcntr.Buf_Index_plitka[i] = 0;
            }
        }

        // These mas_atribut objects are placed at fixed world coordinates, not by cell, so editing
        // the grid does not move them.
        Pcntr.mas_atribut[61].transform.position = new UnityEngine.Vector3(2.19f, -73.02f, 182);
        Pcntr.mas_atribut[81].transform.position = new UnityEngine.Vector3(-2.92f, -49.52f, 182);
        Pcntr.mas_atribut[19].transform.position = new UnityEngine.Vector3(2.23f, -39.64f, 182);
        Pcntr.mas_atribut[43].transform.position = new UnityEngine.Vector3(-2.07f, -16.44f, 182);
        Pcntr.mas_atribut[47].transform.position = new UnityEngine.Vector3(-3.51f, -6.77f, 182);

        // Entries 1..155 get 3, and index 0 is not written. The count matches max_sub_level just
        // below.
        for (i = 1; i <= 155; i++)
        {
            camera_direction[i] = 3;
        }

        Pcntr.max_sub_level = 155;

        // Sets a fixed chest position at z 170. sc01_init_cvetok_29 sets the chest position again
        // from cells at z 184, so whichever method runs last decides where the chest appears.
        Pcntr.sunduk.transform.position = new UnityEngine.Vector3(13.35f, -54.39f, 170.0f);

        Pcntr.index_trava_1 = 35;
        Pcntr.index_trava_2 = 36;


        // Must stay equal to the fill loop's upper bound.
        Pcntr.max_index = 2804;
    }
    /// <summary>
    /// Does the same flower and chest placement as sc01_init_cvetok_28, using level 29's cells and
    /// a stride of 17. It must run after sc01_init_level_29, because that method's full-grid fill
    /// would overwrite the 93 marks.
    /// </summary>
    public void sc01_init_cvetok_29()
    {
        // 201 is row 11, column 14. Its block covers columns 14..15, and its ring reaches column
        // 16.
        pos1 = 201;
        pos2 = 341;
        pos3 = 524;
        pos4 = 782;
        pos5 = 916;
        pos6 = 1173;
        pos7 = 1509;
        pos8 = 1635;
        pos9 = 2105;
        pos10 = 2411;
        // Must equal sc01_init_level_29's row stride for the neighbour arithmetic below to hit
        // adjacent cells.
        delta = 17;

        for (int j = 1; j <= 10; j++)
        {
            switch (j)
            {
                case 1: pos = pos1; break;
                case 2: pos = pos2; break;
                case 3: pos = pos3; break;
                case 4: pos = pos4; break;
                case 5: pos = pos5; break;
                case 6: pos = pos6; break;
                case 7: pos = pos7; break;
                case 8: pos = pos8; break;
                case 9: pos = pos9; break;
                case 10: pos = pos10; break;
            }

            // For pos 201 the marked cells are 201, 202, 218 and 219.
            Pcntr.Buf_Index[pos] = 93;
            Pcntr.Buf_Index[pos + 1] = 93;
            Pcntr.Buf_Index[pos + delta] = 93;
            Pcntr.Buf_Index[pos + delta + 1] = 93;

            Pcntr.mas_cvetok_pole[j - 1].transform.position = new UnityEngine.Vector3(Pcntr.Xpos_kletka[pos] + Pcntr.Sdvig / 2f,
                                                                                      Pcntr.Ypos_kletka[pos] - Pcntr.Sdvig / 2f,
                                                                                      184.0f);
            // For pos 201 the ring is 200, 183, 184, 185, 186, 203, 220, 237, 236, 234, 235, 217.
            Pcntr.buf_cvetok_board[j - 1, 0] = pos - 1;
            Pcntr.buf_cvetok_board[j - 1, 1] = pos - 1 - delta;
            Pcntr.buf_cvetok_board[j - 1, 2] = pos - delta;
            Pcntr.buf_cvetok_board[j - 1, 3] = pos - delta + 1;
            Pcntr.buf_cvetok_board[j - 1, 4] = pos - delta + 2;
            Pcntr.buf_cvetok_board[j - 1, 5] = pos + 2;
            Pcntr.buf_cvetok_board[j - 1, 6] = pos + 2 + delta;
            Pcntr.buf_cvetok_board[j - 1, 7] = pos + 2 + 2 * delta;
            Pcntr.buf_cvetok_board[j - 1, 8] = pos + 1 + 2 * delta;
            Pcntr.buf_cvetok_board[j - 1, 9] = pos - 1 + 2 * delta;
            Pcntr.buf_cvetok_board[j - 1, 10] = pos + 2 * delta;
            Pcntr.buf_cvetok_board[j - 1, 11] = pos - 1 + delta;
        }

        Pcntr.buf_cvetok_place[0] = pos1;
        Pcntr.buf_cvetok_place[1] = pos2;
        Pcntr.buf_cvetok_place[2] = pos3;
        Pcntr.buf_cvetok_place[3] = pos4;
        Pcntr.buf_cvetok_place[4] = pos5;
        Pcntr.buf_cvetok_place[5] = pos6;
        Pcntr.buf_cvetok_place[6] = pos7;
        Pcntr.buf_cvetok_place[7] = pos8;
        Pcntr.buf_cvetok_place[8] = pos9;
        Pcntr.buf_cvetok_place[9] = pos10;

        // game_mode 0 sets all ten entries to 0. Otherwise f_match3 0 picks the first table and
        // any other value picks the second, whose entries are each larger.
        if (ManagerGlobaLFunc.PStrCurThrowScenes.game_mode == 0)
        {
            for (int j = 0; j <= 9; j++)
            {
                Pcntr.buf_cvetok_time[j] = 0;
            }
        }
        else
        {
            if (Pcntr.f_match3 == 0)
            {
                Pcntr.buf_cvetok_time[0] = 15;
                Pcntr.buf_cvetok_time[1] = 25;
                Pcntr.buf_cvetok_time[2] = 40;
                Pcntr.buf_cvetok_time[3] = 40;
                Pcntr.buf_cvetok_time[4] = 40;
                Pcntr.buf_cvetok_time[5] = 40;
                Pcntr.buf_cvetok_time[6] = 40;
                Pcntr.buf_cvetok_time[7] = 40;
                Pcntr.buf_cvetok_time[8] = 50;
                Pcntr.buf_cvetok_time[9] = 20;
            }
            else
            {
                Pcntr.buf_cvetok_time[0] = 30;
                Pcntr.buf_cvetok_time[1] = 45;
                Pcntr.buf_cvetok_time[2] = 70;
                Pcntr.buf_cvetok_time[3] = 80;
                Pcntr.buf_cvetok_time[4] = 70;
                Pcntr.buf_cvetok_time[5] = 80;
                Pcntr.buf_cvetok_time[6] = 70;
                Pcntr.buf_cvetok_time[7] = 80;
                Pcntr.buf_cvetok_time[8] = 99;
                Pcntr.buf_cvetok_time[9] = 40;
            }
        }

        // Расстановка сундучка
        pos = 2749;

        // The chest block at 2749 (row 161, column 12) covers columns 12..15 of rows 161..163. It
        // ends at 2786, within the 2804 limit.
        Pcntr.Buf_Index[pos] = 93;
        Pcntr.Buf_Index[pos + 1] = 93;
        Pcntr.Buf_Index[pos + 2] = 93;
        Pcntr.Buf_Index[pos + 3] = 93;
        Pcntr.Buf_Index[pos + delta] = 93;
        Pcntr.Buf_Index[pos + delta + 1] = 93;
        Pcntr.Buf_Index[pos + delta + 2] = 93;
        Pcntr.Buf_Index[pos + delta + 3] = 93;
        Pcntr.Buf_Index[pos + 2 * delta] = 93;
        Pcntr.Buf_Index[pos + 2 * delta + 1] = 93;
        Pcntr.Buf_Index[pos + 2 * delta + 2] = 93;
        Pcntr.Buf_Index[pos + 2 * delta + 3] = 93;

        // pos becomes 2766 (row 162), and the chest's x is read from cell 2767.
        pos = pos + delta;

        Pcntr.sunduk.transform.position = new UnityEngine.Vector3(Pcntr.Xpos_kletka[pos + 1] + Pcntr.Sdvig / 2f,
                                                                      Pcntr.Ypos_kletka[pos],
                                                                      184.0f);
    }
}
