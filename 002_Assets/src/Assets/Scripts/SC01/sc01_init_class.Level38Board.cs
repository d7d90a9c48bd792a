/*
 * Builds level 38 by writing into the Pcntr buffers. Buf_Index and Buf_Index_plitka are used as
 * one flat grid 68 cells wide, where cell (x, y) sits at y * 68 + x, and indices 0 to 3739 cover
 * rows 0 to 54. The grid is first filled with base values. Rectangles, straight runs and diagonals
 * are then overwritten with 0, 92, 68 or 69; later writes win, so the order of the passes shapes
 * the result. Pcntr.f_match3 selects extra cells and tile values, and object positions,
 * per-sub-level camera directions and buffer limits are set last.
 */
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.SceneManagement;

public partial class sc01_init_class : MonoBehaviour
{
    /// <summary>
    /// Buf_Index and Buf_Index_plitka need at least 3740 entries and camera_direction at least 271,
    /// or the writes below throw. The class fields i, x, y and delta serve as loop state, so their
    /// previous values are lost after a call.
    /// </summary>
    public void sc01_init_level_38()
    {
        Pcntr.num_screens_x = 4;
        Pcntr.num_screens_y = 5;
        Pcntr.num_random_colors = 7;
        //игрок
        Pcntr.start_1 = 69;
        // With 68 cells per row, start_1 = 69 is row 1 column 1 and start_2 = 70 is row 1 column
        // 2. These are the two cells later given tile value 0 in Buf_Index_plitka.
        Pcntr.start_2 = 70;

        Pcntr.nachalo_direction = 2;
        // delta is the row width. In y * delta + x, and in steps of delta, delta + 1 or delta - 1,
        // one step moves one row down, one row down and right, or one row down and left.
        delta = 68;


        //создаем пустые клетки
        for (i = 0; i <= 3739; i++)
        {
            // This covers 3740 cells, 0 to 3739, matching Pcntr.max_index at the end. Any cell no
            // later pass touches keeps 92 and 60.
            Pcntr.Buf_Index[i] = 92;
            Pcntr.Buf_Index_plitka[i] = 60; // 60 -- это пустой фон
        }
        //игрок
        for (i = 69; i <= 70; i++)
        {
            // Only the two start cells get plitka value 0 here; every other cell keeps 60 unless a
            // later pass changes it.
            Pcntr.Buf_Index_plitka[i] = 0;
        }


        // Rows 1 to 9, columns 1 to 60 become 0, while row 0 and columns 0 and 61 to 67 keep 92.
        // Example: y = 1, x = 1 gives 1 * 68 + 1 = 69, the start_1 cell.
        for (y = 1; y <= 9; y++)
            for (x = 1; x <= 60; x++)
            {
                i = y * delta + x;
                Pcntr.Buf_Index[i] = 0;
            }

        //наверху границы во фрагменте 0,0
        for (i = 215; i <= 629; i  += delta + 1)
            Pcntr.Buf_Index[i] = 92;
        // Each diagonal steps 69, one row down and one column right, for 7 cells. 215 runs from
        // row 3 column 11 to row 9 column 17, and 72 from row 1 column 4 to row 7 column 10. The
        // next two start at 86 (row 1, column 18) and 229 (row 3, column 25).
        for (i = 72; i <= 486; i += delta + 1)
            Pcntr.Buf_Index[i] = 92;
        for (i = 86; i <= 500; i += delta + 1)
            Pcntr.Buf_Index[i] = 92;
        for (i = 229; i <= 643; i += delta + 1)
            Pcntr.Buf_Index[i] = 92;

        // 616, 549 and 482 are 67 apart, each one row up and one column right of the previous: row
        // 9 column 4, row 8 column 5, row 7 column 6.
        Pcntr.Buf_Index[616] = 92;
        Pcntr.Buf_Index[549] = 92;
        Pcntr.Buf_Index[482] = 92;
        Pcntr.Buf_Index[219] = 92;
        Pcntr.Buf_Index[152] = 92;

        Pcntr.Buf_Index[630] = 92;
        Pcntr.Buf_Index[563] = 92;
        Pcntr.Buf_Index[496] = 92;
        Pcntr.Buf_Index[85] = 92;
        Pcntr.Buf_Index[99] = 92;
        Pcntr.Buf_Index[223] = 92;
        Pcntr.Buf_Index[166] = 92;

        //коробочки
        int aa;
        // Each block writes a 2 by 2 square of 92 with its top-left corner at aa: aa and aa + 1 on
        // one row, aa + 68 and aa + 69 on the next. For aa = 305 that is columns 33 and 34 of rows
        // 4 and 5.
        aa = 305;
        Pcntr.Buf_Index[aa] = 92;
        Pcntr.Buf_Index[aa + 1] = 92;
        Pcntr.Buf_Index[aa + delta] = 92;
        Pcntr.Buf_Index[aa + delta + 1] = 92;


        // The corners form a pattern 6 columns apart: 305 to 329 on row 4, 172 to 190 on row 2,
        // 444 to 462 on row 6 and 577 to 601 on row 8.
        aa = 577;
        Pcntr.Buf_Index[aa] = 92;
        Pcntr.Buf_Index[aa + 1] = 92;
        Pcntr.Buf_Index[aa + delta] = 92;
        Pcntr.Buf_Index[aa + delta + 1] = 92;

        aa = 172;
        Pcntr.Buf_Index[aa] = 92;
        Pcntr.Buf_Index[aa + 1] = 92;
        Pcntr.Buf_Index[aa + delta] = 92;
        Pcntr.Buf_Index[aa + delta + 1] = 92;


        aa = 444;
        Pcntr.Buf_Index[aa] = 92;
        Pcntr.Buf_Index[aa + 1] = 92;
        Pcntr.Buf_Index[aa + delta] = 92;
        Pcntr.Buf_Index[aa + delta + 1] = 92;

        aa = 311;
        Pcntr.Buf_Index[aa] = 92;
        Pcntr.Buf_Index[aa + 1] = 92;
        Pcntr.Buf_Index[aa + delta] = 92;
        Pcntr.Buf_Index[aa + delta + 1] = 92;

        aa = 583;
        Pcntr.Buf_Index[aa] = 92;
        Pcntr.Buf_Index[aa + 1] = 92;
        Pcntr.Buf_Index[aa + delta] = 92;
        Pcntr.Buf_Index[aa + delta + 1] = 92;

        aa = 178;
        Pcntr.Buf_Index[aa] = 92;
        Pcntr.Buf_Index[aa + 1] = 92;
        Pcntr.Buf_Index[aa + delta] = 92;
        Pcntr.Buf_Index[aa + delta + 1] = 92;


        aa = 450;
        Pcntr.Buf_Index[aa] = 92;
        Pcntr.Buf_Index[aa + 1] = 92;
        Pcntr.Buf_Index[aa + delta] = 92;
        Pcntr.Buf_Index[aa + delta + 1] = 92;

        aa = 317;
        Pcntr.Buf_Index[aa] = 92;
        Pcntr.Buf_Index[aa + 1] = 92;
        Pcntr.Buf_Index[aa + delta] = 92;
        Pcntr.Buf_Index[aa + delta + 1] = 92;

        aa = 589;
        Pcntr.Buf_Index[aa] = 92;
        Pcntr.Buf_Index[aa + 1] = 92;
        Pcntr.Buf_Index[aa + delta] = 92;
        Pcntr.Buf_Index[aa + delta + 1] = 92;


        aa = 184;
        Pcntr.Buf_Index[aa] = 92;
        Pcntr.Buf_Index[aa + 1] = 92;
        Pcntr.Buf_Index[aa + delta] = 92;
        Pcntr.Buf_Index[aa + delta + 1] = 92;

        aa = 456;
        Pcntr.Buf_Index[aa] = 92;
        Pcntr.Buf_Index[aa + 1] = 92;
        Pcntr.Buf_Index[aa + delta] = 92;
        Pcntr.Buf_Index[aa + delta + 1] = 92;

        aa = 323;
        Pcntr.Buf_Index[aa] = 92;
        Pcntr.Buf_Index[aa + 1] = 92;
        Pcntr.Buf_Index[aa + delta] = 92;
        Pcntr.Buf_Index[aa + delta + 1] = 92;

        aa = 595;
        Pcntr.Buf_Index[aa] = 92;
        Pcntr.Buf_Index[aa + 1] = 92;
        Pcntr.Buf_Index[aa + delta] = 92;
        Pcntr.Buf_Index[aa + delta + 1] = 92;


        aa = 190;
        Pcntr.Buf_Index[aa] = 92;
        Pcntr.Buf_Index[aa + 1] = 92;
        Pcntr.Buf_Index[aa + delta] = 92;
        Pcntr.Buf_Index[aa + delta + 1] = 92;

        aa = 462;
        Pcntr.Buf_Index[aa] = 92;
        Pcntr.Buf_Index[aa + 1] = 92;
        Pcntr.Buf_Index[aa + delta] = 92;
        Pcntr.Buf_Index[aa + delta + 1] = 92;

        aa = 329;
        Pcntr.Buf_Index[aa] = 92;
        Pcntr.Buf_Index[aa + 1] = 92;
        Pcntr.Buf_Index[aa + delta] = 92;
        Pcntr.Buf_Index[aa + delta + 1] = 92;

        aa = 601;
        Pcntr.Buf_Index[aa] = 92;
        Pcntr.Buf_Index[aa + 1] = 92;
        Pcntr.Buf_Index[aa + delta] = 92;
        Pcntr.Buf_Index[aa + delta + 1] = 92;
        
        //столбцы
        Pcntr.Buf_Index[ 107] = 92;
        // These are pairs on row 1: 107 and 108 are columns 39 and 40, then every 6 columns up to
        // 125 and 126.
        Pcntr.Buf_Index[108] = 92;

        Pcntr.Buf_Index[113] = 92;
        Pcntr.Buf_Index[114] = 92;

        Pcntr.Buf_Index[119] = 92;
        Pcntr.Buf_Index[120] = 92;

        Pcntr.Buf_Index[125] = 92;
        Pcntr.Buf_Index[126] = 92;

        // Column 60 is set on rows 2 and 3 (196, 264) and on rows 6 and 7 (468, 536).
        Pcntr.Buf_Index[196] = 92;
        Pcntr.Buf_Index[264] = 92;

        Pcntr.Buf_Index[468] = 92;
        Pcntr.Buf_Index[536] = 92;

        // Columns 59 and 60 of rows 10 and 11 open to 0 below the top area, which ends at row 9.
        Pcntr.Buf_Index[739] = 0;
        Pcntr.Buf_Index[740] = 0;
        Pcntr.Buf_Index[807] = 0;
        Pcntr.Buf_Index[808] = 0;



        // Rows 12 to 20 are opened around column 59. Row 12 spans columns 58 to 60 (874 to 876)
        // and each row widens by one column on each side up to columns 54 to 64 on row 16 (1142 to
        // 1152). The rows then narrow again to columns 58 to 61 on row 20.
        for (i = 874; i <= 876; i++)
            Pcntr.Buf_Index[i] = 0;

        for (i = 941; i <= 945; i++)
            Pcntr.Buf_Index[i] = 0;

        for (i = 1008; i <= 1014; i++)
            Pcntr.Buf_Index[i] = 0;

        for (i = 1075; i <= 1083; i++)
            Pcntr.Buf_Index[i] = 0;

        for (i = 1142; i <= 1152; i++)
            Pcntr.Buf_Index[i] = 0;

        for (i = 1211; i <= 1219; i++)
            Pcntr.Buf_Index[i] = 0;

        for (i = 1280; i <= 1286; i++)
            Pcntr.Buf_Index[i] = 0;

        for (i = 1349; i <= 1353; i++)
            Pcntr.Buf_Index[i] = 0;

        for (i = 1418; i <= 1421; i++)
            Pcntr.Buf_Index[i] = 0;



        // This opens rows 12 to 20, columns 51 to 53. The next two passes open rows 16 to 27
        // across columns 35 to 50.
        for (y = 12; y <= 20; y++)
            for (x = 51; x <= 53; x++)
            {
                i = y * delta + x;
                Pcntr.Buf_Index[i] = 0;
            }

        for (y = 16; y <= 27; y++)
            for (x = 35; x <= 38; x++)
            {
                i = y * delta + x;
                Pcntr.Buf_Index[i] = 0;
            }
        for (y = 16; y <= 27; y++)
            for (x = 39; x <= 50; x++)
            {
                i = y * delta + x;
                Pcntr.Buf_Index[i] = 0;
            }
        // Rows 16 and 27, columns 40 to 50, go back to 92 after the opening above, and so do rows
        // 21 and 22, columns 39 to 50.
        for (i = 1128; i <= 1138; i++)
            Pcntr.Buf_Index[i] = 92;


        for (i = 1876; i <= 1886; i++)
            Pcntr.Buf_Index[i] = 92;

        for (i = 1467; i <= 1478; i++)
            Pcntr.Buf_Index[i] = 92;

        for (i = 1535; i <= 1546; i++)
            Pcntr.Buf_Index[i] = 92;


        // Row 17 columns 41 to 43 are set, with column 43 extended down through rows 18 and 19.
        // The same shape is repeated at columns 47 to 49, with column 47 extended.
        Pcntr.Buf_Index[1197] = 92;
        Pcntr.Buf_Index[1198] = 92;
        Pcntr.Buf_Index[1199] = 92;

        Pcntr.Buf_Index[1267] = 92;
        Pcntr.Buf_Index[1335] = 92;

        Pcntr.Buf_Index[1203] = 92;
        Pcntr.Buf_Index[1204] = 92;
        Pcntr.Buf_Index[1205] = 92;

        Pcntr.Buf_Index[1271] = 92;
        Pcntr.Buf_Index[1339] = 92;


        // These mirror the shapes above: columns 43 and 47 on rows 24 and 25, closed by row 26 at
        // columns 41 to 43 and 47 to 49.
        Pcntr.Buf_Index[1675] = 92;

        Pcntr.Buf_Index[1679] = 92;

        Pcntr.Buf_Index[1743] = 92;

        Pcntr.Buf_Index[1747] = 92;

        Pcntr.Buf_Index[1809] = 92;
        Pcntr.Buf_Index[1810] = 92;
        Pcntr.Buf_Index[1811] = 92;

        Pcntr.Buf_Index[1815] = 92;
        Pcntr.Buf_Index[1816] = 92;
        Pcntr.Buf_Index[1817] = 92;




        for (y = 23; y <= 53; y++)
            for (x = 52; x <= 66; x++)
            {
                i = y * delta + x;
                Pcntr.Buf_Index[i] = 0;
            }

        // The run 3247 to 3655 in steps of 68 is column 51, rows 47 to 53. The next loop does the
        // same rows in column 50, and 1615 to 2159 is column 51, rows 23 to 31.
        for (i = 3247; i <= 3655; i += delta)
            Pcntr.Buf_Index[i] = 0;

        for (i = 3246; i <= 3654; i += delta)
            Pcntr.Buf_Index[i] = 0;

        for (i = 1615; i <= 2159; i += delta)
            Pcntr.Buf_Index[i] = 0;


        for (y = 23; y <= 28; y++)
            for (x = 59; x <= 61; x++)
            {
                i = y * delta + x;
                Pcntr.Buf_Index[i] = 92;
            }

        for (y = 23; y <= 28; y++)
            for (x = 64; x <= 66; x++)
            {
                i = y * delta + x;
                Pcntr.Buf_Index[i] = 92;
            }



        // Column 56, rows 23 to 28, and row 28, columns 53 to 55, return to 92.
        for (i = 1620; i <= 1960; i += delta)
            Pcntr.Buf_Index[i] = 92;

        Pcntr.Buf_Index[1957] = 92;
        Pcntr.Buf_Index[1958] = 92;
        Pcntr.Buf_Index[1959] = 92;


        // Row 32, columns 52 to 66, becomes a line of 92 with one 0 gap at column 59 (2235); that
        // gap is overwritten with 69 further down.
        for (i = 2228; i <= 2242; i++)
            Pcntr.Buf_Index[i] = 92;

        Pcntr.Buf_Index[2235] = 0;




        // Steps of 136 skip a row each time, so 2370 and 2372 mark columns 58 and 60 on the even
        // rows 34 to 44.
        for (i = 2370; i <= 3050; i += (delta * 2))
            Pcntr.Buf_Index[i] = 92;

        for (i = 2372; i <= 3052; i += (delta * 2))
            Pcntr.Buf_Index[i] = 92;

        // Steps of 272 skip three rows, and a loop stops once the next step passes its limit.
        // Column 53 therefore gets only rows 36 and 40, since 2501 + 544 = 3045 is past 2909. The
        // 2435 loop marks column 55 on rows 35, 39 and 43.
        for (i = 2501; i <= 2909; i += (delta * 4))
            Pcntr.Buf_Index[i] = 92;

        for (i = 2435; i <= 3047; i += (delta * 4))
            Pcntr.Buf_Index[i] = 92;

        for (i = 2443; i <= 3055; i += (delta * 4))
            Pcntr.Buf_Index[i] = 92;

        for (i = 2513; i <= 2921; i += (delta * 4))
            Pcntr.Buf_Index[i] = 92;


        // This is row 45, columns 52 to 57; the next run is the same columns on row 46.
        for (i = 3112; i <= 3117; i++)
            Pcntr.Buf_Index[i] = 92;

        for (i = 3180; i <= 3185; i++)
            Pcntr.Buf_Index[i] = 92;

        for (y = 45; y <= 49; y++)
            for (x = 61; x <= 66; x++)
            {
                i = y * delta + x;
                Pcntr.Buf_Index[i] = 92;
            }
        for (y = 50; y <= 53; y++)
            for (x = 56; x <= 66; x++)
            {
                i = y * delta + x;
                Pcntr.Buf_Index[i] = 92;
            }

        // This zeroes rows 45 to 53, columns 6 to 66, wiping the 92 fills just made in those rows.
        // They are written again after this pass, slightly wider on rows 45 and 46, so moving that
        // second copy above this loop would leave the area open.
        for (y = 45; y <= 53; y++)
            for (x = 6; x <= 66; x++)
            {
                i = y * delta + x;
                Pcntr.Buf_Index[i] = 0;
            }

        // These passes open the left side: columns 1 to 15 on rows 12 to 53, columns 18 to 32 on
        // rows 12 to 42, and columns 33 to 49 on rows 34 to 42.
        for (y = 12; y <= 53; y++)
            for (x = 1; x <= 15; x++)
            {
                i = y * delta + x;
                Pcntr.Buf_Index[i] = 0;
            }
        for (y = 12; y <= 42; y++)
            for (x = 18; x <= 32; x++)
            {
                i = y * delta + x;
                Pcntr.Buf_Index[i] = 0;
            }
        for (y = 34; y <= 42; y++)
            for (x = 33; x <= 49; x++)
            {
                i = y * delta + x;
                Pcntr.Buf_Index[i] = 0;
            }


        // Column 16, rows 13 to 22, and column 17, rows 13 to 15, link the opened areas on either
        // side of them.
        for (i = 900; i <= 1512; i += delta)
            Pcntr.Buf_Index[i] = 0;
        for (i = 901; i <= 1037 ; i += delta)
            Pcntr.Buf_Index[i] = 0;

        // Columns 1 to 5, rows 37 to 53, go back to 92; rows 47 to 49 of this block reopen further
        // down.
        for (y = 37; y <= 53; y++)
            for (x = 1; x <= 5; x++)
            {
                i = y * delta + x;
                Pcntr.Buf_Index[i] = 92;
            }
        for (y = 33; y <= 10; y++)
            for (x = 9; x <= 15; x++)
            {
                i = y * delta + x;
                Pcntr.Buf_Index[i] = 92;
            }


        // These are two curved lines across rows 46 to 52. One bows from column 45 in to column 43
        // at row 49, and the other from column 39 out to column 41 at row 49.
        Pcntr.Buf_Index[3581] = 92;
        Pcntr.Buf_Index[3513] = 92;
        Pcntr.Buf_Index[3444] = 92;
        Pcntr.Buf_Index[3375] = 92;
        Pcntr.Buf_Index[3308] = 92;
        Pcntr.Buf_Index[3241] = 92;
        Pcntr.Buf_Index[3173] = 92;
        Pcntr.Buf_Index[3167] = 92;
        Pcntr.Buf_Index[3235] = 92;
        Pcntr.Buf_Index[3304] = 92;
        Pcntr.Buf_Index[3373] = 92;
        Pcntr.Buf_Index[3440] = 92;
        Pcntr.Buf_Index[3507] = 92;
        Pcntr.Buf_Index[3575] = 92;


        // These are vertical runs: column 35 on rows 45 to 51, column 27 on rows 46 to 53 and
        // column 20 on rows 49 to 53.
        for (i = 3095; i <= 3503; i += delta)
            Pcntr.Buf_Index[i] = 92;

        for (i = 3155; i <= 3631; i += delta)
            Pcntr.Buf_Index[i] = 92;

        for (i = 3352; i <= 3624; i += delta)
            Pcntr.Buf_Index[i] = 92;


        // Column 16 is cleared to 0 on rows 45 to 53.
        for (i = 3076; i <= 3620; i += delta)
            Pcntr.Buf_Index[i] = 0;

        Pcntr.Buf_Index[3212] = 0;
        Pcntr.Buf_Index[3280] = 0;
        Pcntr.Buf_Index[3348] = 0;

        // A step of 67 moves one row down and one column left: 3365 (row 49, column 33) reaches
        // 3633 (row 53, column 29) in 5 cells. The next loop runs from row 46 column 16 to row 51
        // column 11. The step-69 loop runs the other way, from row 45 column 20 to row 50 column
        // 25.
        for (i = 3365; i <= 3633; i += (delta - 1))
            Pcntr.Buf_Index[i] = 92;
        for (i = 3144; i <= 3479; i += (delta - 1))
            Pcntr.Buf_Index[i] = 92;
        for (i = 3080; i <= 3425; i += (delta + 1))
            Pcntr.Buf_Index[i] = 92;

        // Columns 6 to 10 are set on rows 44, 45 and 46.
        for (i = 2998; i <= 3002; i++)
            Pcntr.Buf_Index[i] = 92;

        for (i = 3066; i <= 3070; i++)
            Pcntr.Buf_Index[i] = 92;

        for (i = 3134; i <= 3138; i++)
            Pcntr.Buf_Index[i] = 92;


        // These are short runs inside the opened left area. For example, 885 to 889 is row 13,
        // columns 1 to 5, and 827 to 833 is row 12, columns 11 to 17.
        for (i = 2248; i <= 2252; i++)
            Pcntr.Buf_Index[i] = 92;

        for (i = 1837; i <= 1843; i++)
            Pcntr.Buf_Index[i] = 92;

        for (i = 1572; i <= 1579; i++)
            Pcntr.Buf_Index[i] = 92;

        for (i = 1293; i <= 1297; i++)
            Pcntr.Buf_Index[i] = 92;

        for (i = 1300; i <= 1306; i++)
            Pcntr.Buf_Index[i] = 92;

        for (i = 1089; i <= 1093; i++)
            Pcntr.Buf_Index[i] = 92;

        for (i = 885; i <= 889; i++)
            Pcntr.Buf_Index[i] = 92;

        for (i = 827; i <= 833; i++)
            Pcntr.Buf_Index[i] = 92;

        // Vertical runs are placed at column 8 rows 12 to 18, column 7 rows 28 to 30, and column
        // 12 rows 29 to 32.
        for (i = 824; i <= 1232; i += delta)
            Pcntr.Buf_Index[i] = 92;
        for (i = 1911 ; i <= 2047 ; i += delta)
            Pcntr.Buf_Index[i] = 92;
        for (i = 1984 ; i <= 2188 ; i += delta)
            Pcntr.Buf_Index[i] = 92;

        // The cells alternate: row 15 gets columns 12, 14 and 16, and row 16 gets columns 11, 13
        // and 15.
        Pcntr.Buf_Index[1032] = 92;
        Pcntr.Buf_Index[1034] = 92;
        Pcntr.Buf_Index[1036] = 92;

        Pcntr.Buf_Index[1099] = 92;
        Pcntr.Buf_Index[1101] = 92;
        Pcntr.Buf_Index[1103] = 92;


        // Values 69 and 68 come after the 0 and 92 passes so they replace them. 1955 and 1956 are
        // row 28 columns 51 and 52, 2235 is the row 32 gap, and the loop covers column 50, rows 47
        // to 53.
        Pcntr.Buf_Index[1955] = 69;
        Pcntr.Buf_Index[1956] = 69;
        Pcntr.Buf_Index[2235] = 69;
        for (i = 3246; i <= 3654; i += delta)
            Pcntr.Buf_Index[i] = 69;

        // Row 21, columns 18 to 32, gets 68, and row 24, the same columns, gets 69.
        for (i = 1446; i <= 1460; i++)
            Pcntr.Buf_Index[i] = 68;

        for (i = 1650; i <= 1664; i++)
            Pcntr.Buf_Index[i] = 69;

        // Rows 26, 27 and 29 to 31 get 69 across columns 18 to 32, leaving row 28 at 0. The next
        // pass covers rows 34 to 42, columns 18 to 41.
        for (y = 26; y <= 27; y++)
            for (x = 18; x <= 32; x++)
            {
                i = y * delta + x;
                Pcntr.Buf_Index[i] = 69;
            }

        for (y = 29; y <= 31; y++)
            for (x = 18; x <= 32; x++)
            {
                i = y * delta + x;
                Pcntr.Buf_Index[i] = 69;
            }
        for (y = 34; y <= 42; y++)
            for (x = 18; x <= 41; x++)
            {
                i = y * delta + x;
                Pcntr.Buf_Index[i] = 69;
            }
        for (y = 34; y <= 42; y++)
            for (x = 42; x <= 49; x++)
            {
                i = y * delta + x;
                Pcntr.Buf_Index_plitka[i] = 0;
            }
        // Only f_match3 == 0 runs this block, and only f_match3 == 1 runs the one further down.
        // Any other value runs neither, so these cells keep plitka 60.
        if (Pcntr.f_match3 == 0)
        {
            // Tile 62 goes to rows 14 to 18, columns 56 to 62, and to rows 16 to 27, columns 35 to
            // 38; tile 61 goes to columns 1 to 15, rows 20 to 43.
            for (y = 14; y <= 18; y++)
                for (x = 56; x <= 62; x++)
                {
                    i = y *delta  + x;
                    Pcntr.Buf_Index_plitka[i] = 62; 
                }

            for (y = 16; y <= 27; y++)
                for (x = 35; x <= 38; x++)
                {
                    i = y * delta + x;
                    Pcntr.Buf_Index_plitka[i] = 62; 
                }

            for (y = 20; y <= 43; y++)
                for (x = 1; x <= 15; x++)
                {
                    i = y * delta + x;
                    Pcntr.Buf_Index_plitka[i] = 61;
                }
        }

        // These repeat the fills made before the zeroing pass over rows 45 to 53 so they survive
        // it. Rows 45 and 46 now start at column 50 (3110, 3178) instead of 52.
        for (y = 50; y <= 53; y++)
            for (x = 56; x <= 66; x++)
            {
                i = y * delta + x;
                Pcntr.Buf_Index[i] = 92;
            }


        for (y = 45; y <= 49; y++)
            for (x = 61; x <= 66; x++)
            {
                i = y * delta + x;
                Pcntr.Buf_Index[i] = 92;
            }

        for (i = 3110; i <= 3117; i++)
            Pcntr.Buf_Index[i] = 92;

        for (i = 3178; i <= 3185; i++)
            Pcntr.Buf_Index[i] = 92;




        //обнуляем прутья (в зависимости от режима игры)
        for (i = 1939; i <= 1943; i++)
            Pcntr.Buf_Index[i] = 0;

        // Rows 28 and 29, columns 35 to 39, become 0 whatever f_match3 is; the f_match3 == 1 block
        // clears row 28 again.
        for (i = 2007; i <= 2011; i++)
            Pcntr.Buf_Index[i] = 0;

        // Columns 9 to 15, rows 33 to 40, become 92 inside the left area opened earlier.
        for (y = 33; y <= 40; y++)
            for (x = 9; x <= 15; x++)
            {
                i = y * delta + x;
                Pcntr.Buf_Index[i] = 92;
            }

        // Rows 47 to 49 of columns 1 to 5 reopen to 0 inside the block set to 92 at rows 37 to 53.
        for (y = 47; y <= 49; y++)
            for (x = 1; x <= 5; x++)
            {
                i = y * delta + x;
                Pcntr.Buf_Index[i] = 0;
            }

        if (Pcntr.f_match3 == 1)
        {
            //обнуляем прутья (в зависимости от режима игры)
            for (i = 1939; i <= 1943; i++)
                Pcntr.Buf_Index[i] = 0;

            // These set many cells back to 0, mostly ones that earlier passes set to 92. For
            // example, 215 and 486 are ends of the top diagonals, and 306 and 374 (305 + 1 and 305
            // + 69) are two corners of the square at 305.
            Pcntr.Buf_Index[482] = 0;
            Pcntr.Buf_Index[486] = 0;
            Pcntr.Buf_Index[215] = 0;
            Pcntr.Buf_Index[220] = 0;
            Pcntr.Buf_Index[496] = 0;
            Pcntr.Buf_Index[500] = 0;
            Pcntr.Buf_Index[229] = 0;
            Pcntr.Buf_Index[233] = 0;
            Pcntr.Buf_Index[306] = 0;
            Pcntr.Buf_Index[374] = 0;
            Pcntr.Buf_Index[240] = 0;
            Pcntr.Buf_Index[444] = 0;
            Pcntr.Buf_Index[311] = 0;
            Pcntr.Buf_Index[379] = 0;
            Pcntr.Buf_Index[247] = 0;
            Pcntr.Buf_Index[451] = 0;
            Pcntr.Buf_Index[113] = 0;
            Pcntr.Buf_Index[589] = 0;
            Pcntr.Buf_Index[590] = 0;
            Pcntr.Buf_Index[252] = 0;
            Pcntr.Buf_Index[456] = 0;
            Pcntr.Buf_Index[323] = 0;
            Pcntr.Buf_Index[391] = 0;
            Pcntr.Buf_Index[258] = 0;
            Pcntr.Buf_Index[462] = 0;
            Pcntr.Buf_Index[329] = 0;
            Pcntr.Buf_Index[397] = 0;
            Pcntr.Buf_Index[601] = 0;
            Pcntr.Buf_Index[602] = 0;
            Pcntr.Buf_Index[669] = 0;
            Pcntr.Buf_Index[670] = 0;
            Pcntr.Buf_Index[737] = 0;
            Pcntr.Buf_Index[738] = 0;
            Pcntr.Buf_Index[805] = 0;
            Pcntr.Buf_Index[806] = 0;
            Pcntr.Buf_Index[877] = 0;
            Pcntr.Buf_Index[1007] = 0;
            Pcntr.Buf_Index[1074] = 0;
            Pcntr.Buf_Index[1210] = 0;
            Pcntr.Buf_Index[1279] = 0;


            Pcntr.Buf_Index[1204] = 0;
            Pcntr.Buf_Index[1205] = 0;

            Pcntr.Buf_Index[1271] = 0;
            Pcntr.Buf_Index[1339] = 0;

            Pcntr.Buf_Index[1267] = 0;

            Pcntr.Buf_Index[1335] = 0;

            Pcntr.Buf_Index[1675] = 0;

            Pcntr.Buf_Index[1679] = 0;

            Pcntr.Buf_Index[1743] = 0;

            Pcntr.Buf_Index[1747] = 0;

            Pcntr.Buf_Index[1809] = 0;
            Pcntr.Buf_Index[1810] = 0;

            Pcntr.Buf_Index[1957] = 0;
            Pcntr.Buf_Index[1958] = 0;

            Pcntr.Buf_Index[1895] = 0;
            Pcntr.Buf_Index[1896] = 0;
            Pcntr.Buf_Index[1897] = 0;

            Pcntr.Buf_Index[1963] = 0;
            Pcntr.Buf_Index[1964] = 0;
            Pcntr.Buf_Index[1965] = 0;

            Pcntr.Buf_Index[2370] = 0;
            Pcntr.Buf_Index[2372] = 0;

            Pcntr.Buf_Index[3050] = 0;
            Pcntr.Buf_Index[3052] = 0;

            Pcntr.Buf_Index[3456] = 0;
            Pcntr.Buf_Index[3457] = 0;
            Pcntr.Buf_Index[3458] = 0;
            Pcntr.Buf_Index[3459] = 0;

            Pcntr.Buf_Index[3167] = 0;
            Pcntr.Buf_Index[3173] = 0;
            Pcntr.Buf_Index[3575] = 0;
            Pcntr.Buf_Index[3581] = 0;

            Pcntr.Buf_Index[3503] = 0;
            Pcntr.Buf_Index[3365] = 0;
            Pcntr.Buf_Index[3155] = 0;
            Pcntr.Buf_Index[3425] = 0;

            Pcntr.Buf_Index[3352] = 0;
            Pcntr.Buf_Index[3420] = 0;
            Pcntr.Buf_Index[3416] = 0;
            Pcntr.Buf_Index[3479] = 0;

            Pcntr.Buf_Index[2248] = 0;
            Pcntr.Buf_Index[2047] = 0;
            Pcntr.Buf_Index[1979] = 0;
            Pcntr.Buf_Index[1572] = 0;

            Pcntr.Buf_Index[1099] = 0;
            Pcntr.Buf_Index[1032] = 0;
            Pcntr.Buf_Index[584] = 0;
            Pcntr.Buf_Index[178] = 0;

            Pcntr.Buf_Index[185] = 0;
            Pcntr.Buf_Index[525] = 0;
            Pcntr.Buf_Index[595] = 0;
            Pcntr.Buf_Index[324] = 0;

            // Row 44, columns 5 to 10, is cleared, undoing the run from 2998.
            for (i = 2997; i <= 3002; i++)
                Pcntr.Buf_Index[i] = 0;

            for (i = 1303; i <= 1306; i++)
                Pcntr.Buf_Index[i] = 0;

            for (i = 827; i <= 833; i++)
                Pcntr.Buf_Index[i] = 0;

            // Column 5, rows 37 to 44, reopens; 2521 is row 37 and 2997 is row 44.
            for (i = 2521; i <= 2997; i += delta)
                Pcntr.Buf_Index[i] = 0;
            // Tile 61 goes to rows 12 to 33, columns 18 to 32, and tile 62 to rows 34 to 42,
            // columns 18 to 41.
            for (y = 12; y <= 33; y++)
                for (x = 18; x <= 32; x++)
                {
                    i = y * delta + x;
                    Pcntr.Buf_Index_plitka[i] = 61;
                }
            for (y = 34; y <= 42; y++)
                for (x = 18; x <= 41; x++)
                {
                    i = y * delta + x;
                    Pcntr.Buf_Index_plitka[i] =62;
                }

        }

        for (y = 34; y <= 42; y++)
            for (x = 42; x <= 49; x++)
            {
                i = y *delta + x;
                Pcntr.Buf_Index_plitka[i] = 0;
            }



        // Five mas_atribut entries are placed at fixed world positions, all at z = 182. Each entry
        // is reached through .transform, so it must be non-null.
        Pcntr.mas_atribut[9].transform.position = new Vector3(32.70f, -1.37f, 182f);
        Pcntr.mas_atribut[82].transform.position = new Vector3(23.44f, -6.52f, 182f);
        Pcntr.mas_atribut[46].transform.position = new Vector3(20.99f, -15.01f, 182f);
        Pcntr.mas_atribut[84].transform.position = new Vector3(31.05f, -28.99f, 182f);
        Pcntr.mas_atribut[60].transform.position = new Vector3(-3.85f, -22.32f, 182f);

        // The runs cover indices 1 to 270 back to back, each exactly once, with values 1 to 4;
        // index 0 is not written. The last index equals max_sub_level below, so changing the
        // number of sub-levels means changing both.
        for(i = 1 ; i <= 52 ; i++)
            camera_direction[i] = 2;
        for (i = 53; i <= 63; i++)
            camera_direction[i] = 3;
        for (i = 64; i <= 80; i++)
            camera_direction[i] = 4;
        for (i = 81; i <= 91; i++)
            camera_direction[i] = 3;
        for (i = 92; i <= 108; i++)
            camera_direction[i] = 2;
        for (i = 109; i <= 130; i++)
            camera_direction[i] = 3;

        for (i = 131; i <= 181; i++)
 			camera_direction[i] = 4;
        for (i = 182; i <= 214; i++)
            camera_direction[i] = 1;
        for (i = 215; i <= 231; i++)
 			camera_direction[i] = 2;
        for (i = 232; i <= 253; i++)
            camera_direction[i] = 3;
        for (i = 254; i <= 270; i++)
            camera_direction[i] = 2;



        Pcntr.max_sub_level = 270;


        Pcntr.sunduk.transform.position = new Vector3(30.46f, -28.49f, 170f);

        //индекс травинок
        Pcntr.index_trava_1 = 137;  
        // 137 and 138 are row 2, columns 1 and 2, the cells directly below start_1 and start_2 (69
        // + 68 and 70 + 68).
        Pcntr.index_trava_2 = 138;  


        // This equals the last index of the initial fill, 3739 = 54 * 68 + 67, the bottom-right
        // cell.
        Pcntr.max_index = 3739; 

    }//    public void sc01_init_level_38()
}
