/*
 * Builds level 8 on a grid 17 cells wide, where a cell index is row * 17 + column and only columns
 * 1..15 are ever written by the rectangle loops. sc01_init_level_08 first sets every cell 0..2804
 * to 92 in Buf_Index and to 60 in Buf_Index_plitka, then opens areas with 0 and adds runs of 92,
 * 69 and 68, with extra plitka bands and extra openings chosen by Pcntr.f_match3; it also places
 * scene objects and sets per-sub-level camera directions. sc01_init_cvetok_08 marks ten 2x2 flower
 * blocks and a 4x3 box with 93, records the cells around each flower and a time per flower, and
 * moves sunduk onto the box. The flower method has to run after the level method, whose opening
 * fill would otherwise erase the 93 marks and whose sunduk position would replace the one set from
 * the box. The counters i, x and y in the level method, and delta, pos and pos1..pos10, are
 * members of the class, not locals.
 */
using UnityEngine;

public partial class sc01_init_class : MonoBehaviour
{
    // ******************************
    // процедура инициализации уровня 8

    public void sc01_init_level_08()
    {
        // One screen wide and 15 tall; with a stride of 17 the buffers cover rows 0..164, since
        // 164 * 17 + 16 = 2804, the max_index set at the end.
        Pcntr.num_screens_x = 1;
        Pcntr.num_screens_y = 15;

        Pcntr.num_random_colors = 7;
        // Cells 18 and 19 are row 1, columns 1 and 2, inside the 18..20 and 35..37 patch where
        // plitka is cleared to 0 below.
        Pcntr.start_1 = 18;
        Pcntr.start_2 = 19;
        // Same value 3 that every camera_direction entry gets further down.
        Pcntr.nachalo_direction = 3;
        // Row stride for every index in this method: cell (x, y) is y * 17 + x.
        delta = 17;

        // трава
        for (i = 0; i <= 2804; i++)
        {
            // Every cell starts as 92 and every plitka cell as 60; all later steps only overwrite,
            // so a cell that no later step names keeps these values.
            Pcntr.Buf_Index[i] = 92;
            Pcntr.Buf_Index_plitka[i] = 60;

        }

        // Clears plitka on row 1, columns 1..3, and below on row 2, columns 1..3, around the start
        // cells.
        for (i = 18; i <= 20; i++)
        {
            Pcntr.Buf_Index_plitka[i] = 0;
        }

        for (i = 35; i <= 37; i++)
        {
            Pcntr.Buf_Index_plitka[i] = 0;
        }


        // Opens rows 1..6, columns 1..15; e.g. y = 1, x = 1 gives 18.
        for (y = 1; y <= 6; y++)
            for (x = 1; x <= 15; x++)
            {
                i = y * delta + x;
                Pcntr.Buf_Index[i] = 0;
            }

        // Puts 92 back on row 3, columns 1..13 (52 = 3 * 17 + 1); the f_match3 == 1 branch clears
        // this strip again.
        for (i = 52; i <= 64; i++)
        {
            Pcntr.Buf_Index[i] = 92;
        }

        // Five parallel loops step by delta + 1 = 18, one row down and one column right each time,
        // cutting a diagonal band 5 cells wide: 121 is row 7 column 2 and 283 is row 16 column 11,
        // so each loop sets 10 cells and the band ends at columns 11..15.
        for (i = 121; i <= 283;)
        {
            Pcntr.Buf_Index[i] = 0;
            i = i + delta + 1;
        }
        for (i = 122; i <= 284;)
        {
            Pcntr.Buf_Index[i] = 0;
            i = i + delta + 1;
        }
        for (i = 123; i <= 285;)
        {
            Pcntr.Buf_Index[i] = 0;
            i = i + delta + 1;
        }
        for (i = 124; i <= 286;)
        {
            Pcntr.Buf_Index[i] = 0;
            i = i + delta + 1;
        }
        for (i = 125; i <= 287;)
        {
            Pcntr.Buf_Index[i] = 0;
            i = i + delta + 1;
        }

        // Step delta - 1 = 16 moves one row down and one column left, so the band turns back from
        // row 17 columns 10..14 (299..303) to row 26 columns 1..5 (443..447).
        for (i = 299; i <= 443;)
        {
            Pcntr.Buf_Index[i] = 0;
            i = i + delta - 1;
        }
        for (i = 300; i <= 444;)
        {
            Pcntr.Buf_Index[i] = 0;
            i = i + delta - 1;
        }
        for (i = 301; i <= 445;)
        {
            Pcntr.Buf_Index[i] = 0;
            i = i + delta - 1;
        }
        for (i = 302; i <= 446;)
        {
            Pcntr.Buf_Index[i] = 0;
            i = i + delta - 1;
        }
        for (i = 303; i <= 447;)
        {
            Pcntr.Buf_Index[i] = 0;
            i = i + delta - 1;
        }

        // Third leg, down-right again, from row 27 columns 2..6 to row 36 columns 11..15.
        for (i = 461; i <= 623;)
        {
            Pcntr.Buf_Index[i] = 0;
            i = i + delta + 1;
        }
        for (i = 462; i <= 624;)
        {
            Pcntr.Buf_Index[i] = 0;
            i = i + delta + 1;
        }
        for (i = 463; i <= 625;)
        {
            Pcntr.Buf_Index[i] = 0;
            i = i + delta + 1;
        }
        for (i = 464; i <= 626;)
        {
            Pcntr.Buf_Index[i] = 0;
            i = i + delta + 1;
        }
        for (i = 465; i <= 627;)
        {
            Pcntr.Buf_Index[i] = 0;
            i = i + delta + 1;
        }

        // Shorter last leg, 5 steps down-left from row 37 columns 10..14 to row 41 columns 6..10,
        // joining the open rows below.
        for (i = 639; i <= 703;)
        {
            Pcntr.Buf_Index[i] = 0;
            i = i + delta - 1;
        }
        for (i = 640; i <= 704;)
        {
            Pcntr.Buf_Index[i] = 0;
            i = i + delta - 1;
        }
        for (i = 641; i <= 705;)
        {
            Pcntr.Buf_Index[i] = 0;
            i = i + delta - 1;
        }
        for (i = 642; i <= 706;)
        {
            Pcntr.Buf_Index[i] = 0;
            i = i + delta - 1;
        }
        for (i = 643; i <= 707;)
        {
            Pcntr.Buf_Index[i] = 0;
            i = i + delta - 1;
        }


        // Opens rows 42..121 in full; the 92 runs that follow are placed back into this area.
        for (y = 42; y <= 121; y++)
            for (x = 1; x <= 15; x++)
            {
                i = y * delta + x;
                Pcntr.Buf_Index[i] = 0;
            }

        // Step 3 sets columns 2, 5, 8, 11 and 14 on rows 45 and 46 (767 = 45 * 17 + 2).
        for (i = 767; i <= 779;)
        {
            Pcntr.Buf_Index[i] = 92;
            i = i + 3;
        }
        for (i = 784; i <= 796;)
        {
            Pcntr.Buf_Index[i] = 92;
            i = i + 3;
        }
        // 7-cell runs on alternating sides: rows 50..52 columns 1..7, rows 53..55 columns 9..15,
        // rows 56..58 columns 1..7, rows 59..61 columns 9..15.
        for (i = 851; i <= 857;)
        {
            Pcntr.Buf_Index[i] = 92;
            i++;
        }
        for (i = 868; i <= 874;)
        {
            Pcntr.Buf_Index[i] = 92;
            i++;
        }
        for (i = 885; i <= 891;)
        {
            Pcntr.Buf_Index[i] = 92;
            i++;
        }
        for (i = 910; i <= 916;)
        {
            Pcntr.Buf_Index[i] = 92;
            i++;
        }
        for (i = 927; i <= 933;)
        {
            Pcntr.Buf_Index[i] = 92;
            i++;
        }
        for (i = 944; i <= 950;)
        {
            Pcntr.Buf_Index[i] = 92;
            i++;
        }
        for (i = 953; i <= 959;)
        {
            Pcntr.Buf_Index[i] = 92;
            i++;
        }
        for (i = 970; i <= 976;)
        {
            Pcntr.Buf_Index[i] = 92;
            i++;
        }
        for (i = 987; i <= 993;)
        {
            Pcntr.Buf_Index[i] = 92;
            i++;
        }
        for (i = 1012; i <= 1018;)
        {
            Pcntr.Buf_Index[i] = 92;
            i++;
        }
        for (i = 1029; i <= 1035;)
        {
            Pcntr.Buf_Index[i] = 92;
            i++;
        }
        for (i = 1046; i <= 1052;)
        {
            Pcntr.Buf_Index[i] = 92;
            i++;
        }
        // Row pairs with runs that shrink, first anchored at the right edge (rows 64..65 columns
        // 7..15, 68..69 columns 5..15, 72..73 columns 3..15), then at the left edge (rows 77..78
        // columns 1..13, 81..82 columns 1..11, 85..86 columns 1..9, 89..90 columns 1..7).
        for (i = 1095; i <= 1103;)
        {
            Pcntr.Buf_Index[i] = 92;
            i++;
        }
        for (i = 1112; i <= 1120;)
        {
            Pcntr.Buf_Index[i] = 92;
            i++;
        }
        for (i = 1161; i <= 1171;)
        {
            Pcntr.Buf_Index[i] = 92;
            i++;
        }
        for (i = 1178; i <= 1188;)
        {
            Pcntr.Buf_Index[i] = 92;
            i++;
        }
        for (i = 1227; i <= 1239;)
        {
            Pcntr.Buf_Index[i] = 92;
            i++;
        }
        for (i = 1244; i <= 1256;)
        {
            Pcntr.Buf_Index[i] = 92;
            i++;
        }
        for (i = 1310; i <= 1322;)
        {
            Pcntr.Buf_Index[i] = 92;
            i++;
        }
        for (i = 1327; i <= 1339;)
        {
            Pcntr.Buf_Index[i] = 92;
            i++;
        }
        for (i = 1378; i <= 1388;)
        {
            Pcntr.Buf_Index[i] = 92;
            i++;
        }
        for (i = 1395; i <= 1405;)
        {
            Pcntr.Buf_Index[i] = 92;
            i++;
        }
        for (i = 1446; i <= 1454;)
        {
            Pcntr.Buf_Index[i] = 92;
            i++;
        }
        for (i = 1463; i <= 1471;)
        {
            Pcntr.Buf_Index[i] = 92;
            i++;
        }
        for (i = 1514; i <= 1520;)
        {
            Pcntr.Buf_Index[i] = 92;
            i++;
        }
        for (i = 1531; i <= 1537;)
        {
            Pcntr.Buf_Index[i] = 92;
            i++;
        }

        // Four 5-cell diagonals over rows 93..97 form two X shapes: 1583 and 1587 (columns 2 and
        // 6) cross at 1619, and 1591 and 1595 (columns 10 and 14) cross at 1627.
        for (i = 1583; i <= 1655;)
        {
            Pcntr.Buf_Index[i] = 92;
            i = i + delta + 1;
        }
        for (i = 1591; i <= 1663;)
        {
            Pcntr.Buf_Index[i] = 92;
            i = i + delta + 1;
        }
        for (i = 1587; i <= 1651;)
        {
            Pcntr.Buf_Index[i] = 92;
            i = i + delta - 1;
        }
        for (i = 1595; i <= 1659;)
        {
            Pcntr.Buf_Index[i] = 92;
            i = i + delta - 1;
        }


        // Rows 101..103 widen downward: columns 7..9, 6..10, then 5..11.
        for (i = 1724; i <= 1726;)
        {
            Pcntr.Buf_Index[i] = 92;
            i++;
        }

        for (i = 1740; i <= 1744;)
        {
            Pcntr.Buf_Index[i] = 92;
            i++;
        }

        for (i = 1756; i <= 1762;)
        {
            Pcntr.Buf_Index[i] = 92;
            i++;
        }



        // Two mirrored shapes on rows 107..109: the left one grows from columns 4..6 to 2..7 and
        // the right one from 10..12 to 9..14.
        for (i = 1855; i <= 1860;)
        {
            Pcntr.Buf_Index[i] = 92;
            i++;
        }

        for (i = 1839; i <= 1842;)
        {
            Pcntr.Buf_Index[i] = 92;
            i++;
        }

        for (i = 1823; i <= 1825;)
        {
            Pcntr.Buf_Index[i] = 92;
            i++;
        }



        for (i = 1862; i <= 1867;)
        {
            Pcntr.Buf_Index[i] = 92;
            i++;
        }

        for (i = 1846; i <= 1849;)
        {
            Pcntr.Buf_Index[i] = 92;
            i++;
        }

        for (i = 1829; i <= 1831;)
        {
            Pcntr.Buf_Index[i] = 92;
            i++;
        }

        // Row 106, columns 5 and 11, above the two shapes.
        Pcntr.Buf_Index[1807] = 92;
        Pcntr.Buf_Index[1813] = 92;



        // Row 100 column 8, the tip above rows 101..103.
        Pcntr.Buf_Index[1708] = 92;


        // Down-left pairs over rows 112..115: columns 5..6 end at 2..3 and columns 11..12 end at
        // 8..9, 4 cells per loop.
        for (i = 1909; i <= 1957;)
        {
            Pcntr.Buf_Index[i] = 92;
            i = i + delta - 1;
        }
        for (i = 1910; i <= 1958;)
        {
            Pcntr.Buf_Index[i] = 92;
            i = i + delta - 1;
        }

        for (i = 1915; i <= 1963;)
        {
            Pcntr.Buf_Index[i] = 92;
            i = i + delta - 1;
        }
        for (i = 1916; i <= 1964;)
        {
            Pcntr.Buf_Index[i] = 92;
            i = i + delta - 1;
        }


        // Down-right pairs over rows 117..120: columns 2..3 end at 5..6 and columns 8..9 end at
        // 11..12.
        for (i = 1991; i <= 2045;)
        {
            Pcntr.Buf_Index[i] = 92;
            i = i + delta + 1;
        }
        for (i = 1992; i <= 2046;)
        {
            Pcntr.Buf_Index[i] = 92;
            i = i + delta + 1;
        }

        for (i = 1997; i <= 2051;)
        {
            Pcntr.Buf_Index[i] = 92;
            i = i + delta + 1;
        }

        for (i = 1998; i <= 2052;)
        {
            Pcntr.Buf_Index[i] = 92;
            i = i + delta + 1;
        }

        // Columns 13..15 on rows 117, 116 and 115.
        for (i = 2002; i <= 2004;)
        {
            Pcntr.Buf_Index[i] = 92;
            i++;
        }

        for (i = 1985; i <= 1987;)
        {
            Pcntr.Buf_Index[i] = 92;
            i++;
        }

        for (i = 1968; i <= 1970;)
        {
            Pcntr.Buf_Index[i] = 92;
            i++;
        }



        // Reopens a funnel that narrows downward: row 122 columns 2..14, then 3..13, 4..12, 5..11,
        // 6..10, and 7..9 on rows 127 and 128; rows 126..128 are set to 68 further down.
        for (i = 2076; i <= 2088;)
        {
            Pcntr.Buf_Index[i] = 0;
            i++;
        }
        for (i = 2094; i <= 2104;)
        {
            Pcntr.Buf_Index[i] = 0;
            i++;
        }
        for (i = 2112; i <= 2120;)
        {
            Pcntr.Buf_Index[i] = 0;
            i++;
        }
        for (i = 2130; i <= 2136;)
        {
            Pcntr.Buf_Index[i] = 0;
            i++;
        }
        for (i = 2148; i <= 2152;)
        {
            Pcntr.Buf_Index[i] = 0;
            i++;
        }
        for (i = 2166; i <= 2168;)
        {
            Pcntr.Buf_Index[i] = 0;
            i++;
        }
        for (i = 2183; i <= 2185;)
        {
            Pcntr.Buf_Index[i] = 0;
            i++;
        }

        // Opens rows 129..163 in full.
        for (y = 129; y <= 163; y++)
            for (x = 1; x <= 15; x++)
            {
                i = y * delta + x;
                Pcntr.Buf_Index[i] = 0;
            }


        // Pairs at columns 1..2, 5..6, 10..11 and 14..15 on rows 139 and 140 (2364 = 139 * 17 +
        // 1); the same pattern follows on rows 147 and 148.
        Pcntr.Buf_Index[2364] = 92;
        Pcntr.Buf_Index[2365] = 92;
        Pcntr.Buf_Index[2368] = 92;
        Pcntr.Buf_Index[2369] = 92;
        Pcntr.Buf_Index[2373] = 92;
        Pcntr.Buf_Index[2374] = 92;
        Pcntr.Buf_Index[2377] = 92;
        Pcntr.Buf_Index[2378] = 92;
        Pcntr.Buf_Index[2381] = 92;
        Pcntr.Buf_Index[2382] = 92;
        Pcntr.Buf_Index[2385] = 92;
        Pcntr.Buf_Index[2386] = 92;
        Pcntr.Buf_Index[2390] = 92;
        Pcntr.Buf_Index[2391] = 92;
        Pcntr.Buf_Index[2394] = 92;
        Pcntr.Buf_Index[2395] = 92;


        Pcntr.Buf_Index[2500] = 92;
        Pcntr.Buf_Index[2501] = 92;
        Pcntr.Buf_Index[2504] = 92;
        Pcntr.Buf_Index[2505] = 92;
        Pcntr.Buf_Index[2509] = 92;
        Pcntr.Buf_Index[2510] = 92;
        Pcntr.Buf_Index[2513] = 92;
        Pcntr.Buf_Index[2514] = 92;
        Pcntr.Buf_Index[2517] = 92;
        Pcntr.Buf_Index[2518] = 92;
        Pcntr.Buf_Index[2521] = 92;
        Pcntr.Buf_Index[2522] = 92;
        Pcntr.Buf_Index[2526] = 92;
        Pcntr.Buf_Index[2527] = 92;
        Pcntr.Buf_Index[2530] = 92;
        Pcntr.Buf_Index[2531] = 92;






        // Step delta keeps the column and moves one row down: columns 3, 4, 8, 12 and 13 get 4
        // cells each on rows 142..145.
        for (i = 2417; i <= 2468;)
        {
            Pcntr.Buf_Index[i] = 92;
            i = i + delta;
        }

        for (i = 2418; i <= 2469;)
        {
            Pcntr.Buf_Index[i] = 92;
            i = i + delta;
        }

        for (i = 2422; i <= 2473;)
        {
            Pcntr.Buf_Index[i] = 92;
            i = i + delta;
        }

        for (i = 2426; i <= 2477;)
        {
            Pcntr.Buf_Index[i] = 92;
            i = i + delta;
        }

        for (i = 2427; i <= 2478;)
        {
            Pcntr.Buf_Index[i] = 92;
            i = i + delta;
        }


        // Short runs and single cells on rows 151..159, within columns 3..14.
        for (i = 2570; i <= 2573;)
        {
            Pcntr.Buf_Index[i] = 92;
            i++;
        }

        for (i = 2575; i <= 2578;)
        {
            Pcntr.Buf_Index[i] = 92;
            i++;
        }

        for (i = 2587; i <= 2589;)
        {
            Pcntr.Buf_Index[i] = 92;
            i++;
        }
        for (i = 2592; i <= 2594;)
        {
            Pcntr.Buf_Index[i] = 92;
            i++;
        }

        for (i = 2657; i <= 2660;)
        {
            Pcntr.Buf_Index[i] = 92;
            i++;
        }

        for (i = 2674; i <= 2676;)
        {
            Pcntr.Buf_Index[i] = 92;
            i++;
        }

        for (i = 2646; i <= 2649;)
        {
            Pcntr.Buf_Index[i] = 92;
            i++;
        }

        for (i = 2663; i <= 2665;)
        {
            Pcntr.Buf_Index[i] = 92;
            i++;
        }

        Pcntr.Buf_Index[2708] = 92;

        Pcntr.Buf_Index[2691] = 92;
        Pcntr.Buf_Index[2692] = 92;
        Pcntr.Buf_Index[2697] = 92;

        Pcntr.Buf_Index[2680] = 92;
        Pcntr.Buf_Index[2681] = 92;

        Pcntr.Buf_Index[2621] = 92;
        Pcntr.Buf_Index[2626] = 92;

        Pcntr.Buf_Index[2604] = 92;
        Pcntr.Buf_Index[2605] = 92;

        Pcntr.Buf_Index[2609] = 92;
        Pcntr.Buf_Index[2610] = 92;


        // трава короткая
        for (i = 283; i <= 287;)
        {
            // 69 replaces the last row of cells of the first three diagonal bands: row 16 columns
            // 11..15, row 26 columns 1..5 and row 36 columns 11..15.
            Pcntr.Buf_Index[i] = 69;
            i += 1;
        }

        for (i = 443; i <= 447;)
        {
            Pcntr.Buf_Index[i] = 69;
            i += 1;
        }

        for (i = 623; i <= 627;)
        {
            Pcntr.Buf_Index[i] = 69;
            i += 1;
        }

        // Column 8 on rows 50..63, 14 cells, since 1079 - 858 = 13 * 17.
        for (i = 858; i <= 1079;)
        {
            Pcntr.Buf_Index[i] = 69;
            i = i + delta;
        }

        // Step 2 sets alternate cells: odd columns 1..15 on rows 130 and 134, even columns 2..14
        // on rows 132 and 136.
        for (i = 2211; i <= 2225;)
        {
            Pcntr.Buf_Index[i] = 69;
            i = i + 2;
        }

        for (i = 2246; i <= 2258;)
        {
            Pcntr.Buf_Index[i] = 69;
            i = i + 2;
        }

        for (i = 2279; i <= 2293;)
        {
            Pcntr.Buf_Index[i] = 69;
            i = i + 2;
        }

        for (i = 2314; i <= 2326;)
        {
            Pcntr.Buf_Index[i] = 69;
            i = i + 2;
        }

        // плитка

        for (i = 2148; i <= 2152;)
        {
            // Writes 68 into Buf_Index, over the bottom funnel rows 126..128 reopened above.
            Pcntr.Buf_Index[i] = 68;
            i++;
        }

        for (i = 2166; i <= 2168;)
        {
            Pcntr.Buf_Index[i] = 68;
            i++;
        }

        for (i = 2183; i <= 2185;)
        {
            Pcntr.Buf_Index[i] = 68;
            i++;
        }


        // Only when f_match3 is 0: 61 on rows 17..25, 104..105, 110..111 and 149..150, and 62 on
        // rows 47..49, columns 1..2 of rows 59..76 and columns 8..15 of rows 74..90; for any other
        // value these plitka cells keep 60.
        if (Pcntr.f_match3 == 0)
        {
            for (y = 17; y <= 25; y++)
                for (x = 1; x <= 15; x++)
                {
                    i = y * delta + x;
                    Pcntr.Buf_Index_plitka[i] = 61;
                }

            for (y = 47; y <= 49; y++)
                for (x = 1; x <= 15; x++)
                {
                    i = y * delta + x;
                    Pcntr.Buf_Index_plitka[i] = 62;
                }

            // 1293 - 1004 = 17 * 17, so each of these two loops covers the 18 rows 59..76.
            for (i = 1004; i <= 1293;)
            {
                Pcntr.Buf_Index_plitka[i] = 62;
                i += delta;
            }

            for (i = 1005; i <= 1294;)
            {
                Pcntr.Buf_Index_plitka[i] = 62;
                i += delta;
            }

            for (y = 74; y <= 90; y++)
                for (x = 8; x <= 15; x++)
                {
                    i = y * delta + x;
                    Pcntr.Buf_Index_plitka[i] = 62;
                }


            for (i = 1769; i <= 1783; i++)
            {
                Pcntr.Buf_Index_plitka[i] = 61;
            }
            for (i = 1786; i <= 1800; i++)
            {
                Pcntr.Buf_Index_plitka[i] = 61;
            }
            for (i = 1871; i <= 1885; i++)
            {
                Pcntr.Buf_Index_plitka[i] = 61;
            }
            for (i = 1888; i <= 1902; i++)
            {
                Pcntr.Buf_Index_plitka[i] = 61;
            }
            for (i = 2534; i <= 2548; i++)
            {
                Pcntr.Buf_Index_plitka[i] = 61;
            }
            for (i = 2551; i <= 2565; i++)
            {
                Pcntr.Buf_Index_plitka[i] = 61;
            }

        }

        // Row 95 column 8, between the two X crossings; the f_match3 == 1 branch reopens it.
        Pcntr.Buf_Index[1623] = 92;



        // заполним плиткой
        for (y = 160; y <= 163; y++)
            for (x = 1; x <= 15; x++)
            {
                // Runs in both modes and sets plitka to 0 on rows 160..163, where
                // sc01_init_cvetok_08 places its 4x3 box on rows 161..163.
                i = y * delta + x;
                Pcntr.Buf_Index_plitka[i] = 0;
            }


        // When f_match3 is 1, clears end cells of many 92 runs and reopens row 3; these are the
        // last Buf_Index writes in this method, so their 0s stand.
        if (Pcntr.f_match3 == 1)
        {
            Pcntr.Buf_Index[1855] = 0;
            Pcntr.Buf_Index[1860] = 0;
            Pcntr.Buf_Index[1862] = 0;
            Pcntr.Buf_Index[1867] = 0;

            Pcntr.Buf_Index[1322] = 0;
            Pcntr.Buf_Index[1339] = 0;

            Pcntr.Buf_Index[1623] = 0;

            Pcntr.Buf_Index[1963] = 0;
            Pcntr.Buf_Index[1964] = 0;

            Pcntr.Buf_Index[1997] = 0;
            Pcntr.Buf_Index[1998] = 0;
            Pcntr.Buf_Index[2002] = 0;

            Pcntr.Buf_Index[2046] = 0;

            Pcntr.Buf_Index[2573] = 0;

            Pcntr.Buf_Index[2649] = 0;

            Pcntr.Buf_Index[2386] = 0;
            Pcntr.Buf_Index[2390] = 0;

            Pcntr.Buf_Index[2469] = 0;
            Pcntr.Buf_Index[2477] = 0;

            Pcntr.Buf_Index[910] = 0;
            Pcntr.Buf_Index[927] = 0;
            Pcntr.Buf_Index[944] = 0;
            Pcntr.Buf_Index[959] = 0;
            Pcntr.Buf_Index[976] = 0;
            Pcntr.Buf_Index[993] = 0;

            for (i = 52; i <= 64; i++)
            {
                Pcntr.Buf_Index[i] = 0;
            }
            // Each loop adds a sixth column to a diagonal band: 120 (row 7 column 1) sits left of
            // the first band, and 448 (row 26 column 6) leads into row 27 column 7, right of the
            // third.
            for (i = 120; i <= 282;)
            {
                Pcntr.Buf_Index[i] = 0;
                i = i + delta + 1;
            }
            for (i = 448; i <= 610;)
            {
                Pcntr.Buf_Index[i] = 0;
                i = i + delta + 1;
            }

            // 304 (row 17 column 15) and 644 (row 37 column 15) widen the down-left legs on their
            // right side; cell 448 is cleared by both this loop and the one before, which changes
            // nothing.
            for (i = 304; i <= 448;)
            {
                Pcntr.Buf_Index[i] = 0;
                i = i + delta - 1;
            }

            for (i = 644; i <= 708;)
            {
                Pcntr.Buf_Index[i] = 0;
                i = i + delta - 1;
            }

            // Clears row 77 columns 3..12; with 1322 cleared above, only columns 1 and 2 of that
            // run stay 92.
            for (i = 1312; i <= 1321; i++)
            {
                Pcntr.Buf_Index[i] = 0;
            }

        }


        // заполняем отступы
        Pcntr.mas_atribut[11].transform.position = new Vector3(-2.18f, -6.91f, 182f);
        // Fixed world positions for the listed mas_atribut entries, all at z = 182.
        Pcntr.mas_atribut[6].transform.position = new Vector3(2.53f, -11.24f, 182f);
        Pcntr.mas_atribut[5].transform.position = new Vector3(1.56f, -14.44f, 182f);

        Pcntr.mas_atribut[45].transform.position = new Vector3(-2.11f, -19.78f, 182f);

        Pcntr.mas_atribut[34].transform.position = new Vector3(-1.79f, -28.3f, 182f);

        Pcntr.mas_atribut[58].transform.position = new Vector3(1.84f, -29.93f, 182f);
        Pcntr.mas_atribut[53].transform.position = new Vector3(-2.27f, -31.73f, 182f);
        Pcntr.mas_atribut[90].transform.position = new Vector3(0.1f, -38.7f, 182f);

        Pcntr.mas_atribut[55].transform.position = new Vector3(-0.01f, -58.82f, 182f);

        Pcntr.mas_atribut[51].transform.position = new Vector3(-3.52f, -73.37f, 182f);
        Pcntr.mas_atribut[89].transform.position = new Vector3(0.54f, -88.64f, 182f);

        // Entries 1..155 get 3, matching max_sub_level = 155; entry 0 is not written here.
        for (i = 1; i <= 155; i++)
        {
            camera_direction[i] = 3;
        }
        Pcntr.max_sub_level = 155;

        // sc01_init_cvetok_08 replaces this position with one taken from the box cells.
        Pcntr.sunduk.transform.position = new Vector3(23.05f, -0.13f, 170f);

        Pcntr.index_trava_1 = 54;
        Pcntr.index_trava_2 = 55;
        // Upper bound of the opening fill loop, the last cell of row 164.
        Pcntr.max_index = 2804;

    }

    // ---------------------------------------
    // процедура расстановки цветов на уровне 8

    public void sc01_init_cvetok_08()
    {
        // Top-left cells of the ten 2x2 flower blocks; e.g. 181 = 10 * 17 + 11 is row 10 column
        // 11.
        pos1 = 181;
        pos2 = 328;
        pos3 = 567;
        pos4 = 851;
        pos5 = 915;
        pos6 = 1030;
        pos7 = 1310;
        pos8 = 1519;
        pos9 = 1841;
        pos10 = 2509;
        // Set again here; every offset below uses it as the row stride.
        delta = 17;

        // This i is a local 1-based counter that the switch maps to pos1..pos10; slot i - 1 in the
        // output arrays belongs to flower i.
        for (int i = 1; i <= 10; i++)
        {
            switch (i)
            {
                case 1:
                    pos = pos1;
                    break;
                case 2:
                    pos = pos2;
                    break;
                case 3:
                    pos = pos3;
                    break;
                case 4:
                    pos = pos4;
                    break;
                case 5:
                    pos = pos5;
                    break;
                case 6:
                    pos = pos6;
                    break;
                case 7:
                    pos = pos7;
                    break;
                case 8:
                    pos = pos8;
                    break;
                case 9:
                    pos = pos9;
                    break;
                case 10:
                    pos = pos10;
                    break;
            }

            // Marks pos, pos + 1, pos + 17 and pos + 18 with 93; for 181 that is 181, 182, 198 and
            // 199.
            Pcntr.Buf_Index[pos] = 93;
            Pcntr.Buf_Index[pos + 1] = 93;
            Pcntr.Buf_Index[pos + delta] = 93;
            Pcntr.Buf_Index[pos + delta + 1] = 93;

            // Places flower i - 1 at the coordinates of cell pos, shifted by half of Sdvig in X
            // and by minus half of it in Y, at z = 184.
            Pcntr.mas_cvetok_pole[i - 1].transform.position = new Vector3(Pcntr.Xpos_kletka[pos] + Pcntr.Sdvig / 2, Pcntr.Ypos_kletka[pos] - Pcntr.Sdvig / 2, 184);

            // запоминаем буфер буфер стартовых позиций - 12 элементов.
            Pcntr.buf_cvetok_board[i - 1, 0] = pos - 1;
            // The 12 slots are the ring of cells around the 2x2 block: slot 0 left of the top-left
            // cell, 1..4 the row above from corner to corner, 5..7 the right column down to the
            // lower corner, then 8, 10 and 9 the row below from right to left, and 11 left of the
            // bottom-left cell. For 181 this gives 180, 163, 164, 165, 166, 183, 200, 217, 216,
            // 214, 215, 197; for 851 (column 1) the left slots fall in column 0.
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

        // а это просто буфер позиций цветов
        Pcntr.buf_cvetok_place[0] = pos1;
        // Slot k holds the top-left cell that flower k + 1 used in the loop above.
        Pcntr.buf_cvetok_place[1] = pos2;
        Pcntr.buf_cvetok_place[2] = pos3;
        Pcntr.buf_cvetok_place[3] = pos4;
        Pcntr.buf_cvetok_place[4] = pos5;
        Pcntr.buf_cvetok_place[5] = pos6;
        Pcntr.buf_cvetok_place[6] = pos7;
        Pcntr.buf_cvetok_place[7] = pos8;
        Pcntr.buf_cvetok_place[8] = pos9;
        Pcntr.buf_cvetok_place[9] = pos10;

        // заполним время для высасывания


        if (ManagerGlobaLFunc.PStrCurThrowScenes.game_mode == 0)
        {
            // game_mode is checked before f_match3, so with game_mode 0 every flower time is 0
            // whatever f_match3 is.
            for (int i = 0; i <= 9; i++)
            {
                Pcntr.buf_cvetok_time[i] = 0;
            }
        }
        else if (Pcntr.f_match3 == 0)
        {
            // game_mode not 0 and f_match3 0: times from 30 to 70.
            Pcntr.buf_cvetok_time[0] = 70;
            Pcntr.buf_cvetok_time[1] = 40;
            Pcntr.buf_cvetok_time[2] = 30;
            Pcntr.buf_cvetok_time[3] = 40;
            Pcntr.buf_cvetok_time[4] = 50;
            Pcntr.buf_cvetok_time[5] = 50;
            Pcntr.buf_cvetok_time[6] = 30;
            Pcntr.buf_cvetok_time[7] = 30;
            Pcntr.buf_cvetok_time[8] = 30;
            Pcntr.buf_cvetok_time[9] = 30;
        }
        else
        {
            // Any other f_match3 value: times from 40 to 100.
            Pcntr.buf_cvetok_time[0] = 90;
            Pcntr.buf_cvetok_time[1] = 60;
            Pcntr.buf_cvetok_time[2] = 60;
            Pcntr.buf_cvetok_time[3] = 60;
            Pcntr.buf_cvetok_time[4] = 60;
            Pcntr.buf_cvetok_time[5] = 100;
            Pcntr.buf_cvetok_time[6] = 40;
            Pcntr.buf_cvetok_time[7] = 60;
            Pcntr.buf_cvetok_time[8] = 60;
            Pcntr.buf_cvetok_time[9] = 60;
        }






        // коробочку заполним
        pos = 2738;

        // Marks a block 4 wide and 3 tall with 93: rows 161..163, columns 1..4 (2738 = 161 * 17 +
        // 1), inside the rows whose plitka the level method set to 0.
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

        // Moves pos to the middle row (2755, row 162 column 1); sunduk takes its X from column 2
        // plus half of Sdvig and its Y from that middle row, at z = 184.
        pos = pos + delta;


        Pcntr.sunduk.transform.position = new Vector3(Pcntr.Xpos_kletka[pos + 1] + Pcntr.Sdvig / 2, Pcntr.Ypos_kletka[pos], 184f);

    }
}
