/*
 * Builds one board in two flat cell arrays on Pcntr, Buf_Index and Buf_Index_plitka, indexed as
 * row * 68 + column. It then fills camera_direction and sets several Pcntr scalars and object
 * positions. Every cell is first reset to 92 and 60. Rectangles, row runs, column runs and
 * diagonals then write 0, 92, 69 and 68 over one another, so the order of the statements decides
 * the final board. Pcntr.f_match3 must be set before the call, because it picks which of two
 * blocks runs.
 */
using UnityEngine;

public partial class sc01_init_class : MonoBehaviour
{
    /// <summary>
    /// Apart from Pcntr, this writes delta, i, x, y and camera_direction, which are class members
    /// rather than locals, so they keep their last values after return. Both cell arrays need at
    /// least 3740 entries, because index 3739 is written. camera_direction needs at least 247
    /// entries.
    /// </summary>
    public void sc01_init_level_25()
    {
        // The screen counts and the color count are only stored here; this method never reads them
        // back.
        Pcntr.num_screens_x = 4;
        Pcntr.num_screens_y = 5;
        Pcntr.num_random_colors = 7;

        // Клетки вторых бегунков

        Pcntr.start_1 = 69; Pcntr.start_2 = 70;
        // Start direction 3 is the same value that camera_direction[1] receives at the end.
        Pcntr.nachalo_direction = 3;

        // This is the row stride. Cell (row y, column x) is y * 68 + x, so 3740 cells make 55 rows
        // of 68 columns. Stepping i by delta moves one row down in the same column, and delta + 1
        // or delta - 1 moves diagonally.
        delta = 68;

        // Resets the whole board so that nothing from an earlier build remains. No statement below
        // writes row 0, row 54, column 0 or column 67 of Buf_Index, so those cells keep 92 around
        // the edge.
        for (i = 0; i <= 3739; i++)
        {
            Pcntr.Buf_Index[i] = 92;
            Pcntr.Buf_Index_plitka[i] = 60;
        }

        // start_1 = 69 and start_2 = 70 are row 1, columns 1 and 2 (68 + 1 and 68 + 2). Only these
        // two tiles drop to 0 here.
        Pcntr.Buf_Index_plitka[Pcntr.start_1] = 0;
        Pcntr.Buf_Index_plitka[Pcntr.start_2] = 0;

        // Opens rows 1 to 6, columns 1 to 15, which includes both start cells. The last cell is 6
        // * 68 + 15 = 423.
        for (y = 1; y <= 6; y++)
            for (x = 1; x <= 15; x++)
            {
                i = y * delta + x;
                Pcntr.Buf_Index[i] = 0;
            }


        // Puts 92 back as a stair at the left: 273 is row 4 column 1, 341 and 342 are row 5
        // columns 1 and 2, and 409 to 411 are row 6 columns 1 to 3. 418 is row 6 column 10.
        Pcntr.Buf_Index[273] = 92;
        Pcntr.Buf_Index[341] = 92;
        Pcntr.Buf_Index[342] = 92;
        Pcntr.Buf_Index[409] = 92;
        Pcntr.Buf_Index[410] = 92;
        Pcntr.Buf_Index[411] = 92;
        Pcntr.Buf_Index[418] = 92;

        // Opens a wedge that loses one column per row, with its right edge on column 9. 412 to 417
        // is row 6 columns 4 to 9 and 481 to 485 is row 7 columns 5 to 9, down to 757 at row 11
        // column 9. The same cells get 69 further down, which replaces this 0.
        for (i = 412; i <= 417; i++) Pcntr.Buf_Index[i] = 0;
        for (i = 481; i <= 485; i++) Pcntr.Buf_Index[i] = 0;
        for (i = 550; i <= 553; i++) Pcntr.Buf_Index[i] = 0;
        for (i = 619; i <= 621; i++) Pcntr.Buf_Index[i] = 0;
        Pcntr.Buf_Index[688] = 0; Pcntr.Buf_Index[689] = 0; Pcntr.Buf_Index[757] = 0;

        // A second wedge against column 15. 488 to 491 is row 7 columns 12 to 15, narrowing to 695
        // at row 10 column 15.
        for (i = 488; i <= 491; i++) Pcntr.Buf_Index[i] = 0;
        for (i = 557; i <= 559; i++) Pcntr.Buf_Index[i] = 0;
        Pcntr.Buf_Index[626] = 0; Pcntr.Buf_Index[627] = 0; Pcntr.Buf_Index[695] = 0;


        // Each run is one row. 817 = 12 * 68 + 1 starts row 12 at column 1. The widths vary: 1021
        // to 1031 reaches column 11 on row 15, while 1229 to 1232 covers only columns 5 to 8 of
        // row 18.
        for (i = 817; i <= 825; i++) Pcntr.Buf_Index[i] = 0;
        for (i = 885; i <= 893; i++) Pcntr.Buf_Index[i] = 0;
        for (i = 953; i <= 961; i++) Pcntr.Buf_Index[i] = 0;
        for (i = 1021; i <= 1031; i++) Pcntr.Buf_Index[i] = 0;
        for (i = 1089; i <= 1098; i++) Pcntr.Buf_Index[i] = 0;
        for (i = 1157; i <= 1165; i++) Pcntr.Buf_Index[i] = 0;
        for (i = 1229; i <= 1232; i++) Pcntr.Buf_Index[i] = 0;
        for (i = 1297; i <= 1299; i++) Pcntr.Buf_Index[i] = 0;
        Pcntr.Buf_Index[1365] = 0; Pcntr.Buf_Index[1366] = 0;
        Pcntr.Buf_Index[1433] = 0;
        for (i = 1501; i <= 1511; i++) Pcntr.Buf_Index[i] = 0;
        for (i = 1569; i <= 1579; i++) Pcntr.Buf_Index[i] = 0;

        // Opens rows 24 to 44, columns 1 to 15, in full. The runs after it stamp 92 bars back
        // across this area.
        for (y = 24; y <= 44; y++)
            for (x = 1; x <= 15; x++)
            {
                i = y * delta + x;
                Pcntr.Buf_Index[i] = 0;
            }

        // 1769 to 1777 and 1837 to 1845 are rows 26 and 27, columns 1 to 9. The later groups
        // alternate sides: 2110 to 2123 is row 31 columns 2 to 15, framed by shorter rows on
        // columns 10 to 15. The block for f_match3 equal to 1 reopens rows 27, 35, 37, 40 and 42.
        for (i = 1769; i <= 1777; i++) Pcntr.Buf_Index[i] = 92;
        for (i = 1837; i <= 1845; i++) Pcntr.Buf_Index[i] = 92;

        for (i = 2050; i <= 2055; i++) Pcntr.Buf_Index[i] = 92;
        for (i = 2110; i <= 2123; i++) Pcntr.Buf_Index[i] = 92;
        for (i = 2186; i <= 2191; i++) Pcntr.Buf_Index[i] = 92;

        for (i = 2381; i <= 2389; i++) Pcntr.Buf_Index[i] = 92;
        for (i = 2449; i <= 2462; i++) Pcntr.Buf_Index[i] = 92;
        for (i = 2517; i <= 2525; i++) Pcntr.Buf_Index[i] = 92;

        for (i = 2730; i <= 2735; i++) Pcntr.Buf_Index[i] = 92;
        for (i = 2790; i <= 2803; i++) Pcntr.Buf_Index[i] = 92;
        for (i = 2866; i <= 2871; i++) Pcntr.Buf_Index[i] = 92;

        // foto

        for (y = 45; y <= 53; y++)
            for (x = 2; x <= 32; x++)
            {
                // Covers rows 45 to 53, columns 2 to 32. The last cell is 53 * 68 + 32 = 3636.
                i = y * delta + x;
                Pcntr.Buf_Index[i] = 0;
            }


        // Closes columns 2 to 4 again from row 47 down, so only rows 45 and 46 stay open at that
        // edge.
        for (y = 47; y <= 53; y++)
            for (x = 2; x <= 4; x++)
            {
                i = y * delta + x;
                Pcntr.Buf_Index[i] = 92;
            }

        // Single 92 cells inside the area just opened: 3064 is row 45 column 4 and 3067 is row 45
        // column 7.
        Pcntr.Buf_Index[3064] = 92;
        Pcntr.Buf_Index[3067] = 92;
        Pcntr.Buf_Index[3132] = 92;
        Pcntr.Buf_Index[3135] = 92;
        Pcntr.Buf_Index[3139] = 92;
        Pcntr.Buf_Index[3207] = 92;
        Pcntr.Buf_Index[3275] = 92;

        Pcntr.Buf_Index[3201] = 92;
        Pcntr.Buf_Index[3202] = 92;
        Pcntr.Buf_Index[3203] = 92;
        Pcntr.Buf_Index[3269] = 92;
        Pcntr.Buf_Index[3270] = 92;
        Pcntr.Buf_Index[3271] = 92;

        Pcntr.Buf_Index[3621] = 92;

        // 3071 to 3082 is row 45 columns 11 to 22, and 3086 to 3092 is row 45 columns 26 to 32.
        // Between them only columns 23 to 25 stay open, directly under the row-44 cells opened
        // below.
        for (i = 3071; i <= 3082; i++) Pcntr.Buf_Index[i] = 92;
        for (i = 3086; i <= 3092; i++) Pcntr.Buf_Index[i] = 92;

        // A block starting at column 13: five cells wide on rows 46 and 47 (3141 to 3145),
        // shrinking to three on row 49 (3345 to 3347).
        for (i = 3141; i <= 3145; i++) Pcntr.Buf_Index[i] = 92;
        for (i = 3209; i <= 3213; i++) Pcntr.Buf_Index[i] = 92;
        for (i = 3277; i <= 3280; i++) Pcntr.Buf_Index[i] = 92;
        for (i = 3345; i <= 3347; i++) Pcntr.Buf_Index[i] = 92;

        // Книга

        for (i = 3149; i <= 3421; i += delta) Pcntr.Buf_Index[i] = 92;
        // Paired loops stepping by delta draw two-wide vertical walls. 3149 and 3150 are columns
        // 21 and 22 on row 46, down to 3421 and 3422 on row 50.
        for (i = 3150; i <= 3422; i += delta) Pcntr.Buf_Index[i] = 92;

        // Columns 26 and 27 from row 50 (3426) down to row 53 (3630).
        for (i = 3426; i <= 3630; i += delta) Pcntr.Buf_Index[i] = 92;
        for (i = 3427; i <= 3631; i += delta) Pcntr.Buf_Index[i] = 92;

        Pcntr.Buf_Index[3481] = 92;
        Pcntr.Buf_Index[3413] = 92;
        Pcntr.Buf_Index[3414] = 92;


        // 3015 = 44 * 68 + 23, so this is row 44 columns 23 to 25. These are the cells between the
        // rows 45 to 53 area and the rectangle of rows 23 to 43 opened next.
        for (i = 3015; i <= 3017; i++) Pcntr.Buf_Index[i] = 0; // вход справа бумажки
        //главная комната

        for (y = 23; y <= 43; y++)
            for (x = 18; x <= 32; x++)
            {
                // Rows 23 to 43, columns 18 to 32.
                i = y * delta + x;
                Pcntr.Buf_Index[i] = 0;
            }

        // 2604 to 2608 and 2672 to 2676 are rows 38 and 39, columns 20 to 24. 2262 to 2264 and
        // 2330 to 2332 are rows 33 and 34, columns 18 to 20.
        for (i = 2604; i <= 2608; i++) Pcntr.Buf_Index[i] = 92;
        for (i = 2672; i <= 2676; i++) Pcntr.Buf_Index[i] = 92;
        for (i = 2262; i <= 2264; i++) Pcntr.Buf_Index[i] = 92;
        for (i = 2330; i <= 2332; i++) Pcntr.Buf_Index[i] = 92;
        // Each pair of column runs is a two-wide post. 2339 and 2340 are columns 27 and 28, from
        // row 34 down to row 39 (2679 and 2680).
        for (i = 2339; i <= 2679; i += delta) Pcntr.Buf_Index[i] = 92;
        for (i = 2340; i <= 2680; i += delta) Pcntr.Buf_Index[i] = 92;
        for (i = 2131; i <= 2403; i += delta) Pcntr.Buf_Index[i] = 92;
        for (i = 2132; i <= 2404; i += delta) Pcntr.Buf_Index[i] = 92;
        for (i = 1788; i <= 1992; i += delta) Pcntr.Buf_Index[i] = 92;
        for (i = 1789; i <= 1993; i += delta) Pcntr.Buf_Index[i] = 92;
        for (i = 1863; i <= 2067; i += delta) Pcntr.Buf_Index[i] = 92;
        for (i = 1864; i <= 2068; i += delta) Pcntr.Buf_Index[i] = 92;
        for (i = 2683; i <= 2955; i += delta) Pcntr.Buf_Index[i] = 92;
        for (i = 2684; i <= 2956; i += delta) Pcntr.Buf_Index[i] = 92;

        // 2139 to 2276 fill columns 31 and 32 on rows 31 to 33. 1724 to 1793 fill columns 24 and
        // 25 on rows 25 and 26.
        Pcntr.Buf_Index[2139] = 92;
        Pcntr.Buf_Index[2140] = 92;
        Pcntr.Buf_Index[2207] = 92;
        Pcntr.Buf_Index[2208] = 92;
        Pcntr.Buf_Index[2275] = 92;
        Pcntr.Buf_Index[2276] = 92;
        Pcntr.Buf_Index[1724] = 92;
        Pcntr.Buf_Index[1725] = 92;
        Pcntr.Buf_Index[1792] = 92;
        Pcntr.Buf_Index[1793] = 92;
        Pcntr.Buf_Index[1594] = 92;
        Pcntr.Buf_Index[1662] = 92;
        // 1594, 1662 and 1730 are column 30 on rows 23 to 25. The six zeros are columns 33 and 34
        // on the same rows, between this rectangle (which ends at column 32) and the one opened
        // next (which starts at column 35). Column 34 of that gap becomes 69 later.
        Pcntr.Buf_Index[1730] = 92; Pcntr.Buf_Index[1597] = 0; Pcntr.Buf_Index[1598] = 0; Pcntr.Buf_Index[1665] = 0; Pcntr.Buf_Index[1666] = 0; Pcntr.Buf_Index[1733] = 0; Pcntr.Buf_Index[1734] = 0;

        // более высокая Комната с библиотекой

        for (y = 23; y <= 53; y++)
            for (x = 35; x <= 49; x++)
            {
                // Rows 23 to 53, columns 35 to 49.
                i = y * delta + x;
                Pcntr.Buf_Index[i] = 0;
            }

        for (i = 1669; i <= 1671; i++) Pcntr.Buf_Index[i] = 92;
        for (i = 1737; i <= 1739; i++) Pcntr.Buf_Index[i] = 92;
        for (i = 1607; i <= 1610; i++) Pcntr.Buf_Index[i] = 92;
        for (i = 1675; i <= 1678; i++) Pcntr.Buf_Index[i] = 92;
        for (i = 1941; i <= 1943; i++) Pcntr.Buf_Index[i] = 92;
        for (i = 2009; i <= 2011; i++) Pcntr.Buf_Index[i] = 92;
        for (i = 2211; i <= 2218; i++) Pcntr.Buf_Index[i] = 92;
        for (i = 2279; i <= 2286; i++) Pcntr.Buf_Index[i] = 92;
        for (i = 2762; i <= 2764; i++) Pcntr.Buf_Index[i] = 92;
        for (i = 2830; i <= 2832; i++) Pcntr.Buf_Index[i] = 92;
        for (i = 2835; i <= 2837; i++) Pcntr.Buf_Index[i] = 92;
        for (i = 2903; i <= 2905; i++) Pcntr.Buf_Index[i] = 92;
        for (i = 3101; i <= 3104; i++) Pcntr.Buf_Index[i] = 92;
        for (i = 3169; i <= 3172; i++) Pcntr.Buf_Index[i] = 92;
        for (i = 3437; i <= 3440; i++) Pcntr.Buf_Index[i] = 92;
        for (i = 3505; i <= 3508; i++) Pcntr.Buf_Index[i] = 92;
        // Two-wide posts again. 1612 and 1613 are columns 48 and 49 from row 23 down to row 26.
        for (i = 1612; i <= 1816; i += delta) Pcntr.Buf_Index[i] = 92;
        for (i = 1613; i <= 1817; i += delta) Pcntr.Buf_Index[i] = 92;
        for (i = 1946; i <= 2150; i += delta) Pcntr.Buf_Index[i] = 92;
        for (i = 1947; i <= 2151; i += delta) Pcntr.Buf_Index[i] = 92;
        for (i = 2351; i <= 2487; i += delta) Pcntr.Buf_Index[i] = 92;
        for (i = 2352; i <= 2488; i += delta) Pcntr.Buf_Index[i] = 92;
        for (i = 2690; i <= 2894; i += delta) Pcntr.Buf_Index[i] = 92;
        for (i = 2691; i <= 2895; i += delta) Pcntr.Buf_Index[i] = 92;
        for (i = 2496; i <= 2700; i += delta) Pcntr.Buf_Index[i] = 92;
        for (i = 2497; i <= 2701; i += delta) Pcntr.Buf_Index[i] = 92;
        for (i = 3028; i <= 3232; i += delta) Pcntr.Buf_Index[i] = 92;
        for (i = 3029; i <= 3233; i += delta) Pcntr.Buf_Index[i] = 92;
        for (i = 3443; i <= 3647; i += delta) Pcntr.Buf_Index[i] = 92;
        for (i = 3444; i <= 3648; i += delta) Pcntr.Buf_Index[i] = 92;
        for (i = 3107; i <= 3311; i += delta) Pcntr.Buf_Index[i] = 92;
        for (i = 3108; i <= 3312; i += delta) Pcntr.Buf_Index[i] = 92;

        // Three 2×2 blocks of 92. The first, 2018, 2019, 2086 and 2087, is rows 29 and 30 at
        // columns 46 and 47.
        Pcntr.Buf_Index[2018] = 92;
        Pcntr.Buf_Index[2019] = 92;
        Pcntr.Buf_Index[2086] = 92;
        Pcntr.Buf_Index[2087] = 92;

        Pcntr.Buf_Index[2492] = 92;
        Pcntr.Buf_Index[2493] = 92;
        Pcntr.Buf_Index[2560] = 92;
        Pcntr.Buf_Index[2561] = 92;

        Pcntr.Buf_Index[2551] = 92;
        Pcntr.Buf_Index[2552] = 92;
        Pcntr.Buf_Index[2619] = 92;
        Pcntr.Buf_Index[2620] = 92;


        for (y = 51; y <= 53; y++)
            for (x = 50; x <= 66; x++)
            {
                // Rows 51 to 53, columns 50 to 66, joining the right edge of the rectangle above
                // along those rows.
                i = y * delta + x;
                Pcntr.Buf_Index[i] = 0;
            }

        // A stepped triangle with its apex at 2915 (row 42, column 59). Each run going up is one
        // cell shorter at both ends: 3452 to 3466 is row 50 columns 52 to 66, and 2982 to 2984 is
        // row 43 columns 58 to 60. Rows 42 to 45 of it become 68 later.
        for (i = 3452; i <= 3466; i++) Pcntr.Buf_Index[i] = 0;
        for (i = 3384; i <= 3398; i++) Pcntr.Buf_Index[i] = 0;
        for (i = 3317; i <= 3329; i++) Pcntr.Buf_Index[i] = 0;
        for (i = 3250; i <= 3260; i++) Pcntr.Buf_Index[i] = 0;
        for (i = 3183; i <= 3191; i++) Pcntr.Buf_Index[i] = 0;
        for (i = 3116; i <= 3122; i++) Pcntr.Buf_Index[i] = 0;
        for (i = 3049; i <= 3053; i++) Pcntr.Buf_Index[i] = 0;
        for (i = 2982; i <= 2984; i++) Pcntr.Buf_Index[i] = 0;
        Pcntr.Buf_Index[2915] = 0;

        for (y = 1; y <= 41; y++)
            for (x = 52; x <= 66; x++)
            {
                // Rows 1 to 41, columns 52 to 66, ending one row above the triangle's apex.
                i = y * delta + x;
                Pcntr.Buf_Index[i] = 0;
            }

        // Bars every seven rows, on rows 9, 16, 23, 30 and 37. 665 = 9 * 68 + 53 to 677 covers
        // columns 53 to 65, while 1141 to 1154 on row 16 reaches column 66.
        for (i = 2569; i <= 2581; i++) Pcntr.Buf_Index[i] = 92;
        for (i = 2093; i <= 2105; i++) Pcntr.Buf_Index[i] = 92;
        for (i = 1617; i <= 1629; i++) Pcntr.Buf_Index[i] = 92;
        for (i = 1141; i <= 1154; i++) Pcntr.Buf_Index[i] = 92;
        for (i = 665; i <= 677; i++) Pcntr.Buf_Index[i] = 92;

        // Reopens row 9 columns 60 and 61 in the top bar. Both become 69 further down.
        Pcntr.Buf_Index[672] = 0; Pcntr.Buf_Index[673] = 0;

        // Stepping by 3 marks every third column. 2432 to 2444 gives row 35 columns 52, 55, 58, 61
        // and 64. Runs such as 1755 to 1764 start at column 55 and give four cells.
        for (i = 2432; i <= 2444; i += 3) Pcntr.Buf_Index[i] = 92;
        for (i = 2500; i <= 2512; i += 3) Pcntr.Buf_Index[i] = 92;
        for (i = 2636; i <= 2648; i += 3) Pcntr.Buf_Index[i] = 92;
        for (i = 2704; i <= 2716; i += 3) Pcntr.Buf_Index[i] = 92;
        for (i = 2230; i <= 2242; i += 3) Pcntr.Buf_Index[i] = 92;
        for (i = 2162; i <= 2174; i += 3) Pcntr.Buf_Index[i] = 92;
        for (i = 2026; i <= 2038; i += 3) Pcntr.Buf_Index[i] = 92;
        for (i = 1958; i <= 1970; i += 3) Pcntr.Buf_Index[i] = 92;
        for (i = 1755; i <= 1764; i += 3) Pcntr.Buf_Index[i] = 92;
        for (i = 1687; i <= 1696; i += 3) Pcntr.Buf_Index[i] = 92;
        for (i = 1551; i <= 1560; i += 3) Pcntr.Buf_Index[i] = 92;
        for (i = 1483; i <= 1492; i += 3) Pcntr.Buf_Index[i] = 92;
        for (i = 1278; i <= 1287; i += 3) Pcntr.Buf_Index[i] = 92;
        for (i = 1210; i <= 1219; i += 3) Pcntr.Buf_Index[i] = 92;
        for (i = 1074; i <= 1086; i += 3) Pcntr.Buf_Index[i] = 92;
        for (i = 1006; i <= 1018; i += 3) Pcntr.Buf_Index[i] = 92;

        // Single cells of the same pattern on rows 7, 8, 10 and 11. 800 is row 11 column 52, and
        // 811 and 814 are columns 63 and 66.
        Pcntr.Buf_Index[800] = 92;
        Pcntr.Buf_Index[803] = 92;
        Pcntr.Buf_Index[806] = 92;
        Pcntr.Buf_Index[811] = 92;
        Pcntr.Buf_Index[814] = 92;
        Pcntr.Buf_Index[732] = 92;
        Pcntr.Buf_Index[735] = 92;
        Pcntr.Buf_Index[738] = 92;
        Pcntr.Buf_Index[743] = 92;
        Pcntr.Buf_Index[746] = 92;
        Pcntr.Buf_Index[596] = 92;
        Pcntr.Buf_Index[599] = 92;
        Pcntr.Buf_Index[602] = 92;
        Pcntr.Buf_Index[607] = 92;
        Pcntr.Buf_Index[528] = 92;
        Pcntr.Buf_Index[531] = 92;
        Pcntr.Buf_Index[534] = 92;
        Pcntr.Buf_Index[539] = 92;

        // присоединяем

        for (i = 118; i <= 594; i += delta) Pcntr.Buf_Index[i] = 0;
        // Together with the loop before it, opens columns 50 and 51 on rows 1 to 8 (118 = 68 +
        // 50). 117 is row 1 column 49.
        for (i = 119; i <= 595; i += delta) Pcntr.Buf_Index[i] = 0;
        Pcntr.Buf_Index[117] = 0;

        // присоединяем

        for (y = 1; y <= 9; y++)
            for (x = 21; x <= 48; x++)
            {
                // Rows 1 to 9, columns 21 to 48. On row 1 this reaches 116, next to cell 117.
                i = y * delta + x;
                Pcntr.Buf_Index[i] = 0;
            }


        // Posts that each start one row lower and three columns further left, all ending on row 9:
        // 185 is row 2 column 49, 250 is row 3 column 46, and so on down to 510 at row 7 column
        // 34. 575 (row 8, column 31) and 640 (row 9, column 28) continue the stair. The f_match3
        // equal to 1 block clears these top cells.
        for (i = 185; i <= 661; i += delta) Pcntr.Buf_Index[i] = 92;
        for (i = 250; i <= 658; i += delta) Pcntr.Buf_Index[i] = 92;
        for (i = 315; i <= 655; i += delta) Pcntr.Buf_Index[i] = 92;
        for (i = 380; i <= 652; i += delta) Pcntr.Buf_Index[i] = 92;
        for (i = 445; i <= 649; i += delta) Pcntr.Buf_Index[i] = 92;
        for (i = 510; i <= 646; i += delta) Pcntr.Buf_Index[i] = 92;

        Pcntr.Buf_Index[575] = 92;
        Pcntr.Buf_Index[643] = 92;
        Pcntr.Buf_Index[640] = 92;
        Pcntr.Buf_Index[633] = 92;

        // Row 10 columns 23 to 27 and row 11 columns 26 and 27, between rows 1 to 9 and rows 12 to
        // 20. Columns 26 and 27 there become 69 later.
        Pcntr.Buf_Index[703] = 0;
        Pcntr.Buf_Index[704] = 0;
        Pcntr.Buf_Index[705] = 0;
        Pcntr.Buf_Index[706] = 0;
        Pcntr.Buf_Index[707] = 0;
        Pcntr.Buf_Index[774] = 0;
        Pcntr.Buf_Index[775] = 0;


        // A shape that narrows downward. 89 to 109 is row 1 columns 21 to 41, 157 to 174 is row 2
        // up to column 38, and 367 to 369 is only row 5 columns 27 to 29.
        for (i = 367; i <= 369; i++) Pcntr.Buf_Index[i] = 92;
        for (i = 299; i <= 304; i++) Pcntr.Buf_Index[i] = 92;
        for (i = 231; i <= 239; i++) Pcntr.Buf_Index[i] = 92;
        for (i = 157; i <= 174; i++) Pcntr.Buf_Index[i] = 92;
        for (i = 89; i <= 109; i++) Pcntr.Buf_Index[i] = 92;

        for (y = 12; y <= 20; y++)
            for (x = 21; x <= 49; x++)
            {
                // Rows 12 to 20, columns 21 to 49.
                i = y * delta + x;
                Pcntr.Buf_Index[i] = 0;
            }


        // 837 to 841 is row 12 columns 21 to 25. 905, 906 and 973 are rows 13 and 14 at its left
        // end.
        for (i = 837; i <= 841; i++) Pcntr.Buf_Index[i] = 92;
        Pcntr.Buf_Index[905] = 92;
        Pcntr.Buf_Index[906] = 92;
        Pcntr.Buf_Index[973] = 92;
        Pcntr.Buf_Index[1052] = 92;
        Pcntr.Buf_Index[1188] = 92;

        // 1313 to 1320 and 1381 to 1388 are rows 19 and 20, columns 21 to 28. 1118 to 1122 is row
        // 16, columns 30 to 34.
        for (i = 1313; i <= 1320; i++) Pcntr.Buf_Index[i] = 92;

        for (i = 1381; i <= 1388; i++) Pcntr.Buf_Index[i] = 92;
        for (i = 1118; i <= 1122; i++) Pcntr.Buf_Index[i] = 92;
        // Stepping by delta + 1 goes one row down and one column right. 1261, 1330 and 1399 are
        // rows 18 to 20 at columns 37 to 39.
        for (i = 1261; i <= 1399; i += (delta + 1)) Pcntr.Buf_Index[i] = 92;
        for (i = 1193; i <= 1400; i += (delta + 1)) Pcntr.Buf_Index[i] = 92;
        for (i = 1263; i <= 1401; i += (delta + 1)) Pcntr.Buf_Index[i] = 92;

        // Stepping by delta - 1 goes one row down and one column left. 855, 922 and 989 are rows
        // 12 to 14 at columns 39, 38 and 37.
        for (i = 855; i <= 989; i += (delta - 1)) Pcntr.Buf_Index[i] = 92;
        for (i = 856; i <= 1057; i += (delta - 1)) Pcntr.Buf_Index[i] = 92;
        for (i = 857; i <= 991; i += (delta - 1)) Pcntr.Buf_Index[i] = 92;


        // Writes 69 over the wedge opened near the top left. It has to come after that opening, or
        // the 0 would replace it.
        for (i = 412; i <= 417; i++) Pcntr.Buf_Index[i] = 69;
        for (i = 481; i <= 485; i++) Pcntr.Buf_Index[i] = 69;
        for (i = 550; i <= 553; i++) Pcntr.Buf_Index[i] = 69;
        for (i = 619; i <= 621; i++) Pcntr.Buf_Index[i] = 69;
        Pcntr.Buf_Index[688] = 69; Pcntr.Buf_Index[689] = 69; Pcntr.Buf_Index[757] = 69;

        // 1905 to 2313 is column 1 rows 28 to 34, and 2259 to 2667 is column 15 rows 33 to 39. 638
        // and 639 are columns 26 and 27 on rows 9 to 18, crossing rows 10 and 11.
        for (i = 1905; i <= 2313; i += delta) Pcntr.Buf_Index[i] = 69;
        for (i = 2259; i <= 2667; i += delta) Pcntr.Buf_Index[i] = 69;
        for (i = 2585; i <= 2993; i += delta) Pcntr.Buf_Index[i] = 69;
        for (i = 638; i <= 1250; i += delta) Pcntr.Buf_Index[i] = 69;
        for (i = 639; i <= 1251; i += delta) Pcntr.Buf_Index[i] = 69;
        // Column 34 on rows 23 to 25, inside the gap opened between the two rectangles.
        for (i = 1598; i <= 1734; i += delta) Pcntr.Buf_Index[i] = 69;
        // Columns 50 and 51 on rows 51 to 53 (3518 = 51 * 68 + 50).
        for (i = 3518; i <= 3654; i += delta) Pcntr.Buf_Index[i] = 69;
        for (i = 3519; i <= 3655; i += delta) Pcntr.Buf_Index[i] = 69;

        // Column 52 on rows 26 to 34. 1125 is row 16 column 37, and 672 and 673 are the two
        // reopened cells in the row-9 bar.
        for (i = 1820; i <= 2364; i += delta) Pcntr.Buf_Index[i] = 69;
        Pcntr.Buf_Index[1125] = 69; Pcntr.Buf_Index[672] = 69; Pcntr.Buf_Index[673] = 69;

        // сейф

        for (y = 50; y <= 53; y++)
            for (x = 23; x <= 25; x++)
            {
                // Rows 50 to 53, columns 23 to 25, the same columns as the cells opened on rows 44
                // and 45.
                i = y * delta + x;
                Pcntr.Buf_Index[i] = 69;
            }

        // Puts 68 on rows 45 up to 42 of the triangle, over the 0 written there earlier. Rows 46
        // to 50 stay 0.
        for (i = 3116; i <= 3122; i++) Pcntr.Buf_Index[i] = 68;
        for (i = 3049; i <= 3053; i++) Pcntr.Buf_Index[i] = 68;
        for (i = 2982; i <= 2984; i++) Pcntr.Buf_Index[i] = 68;
        Pcntr.Buf_Index[2915] = 68;

        // вход крышка

        if (Pcntr.f_match3 == 0)
        {
            // Tile 61 on rows 22 to 44, columns 1 to 15. If f_match3 is neither 0 nor 1, neither
            // this block nor the later one runs.
            for (y = 22; y <= 44; y++)
                for (x = 1; x <= 15; x++)
                {
                    i = y * delta + x;
                    Pcntr.Buf_Index_plitka[i] = 61;
                }

            // Tile 62 on rows 40 to 43, columns 18 to 30.
            for (y = 40; y <= 43; y++)
                for (x = 18; x <= 30; x++)
                {
                    i = y * delta + x;
                    Pcntr.Buf_Index_plitka[i] = 62;
                }

            // Tile 61 on rows 34 to 53, columns 35 to 49. The row-49 run of 0 written after this
            // block cuts across it.
            for (y = 34; y <= 53; y++)
                for (x = 35; x <= 49; x++)
                {
                    i = y * delta + x;
                    Pcntr.Buf_Index_plitka[i] = 61;
                }

            // Tile 62 on rows 1 to 6, columns 50 to 60.
            for (y = 1; y <= 6; y++)
                for (x = 50; x <= 60; x++)
                {
                    i = y * delta + x;
                    Pcntr.Buf_Index_plitka[i] = 62;
                }
        }

        // старт Геркулеса

        for (y = 23; y <= 29; y++)
            for (x = 18; x <= 23; x++)
            {
                // Rows 23 to 29, columns 18 to 23, the top-left corner of the rows 23 to 43
                // rectangle, go back to 92.
                i = y * delta + x;
                Pcntr.Buf_Index[i] = 92;
            }

        for (y = 3; y <= 8; y++)
            for (x = 21; x <= 23; x++)
            {
                // Rows 3 to 8, columns 21 to 23. The next block reopens rows 7 and 8 at columns 21
                // and 22.
                i = y * delta + x;
                Pcntr.Buf_Index[i] = 92;
            }

        // 772 and 773 are row 11 columns 24 and 25, and 841 is row 12 column 25.
        Pcntr.Buf_Index[772] = 0; Pcntr.Buf_Index[773] = 0; Pcntr.Buf_Index[841] = 0;


        // кнопка 

        for (i = 3367; i <= 3381; i++) Pcntr.Buf_Index_plitka[i] = 0;


        // выход к стене при построении

        for (i = 1480; i <= 1752; i += delta) Pcntr.Buf_Index[i] = 92;

        // Rows 7 to 10, columns 18 to 22. Because it runs after the previous 92 block, it wins on
        // their overlap.
        for (y = 7; y <= 10; y++)
            for (x = 18; x <= 22; x++)
            {
                i = y * delta + x;
                Pcntr.Buf_Index[i] = 0;
            }

        // Runs only when f_match3 is 1. It opens cells that the earlier passes left at 92 or 69,
        // mostly in bars, posts and shelves.
        if (Pcntr.f_match3 == 1)
        {
            Pcntr.Buf_Index[640] = 0;
            Pcntr.Buf_Index[575] = 0;
            Pcntr.Buf_Index[510] = 0;
            Pcntr.Buf_Index[445] = 0;
            Pcntr.Buf_Index[380] = 0;
            Pcntr.Buf_Index[315] = 0;
            Pcntr.Buf_Index[250] = 0;
            Pcntr.Buf_Index[253] = 0;
            Pcntr.Buf_Index[185] = 0;
            Pcntr.Buf_Index[803] = 0;
            Pcntr.Buf_Index[806] = 0;
            // Each run opens one column through a band of bars. 1006 to 1278 is column 54 on rows
            // 14 to 18, and 1492 to 1764 is column 64 on rows 21 to 25, alternating sides.
            for (i = 1006; i <= 1278; i += delta) Pcntr.Buf_Index[i] = 0;
            for (i = 1492; i <= 1764; i += delta) Pcntr.Buf_Index[i] = 0;
            for (i = 1958; i <= 2230; i += delta) Pcntr.Buf_Index[i] = 0;
            for (i = 2444; i <= 2716; i += delta) Pcntr.Buf_Index[i] = 0;

            Pcntr.Buf_Index[1009] = 0; Pcntr.Buf_Index[1012] = 0; Pcntr.Buf_Index[1015] = 0;
            Pcntr.Buf_Index[1281] = 0; Pcntr.Buf_Index[1284] = 0; Pcntr.Buf_Index[1287] = 0;
            Pcntr.Buf_Index[1483] = 0; Pcntr.Buf_Index[1486] = 0; Pcntr.Buf_Index[1489] = 0;

            // Bar ends on alternating sides: 1141 is row 16 column 53, 1629 is row 23 column 65,
            // 2093 is row 30 column 53, and 2581 is row 37 column 65.
            Pcntr.Buf_Index[1141] = 0;
            Pcntr.Buf_Index[1629] = 0;

            Pcntr.Buf_Index[1961] = 0; Pcntr.Buf_Index[1964] = 0; Pcntr.Buf_Index[1967] = 0;
            Pcntr.Buf_Index[2093] = 0;

            Pcntr.Buf_Index[2233] = 0; Pcntr.Buf_Index[2236] = 0; Pcntr.Buf_Index[2239] = 0;
            Pcntr.Buf_Index[2435] = 0; Pcntr.Buf_Index[2438] = 0; Pcntr.Buf_Index[2441] = 0;
            Pcntr.Buf_Index[2581] = 0;

            Pcntr.Buf_Index[2707] = 0; Pcntr.Buf_Index[2710] = 0; Pcntr.Buf_Index[2713] = 0;

            Pcntr.Buf_Index[3450] = 0; Pcntr.Buf_Index[3451] = 0; Pcntr.Buf_Index[3508] = 0;

            Pcntr.Buf_Index[3440] = 0; Pcntr.Buf_Index[3443] = 0; Pcntr.Buf_Index[3444] = 0;
            Pcntr.Buf_Index[3172] = 0; Pcntr.Buf_Index[3104] = 0;

            Pcntr.Buf_Index[2903] = 0;
            Pcntr.Buf_Index[2835] = 0;

            Pcntr.Buf_Index[2830] = 0; Pcntr.Buf_Index[2762] = 0;

            Pcntr.Buf_Index[1121] = 0; Pcntr.Buf_Index[1122] = 0;
            Pcntr.Buf_Index[2086] = 0; Pcntr.Buf_Index[2087] = 0;

            Pcntr.Buf_Index[2018] = 0; Pcntr.Buf_Index[2019] = 0;
            Pcntr.Buf_Index[1946] = 0; Pcntr.Buf_Index[1947] = 0;

            Pcntr.Buf_Index[1941] = 0; Pcntr.Buf_Index[1942] = 0; Pcntr.Buf_Index[1943] = 0;
            Pcntr.Buf_Index[1737] = 0; Pcntr.Buf_Index[1738] = 0; Pcntr.Buf_Index[1739] = 0;

            Pcntr.Buf_Index[1801] = 0;
            Pcntr.Buf_Index[1802] = 0;

            Pcntr.Buf_Index[2139] = 0;
            Pcntr.Buf_Index[2275] = 0;

            Pcntr.Buf_Index[2403] = 0;
            Pcntr.Buf_Index[2404] = 0;

            Pcntr.Buf_Index[2339] = 0;
            Pcntr.Buf_Index[2407] = 0;
            Pcntr.Buf_Index[2611] = 0;

            Pcntr.Buf_Index[2679] = 0;

            // Reopens whole rows of the left-area bars: rows 42 and 40 at columns 10 to 15, and
            // rows 37, 35 and 27 at columns 1 to 9.
            for (i = 2866; i <= 2871; i++) Pcntr.Buf_Index[i] = 0;
            for (i = 2730; i <= 2735; i++) Pcntr.Buf_Index[i] = 0;
            for (i = 2517; i <= 2525; i++) Pcntr.Buf_Index[i] = 0;
            for (i = 2381; i <= 2389; i++) Pcntr.Buf_Index[i] = 0;
            for (i = 1837; i <= 1845; i++) Pcntr.Buf_Index[i] = 0;


            Pcntr.Buf_Index[3481] = 0; Pcntr.Buf_Index[3414] = 0;
            Pcntr.Buf_Index[3271] = 0; Pcntr.Buf_Index[3203] = 0;
            Pcntr.Buf_Index[3135] = 0; Pcntr.Buf_Index[3067] = 0;
            Pcntr.Buf_Index[2790] = 0; Pcntr.Buf_Index[2791] = 0;

            Pcntr.Buf_Index[2461] = 0; Pcntr.Buf_Index[2462] = 0;

            Pcntr.Buf_Index[2110] = 0; Pcntr.Buf_Index[2111] = 0;


            Pcntr.Buf_Index[1434] = 0; Pcntr.Buf_Index[1367] = 0;
            Pcntr.Buf_Index[1730] = 0; Pcntr.Buf_Index[1864] = 0;
            Pcntr.Buf_Index[1932] = 0; Pcntr.Buf_Index[2000] = 0;
            Pcntr.Buf_Index[2068] = 0;


            // 756 is row 11 column 8 and 687 is row 10 column 7, both beside the wedge of 69. 567
            // is row 8 column 23.
            Pcntr.Buf_Index[756] = 0; Pcntr.Buf_Index[687] = 0;

            Pcntr.Buf_Index[567] = 0;
        }

        // мета рычаги

        for (y = 12; y <= 20; y++)
            for (x = 42; x <= 49; x++)
            {
                // Tile 0 on rows 12 to 20, columns 42 to 49. It is written outside both branches,
                // so it applies for any value of f_match3.
                i = y * delta + x;
                Pcntr.Buf_Index_plitka[i] = 0;
            }


        // The four elements of mas_atribut set here all share z = 182, while the sunduk set below
        // uses z = 170.
        Pcntr.mas_atribut[40].transform.position = new Vector3(2.4f, -8.78f, 182);
        Pcntr.mas_atribut[33].transform.position = new Vector3(-3.75f, -27.1f, 182);
        Pcntr.mas_atribut[81].transform.position = new Vector3(13.6f, -24.18f, 182);
        Pcntr.mas_atribut[75].transform.position = new Vector3(26.63f, -24.37f, 182);

        Pcntr.mas_atribut[38].transform.position = new Vector3(13.02f, 0.92f, 182);

        // запишем направления камеры

        for (i = 1; i <= 45; i++) camera_direction[i] = 3;
        // Together with the loop before it, these ranges cover indices 1 to 246 with no gaps or
        // overlaps, each receiving 1, 2, 3 or 4. Index 0 is not written.
        for (i = 46; i <= 62; i++) camera_direction[i] = 2;
        for (i = 63; i <= 84; i++) camera_direction[i] = 1;
        for (i = 85; i <= 101; i++) camera_direction[i] = 2;
        for (i = 102; i <= 123; i++) camera_direction[i] = 3;
        for (i = 124; i <= 140; i++) camera_direction[i] = 2;
        for (i = 141; i <= 184; i++) camera_direction[i] = 1;
        for (i = 185; i <= 218; i++) camera_direction[i] = 4;
        for (i = 219; i <= 229; i++) camera_direction[i] = 3;
        for (i = 230; i <= 246; i++) camera_direction[i] = 2;

        // 246 is the last index written to camera_direction above.
        Pcntr.max_sub_level = 246;

        Pcntr.sunduk.transform.position = new Vector3(30.46f, -28.49f, 170f);

        // 149 and 150 are row 2, columns 13 and 14 (136 + 13 and 136 + 14).
        Pcntr.index_trava_1 = 149;
        Pcntr.index_trava_2 = 150;

        // Matches the bound of the initial reset, 3739 = 54 * 68 + 67.
        Pcntr.max_index = 3739;


    }
}
