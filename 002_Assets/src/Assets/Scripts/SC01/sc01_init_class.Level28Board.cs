/*
 * Writes the layout of one level into the shared Pcntr grids. Buf_Index and Buf_Index_plitka are
 * flat arrays with a row stride of delta, so cell (x, y) is at index y * 68 + x. Both arrays are
 * first filled with a default value, then cells are carved or refilled through rectangles, single
 * cells and diagonal runs; later writes override earlier ones, so the order of the blocks sets the
 * final layout. The f_match3 flag picks a variant: 0 writes tile values 61 and 62 into
 * Buf_Index_plitka, and 1 clears extra cells in Buf_Index. The method ends by placing five
 * mas_atribut objects and sunduk, filling camera_direction for sub-levels 1 to 228 and setting the
 * index limits.
 */
using UnityEngine;

public partial class sc01_init_class : MonoBehaviour
{
    /// <summary>
    /// Returns nothing. Results go into Pcntr, camera_direction and the members i, x, y and delta,
    /// which are not locals here; they keep their last loop values afterwards (delta stays 68, i
    /// ends at 229).
    /// </summary>
    public void sc01_init_level_28()
    {

        Pcntr.num_screens_x = 4;
        Pcntr.num_screens_y = 5;
        Pcntr.num_random_colors = 7;
        // With a stride of 68, start_1 = 69 is row 1, column 1 and start_2 = 70 is row 1, column
        // 2.
        Pcntr.start_1 = 69;
        Pcntr.start_2 = 70;
        Pcntr.nachalo_direction = 2;

        // Row stride used by every y * delta + x below. For example, x = 15, y = 3 gives 3 * 68 +
        // 15 = 219.
        delta = 68;
        // Indices 0 to 3739 are 3740 cells, which is 55 rows of 68. Every later write changes only
        // selected cells. The carving writes stay in rows 1 to 53, so row 0 and row 54 (3672 to
        // 3739) keep 92.
        for (i = 0; i <= 3739; i++)
        {
            Pcntr.Buf_Index[i] = 92;
            Pcntr.Buf_Index_plitka[i] = 60;
        }

        // These literals match start_1 and start_2 above, but they are not read from them, so a
        // change to one needs the same change to the other.
        for (i = 69; i <= 70; i++)
        {
            Pcntr.Buf_Index_plitka[i] = 0;
        }



        // Opens a strip three rows tall (rows 1 to 3) across columns 1 to 15, which includes the
        // two start cells.
        for (y = 1; y <= 3; y++)
        {
            for (x = 1; x <= 15; x++)
            {
                i = y * delta + x;
                Pcntr.Buf_Index[i] = 0;
            }
        }

        // This loop and the four after it open rows 8 up to 4, and each row is one cell wider on
        // both sides. Row 8 is columns 6 to 10 (550 = 8 * 68 + 6) and row 4 is columns 2 to 14
        // (274 = 4 * 68 + 2), which makes a funnel that narrows going down.
        for (i = 550; i <= 554; i++)
        {
            Pcntr.Buf_Index[i] = 0;
        }

        for (i = 481; i <= 487; i++)
        {
            Pcntr.Buf_Index[i] = 0;
        }

        for (i = 412; i <= 420; i++)
        {
            Pcntr.Buf_Index[i] = 0;
        }

        for (i = 343; i <= 353; i++)
        {
            Pcntr.Buf_Index[i] = 0;
        }

        for (i = 274; i <= 286; i++)
        {
            Pcntr.Buf_Index[i] = 0;
        }

        // 888 = 13 * 68 + 4, so this loop and the next one open rows 13 and 14 across columns 4 to
        // 12.
        for (i = 888; i <= 896; i++)
        {
            Pcntr.Buf_Index[i] = 0;
        }

        for (i = 956; i <= 964; i++)
        {
            Pcntr.Buf_Index[i] = 0;
        }

        // A column three cells wide (columns 7 to 9, rows 9 to 17) joins the rows above to the
        // wider band opened next.
        for (y = 9; y <= 17; y++)
        {
            for (x = 7; x <= 9; x++)
            {
                i = y * delta + x;
                Pcntr.Buf_Index[i] = 0;
            }
        }

        // Opens a band five cells wide (columns 6 to 10) from row 15 to row 39.
        for (y = 15; y <= 39; y++)
        {
            for (x = 6; x <= 10; x++)
            {
                i = y * delta + x;
                Pcntr.Buf_Index[i] = 0;
            }
        }

        // The step is delta * 2, which is two rows. It starts at 1300 = 19 * 68 + 8 and ends at
        // 2388 = 35 * 68 + 8, so it refills column 8 on rows 19, 21 and so on up to 35 (9 cells)
        // inside the band just cleared. It must stay after that clearing.
        for (i = 1300; i <= 2388; i = i + delta * 2)
        {
            Pcntr.Buf_Index[i] = 92;
        }

        // 1026 = 15 * 68 + 6, so this refills columns 6 and 10 on rows 15 to 17. The next pair of
        // lines does the same on rows 37 to 39.
        Pcntr.Buf_Index[1026] = 92; Pcntr.Buf_Index[1094] = 92; Pcntr.Buf_Index[1162] = 92;
        Pcntr.Buf_Index[1030] = 92; Pcntr.Buf_Index[1098] = 92; Pcntr.Buf_Index[1166] = 92;

        Pcntr.Buf_Index[2522] = 92; Pcntr.Buf_Index[2590] = 92; Pcntr.Buf_Index[2658] = 92;
        Pcntr.Buf_Index[2526] = 92; Pcntr.Buf_Index[2594] = 92; Pcntr.Buf_Index[2662] = 92;

        // These rectangles open rows 40 to 53 on the left side. Row 50 is written by both the rows
        // 49 to 50 loop and the rows 50 to 53 loop, and writing it twice has no extra effect.
        for (y = 40; y <= 42; y++)
        {
            for (x = 1; x <= 9; x++)
            {
                i = y * delta + x;
                Pcntr.Buf_Index[i] = 0;
            }
        }

        for (y = 43; y <= 45; y++)
        {
            for (x = 1; x <= 3; x++)
            {
                i = y * delta + x;
                Pcntr.Buf_Index[i] = 0;
            }
        }

        for (y = 46; y <= 48; y++)
        {
            for (x = 1; x <= 14; x++)
            {
                i = y * delta + x;
                Pcntr.Buf_Index[i] = 0;
            }
        }

        for (y = 49; y <= 50; y++)
        {
            for (x = 4; x <= 14; x++)
            {
                i = y * delta + x;
                Pcntr.Buf_Index[i] = 0;
            }
        }

        for (y = 50; y <= 53; y++)
        {
            for (x = 12; x <= 32; x++)
            {
                i = y * delta + x;
                Pcntr.Buf_Index[i] = 0;
            }
        }

        // 3337 = 49 * 68 + 5, so rows 49 and 50 get 92 at columns 5, 7, 9 and 11. These cells
        // alternate inside the area cleared just above.
        Pcntr.Buf_Index[3337] = 92; Pcntr.Buf_Index[3339] = 92; Pcntr.Buf_Index[3341] = 92;
        Pcntr.Buf_Index[3343] = 92; Pcntr.Buf_Index[3405] = 92; Pcntr.Buf_Index[3407] = 92;
        Pcntr.Buf_Index[3409] = 92; Pcntr.Buf_Index[3411] = 92;

        // Each pair of lines opens two cells on two adjacent rows. Rows 48 and 49 get columns 22
        // to 23, rows 44 and 45 get columns 23 to 24, rows 40 and 41 get columns 25 to 26, and
        // rows 32 and 33 get columns 29 to 30.
        Pcntr.Buf_Index[3354] = 0; Pcntr.Buf_Index[3355] = 0;
        Pcntr.Buf_Index[3286] = 0; Pcntr.Buf_Index[3287] = 0;
        Pcntr.Buf_Index[3083] = 0; Pcntr.Buf_Index[3084] = 0;
        Pcntr.Buf_Index[3015] = 0; Pcntr.Buf_Index[3016] = 0;
        Pcntr.Buf_Index[2813] = 0; Pcntr.Buf_Index[2814] = 0;
        Pcntr.Buf_Index[2745] = 0; Pcntr.Buf_Index[2746] = 0;
        Pcntr.Buf_Index[2273] = 0; Pcntr.Buf_Index[2274] = 0;
        Pcntr.Buf_Index[2205] = 0; Pcntr.Buf_Index[2206] = 0;

        // These loops open bands two rows tall that step up and to the right. Rows 46 to 47 are
        // columns 20 to 27 (3148 = 46 * 68 + 20), rows 42 to 43 are columns 21 to 29, rows 38 to
        // 39 are columns 23 to 30, and rows 34 to 35 are columns 25 to 32.
        for (i = 3216; i <= 3223; i++)
        {
            Pcntr.Buf_Index[i] = 0;
        }
        for (i = 3148; i <= 3155; i++)
        {
            Pcntr.Buf_Index[i] = 0;
        }
        for (i = 2945; i <= 2953; i++)
        {
            Pcntr.Buf_Index[i] = 0;
        }
        for (i = 2877; i <= 2885; i++)
        {
            Pcntr.Buf_Index[i] = 0;
        }
        for (i = 2675; i <= 2682; i++)
        {
            Pcntr.Buf_Index[i] = 0;
        }
        for (i = 2607; i <= 2614; i++)
        {
            Pcntr.Buf_Index[i] = 0;
        }
        for (i = 2405; i <= 2412; i++)
        {
            Pcntr.Buf_Index[i] = 0;
        }
        for (i = 2337; i <= 2344; i++)
        {
            Pcntr.Buf_Index[i] = 0;
        }

        for (y = 9; y <= 31; y++)
        {
            for (x = 28; x <= 30; x++)
            {
                i = y * delta + x;
                Pcntr.Buf_Index[i] = 0;
            }
        }

        for (y = 18; y <= 25; y++)
        {
            for (x = 18; x <= 25; x++)
            {
                i = y * delta + x;
                Pcntr.Buf_Index[i] = 0;
            }
        }

        for (y = 26; y <= 28; y++)
        {
            for (x = 23; x <= 30; x++)
            {
                i = y * delta + x;
                Pcntr.Buf_Index[i] = 0;
            }
        }

        for (y = 15; y <= 17; y++)
        {
            for (x = 23; x <= 32; x++)
            {
                i = y * delta + x;
                Pcntr.Buf_Index[i] = 0;
            }
        }

        // Refills rows 18 to 25, columns 26 to 30 with 92. This undoes part of the clearing done
        // by the two loops above (columns 28 to 30 and the 18 to 25 square), so it must run after
        // both.
        for (y = 18; y <= 25; y++)
        {
            for (x = 26; x <= 30; x++)
            {
                i = y * delta + x;
                Pcntr.Buf_Index[i] = 92;
            }
        }

        // 1449 = 21 * 68 + 21, so rows 21 and 22, columns 21 to 25, go back to 92 inside the open
        // square. When f_match3 is 1, columns 21 and 22 are opened again later.
        for (i = 1449; i <= 1453; i++)
        {
            Pcntr.Buf_Index[i] = 92;
        }
        for (i = 1517; i <= 1521; i++)
        {
            Pcntr.Buf_Index[i] = 92;
        }

        for (y = 1; y <= 11; y++)
        {
            for (x = 22; x <= 30; x++)
            {
                i = y * delta + x;
                Pcntr.Buf_Index[i] = 0;
            }
        }

        // Refills rows 6 to 8, columns 25 to 30, inside the rows 1 to 11 block opened just above.
        for (y = 6; y <= 8; y++)
        {
            for (x = 25; x <= 30; x++)
            {
                i = y * delta + x;
                Pcntr.Buf_Index[i] = 92;
            }
        }

        // Refills columns 25 and 28 on rows 1 and 2 (161 = 2 * 68 + 25). It also opens row 1,
        // columns 32 and 33.
        Pcntr.Buf_Index[161] = 92; Pcntr.Buf_Index[164] = 92;
        Pcntr.Buf_Index[93] = 92; Pcntr.Buf_Index[96] = 92;
        Pcntr.Buf_Index[100] = 0; Pcntr.Buf_Index[101] = 0;

        for (y = 2; y <= 4; y++)
        {
            for (x = 31; x <= 44; x++)
            {
                i = y * delta + x;
                Pcntr.Buf_Index[i] = 0;
            }
        }

        // Refills row 4 at columns 38 and 41 (310 = 4 * 68 + 38), then opens columns 37 and 40 on
        // rows 5 to 7 (377 = 5 * 68 + 37).
        Pcntr.Buf_Index[310] = 92; Pcntr.Buf_Index[313] = 92;
        Pcntr.Buf_Index[377] = 0; Pcntr.Buf_Index[445] = 0; Pcntr.Buf_Index[513] = 0;
        Pcntr.Buf_Index[380] = 0; Pcntr.Buf_Index[448] = 0; Pcntr.Buf_Index[516] = 0;

        // Opens a column three cells wide (columns 42 to 44) from row 5 to row 23.
        for (y = 5; y <= 23; y++)
        {
            for (x = 42; x <= 44; x++)
            {
                i = y * delta + x;
                Pcntr.Buf_Index[i] = 0;
            }
        }
        Pcntr.Buf_Index[1198] = 92; Pcntr.Buf_Index[1200] = 92;
        // A step of delta moves down one row in the same column. 789 = 11 * 68 + 41 runs to 1061 =
        // 15 * 68 + 41, which is column 41 on rows 11 to 15. The next loop does column 45 and the
        // one after does column 40 on rows 12 to 14.
        for (i = 789; i <= 1061; i = i + delta)
        {
            Pcntr.Buf_Index[i] = 0;
        }
        for (i = 793; i <= 1065; i = i + delta)
        {
            Pcntr.Buf_Index[i] = 0;
        }
        for (i = 856; i <= 992; i = i + delta)
        {
            Pcntr.Buf_Index[i] = 0;
        }
        for (i = 962; i <= 998; i = i + delta)
        {
            Pcntr.Buf_Index[i] = 0;
        }
        Pcntr.Buf_Index[923] = 0; Pcntr.Buf_Index[931] = 0;
        Pcntr.Buf_Index[1333] = 0; Pcntr.Buf_Index[1337] = 0;
        for (i = 1397; i <= 1409; i++)
        {
            Pcntr.Buf_Index[i] = 0;
        }
        for (i = 1465; i <= 1477; i++)
        {
            Pcntr.Buf_Index[i] = 0;
        }
        // These loops open bands seven cells wide that shift one column left per row, from row 24,
        // columns 40 to 46 (1672 = 24 * 68 + 40), down to row 29, columns 36 to 42.
        for (i = 1672; i <= 1678; i++)
        {
            Pcntr.Buf_Index[i] = 0;
        }
        for (i = 1740; i <= 1746; i++)
        {
            Pcntr.Buf_Index[i] = 0;
        }
        for (i = 1807; i <= 1813; i++)
        {
            Pcntr.Buf_Index[i] = 0;
        }
        for (i = 1874; i <= 1880; i++)
        {
            Pcntr.Buf_Index[i] = 0;
        }
        for (i = 1941; i <= 1947; i++)
        {
            Pcntr.Buf_Index[i] = 0;
        }
        for (i = 2008; i <= 2014; i++)
        {
            Pcntr.Buf_Index[i] = 0;
        }
        // Rows 33 to 37 shift one column right per row instead (2283 = 33 * 68 + 39, 2559 = 37 *
        // 68 + 43). The loops from 2828 onward shift left again on rows 41 to 45, which makes a
        // zigzag.
        for (i = 2283; i <= 2289; i++)
        {
            Pcntr.Buf_Index[i] = 0;
        }
        for (i = 2352; i <= 2358; i++)
        {
            Pcntr.Buf_Index[i] = 0;
        }
        for (i = 2421; i <= 2427; i++)
        {
            Pcntr.Buf_Index[i] = 0;
        }
        for (i = 2490; i <= 2496; i++)
        {
            Pcntr.Buf_Index[i] = 0;
        }
        for (i = 2559; i <= 2565; i++)
        {
            Pcntr.Buf_Index[i] = 0;
        }
        for (i = 2828; i <= 2834; i++)
        {
            Pcntr.Buf_Index[i] = 0;
        }
        for (i = 2895; i <= 2901; i++)
        {
            Pcntr.Buf_Index[i] = 0;
        }
        for (i = 2962; i <= 2968; i++)
        {
            Pcntr.Buf_Index[i] = 0;
        }
        for (i = 3029; i <= 3035; i++)
        {
            Pcntr.Buf_Index[i] = 0;
        }
        for (i = 3096; i <= 3102; i++)
        {
            Pcntr.Buf_Index[i] = 0;
        }
        // A step of delta - 1 is one row down and one column left. The run starts at 1810 = 26 *
        // 68 + 42 and continues through 1877 and 1944 to 2011 = 29 * 68 + 39, which is the middle
        // cell of each 7-wide band, so each band is split by a diagonal of 92.
        for (i = 1810; i <= 2011; i = i + (delta - 1))
        {
            Pcntr.Buf_Index[i] = 92;
        }
        for (i = 2831; i <= 3099; i = i + (delta - 1))
        {
            Pcntr.Buf_Index[i] = 92;
        }
        // A step of delta + 1 is one row down and one column right. It runs from row 33, column 42
        // to 2562 = 37 * 68 + 46, which is again the middle of each band.
        for (i = 2286; i <= 2562; i = i + (delta + 1))
        {
            Pcntr.Buf_Index[i] = 92;
        }
        // These loops open rows 46 to 53 from the zigzag's lower end, starting at column 36 on row
        // 46 (3164 = 46 * 68 + 36) and widening right to column 61 or 62 on rows 50 to 53.
        for (i = 3164; i <= 3177; i++)
        {
            Pcntr.Buf_Index[i] = 0;
        }
        for (i = 3233; i <= 3245; i++)
        {
            Pcntr.Buf_Index[i] = 0;
        }
        for (i = 3302; i <= 3313; i++)
        {
            Pcntr.Buf_Index[i] = 0;
        }
        for (i = 3371; i <= 3380; i++)
        {
            Pcntr.Buf_Index[i] = 0;
        }
        for (i = 3440; i <= 3461; i++)
        {
            Pcntr.Buf_Index[i] = 0;
        }
        for (i = 3509; i <= 3530; i++)
        {
            Pcntr.Buf_Index[i] = 0;
        }
        for (i = 3578; i <= 3598; i++)
        {
            Pcntr.Buf_Index[i] = 0;
        }
        for (i = 3647; i <= 3666; i++)
        {
            Pcntr.Buf_Index[i] = 0;
        }

        // These three runs lay diagonals of 92 down and to the left across that area. The first is
        // 3172, 3239, 3306 (row 46, column 44 to row 48, column 42). The next two start at row 46,
        // column 48 and at row 49, column 49.
        for (i = 3172; i <= 3306; i = i + (delta - 1))
        {
            Pcntr.Buf_Index[i] = 92;
        }
        for (i = 3176; i <= 3377; i = i + (delta - 1))
        {
            Pcntr.Buf_Index[i] = 92;
        }
        for (i = 3381; i <= 3515; i = i + (delta - 1))
        {
            Pcntr.Buf_Index[i] = 92;
        }
        // These loops open short row segments from row 49 up to row 35 in columns 53 to 61, with
        // the start column moving between 53 and 58 from row to row. 3390 = 49 * 68 + 58 and 2436
        // = 35 * 68 + 56.
        for (i = 3390; i <= 3393; i++)
        {
            Pcntr.Buf_Index[i] = 0;
        }
        for (i = 3321; i <= 3324; i++)
        {
            Pcntr.Buf_Index[i] = 0;
        }
        for (i = 3253; i <= 3256; i++)
        {
            Pcntr.Buf_Index[i] = 0;
        }
        for (i = 3184; i <= 3187; i++)
        {
            Pcntr.Buf_Index[i] = 0;
        }
        for (i = 3116; i <= 3119; i++)
        {
            Pcntr.Buf_Index[i] = 0;
        }
        for (i = 3047; i <= 3050; i++)
        {
            Pcntr.Buf_Index[i] = 0;
        }
        for (i = 2979; i <= 2982; i++)
        {
            Pcntr.Buf_Index[i] = 0;
        }
        for (i = 2909; i <= 2914; i++)
        {
            Pcntr.Buf_Index[i] = 0;
        }
        for (i = 2844; i <= 2846; i++)
        {
            Pcntr.Buf_Index[i] = 0;
        }
        for (i = 2776; i <= 2781; i++)
        {
            Pcntr.Buf_Index[i] = 0;
        }
        for (i = 2708; i <= 2710; i++)
        {
            Pcntr.Buf_Index[i] = 0;
        }
        for (i = 2637; i <= 2642; i++)
        {
            Pcntr.Buf_Index[i] = 0;
        }
        for (i = 2572; i <= 2574; i++)
        {
            Pcntr.Buf_Index[i] = 0;
        }
        for (i = 2504; i <= 2509; i++)
        {
            Pcntr.Buf_Index[i] = 0;
        }
        for (i = 2436; i <= 2438; i++)
        {
            Pcntr.Buf_Index[i] = 0;
        }

        for (y = 32; y <= 34; y++)
        {
            for (x = 56; x <= 61; x++)
            {
                i = y * delta + x;
                Pcntr.Buf_Index[i] = 0;
            }
        }

        for (y = 14; y <= 31; y++)
        {
            for (x = 62; x <= 64; x++)
            {
                i = y * delta + x;
                Pcntr.Buf_Index[i] = 0;
            }
        }

        // These lines cut side notches into that column. Rows 17, 21, 25 and 29 get columns 59 to
        // 61 (2031 = 29 * 68 + 59), and rows 19, 23 and 27 get columns 65 and 66.
        Pcntr.Buf_Index[2031] = 0; Pcntr.Buf_Index[2032] = 0; Pcntr.Buf_Index[2033] = 0;
        Pcntr.Buf_Index[1901] = 0; Pcntr.Buf_Index[1902] = 0;
        Pcntr.Buf_Index[1759] = 0; Pcntr.Buf_Index[1760] = 0; Pcntr.Buf_Index[1761] = 0;
        Pcntr.Buf_Index[1629] = 0; Pcntr.Buf_Index[1630] = 0;
        Pcntr.Buf_Index[1487] = 0; Pcntr.Buf_Index[1488] = 0; Pcntr.Buf_Index[1489] = 0;
        Pcntr.Buf_Index[1357] = 0; Pcntr.Buf_Index[1358] = 0;
        Pcntr.Buf_Index[1215] = 0; Pcntr.Buf_Index[1216] = 0; Pcntr.Buf_Index[1217] = 0;

        // This runs down and to the right from 530 = 7 * 68 + 54 to 1013 = 14 * 68 + 61, which is
        // 8 cells. The next four runs start on row 8 at columns 56 to 59 and together form a
        // diagonal band.
        for (i = 530; i <= 1013; i = i + (delta + 1))
        {
            Pcntr.Buf_Index[i] = 0;
        }
        for (i = 600; i <= 1014; i = i + (delta + 1))
        {
            Pcntr.Buf_Index[i] = 0;
        }
        for (i = 601; i <= 1015; i = i + (delta + 1))
        {
            Pcntr.Buf_Index[i] = 0;
        }
        for (i = 602; i <= 1016; i = i + (delta + 1))
        {
            Pcntr.Buf_Index[i] = 0;
        }
        for (i = 603; i <= 948; i = i + (delta + 1))
        {
            Pcntr.Buf_Index[i] = 0;
        }
        for (y = 1; y <= 6; y++)
        {
            for (x = 52; x <= 66; x++)
            {
                i = y * delta + x;
                Pcntr.Buf_Index[i] = 0;
            }
        }

        // Writes the value 69 into short runs of three cells. 1163 = 17 * 68 + 7 covers row 17,
        // columns 7 to 9, and 2925 = 43 * 68 + 1 covers row 43, columns 1 to 3.
        Pcntr.Buf_Index[1163] = 69; Pcntr.Buf_Index[1164] = 69; Pcntr.Buf_Index[1165] = 69;
        Pcntr.Buf_Index[2925] = 69; Pcntr.Buf_Index[2926] = 69; Pcntr.Buf_Index[2927] = 69;
        Pcntr.Buf_Index[722] = 69; Pcntr.Buf_Index[723] = 69; Pcntr.Buf_Index[724] = 69;
        Pcntr.Buf_Index[1606] = 69; Pcntr.Buf_Index[1607] = 69; Pcntr.Buf_Index[1608] = 69;

        Pcntr.Buf_Index[2237] = 69; Pcntr.Buf_Index[2305] = 69; Pcntr.Buf_Index[2373] = 69;

        Pcntr.Buf_Index[1830] = 69; Pcntr.Buf_Index[1831] = 69; Pcntr.Buf_Index[1832] = 69;

        Pcntr.Buf_Index[1422] = 69; Pcntr.Buf_Index[1423] = 69; Pcntr.Buf_Index[1424] = 69;
        // Covers row 8, columns 55 to 59. Cells 600 to 603 overwrite the zeros left by the
        // diagonal runs above, so this line must stay after them.
        Pcntr.Buf_Index[599] = 69; Pcntr.Buf_Index[600] = 69; Pcntr.Buf_Index[601] = 69; Pcntr.Buf_Index[602] = 69; Pcntr.Buf_Index[603] = 69;



        // 3416 = 50 * 68 + 16, so this writes column 16 on rows 50 to 53. The following loops do
        // the same at column 20, at column 20 on rows 18 to 25 (1244 to 1720), and at columns 54
        // and 57 on rows 50 to 53.
        for (i = 3416; i <= 3620; i = i + delta)
        {
            Pcntr.Buf_Index[i] = 69;
        }
        for (i = 3420; i <= 3624; i = i + delta)
        {
            Pcntr.Buf_Index[i] = 69;
        }


        for (i = 1244; i <= 1720; i = i + delta)
        {
            Pcntr.Buf_Index[i] = 69;
        }
        for (i = 3454; i <= 3658; i = i + delta)
        {
            Pcntr.Buf_Index[i] = 69;
        }
        for (i = 3457; i <= 3661; i = i + delta)
        {
            Pcntr.Buf_Index[i] = 69;
        }



        // Only an f_match3 of 0 writes the values 61 and 62 into Buf_Index_plitka. Any other value
        // leaves the default 60 there, apart from the clears below.
        if (Pcntr.f_match3 == 0)
        {
            for (y = 18; y <= 36; y++)
            {
                for (x = 6; x <= 10; x++)
                {
                    i = y * delta + x;
                    Pcntr.Buf_Index_plitka[i] = 61;
                }
            }

            for (y = 46; y <= 48; y++)
            {
                for (x = 1; x <= 15; x++)
                {
                    i = y * delta + x;
                    Pcntr.Buf_Index_plitka[i] = 62;
                }
            }

            for (y = 33; y <= 49; y++)
            {
                for (x = 20; x <= 32; x++)
                {
                    i = y * delta + x;
                    Pcntr.Buf_Index_plitka[i] = 61;
                }
            }

            for (y = 15; y <= 28; y++)
            {
                for (x = 18; x <= 32; x++)
                {
                    i = y * delta + x;
                    Pcntr.Buf_Index_plitka[i] = 61;
                }
            }

            for (y = 24; y <= 53; y++)
            {
                for (x = 35; x <= 49; x++)
                {
                    i = y * delta + x;
                    Pcntr.Buf_Index_plitka[i] = 61;
                }
            }


            for (y = 32; y <= 44; y++)
            {
                for (x = 56; x <= 58; x++)
                {
                    i = y * delta + x;
                    Pcntr.Buf_Index_plitka[i] = 62;
                }
            }

        }

        Pcntr.Buf_Index[2475] = 0; Pcntr.Buf_Index[2476] = 0;
        Pcntr.Buf_Index[2543] = 0; Pcntr.Buf_Index[2544] = 0;


        // These lines run for every f_match3 value and override the branch above. Row 48, columns
        // 1 to 14 (3265 = 48 * 68 + 1) lose the 62 set for rows 46 to 48, and row 49, columns 39
        // to 44 lose the 61.
        for (i = 3265; i <= 3278; i++)
        {
            Pcntr.Buf_Index_plitka[i] = 0;
        }
        for (i = 3371; i <= 3376; i++)
        {
            Pcntr.Buf_Index_plitka[i] = 0;
        }
        for (i = 358; i <= 364; i++)
        {
            Pcntr.Buf_Index_plitka[i] = 0;
        }
        // 358 = 5 * 68 + 18, so columns 18 to 21 open on row 5 and, in the next loop, on row 4.
        for (i = 358; i <= 361; i++)
        {
            Pcntr.Buf_Index[i] = 0;
        }

        for (i = 290; i <= 293; i++)
        {
            Pcntr.Buf_Index[i] = 0;
        }

        // для стогов движения по горизонтали - две дорожки

        for (y = 30; y <= 32; y++)
        {
            // Rows 30 to 32 and 38 to 40, columns 35 to 49, open for every f_match3 value. The
            // second pair of loops repeats this for rows 38 to 40.
            for (x = 35; x <= 49; x++)
            {
                i = y * delta + x;
                Pcntr.Buf_Index[i] = 0;
            }
        }

        for (y = 38; y <= 40; y++)
        {
            for (x = 35; x <= 49; x++)
            {
                i = y * delta + x;
                Pcntr.Buf_Index[i] = 0;
            }
        }

        // This extends the columns 62 to 64 strip, which ended at row 31, down to row 34.
        for (y = 32; y <= 34; y++)
        {
            for (x = 62; x <= 64; x++)
            {
                i = y * delta + x;
                Pcntr.Buf_Index[i] = 0;
            }
        }

        // Only an f_match3 of 1 opens these extra cells. Many of them were set to 92 or left at 92
        // by the blocks above, and these writes turn them back to 0.
        if (Pcntr.f_match3 == 1)
        {
            // 618 = 9 * 68 + 6, so this opens column 6 on rows 9 to 17.
            for (i = 618; i <= 1162; i = i + delta)
            {
                Pcntr.Buf_Index[i] = 0;
            }
            for (i = 2003; i <= 2275; i = i + delta)
            {
                Pcntr.Buf_Index[i] = 0;
            }
            for (i = 2004; i <= 2276; i = i + delta)
            {
                Pcntr.Buf_Index[i] = 0;
            }
            for (i = 643; i <= 983; i = i + delta)
            {
                Pcntr.Buf_Index[i] = 0;
            }
            // 181 = 2 * 68 + 45 runs to 1609 = 23 * 68 + 45, so column 45 opens on rows 2 to 23,
            // which is 22 cells.
            for (i = 181; i <= 1609; i = i + delta)
            {
                Pcntr.Buf_Index[i] = 0;
            }
            for (i = 2163; i <= 2843; i = i + delta)
            {
                Pcntr.Buf_Index[i] = 0;
            }
            for (i = 949; i <= 2241; i = i + delta)
            {
                Pcntr.Buf_Index[i] = 0;
            }
            for (i = 2928; i <= 2933; i++)
            {
                Pcntr.Buf_Index[i] = 0;
            }
            for (i = 3333; i <= 3360; i++)
            {
                Pcntr.Buf_Index[i] = 0;
            }
            for (i = 1786; i <= 1790; i++)
            {
                Pcntr.Buf_Index[i] = 0;
            }
            for (i = 1726; i <= 1730; i++)
            {
                Pcntr.Buf_Index[i] = 0;
            }
            for (i = 1658; i <= 1662; i++)
            {
                Pcntr.Buf_Index[i] = 0;
            }
            for (i = 1250; i <= 1254; i++)
            {
                Pcntr.Buf_Index[i] = 0;
            }
            for (i = 1176; i <= 1178; i++)
            {
                Pcntr.Buf_Index[i] = 0;
            }
            for (i = 975; i <= 979; i++)
            {
                Pcntr.Buf_Index[i] = 0;
            }
            for (i = 569; i <= 574; i++)
            {
                Pcntr.Buf_Index[i] = 0;
            }
            for (i = 494; i <= 497; i++)
            {
                Pcntr.Buf_Index[i] = 0;
            }
            for (i = 426; i <= 438; i++)
            {
                Pcntr.Buf_Index[i] = 0;
            }
            for (i = 371; i <= 381; i++)
            {
                Pcntr.Buf_Index[i] = 0;
            }
            for (i = 310; i <= 313; i++)
            {
                Pcntr.Buf_Index[i] = 0;
            }
            for (i = 102; i <= 109; i++)
            {
                Pcntr.Buf_Index[i] = 0;
            }
            for (i = 2163; i <= 2169; i++)
            {
                Pcntr.Buf_Index[i] = 0;
            }

            // These single cells reopen earlier refills. For example, 3515, 3448, 3377 and 3306
            // lie on the diagonals of 92 laid at 427 to 437, and 2522, 2590 and 2658 are the
            // column 6 refills on rows 37 to 39.
            Pcntr.Buf_Index[3515] = 0; Pcntr.Buf_Index[3448] = 0; Pcntr.Buf_Index[3377] = 0; Pcntr.Buf_Index[3306] = 0; Pcntr.Buf_Index[3032] = 0; Pcntr.Buf_Index[2965] = 0;
            Pcntr.Buf_Index[2898] = 0; Pcntr.Buf_Index[2493] = 0; Pcntr.Buf_Index[2424] = 0; Pcntr.Buf_Index[2355] = 0; Pcntr.Buf_Index[1944] = 0; Pcntr.Buf_Index[1877] = 0;
            Pcntr.Buf_Index[1609] = 0; Pcntr.Buf_Index[1541] = 0; Pcntr.Buf_Index[1200] = 0; Pcntr.Buf_Index[1449] = 0; Pcntr.Buf_Index[1450] = 0; Pcntr.Buf_Index[1517] = 0;
            Pcntr.Buf_Index[1518] = 0; Pcntr.Buf_Index[2477] = 0; Pcntr.Buf_Index[2478] = 0; Pcntr.Buf_Index[2545] = 0; Pcntr.Buf_Index[2546] = 0; Pcntr.Buf_Index[2747] = 0;
            Pcntr.Buf_Index[2748] = 0; Pcntr.Buf_Index[2815] = 0; Pcntr.Buf_Index[2816] = 0; Pcntr.Buf_Index[3017] = 0; Pcntr.Buf_Index[3018] = 0; Pcntr.Buf_Index[3085] = 0;
            Pcntr.Buf_Index[3086] = 0; Pcntr.Buf_Index[2996] = 0; Pcntr.Buf_Index[3064] = 0; Pcntr.Buf_Index[1436] = 0; Pcntr.Buf_Index[1708] = 0; Pcntr.Buf_Index[1980] = 0;
            Pcntr.Buf_Index[2252] = 0; Pcntr.Buf_Index[2522] = 0; Pcntr.Buf_Index[2590] = 0; Pcntr.Buf_Index[2658] = 0; Pcntr.Buf_Index[2978] = 0; Pcntr.Buf_Index[3046] = 0;
            Pcntr.Buf_Index[3120] = 0; Pcntr.Buf_Index[3188] = 0; Pcntr.Buf_Index[1198] = 0; Pcntr.Buf_Index[673] = 0; Pcntr.Buf_Index[736] = 0; Pcntr.Buf_Index[811] = 0;
            Pcntr.Buf_Index[874] = 0;


            for (i = 1261; i <= 1265; i++)
            {
                Pcntr.Buf_Index[i] = 0;
            }
            for (i = 1329; i <= 1332; i++)
            {
                Pcntr.Buf_Index[i] = 0;
            }
            for (i = 1533; i <= 1537; i++)
            {
                Pcntr.Buf_Index[i] = 0;
            }
        }
        // Clears Buf_Index_plitka on rows 1 to 3, columns 52 to 66 after both variants, so these
        // cells end at 0 whatever f_match3 is.
        for (y = 1; y <= 3; y++)
        {
            for (x = 52; x <= 66; x++)
            {
                i = y * delta + x;
                Pcntr.Buf_Index_plitka[i] = 0;
            }
        }

        for (i = 530; i <= 534; i++)
        {
            Pcntr.Buf_Index[i] = 0;
        }

        // Moves five fixed slots of mas_atribut to world positions, all at z = 182.
        Pcntr.mas_atribut[31].transform.position = new Vector3(-2.96f, -9.9f, 182);
        Pcntr.mas_atribut[66].transform.position = new Vector3(-1.54f, -29.06f, 182);
        Pcntr.mas_atribut[37].transform.position = new Vector3(9.88f, -16.21f, 182);
        Pcntr.mas_atribut[24].transform.position = new Vector3(18.24f, -7.81f, 182);
        Pcntr.mas_atribut[13].transform.position = new Vector3(32.25f, -23.87f, 182);

        // camera_direction gets runs of values. Indices 1 to 45 are 3, then 17 are 2, 44 are 1, 17
        // are 2, 44 are 3, 17 are 2 and 44 are 1, ending at 228. Index 0 is not written.
        for (i = 1; i <= 45; i++)
        {
            camera_direction[i] = 3;
        }
        for (i = 46; i <= 62; i++)
        {
            camera_direction[i] = 2;
        }
        for (i = 63; i <= 106; i++)
        {
            camera_direction[i] = 1;
        }
        for (i = 107; i <= 123; i++)
        {
            camera_direction[i] = 2;
        }
        for (i = 124; i <= 167; i++)
        {
            camera_direction[i] = 3;
        }
        for (i = 168; i <= 184; i++)
        {
            camera_direction[i] = 2;
        }
        for (i = 185; i <= 228; i++)
        {
            camera_direction[i] = 1;
        }
        // Equals the last camera_direction index filled above.
        Pcntr.max_sub_level = 228;

        Pcntr.sunduk.transform.position = new Vector3(30.46f, -28.49f, 170);
        // 137 = 2 * 68 + 1, so the two indices are row 2, columns 1 and 2, directly below the
        // start cells.
        Pcntr.index_trava_1 = 137;
        Pcntr.index_trava_2 = 138;
        // Matches the upper bound of the fill loop at the top of the method.
        Pcntr.max_index = 3739;

    }
}
