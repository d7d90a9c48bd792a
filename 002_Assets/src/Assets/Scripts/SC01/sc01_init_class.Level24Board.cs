/*
 * Sets up one level's grid on the shared Pcntr object. It sets size and start values, fills two
 * 68-column grids stored row by row in Buf_Index and Buf_Index_plitka, moves a few scene objects
 * and fills camera_direction for sub-levels 1 to 300. Buf_Index is first filled with 92, then
 * rectangles, columns, diagonals and single cells are overwritten with 0, 92 or 69. A later write
 * to the same cell replaces an earlier one, so the order of the blocks is part of the layout.
 * Pcntr.f_match3 chooses between two variants, and any value other than 0 or 1 takes neither
 * branch. The counters i, x and y and the stride delta are class members, not locals, so they keep
 * their final values after the call.
 */
using UnityEngine;


public partial class sc01_init_class : MonoBehaviour
{
    /// <summary>
    /// Writes indices 0 to 3739 of Pcntr.Buf_Index and Pcntr.Buf_Index_plitka, so both arrays need
    /// at least 3740 elements, and camera_direction needs at least 301. Pcntr.f_match3 is the only
    /// value read to decide what gets written, so it has to be set before the call.
    /// </summary>
    public void sc01_init_level_24()
    {
        Pcntr.num_screens_x = 4;
        Pcntr.num_screens_y = 5;

        Pcntr.num_random_colors = 7;

        // These are cell indices in the 68-wide layout used below: 69 = 1*68 + 1 and 70 = 1*68 + 2
        // are the first two cells of row 1.
        Pcntr.start_1 = 69;
        Pcntr.start_2 = 70;
        Pcntr.nachalo_direction = 2;

        // Row stride of the grid: the cell at column x, row y lives at index y*68 + x. Indices 0
        // to 3739 make 3740 cells, exactly 55 rows (0 to 54) of 68 columns.
        delta = 68;

        // Fills every cell with 92 in Buf_Index and 60 in Buf_Index_plitka, replacing whatever was
        // in this range before. No later Buf_Index write in this method touches row 0, row 54,
        // column 0 or column 67, so that outer frame keeps 92.
        for (i = 0; i <= 3739; i++)
        {
            Pcntr.Buf_Index[i] = 92;
            Pcntr.Buf_Index_plitka[i] = 60;
        }

        // The two start cells get Buf_Index_plitka 0 right after the fill.
        for (i = 69; i <= 70; i++)
        {
            Pcntr.Buf_Index_plitka[i] = 0;
        }


        // Opens rows 1 to 9 across columns 1 to 66 as the first band; for y = 1, x = 1 the index
        // is 1*68 + 1 = 69, the start_1 cell.
        for (y = 1; y <= 9; y++)
        {
            for (x = 1; x <= 66; x++)
            {
                i = y * delta + x;
                Pcntr.Buf_Index[i] = 0;
            }
        }

        // Each loop steps by 68, one row down in the same column, and draws a vertical wall back
        // over the band. 244 = 3*68 + 40 up to 652 = 9*68 + 40 is column 40, rows 3 to 9. The next
        // loops draw columns 37, 34, 31, 28 and 4 from row 1 to row 9.
        for (i = 244; i <= 652; i += delta)
        {
            Pcntr.Buf_Index[i] = 92;
        }

        for (i = 105; i <= 649; i += delta)
        {
            Pcntr.Buf_Index[i] = 92;
        }

        for (i = 102; i <= 646; i += delta)
        {
            Pcntr.Buf_Index[i] = 92;
        }

        for (i = 99; i <= 643; i += delta)
        {
            Pcntr.Buf_Index[i] = 92;
        }

        for (i = 96; i <= 640; i += delta)
        {
            Pcntr.Buf_Index[i] = 92;
        }

        for (i = 72; i <= 616; i += delta)
        {
            Pcntr.Buf_Index[i] = 92;
        }


        // Reopens gaps in those walls, so it must come after them. 276, 344 and 412 are column 4,
        // rows 4 to 6; 368 and 436 are in column 28, 303 and 371 in column 31, 238 and 306 in
        // column 34, and 173 and 241 in column 37.
        Pcntr.Buf_Index[276] = 0;
        Pcntr.Buf_Index[344] = 0;
        Pcntr.Buf_Index[412] = 0;
        Pcntr.Buf_Index[368] = 0;
        Pcntr.Buf_Index[436] = 0;
        Pcntr.Buf_Index[303] = 0;
        Pcntr.Buf_Index[371] = 0;
        Pcntr.Buf_Index[238] = 0;
        Pcntr.Buf_Index[306] = 0;
        Pcntr.Buf_Index[173] = 0;
        Pcntr.Buf_Index[241] = 0;

        // Single blocks between the vertical walls. For example, 143 = 2*68 + 7 and 347 = 5*68 + 7
        // are in column 7, and 484 = 7*68 + 8 is in column 8. Several of these go back to 0 when
        // f_match3 is 1.
        Pcntr.Buf_Index[143] = 92;
        Pcntr.Buf_Index[347] = 92;
        Pcntr.Buf_Index[551] = 92;
        Pcntr.Buf_Index[484] = 92;
        Pcntr.Buf_Index[280] = 92;
        Pcntr.Buf_Index[147] = 92;
        Pcntr.Buf_Index[216] = 92;
        Pcntr.Buf_Index[351] = 92;
        Pcntr.Buf_Index[420] = 92;
        Pcntr.Buf_Index[555] = 92;
        Pcntr.Buf_Index[624] = 92;
        Pcntr.Buf_Index[151] = 92;
        Pcntr.Buf_Index[288] = 92;
        Pcntr.Buf_Index[355] = 92;
        Pcntr.Buf_Index[492] = 92;
        Pcntr.Buf_Index[559] = 92;
        Pcntr.Buf_Index[155] = 92;
        Pcntr.Buf_Index[224] = 92;
        Pcntr.Buf_Index[359] = 92;
        Pcntr.Buf_Index[428] = 92;
        Pcntr.Buf_Index[563] = 92;
        Pcntr.Buf_Index[632] = 92;
        Pcntr.Buf_Index[159] = 92;
        Pcntr.Buf_Index[296] = 92;
        Pcntr.Buf_Index[363] = 92;
        Pcntr.Buf_Index[500] = 92;
        Pcntr.Buf_Index[567] = 92;

        // More single blocks in the first band, from 76 = 1*68 + 8 to 675 = 9*68 + 63. They come
        // after the gap reopening, so it does not undo them.
        Pcntr.Buf_Index[92] = 92;
        Pcntr.Buf_Index[84] = 92;
        Pcntr.Buf_Index[76] = 92;
        Pcntr.Buf_Index[111] = 92;
        Pcntr.Buf_Index[124] = 92;
        Pcntr.Buf_Index[186] = 92;
        Pcntr.Buf_Index[198] = 92;
        Pcntr.Buf_Index[250] = 92;
        Pcntr.Buf_Index[252] = 92;
        Pcntr.Buf_Index[257] = 92;
        Pcntr.Buf_Index[263] = 92;
        Pcntr.Buf_Index[268] = 92;
        Pcntr.Buf_Index[316] = 92;
        Pcntr.Buf_Index[329] = 92;
        Pcntr.Buf_Index[333] = 92;
        Pcntr.Buf_Index[390] = 92;
        Pcntr.Buf_Index[394] = 92;
        Pcntr.Buf_Index[404] = 92;
        Pcntr.Buf_Index[406] = 92;

        Pcntr.Buf_Index[134] = 92;
        Pcntr.Buf_Index[453] = 92;
        Pcntr.Buf_Index[456] = 92;
        Pcntr.Buf_Index[460] = 92;
        Pcntr.Buf_Index[468] = 92;
        Pcntr.Buf_Index[519] = 92;
        Pcntr.Buf_Index[530] = 92;
        Pcntr.Buf_Index[532] = 92;
        Pcntr.Buf_Index[534] = 92;
        Pcntr.Buf_Index[538] = 92;
        Pcntr.Buf_Index[541] = 92;
        Pcntr.Buf_Index[595] = 92;
        Pcntr.Buf_Index[604] = 92;
        Pcntr.Buf_Index[657] = 92;
        Pcntr.Buf_Index[659] = 92;
        Pcntr.Buf_Index[675] = 92;

        // Opens rows 10 and 11 at columns 60 to 66 (740 = 10*68 + 60, 814 = 11*68 + 66). This is
        // the passage from the first band down to rows 12 to 20.
        for (i = 740; i <= 746; i++)
        {
            Pcntr.Buf_Index[i] = 0;
        }

        for (i = 808; i <= 814; i++)
        {
            Pcntr.Buf_Index[i] = 0;
        }

        // 745, 809 and 811 (columns 65, 61 and 63) put blocks back inside that opening, so they
        // must follow the two clearing loops.
        Pcntr.Buf_Index[745] = 92;
        Pcntr.Buf_Index[809] = 92;
        Pcntr.Buf_Index[811] = 92;

        // Opens rows 12 to 20 only from column 37 rightward. Columns 1 to 36 of those rows stay 92
        // until the diagonal loops and the f_match3 == 1 block cut into them.
        for (y = 12; y <= 20; y++)
        {
            for (x = 37; x <= 66; x++)
            {
                i = y * delta + x;
                Pcntr.Buf_Index[i] = 0;
            }
        }

        // Single blocks in the open right part of rows 12 to 20, such as 1417 = 20*68 + 57 and 938
        // = 13*68 + 54.
        Pcntr.Buf_Index[1417] = 92;
        Pcntr.Buf_Index[1422] = 92;
        Pcntr.Buf_Index[1346] = 92;
        Pcntr.Buf_Index[1280] = 92;
        Pcntr.Buf_Index[1283] = 92;
        Pcntr.Buf_Index[1288] = 92;
        Pcntr.Buf_Index[1217] = 92;
        Pcntr.Buf_Index[1143] = 92;
        Pcntr.Buf_Index[1146] = 92;
        Pcntr.Buf_Index[1151] = 92;
        Pcntr.Buf_Index[1081] = 92;
        Pcntr.Buf_Index[1085] = 92;
        Pcntr.Buf_Index[1015] = 92;
        Pcntr.Buf_Index[938] = 92;
        Pcntr.Buf_Index[941] = 92;
        Pcntr.Buf_Index[944] = 92;

        // Stepped blocks: row 15 columns 46 to 50, row 16 columns 47 to 50 and row 17 columns 48
        // to 50. The next three loops build a left-hand counterpart in rows 15 to 17, each
        // starting at column 40 and growing from 3 to 5 cells.
        for (i = 1066; i <= 1070; i++)
        {
            Pcntr.Buf_Index[i] = 92;
        }

        for (i = 1135; i <= 1138; i++)
        {
            Pcntr.Buf_Index[i] = 92;
        }

        for (i = 1204; i <= 1206; i++)
        {
            Pcntr.Buf_Index[i] = 92;
        }

        for (i = 1060; i <= 1062; i++)
        {
            Pcntr.Buf_Index[i] = 92;
        }

        for (i = 1128; i <= 1131; i++)
        {
            Pcntr.Buf_Index[i] = 92;
        }

        for (i = 1196; i <= 1200; i++)
        {
            Pcntr.Buf_Index[i] = 92;
        }

        // 1264, 1332 and 1400 are column 40, rows 18 to 20; 866, 934 and 1002 are column 50, rows
        // 12 to 14.
        Pcntr.Buf_Index[1400] = 92;
        Pcntr.Buf_Index[1332] = 92;
        Pcntr.Buf_Index[1264] = 92;
        Pcntr.Buf_Index[1274] = 92;
        Pcntr.Buf_Index[1002] = 92;
        Pcntr.Buf_Index[934] = 92;
        Pcntr.Buf_Index[866] = 92;
        Pcntr.Buf_Index[992] = 92;


        // A step of 67 = delta - 1 moves one row down and one column left. 920 = 13*68 + 36 runs
        // five cells to 1188 = 17*68 + 32. The next three loops each start one row lower (988,
        // 1056, 1124), so the four together cut a diagonal channel four cells tall. A loop stops
        // at the last index not above its limit, so a limit that lies off the diagonal only caps
        // it.
        for (i = 920; i <= 1188; i += delta - 1)
        {
            Pcntr.Buf_Index[i] = 0;
        }

        for (i = 988; i <= 1256; i += delta - 1)
        {
            Pcntr.Buf_Index[i] = 0;
        }

        for (i = 1056; i <= 1324; i += delta - 1)
        {
            Pcntr.Buf_Index[i] = 0;
        }

        for (i = 1124; i <= 1392; i += delta - 1)
        {
            Pcntr.Buf_Index[i] = 0;
        }

        // The same four-loop pattern, going down-left from 843 = 12*68 + 27 and then from 834 =
        // 12*68 + 18. The down-right loops further on start at these same indices, so each start
        // cell is the top of two channels that spread apart.
        for (i = 843; i <= 1179; i += delta - 1)
        {
            Pcntr.Buf_Index[i] = 0;
        }

        for (i = 911; i <= 1247; i += delta - 1)
        {
            Pcntr.Buf_Index[i] = 0;
        }

        for (i = 979; i <= 1315; i += delta - 1)
        {
            Pcntr.Buf_Index[i] = 0;
        }

        for (i = 1047; i <= 1383; i += delta - 1)
        {
            Pcntr.Buf_Index[i] = 0;
        }


        for (i = 834; i <= 1169; i += delta - 1)
        {
            Pcntr.Buf_Index[i] = 0;
        }

        for (i = 902; i <= 1237; i += delta - 1)
        {
            Pcntr.Buf_Index[i] = 0;
        }

        for (i = 970; i <= 1305; i += delta - 1)
        {
            Pcntr.Buf_Index[i] = 0;
        }

        for (i = 1038; i <= 1373; i += delta - 1)
        {
            Pcntr.Buf_Index[i] = 0;
        }

        // From 824 = 12*68 + 8 the down-left channel runs eight cells to 1293 = 19*68 + 1,
        // reaching column 1. The following three loops start a row lower each and stop at 1294,
        // 1295 and 1296, all in row 19.
        for (i = 824; i <= 1293; i += delta - 1)
        {
            Pcntr.Buf_Index[i] = 0;
        }

        for (i = 892; i <= 1294; i += delta - 1)
        {
            Pcntr.Buf_Index[i] = 0;
        }

        for (i = 960; i <= 1295; i += delta - 1)
        {
            Pcntr.Buf_Index[i] = 0;
        }

        for (i = 1028; i <= 1296; i += delta - 1)
        {
            Pcntr.Buf_Index[i] = 0;
        }

        // A step of 69 = delta + 1 moves one row down and one column right. 843 runs six cells to
        // 1188 = 17*68 + 32, where the channel from 920 ends. 834 ends at 1179, next to 1178 where
        // the channel from 843 ends. 824 ends at 1169 = 17*68 + 13, the same cell the down-left
        // channel from 834 reaches.
        for (i = 843; i <= 1188; i += delta + 1)
        {
            Pcntr.Buf_Index[i] = 0;
        }

        for (i = 911; i <= 1256; i += delta + 1)
        {
            Pcntr.Buf_Index[i] = 0;
        }

        for (i = 979; i <= 1324; i += delta + 1)
        {
            Pcntr.Buf_Index[i] = 0;
        }

        for (i = 1047; i <= 1392; i += delta + 1)
        {
            Pcntr.Buf_Index[i] = 0;
        }

        for (i = 834; i <= 1179; i += delta + 1)
        {
            Pcntr.Buf_Index[i] = 0;
        }

        for (i = 902; i <= 1247; i += delta + 1)
        {
            Pcntr.Buf_Index[i] = 0;
        }

        for (i = 970; i <= 1315; i += delta + 1)
        {
            Pcntr.Buf_Index[i] = 0;
        }

        for (i = 1038; i <= 1383; i += delta + 1)
        {
            Pcntr.Buf_Index[i] = 0;
        }

        for (i = 824; i <= 1169; i += delta + 1)
        {
            Pcntr.Buf_Index[i] = 0;
        }

        for (i = 892; i <= 1237; i += delta + 1)
        {
            Pcntr.Buf_Index[i] = 0;
        }

        for (i = 960; i <= 1305; i += delta + 1)
        {
            Pcntr.Buf_Index[i] = 0;
        }

        for (i = 1028; i <= 1373; i += delta + 1)
        {
            Pcntr.Buf_Index[i] = 0;
        }



        // Opens columns 1 to 3 of rows 20 to 25, then column 4 of rows 23 to 25 (1568 = 23*68 + 4
        // up to 1704). This joins the channel that reaches column 1 in row 19 to the band below.
        for (y = 20; y <= 25; y++)
        {
            for (x = 1; x <= 3; x++)
            {
                i = y * delta + x;
                Pcntr.Buf_Index[i] = 0;
            }
        }

        for (i = 1568; i <= 1704; i += delta)
        {
            Pcntr.Buf_Index[i] = 0;
        }

        // Opens rows 23 to 31 across columns 5 to 62.
        for (y = 23; y <= 31; y++)
        {
            for (x = 5; x <= 62; x++)
            {
                i = y * delta + x;
                Pcntr.Buf_Index[i] = 0;
            }
        }

        // Column 40 (1740 = 25*68 + 40) and column 56, rows 25 to 31, plus row 25 between them,
        // trace the box that is walled with 92 further down.
        for (i = 1740; i <= 2148; i += delta)
        {
            Pcntr.Buf_Index[i] = 0;
        }

        for (i = 1756; i <= 2164; i += delta)
        {
            Pcntr.Buf_Index[i] = 0;
        }

        for (i = 1741; i <= 1755; i++)
        {
            Pcntr.Buf_Index[i] = 0;
        }

        // A block of 92 at columns 60 to 62, rows 23 to 27, at the right end of this band.
        for (y = 23; y <= 27; y++)
        {
            for (x = 60; x <= 62; x++)
            {
                i = y * delta + x;
                Pcntr.Buf_Index[i] = 92;
            }
        }


        // Opens rows 32 and 33 at columns 59 to 61 (2235 = 32*68 + 59) as the passage into rows 34
        // to 42. 2303 to 2305 later get 69, which replaces this 0.
        Pcntr.Buf_Index[2235] = 0;
        Pcntr.Buf_Index[2236] = 0;
        Pcntr.Buf_Index[2237] = 0;
        Pcntr.Buf_Index[2303] = 0;
        Pcntr.Buf_Index[2304] = 0;
        Pcntr.Buf_Index[2305] = 0;

        // Opens rows 34 to 42 from column 25 rightward; the area left of column 25 is carved row
        // by row further down.
        for (y = 34; y <= 42; y++)
        {
            for (x = 25; x <= 66; x++)
            {
                i = y * delta + x;
                Pcntr.Buf_Index[i] = 0;
            }
        }

        // Vertical walls, one row per 68 step. 2506 = 36*68 + 58 is column 58, rows 36 to 40; 2366
        // is column 54, rows 34 to 42; 2498 is column 50, rows 36 to 40; 2422 is column 42, rows
        // 35 to 38; 2350 (column 38) and 2342 (column 30) run from row 34 to row 37.
        for (i = 2506; i <= 2778; i += delta)
        {
            Pcntr.Buf_Index[i] = 92;
        }

        for (i = 2366; i <= 2910; i += delta)
        {
            Pcntr.Buf_Index[i] = 92;
        }

        for (i = 2498; i <= 2770; i += delta)
        {
            Pcntr.Buf_Index[i] = 92;
        }

        for (i = 2422; i <= 2626; i += delta)
        {
            Pcntr.Buf_Index[i] = 92;
        }

        for (i = 2350; i <= 2554; i += delta)
        {
            Pcntr.Buf_Index[i] = 92;
        }

        for (i = 2342; i <= 2546; i += delta)
        {
            Pcntr.Buf_Index[i] = 92;
        }

        // 2638 = 38*68 + 54 reopens one cell of the column 54 wall. The rest are single blocks in
        // this band, e.g. 2627 and 2628 at row 38, columns 43 and 44.
        Pcntr.Buf_Index[2638] = 0;
        Pcntr.Buf_Index[2640] = 92;
        Pcntr.Buf_Index[2641] = 92;
        Pcntr.Buf_Index[2499] = 92;
        Pcntr.Buf_Index[2771] = 92;
        Pcntr.Buf_Index[2627] = 92;
        Pcntr.Buf_Index[2628] = 92;
        Pcntr.Buf_Index[2696] = 92;
        Pcntr.Buf_Index[2764] = 92;
        Pcntr.Buf_Index[2765] = 92;
        Pcntr.Buf_Index[2766] = 92;
        Pcntr.Buf_Index[2834] = 92;
        Pcntr.Buf_Index[2902] = 92;
        Pcntr.Buf_Index[2903] = 92;
        Pcntr.Buf_Index[2904] = 92;
        Pcntr.Buf_Index[2351] = 92;
        Pcntr.Buf_Index[2553] = 92;
        Pcntr.Buf_Index[2552] = 92;
        Pcntr.Buf_Index[2620] = 92;
        Pcntr.Buf_Index[2686] = 92;
        Pcntr.Buf_Index[2687] = 92;
        Pcntr.Buf_Index[2688] = 92;
        Pcntr.Buf_Index[2754] = 92;
        Pcntr.Buf_Index[2822] = 92;
        Pcntr.Buf_Index[2545] = 92;

        // Together with the next two loops, this makes a 4 by 3 block at columns 27 to 30, rows 40
        // to 42.
        for (i = 2747; i <= 2750; i++)
        {
            Pcntr.Buf_Index[i] = 92;
        }

        for (i = 2815; i <= 2818; i++)
        {
            Pcntr.Buf_Index[i] = 92;
        }

        for (i = 2883; i <= 2886; i++)
        {
            Pcntr.Buf_Index[i] = 92;
        }

        // Row-by-row spans carve the area left of column 25, which the rectangle above left at 92.
        // For instance, 2807 to 2812 is row 41, columns 19 to 24. Lower down, 2926 to 2929 and
        // 2994 to 2997 open rows 43 and 44 at columns 2 to 5, which joins this area to the band
        // starting at row 45.
        for (i = 2807; i <= 2812; i++)
        {
            Pcntr.Buf_Index[i] = 0;
        }

        for (i = 2875; i <= 2880; i++)
        {
            Pcntr.Buf_Index[i] = 0;
        }

        for (i = 2739; i <= 2742; i++)
        {
            Pcntr.Buf_Index[i] = 0;
        }

        for (i = 2671; i <= 2673; i++)
        {
            Pcntr.Buf_Index[i] = 0;
        }

        for (i = 2602; i <= 2604; i++)
        {
            Pcntr.Buf_Index[i] = 0;
        }

        for (i = 2523; i <= 2536; i++)
        {
            Pcntr.Buf_Index[i] = 0;
        }

        for (i = 2457; i <= 2468; i++)
        {
            Pcntr.Buf_Index[i] = 0;
        }

        // These put blocks back inside spans just opened (2463 = 36*68 + 15), so they must follow
        // those loops.
        Pcntr.Buf_Index[2463] = 92;
        Pcntr.Buf_Index[2531] = 92;
        Pcntr.Buf_Index[2532] = 92;

        for (i = 2391; i <= 2400; i++)
        {
            Pcntr.Buf_Index[i] = 0;
        }

        for (i = 2325; i <= 2332; i++)
        {
            Pcntr.Buf_Index[i] = 0;
        }

        for (i = 2589; i <= 2598; i++)
        {
            Pcntr.Buf_Index[i] = 0;
        }

        for (i = 2655; i <= 2666; i++)
        {
            Pcntr.Buf_Index[i] = 0;
        }

        for (i = 2722; i <= 2732; i++)
        {
            Pcntr.Buf_Index[i] = 0;
        }

        for (i = 2790; i <= 2798; i++)
        {
            Pcntr.Buf_Index[i] = 0;
        }

        for (i = 2858; i <= 2864; i++)
        {
            Pcntr.Buf_Index[i] = 0;
        }

        for (i = 2926; i <= 2929; i++)
        {
            Pcntr.Buf_Index[i] = 0;
        }

        for (i = 2994; i <= 2997; i++)
        {
            Pcntr.Buf_Index[i] = 0;
        }


        // Opens the bottom band, rows 45 to 53 across columns 1 to 66.
        for (y = 45; y <= 53; y++)
        {
            for (x = 1; x <= 66; x++)
            {
                i = y * delta + x;
                Pcntr.Buf_Index[i] = 0;
            }
        }


        // The blocks alternate between touching the bottom of the band and touching its top. Rows
        // 48 to 53 hold columns 1 to 5, 15 to 17 and 27 to 29; rows 45 to 50 hold columns 9 to 11
        // and 21 to 23. Each block leaves a three-row gap at the opposite edge.
        for (y = 48; y <= 53; y++)
        {
            for (x = 1; x <= 5; x++)
            {
                i = y * delta + x;
                Pcntr.Buf_Index[i] = 92;
            }
        }

        for (y = 48; y <= 53; y++)
        {
            for (x = 15; x <= 17; x++)
            {
                i = y * delta + x;
                Pcntr.Buf_Index[i] = 92;
            }
        }

        for (y = 48; y <= 53; y++)
        {
            for (x = 27; x <= 29; x++)
            {
                i = y * delta + x;
                Pcntr.Buf_Index[i] = 92;
            }
        }

        for (y = 45; y <= 50; y++)
        {
            for (x = 9; x <= 11; x++)
            {
                i = y * delta + x;
                Pcntr.Buf_Index[i] = 92;
            }
        }

        for (y = 45; y <= 50; y++)
        {
            for (x = 21; x <= 23; x++)
            {
                i = y * delta + x;
                Pcntr.Buf_Index[i] = 92;
            }
        }


        // Horizontal bars at row 45 (columns 33 to 47) and row 46 (columns 34 to 46), mirrored at
        // row 53 (from 3637) and row 52 (from 3570).
        for (i = 3093; i <= 3107; i++)
        {
            Pcntr.Buf_Index[i] = 92;
        }

        for (i = 3162; i <= 3174; i++)
        {
            Pcntr.Buf_Index[i] = 92;
        }

        for (i = 3637; i <= 3651; i++)
        {
            Pcntr.Buf_Index[i] = 92;
        }

        for (i = 3570; i <= 3582; i++)
        {
            Pcntr.Buf_Index[i] = 92;
        }


        // Small blocks between the bars, in rows 47 to 51 at columns 35 to 37 and 43 to 45; for
        // example, 3503 = 51*68 + 35.
        Pcntr.Buf_Index[3503] = 92;
        Pcntr.Buf_Index[3504] = 92;
        Pcntr.Buf_Index[3505] = 92;
        Pcntr.Buf_Index[3511] = 92;
        Pcntr.Buf_Index[3512] = 92;
        Pcntr.Buf_Index[3513] = 92;
        Pcntr.Buf_Index[3436] = 92;
        Pcntr.Buf_Index[3444] = 92;
        Pcntr.Buf_Index[3300] = 92;
        Pcntr.Buf_Index[3308] = 92;
        Pcntr.Buf_Index[3231] = 92;
        Pcntr.Buf_Index[3232] = 92;
        Pcntr.Buf_Index[3233] = 92;
        Pcntr.Buf_Index[3239] = 92;
        Pcntr.Buf_Index[3240] = 92;
        Pcntr.Buf_Index[3241] = 92;

        // 3100 = 45*68 + 40 and 3644 = 53*68 + 40, with the three cells around column 40 in rows
        // 46 and 52, cut a gap in the middle of each bar. They must come after the bar loops.
        Pcntr.Buf_Index[3100] = 0;
        Pcntr.Buf_Index[3167] = 0;
        Pcntr.Buf_Index[3168] = 0;
        Pcntr.Buf_Index[3169] = 0;
        Pcntr.Buf_Index[3644] = 0;
        Pcntr.Buf_Index[3575] = 0;
        Pcntr.Buf_Index[3576] = 0;
        Pcntr.Buf_Index[3577] = 0;

        // Column 58, rows 47 to 51. The writes after it add rows of three at columns 53 to 55 in
        // rows 47 and 51, at columns 49 to 51 in row 49, and 3389 = 49*68 + 57.
        for (i = 3254; i <= 3526; i += delta)
        {
            Pcntr.Buf_Index[i] = 92;
        }

        Pcntr.Buf_Index[3389] = 92;
        Pcntr.Buf_Index[3249] = 92;
        Pcntr.Buf_Index[3250] = 92;
        Pcntr.Buf_Index[3251] = 92;
        Pcntr.Buf_Index[3521] = 92;
        Pcntr.Buf_Index[3522] = 92;
        Pcntr.Buf_Index[3523] = 92;
        Pcntr.Buf_Index[3381] = 92;
        Pcntr.Buf_Index[3382] = 92;
        Pcntr.Buf_Index[3383] = 92;

        // Cells of value 69. 1573, 1574, 1640 and 1641 lie in rows 23 and 24 around column 9.
        // 3478, 3546 and 3614 are column 10, rows 51 to 53, in the three rows left open under the
        // block at columns 9 to 11. The 3076, 3490 and 3088 groups fill columns 16, 22 and 28 in
        // the same way for the other middle blocks.
        Pcntr.Buf_Index[1573] = 69;
        Pcntr.Buf_Index[1574] = 69;
        Pcntr.Buf_Index[1640] = 69;
        Pcntr.Buf_Index[1641] = 69;
        Pcntr.Buf_Index[2303] = 69;
        Pcntr.Buf_Index[2304] = 69;
        Pcntr.Buf_Index[2305] = 69;
        Pcntr.Buf_Index[3478] = 69;
        Pcntr.Buf_Index[3546] = 69;
        Pcntr.Buf_Index[3614] = 69;
        Pcntr.Buf_Index[3076] = 69;
        Pcntr.Buf_Index[3144] = 69;
        Pcntr.Buf_Index[3212] = 69;
        Pcntr.Buf_Index[3490] = 69;
        Pcntr.Buf_Index[3558] = 69;
        Pcntr.Buf_Index[3626] = 69;
        Pcntr.Buf_Index[3088] = 69;
        Pcntr.Buf_Index[3156] = 69;
        Pcntr.Buf_Index[3224] = 69;

        // Step 67 again: 1580 = 23*68 + 16 runs nine cells down-left to 2116 = 31*68 + 8. The
        // loops come in pairs one column apart, starting at columns 16, 23, 30 and 37, so they lay
        // four diagonal stripes of 69, two cells wide, across rows 23 to 31.
        for (i = 1580; i <= 2116; i += delta - 1)
        {
            Pcntr.Buf_Index[i] = 69;
        }

        for (i = 1581; i <= 2117; i += delta - 1)
        {
            Pcntr.Buf_Index[i] = 69;
        }

        for (i = 1587; i <= 2123; i += delta - 1)
        {
            Pcntr.Buf_Index[i] = 69;
        }

        for (i = 1588; i <= 2124; i += delta - 1)
        {
            Pcntr.Buf_Index[i] = 69;
        }

        for (i = 1594; i <= 2130; i += delta - 1)
        {
            Pcntr.Buf_Index[i] = 69;
        }

        for (i = 1595; i <= 2131; i += delta - 1)
        {
            Pcntr.Buf_Index[i] = 69;
        }

        for (i = 1601; i <= 2137; i += delta - 1)
        {
            Pcntr.Buf_Index[i] = 69;
        }

        for (i = 1602; i <= 2138; i += delta - 1)
        {
            Pcntr.Buf_Index[i] = 69;
        }

        // With f_match3 equal to 0, only Buf_Index_plitka changes. It gets 61 over rows 1 to 20
        // from column 41, rows 40 to 42 at columns 35 to 43, columns 25 and 26 of rows 34 to 42,
        // and rows 40 to 47 at columns 1 to 5. It gets 62 over four smaller areas in rows 12 to 25
        // and rows 34 and 35. For any other value these cells keep 60.
        if (Pcntr.f_match3 == 0)
        {
            for (y = 1; y <= 20; y++)
            {
                for (x = 41; x <= 66; x++)
                {
                    i = y * delta + x;
                    Pcntr.Buf_Index_plitka[i] = 61;
                }
            }

            for (y = 12; y <= 20; y++)
            {
                for (x = 9; x <= 12; x++)
                {
                    i = y * delta + x;
                    Pcntr.Buf_Index_plitka[i] = 62;
                }
            }

            for (y = 12; y <= 20; y++)
            {
                for (x = 24; x <= 26; x++)
                {
                    i = y * delta + x;
                    Pcntr.Buf_Index_plitka[i] = 62;
                }
            }

            for (y = 19; y <= 25; y++)
            {
                for (x = 1; x <= 3; x++)
                {
                    i = y * delta + x;
                    Pcntr.Buf_Index_plitka[i] = 62;
                }
            }

            for (y = 34; y <= 35; y++)
            {
                for (x = 55; x <= 66; x++)
                {
                    i = y * delta + x;
                    Pcntr.Buf_Index_plitka[i] = 62;
                }
            }

            for (y = 40; y <= 42; y++)
            {
                for (x = 35; x <= 43; x++)
                {
                    i = y * delta + x;
                    Pcntr.Buf_Index_plitka[i] = 61;
                }
            }

            for (i = 2337; i <= 2881; i += delta)
            {
                Pcntr.Buf_Index_plitka[i] = 61;
            }

            for (i = 2338; i <= 2882; i += delta)
            {
                Pcntr.Buf_Index_plitka[i] = 61;
            }

            for (y = 40; y <= 47; y++)
            {
                for (x = 1; x <= 5; x++)
                {
                    i = y * delta + x;
                    Pcntr.Buf_Index_plitka[i] = 61;
                }
            }
        }


        // Walls the box traced earlier: columns 40 and 56 from row 26 to row 31, and row 25 from
        // column 40 to column 56. It runs before the f_match3 == 1 block, which reopens that row
        // 25 edge.
        for (i = 1808; i <= 2148; i += delta)
        {
            Pcntr.Buf_Index[i] = 92;
        }

        for (i = 1824; i <= 2164; i += delta)
        {
            Pcntr.Buf_Index[i] = 92;
        }

        for (i = 1740; i <= 1756; i++)
        {
            Pcntr.Buf_Index[i] = 92;
        }


        // With f_match3 equal to 1, more of the grid opens. Rows 15 to 17, columns 2 to 37, become
        // one horizontal passage across the diagonal channels. Many single cells set to 92 above
        // go back to 0, for example 347 and 420 in the first band. This block has to come after
        // those writes, or they would close the cells again.
        if (Pcntr.f_match3 == 1)
        {
            for (y = 15; y <= 17; y++)
            {
                for (x = 2; x <= 37; x++)
                {
                    i = y * delta + x;
                    Pcntr.Buf_Index[i] = 0;
                }
            }

            Pcntr.Buf_Index[347] = 0;
            Pcntr.Buf_Index[420] = 0;
            Pcntr.Buf_Index[288] = 0;
            Pcntr.Buf_Index[428] = 0;
            Pcntr.Buf_Index[296] = 0;
            Pcntr.Buf_Index[300] = 0;
            Pcntr.Buf_Index[235] = 0;
            Pcntr.Buf_Index[170] = 0;
            Pcntr.Buf_Index[309] = 0;
            Pcntr.Buf_Index[244] = 0;
            Pcntr.Buf_Index[312] = 0;
            Pcntr.Buf_Index[380] = 0;
            Pcntr.Buf_Index[453] = 0;
            Pcntr.Buf_Index[252] = 0;
            Pcntr.Buf_Index[390] = 0;
            Pcntr.Buf_Index[394] = 0;
            Pcntr.Buf_Index[534] = 0;
            Pcntr.Buf_Index[604] = 0;
            Pcntr.Buf_Index[675] = 0;
            Pcntr.Buf_Index[811] = 0;
            Pcntr.Buf_Index[944] = 0;
            Pcntr.Buf_Index[992] = 0;
            Pcntr.Buf_Index[1062] = 0;
            Pcntr.Buf_Index[1130] = 0;
            Pcntr.Buf_Index[1131] = 0;
            Pcntr.Buf_Index[1199] = 0;
            Pcntr.Buf_Index[1200] = 0;
            Pcntr.Buf_Index[1204] = 0;
            Pcntr.Buf_Index[1205] = 0;
            Pcntr.Buf_Index[1274] = 0;
            Pcntr.Buf_Index[1143] = 0;
            Pcntr.Buf_Index[1217] = 0;
            Pcntr.Buf_Index[1151] = 0;
            Pcntr.Buf_Index[1772] = 0;
            Pcntr.Buf_Index[2640] = 0;
            Pcntr.Buf_Index[2570] = 0;
            Pcntr.Buf_Index[2490] = 0;
            Pcntr.Buf_Index[2422] = 0;
            Pcntr.Buf_Index[2754] = 0;
            Pcntr.Buf_Index[2822] = 0;
            Pcntr.Buf_Index[2545] = 0;
            Pcntr.Buf_Index[2546] = 0;
            Pcntr.Buf_Index[2605] = 0;
            Pcntr.Buf_Index[2674] = 0;
            Pcntr.Buf_Index[2743] = 0;
            Pcntr.Buf_Index[2744] = 0;
            Pcntr.Buf_Index[2463] = 0;
            Pcntr.Buf_Index[2532] = 0;
            Pcntr.Buf_Index[3409] = 0;
            Pcntr.Buf_Index[3411] = 0;
            Pcntr.Buf_Index[3279] = 0;
            Pcntr.Buf_Index[3281] = 0;
            Pcntr.Buf_Index[3421] = 0;
            Pcntr.Buf_Index[3423] = 0;
            Pcntr.Buf_Index[3291] = 0;
            Pcntr.Buf_Index[3293] = 0;
            Pcntr.Buf_Index[3162] = 0;
            Pcntr.Buf_Index[3166] = 0;
            Pcntr.Buf_Index[3231] = 0;
            Pcntr.Buf_Index[3233] = 0;
            Pcntr.Buf_Index[3503] = 0;
            Pcntr.Buf_Index[3505] = 0;
            Pcntr.Buf_Index[3570] = 0;
            Pcntr.Buf_Index[3574] = 0;
            Pcntr.Buf_Index[3170] = 0;
            Pcntr.Buf_Index[3174] = 0;
            Pcntr.Buf_Index[3239] = 0;
            Pcntr.Buf_Index[3241] = 0;
            Pcntr.Buf_Index[3511] = 0;
            Pcntr.Buf_Index[3513] = 0;
            Pcntr.Buf_Index[3578] = 0;
            Pcntr.Buf_Index[3582] = 0;
            Pcntr.Buf_Index[2498] = 0;
            Pcntr.Buf_Index[2770] = 0;
            Pcntr.Buf_Index[2670] = 0;


            // Moves the box's top wall: row 27, columns 41 to 55 (1877 = 27*68 + 41), becomes 92.
            // Row 25, columns 40 to 56, which was walled just before this block, opens again.
            for (i = 1877; i <= 1891; i++)
            {
                Pcntr.Buf_Index[i] = 92;
            }

            for (i = 1740; i <= 1756; i++)
            {
                Pcntr.Buf_Index[i] = 0;
            }


            // Tile value 62 across rows 23 to 31, columns 5 to 38, the area that holds the
            // diagonal stripes of 69.
            for (y = 23; y <= 31; y++)
            {
                for (x = 5; x <= 38; x++)
                {
                    i = y * delta + x;
                    Pcntr.Buf_Index_plitka[i] = 62;
                }
            }
        }


        // Zeroes Buf_Index_plitka at rows 45 to 53, columns 59 to 66, for either f_match3 value.
        // No plitka write follows it, so nothing replaces these zeros.
        for (y = 45; y <= 53; y++)
        {
            for (x = 59; x <= 66; x++)
            {
                i = y * delta + x;
                Pcntr.Buf_Index_plitka[i] = 0;
            }
        }


        // Moves five existing entries of Pcntr.mas_atribut, all at z = 182. The elements at
        // indices 60, 70, 42, 55 and 58 must be non-null for the transform access.
        Pcntr.mas_atribut[60].transform.position = new Vector3(-0.47f, -9.16f, 182);
        Pcntr.mas_atribut[70].transform.position = new Vector3(11.3f, -8.99f, 182);
        Pcntr.mas_atribut[42].transform.position = new Vector3(32.01f, -12.03f, 182);
        Pcntr.mas_atribut[55].transform.position = new Vector3(4.7f, -21.8f, 182);
        Pcntr.mas_atribut[58].transform.position = new Vector3(12.04f, -28.07f, 182);




        // Fills camera_direction[1..300] in runs of 52, 11, 51, 11, 51, 11, 51, 11 and 51 entries,
        // which add up to exactly 300. Entry 0 is not written. The values go 2, 3, 4, 3, 2, 3, 4,
        // 3, 2, so the first run uses 2, the value given to nachalo_direction.
        for (i = 1; i <= 52; i++)
        {
            camera_direction[i] = 2;
        }

        for (i = 53; i <= 63; i++)
        {
            camera_direction[i] = 3;
        }

        for (i = 64; i <= 114; i++)
        {
            camera_direction[i] = 4;
        }

        for (i = 115; i <= 125; i++)
        {
            camera_direction[i] = 3;
        }

        for (i = 126; i <= 176; i++)
        {
            camera_direction[i] = 2;
        }

        for (i = 177; i <= 187; i++)
        {
            camera_direction[i] = 3;
        }

        for (i = 188; i <= 238; i++)
        {
            camera_direction[i] = 4;
        }

        for (i = 239; i <= 249; i++)
        {
            camera_direction[i] = 3;
        }

        for (i = 250; i <= 300; i++)
        {
            camera_direction[i] = 2;
        }

        // The same value as the last camera_direction index written above.
        Pcntr.max_sub_level = 300;


        // Placed at z = 170, unlike the 182 used for the mas_atribut entries.
        Pcntr.sunduk.transform.position = new Vector3(30.46f, -28.49f, 170);

        // 137 = 2*68 + 1 and 138 = 2*68 + 2 are the cells directly below start_1 and start_2.
        Pcntr.index_trava_1 = 137;
        Pcntr.index_trava_2 = 138;


        // The same upper bound as the fill loop at the top: 3739 = 54*68 + 67, the last cell of
        // row 54.
        Pcntr.max_index = 3739;
    }
}
