/*
 * Builds level 30 of a tile grid kept in shared arrays on Pcntr, where cell (row y, column x) sits
 * at index y*17 + x. The grid has 165 rows, indices 0..2804, and columns 1..15 are the ones the
 * row loops open. sc01_init_level_30 runs in this order: fill every cell with 92 and every plitka
 * cell with 60, open whole row bands with 0, then draw or reopen runs of cells, mark some with 69,
 * and apply branches on Pcntr.f_match3. It then sets object positions, per-sub-level camera
 * direction and limits. sc01_init_cvetok_30 stamps ten 2x2 blocks and a 4x3 chest block of 93 and
 * records each flower's neighbouring cells and timer. Its Buf_Index writes and chest position last
 * only if it runs after the level method, because the level method resets both.
 */
using UnityEngine;

public partial class sc01_init_class : MonoBehaviour {

    /// <summary>
    /// Only writes shared state on Pcntr and the loop fields i, x, y and delta, and returns
    /// nothing. Later steps often overwrite earlier ones, so the order of the blocks decides the
    /// final grid.
    /// </summary>
    public void sc01_init_level_30()
    {


        Pcntr.num_screens_x = 1;
        Pcntr.num_screens_y = 15;
        Pcntr.num_random_colors = 7;
        Pcntr.start_1 = 18;
        Pcntr.start_2 = 19;
        Pcntr.nachalo_direction = 3;

        // Row stride for every index below. The x = 1..15 loops never reach columns 0 and 16, so
        // those keep the fill value unless written by index.
        delta = 17;

        // 2804 + 1 = 2805 = 165 * 17, so this covers rows 0..164 and matches max_index at the end.
        for (i = 0; i <= 2804; i++)
        {
            Pcntr.Buf_Index[i] = 92;
            Pcntr.Buf_Index_plitka[i] = 60;
        }

        Pcntr.Buf_Index_plitka[18] = 0;
        Pcntr.Buf_Index_plitka[19] = 0;

        // Opens rows 1-14. For example, y = 14, x = 15 gives 14*17 + 15 = 253.
        for (y = 1; y <= 14; y++)
        {
            for (x = 1; x <= 15; x++)
            {
                i = y * delta + x;
                Pcntr.Buf_Index[i] = 0;
            }
        }

        // Row 4, columns 1-12: 68 = 4*17, so 69 is column 1 and 80 is column 12.
        for (i = 0 + 69; i <= 80; i++)
        {
            Pcntr.Buf_Index[i] = 92;
        }

        // Row 11 (187 = 11*17): columns 1-4 here and columns 8-15 in the next loop, which leaves
        // columns 5-7 open.
        for (i = 0 + 188; i <= 191; i++)
        {
            Pcntr.Buf_Index[i] = 92;
        }

        for (i = 0 + 195; i <= 202; i++)
        {
            Pcntr.Buf_Index[i] = 92;
        }
        // Short vertical runs. Column 12 covers rows 5-8 (97, 114, 131, 148, with 148 = 8*17 +
        // 12), and columns 8 and 4 each cover rows 7-10.
        Pcntr.Buf_Index[148] = 92;
        Pcntr.Buf_Index[131] = 92;
        Pcntr.Buf_Index[114] = 92;
        Pcntr.Buf_Index[127] = 92;
        Pcntr.Buf_Index[144] = 92;
        Pcntr.Buf_Index[161] = 92;
        Pcntr.Buf_Index[178] = 92;
        Pcntr.Buf_Index[174] = 92;
        Pcntr.Buf_Index[157] = 92;
        Pcntr.Buf_Index[140] = 92;
        Pcntr.Buf_Index[123] = 92;
        Pcntr.Buf_Index[97] = 92;

        // Opens rows 17-19.
        for (y = 17; y <= 19; y++)
        {
            for (x = 1; x <= 15; x++)
            {
                i = y * delta + x;
                Pcntr.Buf_Index[i] = 0;
            }
        }

        Pcntr.Buf_Index[268] = 0;
        Pcntr.Buf_Index[269] = 0;
        Pcntr.Buf_Index[285] = 0;
        Pcntr.Buf_Index[286] = 0;

        Pcntr.Buf_Index[342] = 0;
        Pcntr.Buf_Index[343] = 0;
        Pcntr.Buf_Index[359] = 0;
        Pcntr.Buf_Index[360] = 0;

        // A staircase over rows 22-27. Row r opens columns 1 to r-21, for example 375..377 = 22*17
        // + 1..3 and 460..467 = 27*17 + 1..8.
        for (i = 0 + 375; i <= 377; i++)
        {
            Pcntr.Buf_Index[i] = 0;
        }

        for (i = 0 + 392; i <= 395; i++)
        {
            Pcntr.Buf_Index[i] = 0;
        }

        for (i = 0 + 409; i <= 413; i++)
        {
            Pcntr.Buf_Index[i] = 0;
        }

        for (i = 0 + 426; i <= 431; i++)
        {
            Pcntr.Buf_Index[i] = 0;
        }

        for (i = 0 + 443; i <= 449; i++)
        {
            Pcntr.Buf_Index[i] = 0;
        }

        for (i = 0 + 460; i <= 467; i++)
        {
            Pcntr.Buf_Index[i] = 0;
        }


        // Opens rows 29-36.
        for (y = 29; y <= 36; y++)
        {
            for (x = 1; x <= 15; x++)
            {
                i = y * delta + x;
                Pcntr.Buf_Index[i] = 0;
            }
        }

        for (i = 0 + 568; i <= 570; i++)
        {
            Pcntr.Buf_Index[i] = 92;
        }

        for (i = 0 + 550; i <= 554; i++)
        {
            Pcntr.Buf_Index[i] = 92;
        }

        for (i = 0 + 532; i <= 538; i++)
        {
            Pcntr.Buf_Index[i] = 92;
        }

        for (i = 0 + 514; i <= 522; i++)
        {
            Pcntr.Buf_Index[i] = 92;
        }

        for (i = 0 + 496; i <= 506; i++)
        {
            Pcntr.Buf_Index[i] = 92;
        }

        for (i = 0 + 478; i <= 491; i++)
        {
            Pcntr.Buf_Index[i] = 92;
        }

        Pcntr.Buf_Index[586] = 92;

        Pcntr.Buf_Index[643] = 0;
        Pcntr.Buf_Index[644] = 0;
        Pcntr.Buf_Index[660] = 0;
        Pcntr.Buf_Index[661] = 0;

        for (y = 0 + 39; y <= 68; y++)
        {
            for (x = 1; x <= 15; x++)
            {
                i = y * delta + x;
                Pcntr.Buf_Index[i] = 0;
            }
        }

        // Staggered runs of mostly three cells, in bands about three rows apart from row 65 up to
        // row 41. In row 65, for example, 1110..1112 are columns 5-7 and 1115..1117 are columns
        // 10-12. Runs in a band sit five columns apart, and the offset shifts from band to band.
        Pcntr.Buf_Index[1106] = 92;
        Pcntr.Buf_Index[1107] = 92;

        Pcntr.Buf_Index[1110] = 92;
        Pcntr.Buf_Index[1111] = 92;
        Pcntr.Buf_Index[1112] = 92;
        Pcntr.Buf_Index[1115] = 92;
        Pcntr.Buf_Index[1116] = 92;
        Pcntr.Buf_Index[1117] = 92;

        Pcntr.Buf_Index[1120] = 92;

        Pcntr.Buf_Index[1056] = 92;
        Pcntr.Buf_Index[1057] = 92;
        Pcntr.Buf_Index[1058] = 92;
        Pcntr.Buf_Index[1061] = 92;
        Pcntr.Buf_Index[1062] = 92;
        Pcntr.Buf_Index[1063] = 92;
        Pcntr.Buf_Index[1066] = 92;
        Pcntr.Buf_Index[1067] = 92;
        Pcntr.Buf_Index[1068] = 92;

        Pcntr.Buf_Index[1004] = 92;
        Pcntr.Buf_Index[1007] = 92;
        Pcntr.Buf_Index[1008] = 92;
        Pcntr.Buf_Index[1009] = 92;
        Pcntr.Buf_Index[1012] = 92;
        Pcntr.Buf_Index[1013] = 92;
        Pcntr.Buf_Index[1014] = 92;
        Pcntr.Buf_Index[1017] = 92;
        Pcntr.Buf_Index[1018] = 92;

        Pcntr.Buf_Index[953] = 92;
        Pcntr.Buf_Index[954] = 92;
        Pcntr.Buf_Index[955] = 92;
        Pcntr.Buf_Index[958] = 92;
        Pcntr.Buf_Index[959] = 92;
        Pcntr.Buf_Index[960] = 92;
        Pcntr.Buf_Index[963] = 92;
        Pcntr.Buf_Index[964] = 92;
        Pcntr.Buf_Index[965] = 92;

        Pcntr.Buf_Index[904] = 92;
        Pcntr.Buf_Index[905] = 92;
        Pcntr.Buf_Index[906] = 92;
        Pcntr.Buf_Index[909] = 92;
        Pcntr.Buf_Index[910] = 92;
        Pcntr.Buf_Index[911] = 92;
        Pcntr.Buf_Index[914] = 92;
        Pcntr.Buf_Index[915] = 92;
        Pcntr.Buf_Index[916] = 92;

        Pcntr.Buf_Index[851] = 92;
        Pcntr.Buf_Index[852] = 92;
        Pcntr.Buf_Index[855] = 92;
        Pcntr.Buf_Index[856] = 92;
        Pcntr.Buf_Index[857] = 92;
        Pcntr.Buf_Index[860] = 92;
        Pcntr.Buf_Index[861] = 92;
        Pcntr.Buf_Index[862] = 92;
        Pcntr.Buf_Index[865] = 92;

        Pcntr.Buf_Index[801] = 92;
        Pcntr.Buf_Index[802] = 92;
        Pcntr.Buf_Index[803] = 92;
        Pcntr.Buf_Index[806] = 92;
        Pcntr.Buf_Index[807] = 92;
        Pcntr.Buf_Index[808] = 92;
        Pcntr.Buf_Index[811] = 92;
        Pcntr.Buf_Index[812] = 92;
        Pcntr.Buf_Index[813] = 92;

        Pcntr.Buf_Index[753] = 92;
        Pcntr.Buf_Index[754] = 92;
        Pcntr.Buf_Index[755] = 92;
        Pcntr.Buf_Index[758] = 92;
        Pcntr.Buf_Index[759] = 92;
        Pcntr.Buf_Index[760] = 92;

        Pcntr.Buf_Index[715] = 92;
        Pcntr.Buf_Index[716] = 92;
        Pcntr.Buf_Index[717] = 92;
        Pcntr.Buf_Index[727] = 92;
        Pcntr.Buf_Index[728] = 92;
        Pcntr.Buf_Index[729] = 92;

        Pcntr.Buf_Index[703] = 92;
        Pcntr.Buf_Index[704] = 92;
        Pcntr.Buf_Index[705] = 92;

        // A 2x2 block at rows 69-70, columns 7-8 (1180 = 69*17 + 7), later set to 69. The loops
        // below open rows 71-72, columns 6-9. Rows 69-72 otherwise keep 92, because the big clear
        // starts at row 73.
        Pcntr.Buf_Index[1180] = 0;
        Pcntr.Buf_Index[1181] = 0;
        Pcntr.Buf_Index[1197] = 0;
        Pcntr.Buf_Index[1198] = 0;

        for (i = 0 + 1213; i <= 1216; i++)
        {
            Pcntr.Buf_Index[i] = 0;
        }

        for (i = 0 + 1230; i <= 1233; i++)
        {
            Pcntr.Buf_Index[i] = 0;
        }

        // Opens rows 73-163. Everything drawn below up to row 163 is carved out of this open area.
        for (y = 0 + 73; y <= 163; y++)
        {
            for (x = 1; x <= 15; x++)
            {
                i = y * delta + x;
                Pcntr.Buf_Index[i] = 0;
            }
        }

        // Rows 75-77. For example, 1283..1286 = 75*17 + 8..11, and 1310..1318 is row 77, columns
        // 1-9.
        Pcntr.Buf_Index[1276] = 92;

        Pcntr.Buf_Index[1283] = 92;
        Pcntr.Buf_Index[1284] = 92;
        Pcntr.Buf_Index[1285] = 92;
        Pcntr.Buf_Index[1286] = 92;
        Pcntr.Buf_Index[1290] = 92;
        Pcntr.Buf_Index[1293] = 92;

        Pcntr.Buf_Index[1300] = 92;
        Pcntr.Buf_Index[1301] = 92;
        Pcntr.Buf_Index[1302] = 92;
        Pcntr.Buf_Index[1306] = 92;
        Pcntr.Buf_Index[1307] = 92;

        Pcntr.Buf_Index[1322] = 92;
        Pcntr.Buf_Index[1323] = 92;
        Pcntr.Buf_Index[1324] = 92;

        for (i = 0 + 1310; i <= 1318; i++)
        {
            Pcntr.Buf_Index[i] = 92;
        }

        // 1395, 1396 and 1412 are row 82 columns 1-2 and row 83 column 1. The loops below fill
        // rows 82, 83 and 84 from columns 6, 5 and 4 to column 15 (1400 = 82*17 + 6).
        Pcntr.Buf_Index[1395] = 92;
        Pcntr.Buf_Index[1396] = 92;
        Pcntr.Buf_Index[1412] = 92;

        for (i = 0 + 1400; i <= 1409; i++)
        {
            Pcntr.Buf_Index[i] = 92;
        }

        for (i = 0 + 1416; i <= 1426; i++)
        {
            Pcntr.Buf_Index[i] = 92;
        }

        for (i = 0 + 1432; i <= 1443; i++)
        {
            Pcntr.Buf_Index[i] = 92;
        }

        Pcntr.Buf_Index[1450] = 92;
        Pcntr.Buf_Index[1454] = 92;
        Pcntr.Buf_Index[1458] = 92;
        Pcntr.Buf_Index[1467] = 92;
        Pcntr.Buf_Index[1471] = 92;
        Pcntr.Buf_Index[1475] = 92;

        Pcntr.Buf_Index[1501] = 92;
        Pcntr.Buf_Index[1505] = 92;
        Pcntr.Buf_Index[1509] = 92;
        Pcntr.Buf_Index[1518] = 92;
        Pcntr.Buf_Index[1522] = 92;
        Pcntr.Buf_Index[1526] = 92;

        Pcntr.Buf_Index[1541] = 92;
        Pcntr.Buf_Index[1542] = 92;
        Pcntr.Buf_Index[1558] = 92;

        for (y = 0 + 90; y <= 94; y++)
        {
            for (x = 1; x <= 15; x++)
            {
                i = y * delta + x;
                Pcntr.Buf_Index[i] = 92;
            }
        }

        // Adding delta moves one row down in the same column. 1620 = 95*17 + 5, so this walls
        // column 5 over rows 95-112 (1909 = 112*17 + 5). The next loop walls column 12 over rows
        // 97-112 (1661 = 97*17 + 12).
        for (i = 0 + 1620; i <= 1909; i = i + delta)
        {
            Pcntr.Buf_Index[i] = 92;
        }

        for (i = 0 + 1661; i <= 1916; i = i + delta)
        {
            Pcntr.Buf_Index[i] = 92;
        }

        Pcntr.Buf_Index[1905] = 92;
        Pcntr.Buf_Index[1906] = 92;
        Pcntr.Buf_Index[1907] = 92;
        Pcntr.Buf_Index[1908] = 92;

        Pcntr.Buf_Index[1917] = 92;
        Pcntr.Buf_Index[1918] = 92;
        Pcntr.Buf_Index[1919] = 92;

        Pcntr.Buf_Index[1662] = 92;
        Pcntr.Buf_Index[1663] = 92;
        Pcntr.Buf_Index[1664] = 92;

        // A two-wide pillar at columns 8-9, in three-row pieces: rows 97-99, 102-104, 107-109 and
        // 112-114 (1657 = 97*17 + 8).
        Pcntr.Buf_Index[1657] = 92;
        Pcntr.Buf_Index[1658] = 92;

        Pcntr.Buf_Index[1674] = 92;
        Pcntr.Buf_Index[1675] = 92;

        Pcntr.Buf_Index[1691] = 92;
        Pcntr.Buf_Index[1692] = 92;

        Pcntr.Buf_Index[1742] = 92;
        Pcntr.Buf_Index[1743] = 92;

        Pcntr.Buf_Index[1759] = 92;
        Pcntr.Buf_Index[1760] = 92;

        Pcntr.Buf_Index[1776] = 92;
        Pcntr.Buf_Index[1777] = 92;
        Pcntr.Buf_Index[1827] = 92;
        Pcntr.Buf_Index[1828] = 92;

        Pcntr.Buf_Index[1844] = 92;
        Pcntr.Buf_Index[1845] = 92;

        Pcntr.Buf_Index[1861] = 92;
        Pcntr.Buf_Index[1862] = 92;

        Pcntr.Buf_Index[1912] = 92;
        Pcntr.Buf_Index[1913] = 92;

        Pcntr.Buf_Index[1929] = 92;
        Pcntr.Buf_Index[1930] = 92;

        Pcntr.Buf_Index[1946] = 92;
        Pcntr.Buf_Index[1947] = 92;

        // Full rows 134, 138 and 142 (2279 = 134*17 + 1 through 2293 = column 15), and row 145,
        // columns 1-12.
        for (i = 0 + 2279; i <= 2293; i++)
        {
            Pcntr.Buf_Index[i] = 92;
        }

        for (i = 0 + 2347; i <= 2361; i++)
        {
            Pcntr.Buf_Index[i] = 92;
        }

        for (i = 0 + 2415; i <= 2429; i++)
        {
            Pcntr.Buf_Index[i] = 92;
        }

        for (i = 0 + 2466; i <= 2477; i++)
        {
            Pcntr.Buf_Index[i] = 92;
        }

        Pcntr.Buf_Index[2292] = 0;
        Pcntr.Buf_Index[2348] = 0;
        Pcntr.Buf_Index[2428] = 0;

        // Row 149, columns 6-15 (2539 = 149*17 + 6). Then row 153, columns 4-9, and row 155,
        // columns 12-15 (2647 = 155*17 + 12).
        for (i = 0 + 2539; i <= 2548; i++)
        {
            Pcntr.Buf_Index[i] = 92;
        }

        for (i = 0 + 2605; i <= 2610; i++)
        {
            Pcntr.Buf_Index[i] = 92;
        }

        for (i = 0 + 2647; i <= 2650; i++)
        {
            Pcntr.Buf_Index[i] = 92;
        }

        // A strip over columns 1-3, rows 146-155. The next two lines add column 12 in rows
        // 153-154.
        for (y = 0 + 146; y <= 155; y++)
        {
            for (x = 1; x <= 3; x++)
            {
                i = y * delta + x;
                Pcntr.Buf_Index[i] = 92;
            }
        }

        Pcntr.Buf_Index[2613] = 92;
        Pcntr.Buf_Index[2630] = 92;

        // The 2x2 blocks opened earlier at rows 15-16, 20-21, 37-38 and 69-70 end up as 69.
        Pcntr.Buf_Index[268] = 69;
        Pcntr.Buf_Index[269] = 69;
        Pcntr.Buf_Index[285] = 69;
        Pcntr.Buf_Index[286] = 69;

        Pcntr.Buf_Index[342] = 69;
        Pcntr.Buf_Index[343] = 69;
        Pcntr.Buf_Index[359] = 69;
        Pcntr.Buf_Index[360] = 69;

        Pcntr.Buf_Index[643] = 69;
        Pcntr.Buf_Index[644] = 69;
        Pcntr.Buf_Index[660] = 69;
        Pcntr.Buf_Index[661] = 69;

        Pcntr.Buf_Index[1180] = 69;
        Pcntr.Buf_Index[1181] = 69;
        Pcntr.Buf_Index[1197] = 69;
        Pcntr.Buf_Index[1198] = 69;

        Pcntr.Buf_Index[1484] = 69;
        Pcntr.Buf_Index[1488] = 69;
        Pcntr.Buf_Index[1492] = 69;

        // A step of delta*5 = 85 moves five rows down in one column. From 1957 = 115*17 + 2 this
        // writes 1957, 2042 and 2127 (rows 115, 120, 125), then stops because 2212 > 2178. Each of
        // the twelve loops writes three cells. Their starts form diagonal triples across rows
        // 115-117: columns 2-4, 5-7, 11-9 and 14-12.
        for (i = 0 + 1957; i <= 2178; i = i + delta * 5)
        {
            Pcntr.Buf_Index[i] = 69;
        }

        for (i = 0 + 1975; i <= 2196; i = i + delta * 5)
        {
            Pcntr.Buf_Index[i] = 69;
        }

        for (i = 0 + 1993; i <= 2214; i = i + delta * 5)
        {
            Pcntr.Buf_Index[i] = 69;
        }

        for (i = 0 + 1960; i <= 2181; i = i + delta * 5)
        {
            Pcntr.Buf_Index[i] = 69;
        }

        for (i = 0 + 1978; i <= 2199; i = i + delta * 5)
        {
            Pcntr.Buf_Index[i] = 69;
        }

        for (i = 0 + 1996; i <= 2217; i = i + delta * 5)
        {
            Pcntr.Buf_Index[i] = 69;
        }

        for (i = 0 + 1998; i <= 2219; i = i + delta * 5)
        {
            Pcntr.Buf_Index[i] = 69;
        }

        for (i = 0 + 1982; i <= 2203; i = i + delta * 5)
        {
            Pcntr.Buf_Index[i] = 69;
        }

        for (i = 0 + 1966; i <= 2187; i = i + delta * 5)
        {
            Pcntr.Buf_Index[i] = 69;
        }

        for (i = 0 + 2001; i <= 2222; i = i + delta * 5)
        {
            Pcntr.Buf_Index[i] = 69;
        }

        for (i = 0 + 1985; i <= 2206; i = i + delta * 5)
        {
            Pcntr.Buf_Index[i] = 69;
        }

        for (i = 0 + 1969; i <= 2190; i = i + delta * 5)
        {
            Pcntr.Buf_Index[i] = 69;
        }

        Pcntr.Buf_Index[2292] = 69;
        Pcntr.Buf_Index[2348] = 69;
        Pcntr.Buf_Index[2428] = 69;

        // Only when f_match3 is 0. Sets plitka bands over full rows: 62 for rows 12-14 and
        // 150-152, and 61 for rows 39-68, 78-81 and 135-137. Other cells keep 60 from the first
        // loop.
        if (Pcntr.f_match3 == 0)
        {
            for (y = 12; y <= 14; y++)
            {
                for (x = 1; x <= 15; x++)
                {
                    i = y * delta + x;
                    Pcntr.Buf_Index_plitka[i] = 62;
                }
            }

            for (y = 39; y <= 68; y++)
            {
                for (x = 1; x <= 15; x++)
                {
                    i = y * delta + x;
                    Pcntr.Buf_Index_plitka[i] = 61;
                }
            }

            for (y = 78; y <= 81; y++)
            {
                for (x = 1; x <= 15; x++)
                {
                    i = y * delta + x;
                    Pcntr.Buf_Index_plitka[i] = 62;
                }
            }

            for (y = 78; y <= 81; y++)
            {
                for (x = 1; x <= 15; x++)
                {
                    i = y * delta + x;
                    Pcntr.Buf_Index_plitka[i] = 61;
                }
            }

            for (y = 135; y <= 137; y++)
            {
                for (x = 1; x <= 15; x++)
                {
                    i = y * delta + x;
                    Pcntr.Buf_Index_plitka[i] = 61;
                }
            }

            for (y = 150; y <= 152; y++)
            {
                for (x = 1; x <= 15; x++)
                {
                    i = y * delta + x;
                    Pcntr.Buf_Index_plitka[i] = 62;
                }
            }
        }
            // This block sits after the closing brace of the f_match3 == 0 branch, so it runs
            // whatever f_match3 is. It opens row 28 column 1 (477 = 28*17 + 1), rows 91-94 columns
            // 11-15, and row 90 columns 14-15.
            Pcntr.Buf_Index[477] = 0;

            for (y = 91; y <= 94; y++)
            {
                for (x = 11; x <= 15; x++)
                {
                    i = y * delta + x;
                    Pcntr.Buf_Index[i] = 0;
                }
            }
            Pcntr.Buf_Index[1544] = 0;
            Pcntr.Buf_Index[1545] = 0;

        // Only when f_match3 is 1. It sets scattered cells from the walls, pyramid, bands and full
        // rows above to 0, then overrides plitka for rows 113-132 and 135-137.
        if (Pcntr.f_match3 == 1)
        {
            Pcntr.Buf_Index[123] = 0;
            Pcntr.Buf_Index[127] = 0;
            Pcntr.Buf_Index[131] = 0;
            Pcntr.Buf_Index[140] = 0;
            Pcntr.Buf_Index[148] = 0;
            Pcntr.Buf_Index[157] = 0;
            Pcntr.Buf_Index[755] = 0;
            Pcntr.Buf_Index[808] = 0;
            Pcntr.Buf_Index[855] = 0;
            Pcntr.Buf_Index[911] = 0;
            Pcntr.Buf_Index[960] = 0;
            Pcntr.Buf_Index[1014] = 0;
            Pcntr.Buf_Index[1058] = 0;
            Pcntr.Buf_Index[1063] = 0;
            Pcntr.Buf_Index[1112] = 0;
            Pcntr.Buf_Index[1306] = 0;
            Pcntr.Buf_Index[1322] = 0;
            Pcntr.Buf_Index[1323] = 0;
            Pcntr.Buf_Index[1400] = 0;
            Pcntr.Buf_Index[1416] = 0;
            Pcntr.Buf_Index[1432] = 0;
            Pcntr.Buf_Index[1471] = 0;
            Pcntr.Buf_Index[1505] = 0;
            Pcntr.Buf_Index[1458] = 0;
            Pcntr.Buf_Index[1475] = 0;
            Pcntr.Buf_Index[1509] = 0;
            Pcntr.Buf_Index[1543] = 0;
            Pcntr.Buf_Index[1590] = 0;
            Pcntr.Buf_Index[1591] = 0;
            Pcntr.Buf_Index[1607] = 0;
            Pcntr.Buf_Index[1608] = 0;
            Pcntr.Buf_Index[1395] = 0;
            Pcntr.Buf_Index[1396] = 0;
            Pcntr.Buf_Index[1412] = 0;
            Pcntr.Buf_Index[1526] = 0;
            Pcntr.Buf_Index[2349] = 0;
            Pcntr.Buf_Index[2350] = 0;
            Pcntr.Buf_Index[2426] = 0;
            Pcntr.Buf_Index[2427] = 0;
            Pcntr.Buf_Index[2539] = 0;
            Pcntr.Buf_Index[2540] = 0;
            Pcntr.Buf_Index[2610] = 0;
            Pcntr.Buf_Index[1182] = 0;
            Pcntr.Buf_Index[1199] = 0;
            Pcntr.Buf_Index[1467] = 0;
            Pcntr.Buf_Index[1501] = 0;
            Pcntr.Buf_Index[1454] = 0;
            Pcntr.Buf_Index[1522] = 0;
            Pcntr.Buf_Index[1606] = 0;
            Pcntr.Buf_Index[1589] = 0;
            Pcntr.Buf_Index[1657] = 0;
            Pcntr.Buf_Index[1658] = 0;
            Pcntr.Buf_Index[2289] = 0;
            Pcntr.Buf_Index[2290] = 0;
            Pcntr.Buf_Index[2291] = 0;
            Pcntr.Buf_Index[2351] = 0;
            Pcntr.Buf_Index[2352] = 0;
            Pcntr.Buf_Index[2353] = 0;
            Pcntr.Buf_Index[2424] = 0;
            Pcntr.Buf_Index[2425] = 0;
            Pcntr.Buf_Index[2477] = 0;
            Pcntr.Buf_Index[341] = 0;
            Pcntr.Buf_Index[358] = 0;


            Pcntr.Buf_Index[378] = 0;

            Pcntr.Buf_Index[478] = 0;
            Pcntr.Buf_Index[496] = 0;
            Pcntr.Buf_Index[514] = 0;

            Pcntr.Buf_Index[369] = 0;
            Pcntr.Buf_Index[370] = 0;
            Pcntr.Buf_Index[371] = 0;
            Pcntr.Buf_Index[372] = 0;

            Pcntr.Buf_Index[479] = 0;
            Pcntr.Buf_Index[497] = 0;
            Pcntr.Buf_Index[515] = 0;
            Pcntr.Buf_Index[532] = 0;

            Pcntr.Buf_Index[641] = 0;
            Pcntr.Buf_Index[642] = 0;
            Pcntr.Buf_Index[568] = 0;
            Pcntr.Buf_Index[586] = 0;
            Pcntr.Buf_Index[570] = 0;

            // Row 15, columns 1-12 (256 = 15*17 + 1). Then row 20, columns 4-9 and 12-15 (344 =
            // 20*17 + 4, 352 = 20*17 + 12), row 38, columns 1-13 (647 = 38*17 + 1), and row 75,
            // columns 8-11.
            for (i = 0 + 256; i <= 267; i++)
            {
                Pcntr.Buf_Index[i] = 0;
            }

            for (i = 0 + 344; i <= 349; i++)
            {
                Pcntr.Buf_Index[i] = 0;
            }

            for (i = 0 + 352; i <= 355; i++)
            {
                Pcntr.Buf_Index[i] = 0;
            }

            for (i = 0 + 647; i <= 659; i++)
            {
                Pcntr.Buf_Index[i] = 0;
            }

            for (i = 0 + 1283; i <= 1286; i++)
            {
                Pcntr.Buf_Index[i] = 0;
            }

            for (i = 0 + 1661; i <= 1916; i = i + delta)
            {
                Pcntr.Buf_Index[i] = 0;
            }


            for (y = 0 + 113; y <= 132; y++)
            {
                for (x = 1; x <= 15; x++)
                {
                    i = y * delta + x;
                    Pcntr.Buf_Index_plitka[i] = 62;
                }
            }

            for (y = 0 + 135; y <= 137; y++)
            {
                for (x = 1; x <= 15; x++)
                {
                    i = y * delta + x;
                    Pcntr.Buf_Index_plitka[i] = 60;
                }
            }

        }

            // Outside both branches, so it always runs. Rows 160-163 get plitka 0, the area where
            // sc01_init_cvetok_30 places the 4x3 block at rows 161-163.
            for (y = 0 + 160; y <= 163; y++)
            {
                for (x = 1; x <= 15; x++)
                {
                    i = y * delta + x;
                    Pcntr.Buf_Index_plitka[i] = 0;
                }
            }

        // Fixed world positions for five mas_atribut entries, all at z 182.
        Pcntr.mas_atribut[37].transform.position = new Vector3(-3.85f, -89.1f, 182f);
        Pcntr.mas_atribut[88].transform.position = new Vector3(-1.07f, -52.81f, 182f);
        Pcntr.mas_atribut[73].transform.position = new Vector3(3.18f, -39.94f, 182f);
        Pcntr.mas_atribut[64].transform.position = new Vector3(-0.76f, -15.56f, 182f);
        Pcntr.mas_atribut[48].transform.position = new Vector3(1.71f, -12.42f, 182f);


        // Entries 1..155, one for each sub-level up to max_sub_level. Index 0 is not written here.
        for (i = 1; i <= 155; i++)
        {
            camera_direction[i] = 3;
        }

        Pcntr.max_sub_level = 155;

        // sc01_init_cvetok_30 replaces this with a position taken from the grid.
        Pcntr.sunduk.transform.position = new Vector3(13.35f, -54.39f, 170f);

        Pcntr.index_trava_1 = 37;
        Pcntr.index_trava_2 = 38;

        Pcntr.max_index = 2804;



    }


    /// <summary>
    /// Places ten 2x2 blocks whose top-left cell is pos = row*17 + column. For example, pos2 =
    /// 17*20 + 10 = 350 covers rows 20-21, columns 10-11.
    /// </summary>
    public void sc01_init_cvetok_30()
    {
        pos1 = 17 * 5 + 1;
        pos2 = 17 * 20 + 10;
        pos3 = 17 * 30 + 10;
        pos4 = 17 * 54 + 13;
        pos5 = 17 * 71 + 3;
        pos6 = 17 * 90 + 1;
        pos7 = 17 * 108 + 8;
        pos8 = 17 * 135;
        pos9 = 17 * 140 + 15;
        pos10 = 17 * 146 + 2;

        delta = 17;

        // The switch picks pos for flower i, and i - 1 is that flower's zero-based slot in the
        // Pcntr arrays.
        for (int i = 1; i <= 10; i++)
        {
            switch (i)
            {
                case 1:
                    {
                        pos = pos1;
                        break;
                    }
                case 2:
                    {
                        pos = pos2;
                        break;
                    }
                case 3:
                    {
                        pos = pos3;
                        break;
                    }
                case 4:
                    {
                        pos = pos4;
                        break;
                    }
                case 5:
                    {
                        pos = pos5;
                        break;
                    }
                case 6:
                    {
                        pos = pos6;
                        break;
                    }
                case 7:
                    {
                        pos = pos7;
                        break;
                    }
                case 8:
                    {
                        pos = pos8;
                        break;
                    }
                case 9:
                    {
                        pos = pos9;
                        break;
                    }
                case 10:
                    {
                        pos = pos10;
                        break;
                    }
            }

            // pos, pos + 1, pos + delta and pos + delta + 1 form the 2x2 block: the top-left cell,
            // the one to its right and the two below them.
            Pcntr.Buf_Index[pos] = 93;
            Pcntr.Buf_Index[pos + 1] = 93;
            Pcntr.Buf_Index[pos + delta] = 93;
            Pcntr.Buf_Index[pos + delta + 1] = 93;

            // Uses the top-left cell's coordinates, moved by half of Sdvig right in X and down in
            // Y, at z 184.
            Pcntr.mas_cvetok_pole[i - 1].transform.position = new Vector3(Pcntr.Xpos_kletka[pos] + Pcntr.Sdvig / 2f, Pcntr.Ypos_kletka[pos] - Pcntr.Sdvig / 2f, 184f);

            // The twelve entries are the ring of cells in the 4x4 square around the block, minus
            // the block itself. For pos1 = 86 (row 5, column 1), entry 0 is 85 (row 5, column 0),
            // entry 1 is 68, and entry 7 is 86 + 2 + 34 = 122 (row 7, column 3).
            Pcntr.buf_cvetok_board[i - 1, 0] = pos - 1;
            Pcntr.buf_cvetok_board[i - 1, 1] = pos - 1 - delta;
            Pcntr.buf_cvetok_board[i - 1, 2] = pos - delta;
            Pcntr.buf_cvetok_board[i - 1, 3] = pos - delta + 1;
            Pcntr.buf_cvetok_board[i - 1, 4] = pos - delta + 2;
            Pcntr.buf_cvetok_board[i - 1, 5] = pos + 2;
            Pcntr.buf_cvetok_board[i - 1, 6] = pos + 2 + delta;
            Pcntr.buf_cvetok_board[i - 1, 7] = pos + 2 + 2 * delta;
            Pcntr.buf_cvetok_board[i - 1, 8] = pos + 1 + 2 * delta;
            Pcntr.buf_cvetok_board[i - 1, 9] = pos - 1 + 2 * delta;
            Pcntr.buf_cvetok_board[i - 1, 10] = pos + 2 * delta;
            Pcntr.buf_cvetok_board[i - 1, 11] = pos - 1 + delta;


        }

        // Slot k holds the top-left index of flower k + 1, the same order as the ring rows above.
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

        // Game mode 0 sets all ten timers to 0. Otherwise the f_match3 == 0 set applies, and the
        // else branch covers every other f_match3 value with larger numbers.
        if (ManagerGlobaLFunc.PStrCurThrowScenes.game_mode == 0)
        {
            for (int i = 0; i <= 9; i++)
            {
                Pcntr.buf_cvetok_time[i] = 0;
            }
        }
        else
        {
            if (Pcntr.f_match3 == 0)
            {
                Pcntr.buf_cvetok_time[0] = 50;
                Pcntr.buf_cvetok_time[1] = 30;
                Pcntr.buf_cvetok_time[2] = 40;
                Pcntr.buf_cvetok_time[3] = 40;
                Pcntr.buf_cvetok_time[4] = 40;
                Pcntr.buf_cvetok_time[5] = 30;
                Pcntr.buf_cvetok_time[6] = 40;
                Pcntr.buf_cvetok_time[7] = 60;
                Pcntr.buf_cvetok_time[8] = 60;
                Pcntr.buf_cvetok_time[9] = 60;
            }
            else
            {
                Pcntr.buf_cvetok_time[0] = 99;
                Pcntr.buf_cvetok_time[1] = 80;
                Pcntr.buf_cvetok_time[2] = 80;
                Pcntr.buf_cvetok_time[3] = 95;
                Pcntr.buf_cvetok_time[4] = 80;
                Pcntr.buf_cvetok_time[5] = 60;
                Pcntr.buf_cvetok_time[6] = 80;
                Pcntr.buf_cvetok_time[7] = 120;
                Pcntr.buf_cvetok_time[8] = 120;
                Pcntr.buf_cvetok_time[9] = 120;
            }
        }
        // 17*161 + 12 = 2749 is row 161, column 12. The twelve writes cover rows 161-163, columns
        // 12-15, ending at 2749 + 34 + 3 = 2786, below 2804.
        pos = 17 * 161 + 12;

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

        // pos becomes row 162, column 12, the middle of the three rows. X is taken from column 13
        // plus half of Sdvig, between the second and third of the four columns. Y is taken from
        // row 162 with no offset.
        pos = pos + delta;
        Pcntr.sunduk.transform.position = new Vector3(Pcntr.Xpos_kletka[pos + 1] + Pcntr.Sdvig / 2f, Pcntr.Ypos_kletka[pos], 184f);

    }

}
