/*
 * Lays out one level as two flat grids of cell values, Pcntr.Buf_Index and Pcntr.Buf_Index_plitka,
 * read as rows of delta (68) cells where cell (x, y) sits at index y * 68 + x. Both grids are
 * first filled with one uniform value, and then rectangles, row runs, columns and diagonals are
 * written over them. Later writes win, so the order of the steps decides the final map.
 * Pcntr.f_match3 picks one of two extra passes: 0 adds more second-layer values and 1 opens more
 * Buf_Index cells. After the grids, the method places a few scene objects, fills camera_direction
 * for steps 1 to 253, and sets the limits that other Pcntr code reads.
 */
using UnityEngine;

public partial class sc01_init_class : MonoBehaviour
{

    /// <summary>
    /// Writes only shared state: Pcntr fields, camera_direction, and the members i, x, y and delta,
    /// which also serve as loop counters, so their values after the call are whatever the last loop
    /// left.
    /// </summary>
    public void sc01_init_level_34()
    {
        //--------------screen number 85 (34)-------------------- 
        Pcntr.num_screens_x = 4; //by Render - 4
        Pcntr.num_screens_y = 5; //by Render - 5
        Pcntr.num_random_colors = 7; //by Render - 7

        //---- camera stuff-----
        Pcntr.start_1 = 69;
        // Under the index rule with delta 68, start_1 = 69 is cell (1, 1) and start_2 = 70 is cell
        // (1, 2). These are the two cells whose second-layer value is set to 0 just below, and
        // they lie inside the rectangle carved at rows 1..3.
        Pcntr.start_2 = 70;
        Pcntr.nachalo_direction = 3;
        //------------------------
        delta = 68;

        // Must run first: it resets all 3740 cells (55 rows of 68) in both grids, and every later
        // step only overwrites parts of this base.
        for (i = 0; i <= 3739; i++)
        {
            Pcntr.Buf_Index[i] = 92;
            Pcntr.Buf_Index_plitka[i] = 60;
        }
        //тюрьма
        for (i = 69; i <= 70; i++) Pcntr.Buf_Index_plitka[i] = 0; //проходим
        // Rows 1..3, columns 1..15 are set to 0, which is 45 cells; for example y 2, x 1 gives
        // 137.
        for (y = 1; y <= 3; y++)
            for (x = 1; x <= 15; x++)
            {
                i = y * delta + x;
                Pcntr.Buf_Index[i] = 0;
            }
        Pcntr.Buf_Index[280] = 0;
        Pcntr.Buf_Index[281] = 0;
        Pcntr.Buf_Index[348] = 0;
        Pcntr.Buf_Index[349] = 0;
        // Each run from here down is one row further down with its own column span: 482..486 is
        // row 7, columns 6..10, and 885..896 is row 13, columns 1..12.
        for (i = 415; i <= 417; i++) Pcntr.Buf_Index[i] = 0;
        for (i = 482; i <= 486; i++) Pcntr.Buf_Index[i] = 0;
        for (i = 549; i <= 555; i++) Pcntr.Buf_Index[i] = 0;
        for (i = 616; i <= 624; i++) Pcntr.Buf_Index[i] = 0;
        for (i = 683; i <= 692; i++) Pcntr.Buf_Index[i] = 0;
        for (i = 750; i <= 760; i++) Pcntr.Buf_Index[i] = 0;
        for (i = 817; i <= 828; i++) Pcntr.Buf_Index[i] = 0;
        for (i = 885; i <= 896; i++) Pcntr.Buf_Index[i] = 0;
        for (i = 953; i <= 963; i++) Pcntr.Buf_Index[i] = 0;
        for (i = 1021; i <= 1030; i++) Pcntr.Buf_Index[i] = 0;
        for (i = 1092; i <= 1097; i++) Pcntr.Buf_Index[i] = 0;
        for (i = 1161; i <= 1164; i++) Pcntr.Buf_Index[i] = 0;
        for (i = 1230; i <= 1232; i++) Pcntr.Buf_Index[i] = 0;
        for (i = 1299; i <= 1300; i++) Pcntr.Buf_Index[i] = 0;
        for (i = 1366; i <= 1368; i++) Pcntr.Buf_Index[i] = 0;
        for (i = 1433; i <= 1436; i++) Pcntr.Buf_Index[i] = 0;
        for (i = 1500; i <= 1504; i++) Pcntr.Buf_Index[i] = 0;
        // Step delta + 1 moves one row down and one column right, giving a diagonal: 1570 is (6,
        // 23) and 2053 is (13, 30), so the loop writes 8 cells.
        for (i = 1570; i <= 2053; i += delta + 1) Pcntr.Buf_Index[i] = 0;
        for (i = 1571; i <= 1985; i += delta + 1) Pcntr.Buf_Index[i] = 0;
        for (i = 1572; i <= 1917; i += delta + 1) Pcntr.Buf_Index[i] = 0;
        for (i = 1573; i <= 1849; i += delta + 1) Pcntr.Buf_Index[i] = 0;
        // The 4×4 block at rows 28..31, columns 14..17; the next line puts cell 1920 (row 28,
        // column 16) back to 92 inside it.
        for (y = 28; y <= 31; y++)
            for (x = 14; x <= 17; x++)
            {
                i = y * delta + x;
                Pcntr.Buf_Index[i] = 0;
            }
        Pcntr.Buf_Index[1920] = 92;
        //монстровая пещера
        for (y = 26; y <= 31; y++)
            for (x = 13; x <= 32; x++)
            {
                i = y * delta + x;
                Pcntr.Buf_Index[i] = 0;
            }
        // Carves rows 1..31, columns 18..32 wide open. The two refills that follow at rows 1..11
        // and 4..26 must come after it, or this carve would wipe them out.
        for (y = 1; y <= 31; y++)
            for (x = 18; x <= 32; x++)
            {
                i = y * delta + x;
                Pcntr.Buf_Index[i] = 0;
            }
        for (y = 1; y <= 11; y++)
            for (x = 18; x <= 24; x++)
            {
                i = y * delta + x;
                Pcntr.Buf_Index[i] = 92;
            }
        for (y = 4; y <= 26; y++)
            for (x = 13; x <= 16; x++)
            {
                i = y * delta + x;
                Pcntr.Buf_Index[i] = 92;
            }
        for (i = 1850; i <= 1854; i++) Pcntr.Buf_Index[i] = 92;
        Pcntr.Buf_Index[1920] = 92;
        // 1650..1661 is row 24, columns 18..29; each of these short runs puts a band of 92 back
        // inside the area that was just carved.
        for (i = 1650; i <= 1661; i++) Pcntr.Buf_Index[i] = 92;
        for (i = 1718; i <= 1728; i++) Pcntr.Buf_Index[i] = 92;
        for (i = 1178; i <= 1188; i++) Pcntr.Buf_Index[i] = 92;
        for (i = 1245; i <= 1256; i++) Pcntr.Buf_Index[i] = 92;
        for (i = 902; i <= 912; i++) Pcntr.Buf_Index[i] = 92;
        for (i = 834; i <= 845; i++) Pcntr.Buf_Index[i] = 92;
        for (i = 368; i <= 372; i++) Pcntr.Buf_Index[i] = 92;
        Pcntr.Buf_Index[1922] = 92;
        Pcntr.Buf_Index[1854] = 92;
        Pcntr.Buf_Index[1786] = 92;
        Pcntr.Buf_Index[1593] = 92;
        Pcntr.Buf_Index[1594] = 92;
        Pcntr.Buf_Index[1526] = 92;
        Pcntr.Buf_Index[1527] = 92;
        Pcntr.Buf_Index[1379] = 92;
        Pcntr.Buf_Index[1380] = 92;
        Pcntr.Buf_Index[1312] = 92;
        Pcntr.Buf_Index[1313] = 92;
        Pcntr.Buf_Index[776] = 92;
        Pcntr.Buf_Index[777] = 92;
        Pcntr.Buf_Index[709] = 92;
        Pcntr.Buf_Index[710] = 92;
        Pcntr.Buf_Index[642] = 92;
        Pcntr.Buf_Index[643] = 92;
        //большая пещера
        for (y = 1; y <= 20; y++)
            for (x = 34; x <= 46; x++)
            {
                i = y * delta + x;
                Pcntr.Buf_Index[i] = 0;
            }
        for (y = 12; y <= 20; y++)
            for (x = 47; x <= 66; x++)
            {
                i = y * delta + x;
                Pcntr.Buf_Index[i] = 0;
            }
        for (i = 1490; i <= 1494; i++) Pcntr.Buf_Index[i] = 0;
        for (i = 1558; i <= 1562; i++) Pcntr.Buf_Index[i] = 0;
        // Step delta keeps the column and moves down one row: 510 is (34, 7) and 1394 is (34, 20),
        // so column 34 of the cave carved above is filled back on rows 7..20.
        for (i = 510; i <= 1394; i += delta) Pcntr.Buf_Index[i] = 92;
        for (i = 241; i <= 581; i += delta) Pcntr.Buf_Index[i] = 92;
        for (i = 242; i <= 514; i += delta) Pcntr.Buf_Index[i] = 92;
        for (i = 311; i <= 447; i += delta) Pcntr.Buf_Index[i] = 92;
        for (i = 315; i <= 451; i += delta) Pcntr.Buf_Index[i] = 92;
        for (i = 248; i <= 520; i += delta) Pcntr.Buf_Index[i] = 92;
        for (i = 181; i <= 589; i += delta) Pcntr.Buf_Index[i] = 92;
        for (i = 114; i <= 658; i += delta) Pcntr.Buf_Index[i] = 92;


        for (i = 1123; i <= 1125; i++) Pcntr.Buf_Index[i] = 92;
        for (i = 919; i <= 923; i++) Pcntr.Buf_Index[i] = 92;
        for (i = 647; i <= 650; i++) Pcntr.Buf_Index[i] = 92;
        // Step delta - 1 moves one row down and one column left: 863 is (47, 12) and 1265 is (41,
        // 18).
        for (i = 863; i <= 1265; i += delta - 1) Pcntr.Buf_Index[i] = 92;
        for (i = 864; i <= 1333; i += delta - 1) Pcntr.Buf_Index[i] = 92;
        for (i = 865; i <= 1267; i += delta - 1) Pcntr.Buf_Index[i] = 92;
        for (i = 866; i <= 1201; i += delta - 1) Pcntr.Buf_Index[i] = 92;

        for (i = 1006; i <= 1408; i += delta - 1) Pcntr.Buf_Index[i] = 92;
        for (i = 940; i <= 1409; i += delta - 1) Pcntr.Buf_Index[i] = 92;
        for (i = 1008; i <= 1410; i += delta - 1) Pcntr.Buf_Index[i] = 92;
        for (i = 1076; i <= 1411; i += delta - 1) Pcntr.Buf_Index[i] = 92;
        // 1149 is (61, 16) and 1494 is (66, 21). This fills cell 1494 again after the run
        // 1490..1494 opened it, which works only because this line comes later.
        for (i = 1149; i <= 1494; i += delta + 1) Pcntr.Buf_Index[i] = 92;
        for (i = 1150; i <= 1426; i += delta + 1) Pcntr.Buf_Index[i] = 92;
        // The end bound need not be reached: from 1160 (row 17, column 4) the steps of 69 stop at
        // 1436 (row 21, column 8). Cells 1367 and 1436 from this diagonal are opened again further
        // down.
        for (i = 1160; i <= 1494; i += delta + 1) Pcntr.Buf_Index[i] = 92;


        // Three horizontal bands, at rows 23..31, 34..42 and 45..53; the third one runs across the
        // full width, columns 1..66.
        for (y = 23; y <= 31; y++)
            for (x = 35; x <= 66; x++)
            {
                i = y * delta + x;
                Pcntr.Buf_Index[i] = 0;
            }
        for (y = 34; y <= 42; y++)
            for (x = 35; x <= 66; x++)
            {
                i = y * delta + x;
                Pcntr.Buf_Index[i] = 0;
            }
        for (y = 45; y <= 53; y++)
            for (x = 1; x <= 66; x++)
            {
                i = y * delta + x;
                Pcntr.Buf_Index[i] = 0;
            }
        // 2211..2214 and 2279..2282 are rows 32 and 33, columns 35..38, and they join the first
        // two bands. Further down these same cells are given the value 69.
        for (i = 2211; i <= 2214; i++) Pcntr.Buf_Index[i] = 0;
        for (i = 2279; i <= 2282; i++) Pcntr.Buf_Index[i] = 0;
        for (i = 2894; i <= 2990; i++) Pcntr.Buf_Index[i] = 0;
        // 3052..3058 is row 44, columns 60..66, and it joins the band above to the one at rows
        // 45..53.
        for (i = 3052; i <= 3058; i++) Pcntr.Buf_Index[i] = 0;

        for (i = 1620; i <= 1827; i += delta + 1) Pcntr.Buf_Index[i] = 92;
        for (i = 1621; i <= 1828; i += delta + 1) Pcntr.Buf_Index[i] = 92;
        for (i = 1622; i <= 1829; i += delta + 1) Pcntr.Buf_Index[i] = 92;
        for (i = 1623; i <= 1761; i += delta + 1) Pcntr.Buf_Index[i] = 92;
        Pcntr.Buf_Index[2031] = 92;
        Pcntr.Buf_Index[2099] = 92;
        Pcntr.Buf_Index[2166] = 92;
        Pcntr.Buf_Index[2167] = 92;
        Pcntr.Buf_Index[2168] = 92;

        for (i = 1821; i <= 2161; i += delta) Pcntr.Buf_Index[i] = 92;
        for (i = 1613; i <= 2021; i += delta) Pcntr.Buf_Index[i] = 92;
        for (i = 1609; i <= 2017; i += delta) Pcntr.Buf_Index[i] = 92;
        for (i = 1809; i <= 2149; i += delta) Pcntr.Buf_Index[i] = 92;


        // Each pair of runs one row apart makes a 2×4 block: 2553..2556 and 2621..2624 are rows 37
        // and 38, columns 37..40.
        for (i = 2553; i <= 2556; i++) Pcntr.Buf_Index[i] = 92;
        for (i = 2621; i <= 2624; i++) Pcntr.Buf_Index[i] = 92;

        for (i = 2627; i <= 2630; i++) Pcntr.Buf_Index[i] = 92;
        for (i = 2695; i <= 2698; i++) Pcntr.Buf_Index[i] = 92;

        for (i = 2565; i <= 2568; i++) Pcntr.Buf_Index[i] = 92;
        for (i = 2633; i <= 2636; i++) Pcntr.Buf_Index[i] = 92;

        for (i = 2639; i <= 2642; i++) Pcntr.Buf_Index[i] = 92;
        for (i = 2707; i <= 2710; i++) Pcntr.Buf_Index[i] = 92;

        // Runs of 6 cells at columns 61..66, spaced three rows apart: 2509 is row 36 and 2713 is
        // row 39. The next four lines continue this on rows 42, 45, 48 and 51.
        for (i = 2509; i <= 2514; i++) Pcntr.Buf_Index[i] = 92;
        for (i = 2713; i <= 2718; i++) Pcntr.Buf_Index[i] = 92;

        for (i = 2917; i <= 2922; i++) Pcntr.Buf_Index[i] = 92;
        for (i = 3121; i <= 3126; i++) Pcntr.Buf_Index[i] = 92;
        for (i = 3325; i <= 3330; i++) Pcntr.Buf_Index[i] = 92;
        for (i = 3529; i <= 3534; i++) Pcntr.Buf_Index[i] = 92;

        // 3183..3591 is column 55, rows 46..52. The columns set after it are four apart (55, 51,
        // 47, 43), and the shorter ones cover rows 48..50.
        for (i = 3183; i <= 3591; i += delta) Pcntr.Buf_Index[i] = 92;
        for (i = 3320; i <= 3456; i += delta) Pcntr.Buf_Index[i] = 92;
        for (i = 3179; i <= 3587; i += delta) Pcntr.Buf_Index[i] = 92;

        for (i = 3316; i <= 3452; i += delta) Pcntr.Buf_Index[i] = 92;
        for (i = 3175; i <= 3583; i += delta) Pcntr.Buf_Index[i] = 92;
        for (i = 3312; i <= 3448; i += delta) Pcntr.Buf_Index[i] = 92;

        for (i = 3171; i <= 3579; i += delta) Pcntr.Buf_Index[i] = 92;
        for (i = 3308; i <= 3444; i += delta) Pcntr.Buf_Index[i] = 92;
        Pcntr.Buf_Index[3377] = 92;
        Pcntr.Buf_Index[3381] = 92;
        Pcntr.Buf_Index[3385] = 92;
        Pcntr.Buf_Index[3389] = 92;

        Pcntr.Buf_Index[3169] = 92;
        Pcntr.Buf_Index[3235] = 92;

        Pcntr.Buf_Index[3372] = 92;
        Pcntr.Buf_Index[3576] = 92;
        Pcntr.Buf_Index[3506] = 92;

        Pcntr.Buf_Index[3232] = 92;
        Pcntr.Buf_Index[3368] = 92;
        Pcntr.Buf_Index[3571] = 92;

        Pcntr.Buf_Index[3162] = 92;
        Pcntr.Buf_Index[3365] = 92;
        Pcntr.Buf_Index[3637] = 92;

        Pcntr.Buf_Index[3092] = 92;
        Pcntr.Buf_Index[3295] = 92;
        Pcntr.Buf_Index[3499] = 92;

        Pcntr.Buf_Index[3225] = 92;
        Pcntr.Buf_Index[3428] = 92;
        Pcntr.Buf_Index[3632] = 92;

        Pcntr.Buf_Index[3086] = 92;
        Pcntr.Buf_Index[3358] = 92;
        Pcntr.Buf_Index[3493] = 92;

        Pcntr.Buf_Index[3220] = 92;
        Pcntr.Buf_Index[3082] = 92;
        Pcntr.Buf_Index[3354] = 92;

        Pcntr.Buf_Index[3626] = 92;
        Pcntr.Buf_Index[3489] = 92;
        Pcntr.Buf_Index[3216] = 92;

        Pcntr.Buf_Index[3350] = 92;
        Pcntr.Buf_Index[3554] = 92;
        Pcntr.Buf_Index[3145] = 92;

        // Column 8, rows 45..53 (3068 to 3612); the next line writes column 13.
        for (i = 3068; i <= 3612; i += delta) Pcntr.Buf_Index[i] = 92;
        for (i = 3073; i <= 3549; i += delta) Pcntr.Buf_Index[i] = 92;

        // 3408 is row 50, column 8, so this reopens a single cell of the column written just
        // above.
        Pcntr.Buf_Index[3408] = 0;//стены + пол

        for (y = 49; y <= 53; y++)
            for (x = 1; x <= 4; x++)
            {
                i = y * delta + x;
                Pcntr.Buf_Index[i] = 92;
            }
        // 2927/2928 and 2995/2996 are rows 43 and 44, columns 3..4. They are filled again by the
        // 2923..2983 run further down and then opened once more right after it.
        Pcntr.Buf_Index[2995] = 0;
        Pcntr.Buf_Index[2996] = 0;
        Pcntr.Buf_Index[2927] = 0;
        Pcntr.Buf_Index[2928] = 0;
        for (y = 39; y <= 42; y++)
            for (x = 1; x <= 6; x++)
            {
                i = y * delta + x;
                Pcntr.Buf_Index[i] = 0;
            }
        for (y = 34; y <= 40; y++)
            for (x = 5; x <= 9; x++)
            {
                i = y * delta + x;
                Pcntr.Buf_Index[i] = 0;
            }
        for (y = 36; y <= 42; y++)
            for (x = 12; x <= 16; x++)
            {
                i = y * delta + x;
                Pcntr.Buf_Index[i] = 0;
            }
        for (y = 34; y <= 42; y++)
            for (x = 19; x <= 32; x++)
            {
                i = y * delta + x;
                Pcntr.Buf_Index[i] = 0;
            }
        // 2322..2325 and 2390..2393 are rows 34 and 35, columns 10..13, which join the blocks at
        // columns 5..9 and 12..16. 2805/2806 and 2873/2874 do the same at columns 17..18.
        Pcntr.Buf_Index[2322] = 0;
        Pcntr.Buf_Index[2323] = 0;
        Pcntr.Buf_Index[2324] = 0;
        Pcntr.Buf_Index[2325] = 0;
        Pcntr.Buf_Index[2390] = 0;
        Pcntr.Buf_Index[2391] = 0;
        Pcntr.Buf_Index[2392] = 0;
        Pcntr.Buf_Index[2393] = 0;
        Pcntr.Buf_Index[2805] = 0;
        Pcntr.Buf_Index[2806] = 0;
        Pcntr.Buf_Index[2873] = 0;
        Pcntr.Buf_Index[2874] = 0;
        Pcntr.Buf_Index[2333] = 92;
        Pcntr.Buf_Index[2334] = 92;
        Pcntr.Buf_Index[2402] = 92;
        Pcntr.Buf_Index[2403] = 92;
        Pcntr.Buf_Index[2471] = 92;
        Pcntr.Buf_Index[2472] = 92;
        Pcntr.Buf_Index[2539] = 92;
        Pcntr.Buf_Index[2675] = 92;
        Pcntr.Buf_Index[2743] = 92;
        Pcntr.Buf_Index[2744] = 92;
        Pcntr.Buf_Index[2810] = 92;
        Pcntr.Buf_Index[2811] = 92;
        Pcntr.Buf_Index[2877] = 92;
        Pcntr.Buf_Index[2878] = 92;
        // Writes 68 over runs on rows 16..19 that were opened earlier. For example 1092..1097 is
        // row 16, columns 4..9, and those cells were first set to 0.
        for (i = 1092; i <= 1097; i++) Pcntr.Buf_Index[i] = 68;
        for (i = 1161; i <= 1164; i++) Pcntr.Buf_Index[i] = 68;
        for (i = 1230; i <= 1232; i++) Pcntr.Buf_Index[i] = 68;
        for (i = 1299; i <= 1300; i++) Pcntr.Buf_Index[i] = 68;
        // Column 44, rows 23..31 (1608 to 2152), gets 69; the next two lines do the same for
        // column 48 and for column 12 on rows 45..53.
        for (i = 1608; i <= 2152; i += delta) Pcntr.Buf_Index[i] = 69;
        for (i = 1612; i <= 2156; i += delta) Pcntr.Buf_Index[i] = 69;
        for (i = 3072; i <= 3616; i += delta) Pcntr.Buf_Index[i] = 69;
        for (i = 2211; i <= 2214; i++) Pcntr.Buf_Index[i] = 69;
        for (i = 2279; i <= 2282; i++) Pcntr.Buf_Index[i] = 69;
        // Runs only when f_match3 is exactly 0, and the 1 branch below tests for exactly 1, so any
        // other value skips both. Here only the second layer changes.
        if (Pcntr.f_match3 == 0)
        {
            for (y = 22; y <= 31; y++)
                for (x = 4; x <= 33; x++)
                {
                    i = y * delta + x;
                    Pcntr.Buf_Index_plitka[i] = 61;
                }
            // Rows 19..23 overlap rows 22..23 of the rectangle just written, so in the overlap 62
            // replaces 61.
            for (y = 19; y <= 23; y++)
                for (x = 22; x <= 28; x++)
                {
                    i = y * delta + x;
                    Pcntr.Buf_Index_plitka[i] = 62;
                }
            for (y = 14; y <= 16; y++)
                for (x = 18; x <= 32; x++)
                {
                    i = y * delta + x;
                    Pcntr.Buf_Index_plitka[i] = 62;
                }
            for (y = 45; y <= 53; y++)
                for (x = 5; x <= 7; x++)
                {
                    i = y * delta + x;
                    Pcntr.Buf_Index_plitka[i] = 61;
                }
            for (y = 36; y <= 42; y++)
                for (x = 12; x <= 16; x++)
                {
                    i = y * delta + x;
                    Pcntr.Buf_Index_plitka[i] = 61;
                }
        }

        // -----проход для коротких героев--------
        for (i = 101; i <= 305; i += delta) Pcntr.Buf_Index[i] = 0;
        // 2923..2983 starts at row 42, column 67 and ends at row 43, column 59. The next two lines
        // then reopen 2927 and 2928, which this run has just filled.
        for (i = 2923; i <= 2983; i++) Pcntr.Buf_Index[i] = 92;
        Pcntr.Buf_Index[2927] = 0;
        Pcntr.Buf_Index[2928] = 0;
        Pcntr.Buf_Index[1367] = 0;
        // 1299 and 1300 were set to 0, then to 68 by the run on row 19, and now return to 0; only
        // this final write counts.
        Pcntr.Buf_Index[1299] = 0;
        Pcntr.Buf_Index[1300] = 0;

        //проход для маленьких
        if (Pcntr.f_match3 == 1)
        {
            // Runs only when f_match3 is 1 and only clears Buf_Index cells. 275..284 is row 4,
            // columns 3..12.
            for (i = 275; i <= 284; i++) Pcntr.Buf_Index[i] = 0;
            // A diagonal of 6 cells from 1505 (9, 22) to 1850 (14, 27); 1850 was filled earlier by
            // the 1850..1854 run.
            for (i = 1505; i <= 1850; i += delta + 1) Pcntr.Buf_Index[i] = 0;
            Pcntr.Buf_Index[1851] = 0;
            Pcntr.Buf_Index[1853] = 0;
            Pcntr.Buf_Index[1920] = 0;
            Pcntr.Buf_Index[1922] = 0;
            Pcntr.Buf_Index[1594] = 0;
            Pcntr.Buf_Index[1526] = 0;
            Pcntr.Buf_Index[1527] = 0;
            Pcntr.Buf_Index[1379] = 0;
            Pcntr.Buf_Index[1380] = 0;
            Pcntr.Buf_Index[1312] = 0;
            for (i = 902; i <= 912; i++) Pcntr.Buf_Index[i] = 0;
            Pcntr.Buf_Index[845] = 0;
            Pcntr.Buf_Index[710] = 0;
            Pcntr.Buf_Index[642] = 0;
            Pcntr.Buf_Index[643] = 0;
            Pcntr.Buf_Index[368] = 0;
            Pcntr.Buf_Index[369] = 0;
            Pcntr.Buf_Index[241] = 0;
            Pcntr.Buf_Index[242] = 0;
            Pcntr.Buf_Index[380] = 0;
            Pcntr.Buf_Index[382] = 0;
            Pcntr.Buf_Index[1198] = 0;
            Pcntr.Buf_Index[1200] = 0;
            Pcntr.Buf_Index[1201] = 0;
            Pcntr.Buf_Index[1265] = 0;
            Pcntr.Buf_Index[1266] = 0;
            Pcntr.Buf_Index[1267] = 0;
            Pcntr.Buf_Index[1333] = 0;
            Pcntr.Buf_Index[940] = 0;
            Pcntr.Buf_Index[1007] = 0;
            Pcntr.Buf_Index[1008] = 0;
            Pcntr.Buf_Index[1076] = 0;
            Pcntr.Buf_Index[1488] = 0;
            Pcntr.Buf_Index[1489] = 0;
            Pcntr.Buf_Index[1557] = 0;
            Pcntr.Buf_Index[1827] = 0;
            Pcntr.Buf_Index[1828] = 0;
            Pcntr.Buf_Index[1829] = 0;
            Pcntr.Buf_Index[1895] = 0;
            Pcntr.Buf_Index[1821] = 0;
            Pcntr.Buf_Index[1889] = 0;
            Pcntr.Buf_Index[2021] = 0;
            Pcntr.Buf_Index[2017] = 0;
            Pcntr.Buf_Index[1877] = 0;
            Pcntr.Buf_Index[1809] = 0;
            Pcntr.Buf_Index[2485] = 0;

            Pcntr.Buf_Index[2553] = 0;
            Pcntr.Buf_Index[2621] = 0;
            Pcntr.Buf_Index[2689] = 0;

            Pcntr.Buf_Index[2562] = 0;
            Pcntr.Buf_Index[2701] = 0;
            Pcntr.Buf_Index[2704] = 0;

            Pcntr.Buf_Index[2571] = 0;
            Pcntr.Buf_Index[2713] = 0;
            Pcntr.Buf_Index[2714] = 0;
            Pcntr.Buf_Index[2715] = 0;

            Pcntr.Buf_Index[2917] = 0;
            Pcntr.Buf_Index[2918] = 0;
            Pcntr.Buf_Index[2919] = 0;

            Pcntr.Buf_Index[3121] = 0;
            Pcntr.Buf_Index[3122] = 0;
            Pcntr.Buf_Index[3123] = 0;

            Pcntr.Buf_Index[3325] = 0;
            Pcntr.Buf_Index[3326] = 0;
            Pcntr.Buf_Index[3327] = 0;

            Pcntr.Buf_Index[3171] = 0;
            Pcntr.Buf_Index[3175] = 0;
            Pcntr.Buf_Index[3179] = 0;
            Pcntr.Buf_Index[3183] = 0;

            Pcntr.Buf_Index[3377] = 0;
            Pcntr.Buf_Index[3381] = 0;
            Pcntr.Buf_Index[3385] = 0;

            Pcntr.Buf_Index[3579] = 0;
            Pcntr.Buf_Index[3583] = 0;
            Pcntr.Buf_Index[3587] = 0;
            Pcntr.Buf_Index[3591] = 0;

            Pcntr.Buf_Index[3476] = 0;
            Pcntr.Buf_Index[3481] = 0;

            Pcntr.Buf_Index[3544] = 0;
            Pcntr.Buf_Index[3549] = 0;

            Pcntr.Buf_Index[2926] = 0;
            Pcntr.Buf_Index[2994] = 0;

            Pcntr.Buf_Index[2458] = 0;
            Pcntr.Buf_Index[2459] = 0;

            Pcntr.Buf_Index[2526] = 0;
            Pcntr.Buf_Index[2527] = 0;


            Pcntr.Buf_Index[2737] = 0;
            Pcntr.Buf_Index[2738] = 0;
            Pcntr.Buf_Index[2810] = 0;

            Pcntr.Buf_Index[2402] = 0;
        }

        // 1809 and 1877 (column 41, rows 26 and 27) are the top of the column filled from 1809
        // down. They are cleared in both modes, so the copies in the branch above make no
        // difference.
        Pcntr.Buf_Index[1809] = 0;
        Pcntr.Buf_Index[1877] = 0;


        // Second-layer values at rows 1..3, columns 18..24 are set to 0 after the f_match3 == 0
        // pass, so this result holds in both modes.
        for (y = 1; y <= 3; y++)
            for (x = 18; x <= 24; x++)
            {
                i = y * delta + x;
                Pcntr.Buf_Index_plitka[i] = 0;
            }

        Pcntr.Buf_Index[1436] = 0;

        // Rows 34..42, columns 25..32 of the second layer are set to 0; this runs after the
        // f_match3 == 0 pass.
        for (y = 34; y <= 42; y++)
            for (x = 25; x <= 32; x++)
            {
                i = y * delta + x;
                Pcntr.Buf_Index_plitka[i] = 0;
            }



        // World positions set directly, apart from the grid indices. Only these five entries of
        // mas_atribut are moved here, all at z 182.
        Pcntr.mas_atribut[49].transform.position = new Vector3(2.32f, -8.97f, 182);
        Pcntr.mas_atribut[56].transform.position = new Vector3(23.37f, -0.59f, 182);
        Pcntr.mas_atribut[80].transform.position = new Vector3(30.52f, -12.21f, 182);
        Pcntr.mas_atribut[70].transform.position = new Vector3(0.83f, -22.53f, 182);
        Pcntr.mas_atribut[72].transform.position = new Vector3(5.03f, -18.23f, 182);


        // Assigns a direction code to each step from 1 to 253 in ranges that meet without gaps;
        // index 0 is left unset. The labels show 2 as up and 4 as down.
        for (i = 1; i <= 23; i++)
        {
            camera_direction[i] = 3;  //до окна
        }
        for (i = 24; i <= 40; i++)
        {
            camera_direction[i] = 2; //вверх
        }
        for (i = 41; i <= 62; i++)
        {
            camera_direction[i] = 1; //до гномов
        }
        for (i = 63; i <= 79; i++)
        {
            camera_direction[i] = 2;//вверх
        }
        for (i = 80; i <= 90; i++)
        {
            camera_direction[i] = 3; //до арфы
        }
        for (i = 91; i <= 107; i++)
        {
            camera_direction[i] = 2; //вверх
        }
        for (i = 108; i <= 118; i++)
        {
            camera_direction[i] = 3; //до барда
        }
        for (i = 119; i <= 135; i++)
        {
            camera_direction[i] = 4; //вниз
        }
        for (i = 136; i <= 146; i++)
        {
            camera_direction[i] = 3; //до ключа
        }
        for (i = 147; i <= 163; i++)
        {
            camera_direction[i] = 2; //вверх
        }
        for (i = 164; i <= 174; i++)
        {
            camera_direction[i] = 3; //до барда 2
        }
        for (i = 175; i <= 225; i++)
        {
            camera_direction[i] = 4; //вниз
        }
        for (i = 226; i <= 236; i++)
        {
            camera_direction[i] = 1; //до рюкзака
        }
        for (i = 237; i <= 253; i++)
        {
            camera_direction[i] = 2; //вверх
        }
        // Equal to the last camera_direction index written above, so a new range added past 253
        // needs this changed too.
        Pcntr.max_sub_level = 253;
        Pcntr.sunduk.transform.position = new Vector3(30.46f, -28.49f, 170);

        // 137 and 138 are row 2, columns 1 and 2, inside the rectangle opened at rows 1..3,
        // columns 1..15.
        Pcntr.index_trava_1 = 137;
        Pcntr.index_trava_2 = 138;
        // The same upper bound as the fill loop at the top; the grid size and this value have to
        // change together.
        Pcntr.max_index = 3739;
    }

}
