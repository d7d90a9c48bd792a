using UnityEngine;

public partial class sc01_init_class: MonoBehaviour
{

    public void sc01_init_level_40()
    {

        Pcntr.num_screens_x = 4;
        Pcntr.num_screens_y = 5;

        Pcntr.num_random_colors = 7;

        // 69 = 1 * 68 + 1 is row 1, column 1, and 70 is the cell to its right. Both fall inside
        // the NIG band carved below and inside the plitka zeros at 69..72.
        Pcntr.start_1 = 69;
        Pcntr.start_2 = 70;

        Pcntr.nachalo_direction = 2;

        int delta = 68;

        int i, x, y;
     

        // Every cell starts as WALL_1 with plitka 60, so any cell that no later step writes stays
        // wall. The bound 3739 is 68 * 55 - 1 and has to match max_index, assigned at the end.
        for (i = 0; i <= 3739; i++)
        {
            Pcntr.Buf_Index[i] = ithemes_1.WALL_1;
            Pcntr.Buf_Index_plitka[i] = 60;
        }


        // This zeros plitka on row 1, columns 1..4, the start cells and the two after them. The
        // full fill above has to run first or this would be overwritten.
        for (i = 69; i <= 72; i++) Pcntr.Buf_Index_plitka[i] = 0;



        for (y = 1; y <= 3; y++)
        {
           
            for (x = 1; x <= 15; x++)
            {
                // Cell index is row * delta + column, with delta = 68 cells per row. For example,
                // y = 1, x = 1 gives 69, which is start_1.
                i = y * delta + x;
                Pcntr.Buf_Index[i] = ithemes_1.NIG;
            }
        }

        // These set 0, not NIG, in cells that the fill left as WALL_1. 275 = 4 * 68 + 3 is row 4,
        // columns 3..13, and 343 is the same span on row 5.
        for (i = 275; i <= 285; i++) Pcntr.Buf_Index[i] = 0;
        for (i = 343; i <= 353; i++) Pcntr.Buf_Index[i] = 0;
        for (i = 413; i <= 419; i++) Pcntr.Buf_Index[i] = 0;
        for (i = 491; i <= 487; i++) Pcntr.Buf_Index[i] = 0;
        for (i = 551; i <= 553; i++) Pcntr.Buf_Index[i] = 0;
        for (i = 619; i <= 621; i++) Pcntr.Buf_Index[i] = 0;

        for (y = 10; y <= 21; y++)
        {

            for (x = 1; x <= 15; x++)
            {
                i = y * delta + x;
                Pcntr.Buf_Index[i] = ithemes_1.NIG;
            }
        }

        // No braces here, so only the wall assignment is looped (cells 953..967, row 14, columns
        // 1..15). The 964 assignment runs once afterwards and puts NIG back at row 14, column 12.
        for (i = 953; i <= 967; i++) Pcntr.Buf_Index[i] = ithemes_1.WALL_1; Pcntr.Buf_Index[964] = ithemes_1.NIG;

        Pcntr.Buf_Index[686] = ithemes_1.WALL_1;
        Pcntr.Buf_Index[690] = ithemes_1.WALL_1;
        Pcntr.Buf_Index[754] = ithemes_1.WALL_1;
        Pcntr.Buf_Index[755] = ithemes_1.WALL_1;
        Pcntr.Buf_Index[757] = ithemes_1.WALL_1;
        Pcntr.Buf_Index[758] = ithemes_1.WALL_1;
        

        for (i = 1167; i <= 1171; i++) Pcntr.Buf_Index[i] = ithemes_1.WALL_1;
        for (i = 1235; i <= 1239; i++) Pcntr.Buf_Index[i] = ithemes_1.WALL_1;
        Pcntr.Buf_Index[1226] = ithemes_1.WALL_1;
        Pcntr.Buf_Index[1227] = ithemes_1.WALL_1;
        Pcntr.Buf_Index[1294] = ithemes_1.WALL_1;
        Pcntr.Buf_Index[1295] = ithemes_1.WALL_1;
        Pcntr.Buf_Index[1161] = ithemes_1.WALL_1;
        Pcntr.Buf_Index[1162] = ithemes_1.WALL_1;
        Pcntr.Buf_Index[1229] = ithemes_1.WALL_1;
        Pcntr.Buf_Index[1230] = ithemes_1.WALL_1;
        Pcntr.Buf_Index[1232] = ithemes_1.WALL_1;
        Pcntr.Buf_Index[1233] = ithemes_1.WALL_1;
        Pcntr.Buf_Index[1300] = ithemes_1.WALL_1;
        Pcntr.Buf_Index[1301] = ithemes_1.WALL_1;

        for (y = 23; y <= 38; y++)
        {

            for (x = 1; x <= 15; x++)
            {
                i = y * delta + x;
                Pcntr.Buf_Index[i] = ithemes_1.NIG;
            }
        }

        // Each loop with step delta draws a vertical wall down one column. Column 1 runs rows
        // 23..37 (1565..2517), column 2 runs rows 25..36, and each later column starts one row
        // lower and ends one row higher.
        for (i = 1565; i <= 2517; i += delta) Pcntr.Buf_Index[i] = ithemes_1.WALL_1;
        for (i = 1702; i <= 2450; i += delta) Pcntr.Buf_Index[i] = ithemes_1.WALL_1;
        for (i = 1771; i <= 2383; i += delta) Pcntr.Buf_Index[i] = ithemes_1.WALL_1;
        for (i = 1840; i <= 2316; i += delta) Pcntr.Buf_Index[i] = ithemes_1.WALL_1;
        for (i = 1909; i <= 2249; i += delta) Pcntr.Buf_Index[i] = ithemes_1.WALL_1;
        for (i = 1978; i <= 2182; i += delta) Pcntr.Buf_Index[i] = ithemes_1.WALL_1;

        for (i = 1982; i <= 2517; i += delta) Pcntr.Buf_Index[i] = ithemes_1.WALL_1;
        for (i = 1915; i <= 2255; i += delta) Pcntr.Buf_Index[i] = ithemes_1.WALL_1;
        for (i = 1712; i <= 2324; i += delta) Pcntr.Buf_Index[i] = ithemes_1.WALL_1;
        for (i = 1572; i <= 1776; i += delta) Pcntr.Buf_Index[i] = ithemes_1.WALL_1;
        for (i = 1571; i <= 1707; i += delta) Pcntr.Buf_Index[i] = ithemes_1.WALL_1;

        for (i = 2522; i <= 2525; i++) Pcntr.Buf_Index[i] = ithemes_1.WALL_1;
        for (i = 2589; i <= 2594; i++) Pcntr.Buf_Index[i] = ithemes_1.WALL_1;

        Pcntr.Buf_Index[1569] = ithemes_1.WALL_1;
        Pcntr.Buf_Index[1570] = ithemes_1.WALL_1;
        Pcntr.Buf_Index[1638] = ithemes_1.WALL_1;
        Pcntr.Buf_Index[2388] = ithemes_1.WALL_1;
        Pcntr.Buf_Index[2455] = ithemes_1.WALL_1;
        Pcntr.Buf_Index[2456] = ithemes_1.WALL_1;

        // A step of delta + 1 moves one row down and one column right. For example, 2655 (row 39,
        // col 3) goes through 2724 and on to 3000 (row 44, col 8).
        for (i = 2655; i <= 3000; i += delta + 1) Pcntr.Buf_Index[i] = ithemes_1.NIG;
        for (i = 2654; i <= 3068; i += delta + 1) Pcntr.Buf_Index[i] = ithemes_1.NIG;
        for (i = 2653; i <= 3136; i += delta + 1) Pcntr.Buf_Index[i] = ithemes_1.NIG;
        for (i = 2721; i <= 3204; i += delta + 1) Pcntr.Buf_Index[i] = ithemes_1.NIG;
        for (i = 2789; i <= 3272; i += delta + 1) Pcntr.Buf_Index[i] = ithemes_1.NIG;
         

        for (y = 45; y <= 53; y++)
        {

            for (x = 6; x <= 28; x++)
            {
                i = y * delta + x;
                Pcntr.Buf_Index[i] = ithemes_1.NIG;
            }
        }

        // This runs after the NIG rectangle of rows 45..53 above, so these wall cells (rows
        // 45..50, cols 9..11) survive. Swapping the two blocks would erase them.
        for (y = 45; y <= 50; y++)
        {
            for (x = 9; x <= 11; x++)
            {
                i = y * delta + x;
                Pcntr.Buf_Index[i] = ithemes_1.WALL_1;
            }
        }


       
       
        for ( i = 3347; i <= 3619; i += delta ) Pcntr.Buf_Index[i] = ithemes_1.WALL_1;
        for (i = 3079; i <= 3351; i += delta) Pcntr.Buf_Index[i] = ithemes_1.WALL_1;
        
        for (i = 3355; i <= 3627; i += delta) Pcntr.Buf_Index[i] = ithemes_1.WALL_1;

        for (i = 3018; i <= 3020; i++) Pcntr.Buf_Index[i] = ithemes_1.NIG;


        //-------------------------------------

        for (y = 1; y <= 43; y++)
        {

            for (x = 18; x <= 32; x++)
            {
                i = y * delta + x;
                Pcntr.Buf_Index[i] = ithemes_1.NIG;
            }
        }

        // A step of delta - 1 moves one row down and one column left. For example, 2478 (row 36,
        // col 30) runs to 2947 (row 43, col 23). The paired loop offset by 1 makes the diagonal
        // two cells thick.
        for (i = 2478; i <= 2947; i += (delta - 1) ) Pcntr.Buf_Index[i] = ithemes_1.WALL_1;
        for (i = 2479; i <= 2948; i += (delta - 1)) Pcntr.Buf_Index[i] = ithemes_1.WALL_1;
        

        for (i = 2269; i <= 2537; i += (delta - 1)) Pcntr.Buf_Index[i] = ithemes_1.WALL_1;
        for (i = 2270; i <= 2538; i += (delta - 1)) Pcntr.Buf_Index[i] = ithemes_1.WALL_1;
        

        for (i = 1721; i <= 2204; i += (delta + 1)) Pcntr.Buf_Index[i] = ithemes_1.WALL_1;
        for (i = 1722; i <= 2205; i += (delta + 1)) Pcntr.Buf_Index[i] = ithemes_1.WALL_1;

        for (i = 1451; i <= 1658; i += (delta + 1)) Pcntr.Buf_Index[i] = ithemes_1.WALL_1;
        for (i = 1452; i <= 1659; i += (delta + 1)) Pcntr.Buf_Index[i] = ithemes_1.WALL_1;

        for (i = 1525; i <= 1663; i += (delta + 1)) Pcntr.Buf_Index[i] = ithemes_1.WALL_1;
        for (i = 1526; i <= 1664; i += (delta + 1)) Pcntr.Buf_Index[i] = ithemes_1.WALL_1;

        for (i = 1990; i <= 2398; i += delta) Pcntr.Buf_Index[i] = ithemes_1.WALL_1;
        for (i = 1991; i <= 2399; i += delta) Pcntr.Buf_Index[i] = ithemes_1.WALL_1;

        for (i = 1866; i <= 2274; i += delta) Pcntr.Buf_Index[i] = ithemes_1.WALL_1;
        for (i = 1867; i <= 2275; i += delta) Pcntr.Buf_Index[i] = ithemes_1.WALL_1;

        for (i = 2128; i <= 2131; i++) Pcntr.Buf_Index[i] = ithemes_1.WALL_1;
        //----------------------------------------------------

        for (i = 902; i <= 1582; i += delta) Pcntr.Buf_Index[i] = ithemes_1.WALL_1;
        for (i = 971; i <= 1583; i += delta) Pcntr.Buf_Index[i] = ithemes_1.WALL_1;
        for (i = 1040; i <= 1516; i += delta) Pcntr.Buf_Index[i] = ithemes_1.WALL_1;
        for (i = 1109; i <= 1449; i += delta) Pcntr.Buf_Index[i] = ithemes_1.WALL_1;
        for (i = 1178; i <= 1382; i += delta) Pcntr.Buf_Index[i] = ithemes_1.WALL_1;
        for (i = 1274; i <= 1451; i += delta) Pcntr.Buf_Index[i] = ithemes_1.WALL_1;
        for (i = 1316; i <= 1520; i += delta) Pcntr.Buf_Index[i] = ithemes_1.WALL_1;

        Pcntr.Buf_Index[1317] = ithemes_1.WALL_1;
        Pcntr.Buf_Index[1318] = ithemes_1.WALL_1;

        Pcntr.Buf_Index[1113] = ithemes_1.WALL_1;
        Pcntr.Buf_Index[906] = ithemes_1.WALL_1;

        Pcntr.Buf_Index[772] = ithemes_1.WALL_1;
        Pcntr.Buf_Index[773] = ithemes_1.WALL_1;

        Pcntr.Buf_Index [841] = ithemes_1.WALL_1;
        Pcntr.Buf_Index[774] = ithemes_1.WALL_1;

        Pcntr.Buf_Index[842] = ithemes_1.WALL_1;
        Pcntr.Buf_Index[910] = ithemes_1.WALL_1;

        for (i = 700; i <= 712; i += delta) Pcntr.Buf_Index[i] = ithemes_1.WALL_1;
        // Vertical walls in columns 27..32 each start on row 11 and reach one row further than the
        // previous one, from rows 11..14 in column 27 to rows 11..19 in column 32.
        for (i = 775; i <= 979; i += delta) Pcntr.Buf_Index[i] = ithemes_1.WALL_1;
        for (i = 776; i <= 1048; i += delta) Pcntr.Buf_Index[i] = ithemes_1.WALL_1;
        for (i = 777; i <= 1117; i += delta) Pcntr.Buf_Index[i] = ithemes_1.WALL_1;
        for (i = 778; i <= 1186; i += delta) Pcntr.Buf_Index[i] = ithemes_1.WALL_1;
        for (i = 779; i <= 1255; i += delta) Pcntr.Buf_Index[i] = ithemes_1.WALL_1;
        for (i = 780; i <= 1324; i += delta) Pcntr.Buf_Index[i] = ithemes_1.WALL_1;

        //--------------------------------------------
        for (y = 1; y <= 9; y++)
        {

            for (x = 18; x <= 66; x++)
            {
                i = y * delta + x;
                Pcntr.Buf_Index[i] = ithemes_1.NIG;
            }
        }

        for (i = 373; i <= 645; i += delta) Pcntr.Buf_Index[i] = ithemes_1.WALL_1;
        for (i = 374; i <= 646; i += delta) Pcntr.Buf_Index[i] = ithemes_1.WALL_1;

        for (i = 106; i <= 514; i += delta) Pcntr.Buf_Index[i] = ithemes_1.WALL_1;
        for (i = 107; i <= 515; i += delta) Pcntr.Buf_Index[i] = ithemes_1.WALL_1;

        for (i = 250; i <= 658; i += delta) Pcntr.Buf_Index[i] = ithemes_1.WALL_1;
        for (i = 251; i <= 659; i += delta) Pcntr.Buf_Index[i] = ithemes_1.WALL_1;

        for (i = 119; i <= 323; i += delta) Pcntr.Buf_Index[i] = ithemes_1.WALL_1;
        for (i = 120; i <= 324; i += delta) Pcntr.Buf_Index[i] = ithemes_1.WALL_1;

        // A step of 2 * delta writes every other row. 178 is column 42 on rows 2, 4, 6 and 8,
        // which gives a broken column.
        for (i = 178; i <= 586; i += (delta*2)) Pcntr.Buf_Index[i] = ithemes_1.WALL_1;
        for (i = 179; i <= 587; i += (delta * 2)) Pcntr.Buf_Index[i] = ithemes_1.WALL_1;

        for (i = 327; i <= 662; i += (delta - 1)) Pcntr.Buf_Index[i] = ithemes_1.WALL_1;
        for (i = 328; i <= 663; i += (delta - 1)) Pcntr.Buf_Index[i] = ithemes_1.WALL_1;

        for (i = 396; i <= 664; i += (delta - 1)) Pcntr.Buf_Index[i] = ithemes_1.WALL_1;


        // Column 53 gets NIG on rows 10..19, and each following column ends one row earlier, down
        // to 740 (col 60, rows 10..11). The walls written next then overwrite some of these cells,
        // for example 738.
        for (i = 733; i <= 1345; i += delta) Pcntr.Buf_Index[i] = ithemes_1.NIG;
        for (i = 734; i <= 1278; i += delta) Pcntr.Buf_Index[i] = ithemes_1.NIG;
        for (i = 735; i <= 1211; i += delta) Pcntr.Buf_Index[i] = ithemes_1.NIG;
        for (i = 736; i <= 1144; i += delta) Pcntr.Buf_Index[i] = ithemes_1.NIG;
        for (i = 737; i <= 1077; i += delta) Pcntr.Buf_Index[i] = ithemes_1.NIG;
        for (i = 738; i <= 1010; i += delta) Pcntr.Buf_Index[i] = ithemes_1.NIG;
        for (i = 739; i <= 943; i += delta) Pcntr.Buf_Index[i] = ithemes_1.NIG;
        for (i = 740; i <= 876; i += delta) Pcntr.Buf_Index[i] = ithemes_1.NIG;
        Pcntr.Buf_Index[741] = ithemes_1.NIG;
        Pcntr.Buf_Index[742] = ithemes_1.NIG;
        Pcntr.Buf_Index[809] = ithemes_1.NIG;

        Pcntr.Buf_Index[1142] = ithemes_1.WALL_1;
        Pcntr.Buf_Index[940] = ithemes_1.WALL_1;
        Pcntr.Buf_Index[870] = ithemes_1.WALL_1;
        Pcntr.Buf_Index[738] = ithemes_1.WALL_1;
        Pcntr.Buf_Index[668] = ithemes_1.WALL_1;
        Pcntr.Buf_Index[536] = ithemes_1.WALL_1;
        Pcntr.Buf_Index[466] = ithemes_1.WALL_1;
        Pcntr.Buf_Index[264] = ithemes_1.WALL_1;

        //-----------------------------------------------
        for (y = 12; y <= 31; y++)
        {

            for (x = 35; x <= 52; x++)
            {
                i = y * delta + x;
                Pcntr.Buf_Index[i] = ithemes_1.NIG;
            }
        }

        for (y = 23; y <= 31; y++)
        {

            for (x = 50; x <= 66; x++)
            {
                i = y * delta + x;
                Pcntr.Buf_Index[i] = ithemes_1.NIG;
            }
        }

        for (y = 24; y <= 31; y++)
        {
            for (x = 35; x <= 38; x++)
            {
                i = y * delta + x;
                Pcntr.Buf_Index[i] = ithemes_1.WALL_1;
            }
        }

        for (y = 28; y <= 31; y++)
        {
            for (x = 39; x <= 49; x++)
            {
                i = y * delta + x;
                Pcntr.Buf_Index[i] = ithemes_1.WALL_1;
            }
        }

        // Column 45, rows 28..31, goes back to NIG and cuts a one-cell gap through the wall block
        // just placed at rows 28..31, cols 39..49.
        Pcntr.Buf_Index[1949] = ithemes_1.NIG;
        Pcntr.Buf_Index[2017] = ithemes_1.NIG;
        Pcntr.Buf_Index[2085] = ithemes_1.NIG;
        Pcntr.Buf_Index[2153] = ithemes_1.NIG;

        for (i = 866; i <= 1274; i += delta) Pcntr.Buf_Index[i] = ithemes_1.WALL_1;
        for (i = 858; i <= 1130; i += delta) Pcntr.Buf_Index[i] = ithemes_1.WALL_1;
        for (i = 990; i <= 1262; i += delta) Pcntr.Buf_Index[i] = ithemes_1.WALL_1;
        for (i = 1132; i <= 1404; i += delta) Pcntr.Buf_Index[i] = ithemes_1.WALL_1;

        Pcntr.Buf_Index[1263] = ithemes_1.WALL_1;
        Pcntr.Buf_Index[1264] = ithemes_1.WALL_1;
        Pcntr.Buf_Index[1123] = ithemes_1.WALL_1;
        Pcntr.Buf_Index[1124] = ithemes_1.WALL_1;
        Pcntr.Buf_Index[1125] = ithemes_1.WALL_1;
        Pcntr.Buf_Index[1128] = ithemes_1.WALL_1;
        Pcntr.Buf_Index[1129] = ithemes_1.WALL_1;
        Pcntr.Buf_Index[1405] = ithemes_1.WALL_1;
        Pcntr.Buf_Index[1406] = ithemes_1.WALL_1;
        Pcntr.Buf_Index[1133] = ithemes_1.WALL_1;
        Pcntr.Buf_Index[1134] = ithemes_1.WALL_1;
        Pcntr.Buf_Index[1000] = ithemes_1.WALL_1;
        Pcntr.Buf_Index[1001] = ithemes_1.WALL_1;
        Pcntr.Buf_Index[1272] = ithemes_1.WALL_1;
        Pcntr.Buf_Index[1273] = ithemes_1.WALL_1;
        Pcntr.Buf_Index[991] = ithemes_1.WALL_1;
        Pcntr.Buf_Index[992] = ithemes_1.WALL_1;
        Pcntr.Buf_Index[856] = ithemes_1.WALL_1;
        Pcntr.Buf_Index[857] = ithemes_1.WALL_1;

        // The wall rows taper. Row 21 covers cols 40..52 (1468..1480), row 22 covers 41..52, then
        // 42..46, 43..46 and 44..46.
        for (i = 1468; i <= 1480; i++) Pcntr.Buf_Index[i] = ithemes_1.WALL_1;
        for (i = 1537; i <= 1548; i++) Pcntr.Buf_Index[i] = ithemes_1.WALL_1;
        for (i = 1606; i <= 1610; i++) Pcntr.Buf_Index[i] = ithemes_1.WALL_1;
        for (i = 1675; i <= 1678; i++) Pcntr.Buf_Index[i] = ithemes_1.WALL_1;
        for (i = 1744; i <= 1746; i++) Pcntr.Buf_Index[i] = ithemes_1.WALL_1;

        Pcntr.Buf_Index[1614] = ithemes_1.WALL_1;
        Pcntr.Buf_Index[1682] = ithemes_1.WALL_1;
        Pcntr.Buf_Index[1750] = ithemes_1.WALL_1;
        Pcntr.Buf_Index[1751] = ithemes_1.WALL_1;
        Pcntr.Buf_Index[1752] = ithemes_1.WALL_1;
        Pcntr.Buf_Index[1820] = ithemes_1.WALL_1;
        Pcntr.Buf_Index[1888] = ithemes_1.WALL_1;
        Pcntr.Buf_Index[1622] = ithemes_1.WALL_1;
        Pcntr.Buf_Index[1623] = ithemes_1.WALL_1;
        Pcntr.Buf_Index[1624] = ithemes_1.WALL_1;
        Pcntr.Buf_Index[1690] = ithemes_1.WALL_1;
        Pcntr.Buf_Index[1756] = ithemes_1.WALL_1;
        Pcntr.Buf_Index[1757] = ithemes_1.WALL_1;
        Pcntr.Buf_Index[1758] = ithemes_1.WALL_1;
        Pcntr.Buf_Index[1890] = ithemes_1.WALL_1;
        Pcntr.Buf_Index[1958] = ithemes_1.WALL_1;
        Pcntr.Buf_Index[2026] = ithemes_1.WALL_1;
        Pcntr.Buf_Index[2027] = ithemes_1.WALL_1;
        Pcntr.Buf_Index[2028] = ithemes_1.WALL_1;
        Pcntr.Buf_Index[2096] = ithemes_1.WALL_1;
        Pcntr.Buf_Index[2164] = ithemes_1.WALL_1;
        Pcntr.Buf_Index[1897] = ithemes_1.WALL_1;
        Pcntr.Buf_Index[1965] = ithemes_1.WALL_1;
        Pcntr.Buf_Index[2033] = ithemes_1.WALL_1;
        Pcntr.Buf_Index[2034] = ithemes_1.WALL_1;
        Pcntr.Buf_Index[2035] = ithemes_1.WALL_1;
        Pcntr.Buf_Index[2103] = ithemes_1.WALL_1;
        Pcntr.Buf_Index[2171] = ithemes_1.WALL_1;

        Pcntr.Buf_Index[2237] = ithemes_1.NIG;
        Pcntr.Buf_Index[2238] = ithemes_1.NIG;
        Pcntr.Buf_Index[2305] = ithemes_1.NIG;
        Pcntr.Buf_Index[2306] = ithemes_1.NIG;

        for (y = 34; y <= 42; y++)
        {

            for (x = 35; x <= 62; x++)
            {
                i = y * delta + x;
                Pcntr.Buf_Index[i] = ithemes_1.NIG;
            }
        }

        // Each "a" is the top-left cell of a 2x2 wall block: a, a + 1, a + delta and a + delta +
        // 1. For example, 2415 (row 35, col 35) also covers 2416, 2483 and 2484.
        int a = 0;

        a = 2415;
        Pcntr.Buf_Index[a] = ithemes_1.WALL_1;
        Pcntr.Buf_Index[a + 1] = ithemes_1.WALL_1;
        Pcntr.Buf_Index[a + delta] = ithemes_1.WALL_1;
        Pcntr.Buf_Index[a + delta + 1] = ithemes_1.WALL_1;

        a = 2553;
        Pcntr.Buf_Index[a] = ithemes_1.WALL_1;
        Pcntr.Buf_Index[a + 1] = ithemes_1.WALL_1;
        Pcntr.Buf_Index[a + delta] = ithemes_1.WALL_1;
        Pcntr.Buf_Index[a + delta + 1] = ithemes_1.WALL_1;

        a = 2691;
        Pcntr.Buf_Index[a] = ithemes_1.WALL_1;
        Pcntr.Buf_Index[a + 1] = ithemes_1.WALL_1;
        Pcntr.Buf_Index[a + delta] = ithemes_1.WALL_1;
        Pcntr.Buf_Index[a + delta + 1] = ithemes_1.WALL_1;


        a = 2489;
        Pcntr.Buf_Index[a] = ithemes_1.WALL_1;
        Pcntr.Buf_Index[a + 1] = ithemes_1.WALL_1;
        Pcntr.Buf_Index[a + delta] = ithemes_1.WALL_1;
        Pcntr.Buf_Index[a + delta + 1] = ithemes_1.WALL_1;

        a = 2355;
        Pcntr.Buf_Index[a] = ithemes_1.WALL_1;
        Pcntr.Buf_Index[a + 1] = ithemes_1.WALL_1;
        Pcntr.Buf_Index[a + delta] = ithemes_1.WALL_1;
        Pcntr.Buf_Index[a + delta + 1] = ithemes_1.WALL_1;

        a = 2696;
        Pcntr.Buf_Index[a] = ithemes_1.WALL_1;
        Pcntr.Buf_Index[a + 1] = ithemes_1.WALL_1;
        Pcntr.Buf_Index[a + delta] = ithemes_1.WALL_1;
        Pcntr.Buf_Index[a + delta + 1] = ithemes_1.WALL_1;

        a = 2834;
        Pcntr.Buf_Index[a] = ithemes_1.WALL_1;
        Pcntr.Buf_Index[a + 1] = ithemes_1.WALL_1;
        Pcntr.Buf_Index[a + delta] = ithemes_1.WALL_1;
        Pcntr.Buf_Index[a + delta + 1] = ithemes_1.WALL_1;

        a = 2632;
        Pcntr.Buf_Index[a] = ithemes_1.WALL_1;
        Pcntr.Buf_Index[a + 1] = ithemes_1.WALL_1;
        Pcntr.Buf_Index[a + delta] = ithemes_1.WALL_1;
        Pcntr.Buf_Index[a + delta + 1] = ithemes_1.WALL_1;

        a = 2498;
        Pcntr.Buf_Index[a] = ithemes_1.WALL_1;
        Pcntr.Buf_Index[a + 1] = ithemes_1.WALL_1;
        Pcntr.Buf_Index[a + delta] = ithemes_1.WALL_1;
        Pcntr.Buf_Index[a + delta + 1] = ithemes_1.WALL_1;

        for (i = 2366; i <= 2910; i += delta) Pcntr.Buf_Index[i] = ithemes_1.WALL_1;
        for (i = 2371; i <= 2847; i += delta) Pcntr.Buf_Index[i] = ithemes_1.WALL_1;
        
        Pcntr.Buf_Index[2639] = ithemes_1.WALL_1;
        Pcntr.Buf_Index[2640] = ithemes_1.WALL_1;
        Pcntr.Buf_Index[2641] = ithemes_1.WALL_1;

        // 2570 = 37 * 68 + 54 gets 0, not NIG, which cuts one cell out of the column-54 wall at
        // row 37.
        Pcntr.Buf_Index[2570] = 0;

        Pcntr.Buf_Index[2959] = 0;
        Pcntr.Buf_Index[2960] = 0;
        Pcntr.Buf_Index[2961] = 0;

        Pcntr.Buf_Index[3027] = 0;
        Pcntr.Buf_Index[3028] = 0;
        Pcntr.Buf_Index[3029] = 0;

        


        for (y = 45; y <= 53; y++)
        {

            for (x = 35; x <= 66; x++)
            {
                i = y * delta + x;
                Pcntr.Buf_Index[i] = ithemes_1.NIG;
            }
        }

        // ------------- слои декорации ----------------------
        //--------------------------------------------------------------------

        Pcntr.Buf_Index[756] = 68;

        // From here raw values 68 and 69 are written straight into Buf_Index over whatever was
        // there. Later writes win, so this block has to come after the carving it paints over.
        Pcntr.Buf_Index[2653] = 69;
        Pcntr.Buf_Index[2654] = 69;
        Pcntr.Buf_Index[2655] = 69;

        for (i = 3072; i <= 3616; i += delta) Pcntr.Buf_Index[i] = 69;
        for (i = 3075; i <= 3279; i += delta) Pcntr.Buf_Index[i] = 69;
        for (i = 3419; i <= 3623; i += delta) Pcntr.Buf_Index[i] = 69;
        for (i = 3083; i <= 3287; i += delta) Pcntr.Buf_Index[i] = 69;

        // These replace the zeros written at 2959..2961 and 3027..3029 a few steps earlier, so the
        // value left in those cells is 69.
        Pcntr.Buf_Index[2959] = 69;
        Pcntr.Buf_Index[2960] = 69;
        Pcntr.Buf_Index[2961] = 69;

        Pcntr.Buf_Index[3027] = 69;
        Pcntr.Buf_Index[3028] = 69;
        Pcntr.Buf_Index[3029] = 69;

        Pcntr.Buf_Index[3018] = 69;
        Pcntr.Buf_Index[3019] = 69;
        Pcntr.Buf_Index[3020] = 69;

        Pcntr.Buf_Index[3118] = 69;

        Pcntr.Buf_Index[698] = 69;
        Pcntr.Buf_Index[699] = 69;

        Pcntr.Buf_Index[306] = 69;
        Pcntr.Buf_Index[238] = 69;
        Pcntr.Buf_Index[170] = 69;
        Pcntr.Buf_Index[102] = 69;

        for (i = 1692; i <= 2186; i += delta) Pcntr.Buf_Index[i] = 69;
        for (i = 2365; i <= 2909; i += delta) Pcntr.Buf_Index[i] = 69;
        for (i = 2370; i <= 2914; i += delta) Pcntr.Buf_Index[i] = 69;
        // 3103 = 45 * 68 + 43, so this is column 43, rows 45..53, with value 68 instead of 69.
        for (i = 3103; i <= 3647; i += delta) Pcntr.Buf_Index[i] = 68;

        for (i = 3514; i <= 3652; i += (delta + 1)) Pcntr.Buf_Index[i] = 69;
        for (i = 3310; i <= 3655; i += (delta + 1)) Pcntr.Buf_Index[i] = 69;
        for (i = 3106; i <= 3658; i += (delta + 1)) Pcntr.Buf_Index[i] = 69;
        for (i = 3109; i <= 3661; i += (delta + 1)) Pcntr.Buf_Index[i] = 69;
        for (i = 3112; i <= 3526; i += (delta + 1)) Pcntr.Buf_Index[i] = 69;
        for (i = 3115; i <= 3322; i += (delta + 1)) Pcntr.Buf_Index[i] = 69;


       

        // This branch only changes Buf_Index_plitka, so the Buf_Index layout is the same as the
        // shared layout. If f_match3 is neither 0 nor 1, neither branch runs and plitka keeps 60
        // almost everywhere.
        if (Pcntr.f_match3 == 0)
        {

            for (y = 23; y <= 38; y++)
            {

                for (x = 13; x <= 15; x++)
                {
                    i = y * delta + x;
                    Pcntr.Buf_Index_plitka[i] = ithemes_1.PLITKA_SVET1;
                }
            }


            for (y = 31; y <= 53; y++)
            {

                for (x = 1; x <= 12; x++)
                {
                    i = y * delta + x;
                    Pcntr.Buf_Index_plitka[i] = ithemes_1.PLITKA_SVET2;
                }
            }


            for (y = 45; y <= 53; y++)
            {

                for (x = 13; x <= 28; x++)
                {
                    i = y * delta + x;
                    Pcntr.Buf_Index_plitka[i] = ithemes_1.PLITKA_SVET2;
                }
            }

            for (y = 11; y <= 43; y++)
            {
                for (x = 18; x <= 32; x++)
                {
                    i = y * delta + x;
                    Pcntr.Buf_Index_plitka[i] = ithemes_1.PLITKA_SVET2;
                }
            }

            for (y = 1; y <= 20; y++)
            {
                for (x = 52; x <= 66; x++)
                {
                    i = y * delta + x;
                    Pcntr.Buf_Index_plitka[i] = ithemes_1.PLITKA_SVET2;
                }
            }

            for (y = 45; y <= 53; y++)
            {

                for (x = 44; x <= 58; x++)
                {
                    i = y * delta + x;
                    Pcntr.Buf_Index_plitka[i] = ithemes_1.PLITKA_SVET1;
                }
            }
        }



        Pcntr.Buf_Index[756] = 68;

        Pcntr.Buf_Index[1499] = ithemes_1.NIG;

        Pcntr.Buf_Index[2047] = ithemes_1.WALL_1;
        Pcntr.Buf_Index[2048] = ithemes_1.WALL_1;
        Pcntr.Buf_Index[2049] = ithemes_1.WALL_1;

        Pcntr.Buf_Index[2115] = ithemes_1.WALL_1;
        Pcntr.Buf_Index[2116] = ithemes_1.WALL_1;
        Pcntr.Buf_Index[2117] = ithemes_1.WALL_1;

        Pcntr.Buf_Index[2271] = ithemes_1.WALL_1;
        Pcntr.Buf_Index[2272] = ithemes_1.WALL_1;
        Pcntr.Buf_Index[2273] = ithemes_1.WALL_1;

        Pcntr.Buf_Index[2478] = ithemes_1.NIG;
        Pcntr.Buf_Index[2479] = ithemes_1.NIG;

        Pcntr.Buf_Index[2545] = ithemes_1.NIG;
        Pcntr.Buf_Index[2546] = ithemes_1.NIG;


        Pcntr.Buf_Index[433] = ithemes_1.WALL_1;
        Pcntr.Buf_Index[437] = ithemes_1.WALL_1;

        Pcntr.Buf_Index[365] = ithemes_1.WALL_1;
        Pcntr.Buf_Index[369] = ithemes_1.WALL_1;

        Pcntr.Buf_Index[296] = ithemes_1.WALL_1;
        Pcntr.Buf_Index[300] = ithemes_1.WALL_1;

        Pcntr.Buf_Index[228] = ithemes_1.WALL_1;
        Pcntr.Buf_Index[232] = ithemes_1.WALL_1;

        Pcntr.Buf_Index[159] = ithemes_1.WALL_1;
        Pcntr.Buf_Index[163] = ithemes_1.WALL_1;
        Pcntr.Buf_Index[167] = ithemes_1.WALL_1;

        Pcntr.Buf_Index[91] = ithemes_1.WALL_1;
        Pcntr.Buf_Index[95] = ithemes_1.WALL_1;
        Pcntr.Buf_Index[99] = ithemes_1.WALL_1;


        // This is column 32, rows 27..33. It sits beside the paired walls in columns 30..31 that
        // start at 1866 and 1867.
        for (i = 1868; i <= 2276; i += delta) Pcntr.Buf_Index[i] = ithemes_1.WALL_1;

        for (i = 2375; i <= 2919; i += delta) Pcntr.Buf_Index[i] = ithemes_1.NIG;
        for (i = 2376; i <= 2920; i += delta) Pcntr.Buf_Index[i] = ithemes_1.NIG;
        for (i = 2254; i <= 2526; i += delta) Pcntr.Buf_Index[i] = ithemes_1.NIG;


        // Row 7, cols 5..11 (481 = 7 * 68 + 5) becomes NIG on top of the zeros written there at
        // the start.
        for (i = 481; i <= 487; i++) Pcntr.Buf_Index[i] = ithemes_1.NIG;
        // This walls the whole of row 10, cols 20..32. The earlier loop over the same bounds used
        // step delta and so wrote only 700.
        for (i = 700; i <= 712; i++) Pcntr.Buf_Index[i] = ithemes_1.WALL_1;


        // This mode writes NIG over many single walls and wall segments placed earlier. It
        // therefore has to run after all the shared wall placement.
        if (Pcntr.f_match3 == 1)
        {
            Pcntr.Buf_Index[550] = ithemes_1.NIG;
            Pcntr.Buf_Index[554] = ithemes_1.NIG;

            Pcntr.Buf_Index[755] = ithemes_1.NIG;
            Pcntr.Buf_Index[757] = ithemes_1.NIG;

            Pcntr.Buf_Index[961] = ithemes_1.NIG;
            Pcntr.Buf_Index[962] = ithemes_1.NIG;
            Pcntr.Buf_Index[963] = ithemes_1.NIG;

            Pcntr.Buf_Index[1161] = ithemes_1.NIG;

            Pcntr.Buf_Index[1227] = ithemes_1.NIG;
            Pcntr.Buf_Index[1230] = ithemes_1.NIG;
            Pcntr.Buf_Index[1232] = ithemes_1.NIG;
            Pcntr.Buf_Index[1235] = ithemes_1.NIG;
            Pcntr.Buf_Index[1301] = ithemes_1.NIG;


            Pcntr.Buf_Index[1498] = ithemes_1.NIG;
            Pcntr.Buf_Index[1500] = ithemes_1.NIG;

            Pcntr.Buf_Index[1712] = ithemes_1.NIG;
            Pcntr.Buf_Index[1780] = ithemes_1.NIG;


            Pcntr.Buf_Index[2256] = ithemes_1.NIG;
            Pcntr.Buf_Index[2324] = ithemes_1.NIG;

            // 3133 = 46 * 68 + 5, so this is column 5, rows 46..51.
            for (i = 3133; i <= 3473; i += delta) Pcntr.Buf_Index[i] = ithemes_1.NIG;

            Pcntr.Buf_Index[2537] = ithemes_1.NIG;
            Pcntr.Buf_Index[2538] = ithemes_1.NIG;

            Pcntr.Buf_Index[2478] = ithemes_1.NIG;
            Pcntr.Buf_Index[2479] = ithemes_1.NIG;

            Pcntr.Buf_Index[2130] = ithemes_1.NIG;
            Pcntr.Buf_Index[2131] = ithemes_1.NIG;

            Pcntr.Buf_Index[1721] = ithemes_1.NIG;
            Pcntr.Buf_Index[1722] = ithemes_1.NIG;

            Pcntr.Buf_Index[1658] = ithemes_1.NIG;
            Pcntr.Buf_Index[1659] = ithemes_1.NIG;

            Pcntr.Buf_Index[1525] = ithemes_1.NIG;
            Pcntr.Buf_Index[1526] = ithemes_1.NIG;

            Pcntr.Buf_Index[700] = ithemes_1.NIG;

            Pcntr.Buf_Index[ 167 ] = ithemes_1.NIG;

            Pcntr.Buf_Index[514] = ithemes_1.NIG;
            Pcntr.Buf_Index[515] = ithemes_1.NIG;

            Pcntr.Buf_Index[178] = ithemes_1.NIG;
            Pcntr.Buf_Index[314] = ithemes_1.NIG;
            Pcntr.Buf_Index[450] = ithemes_1.NIG;
            Pcntr.Buf_Index[586] = ithemes_1.NIG;

            Pcntr.Buf_Index[250] = ithemes_1.NIG;
            Pcntr.Buf_Index[251] = ithemes_1.NIG;

            Pcntr.Buf_Index[255] = ithemes_1.NIG;
            Pcntr.Buf_Index[323] = ithemes_1.NIG;

            Pcntr.Buf_Index[1000] = ithemes_1.NIG;

            Pcntr.Buf_Index[1130] = ithemes_1.NIG;
            Pcntr.Buf_Index[1132] = ithemes_1.NIG;

            Pcntr.Buf_Index[1264] = ithemes_1.NIG;
            Pcntr.Buf_Index[1405] = ithemes_1.NIG;
            Pcntr.Buf_Index[1406] = ithemes_1.NIG;
            Pcntr.Buf_Index[1134] = ithemes_1.NIG;

            Pcntr.Buf_Index[1468] = ithemes_1.NIG;
            Pcntr.Buf_Index[1670] = ithemes_1.NIG;
            Pcntr.Buf_Index[1820] = ithemes_1.NIG;

            Pcntr.Buf_Index[1888] = ithemes_1.NIG;
            Pcntr.Buf_Index[1890] = ithemes_1.NIG;

            Pcntr.Buf_Index[1756] = ithemes_1.NIG;

            for (i = 1943; i <= 1953; i++) Pcntr.Buf_Index[i] = ithemes_1.NIG;

            Pcntr.Buf_Index[1897] = ithemes_1.NIG;
            Pcntr.Buf_Index[1965] = ithemes_1.NIG;
            Pcntr.Buf_Index[2033] = ithemes_1.NIG;
            Pcntr.Buf_Index[2034] = ithemes_1.NIG;

            Pcntr.Buf_Index[2779] = ithemes_1.NIG;
            Pcntr.Buf_Index[2847] = ithemes_1.NIG;

            Pcntr.Buf_Index[2640] = ithemes_1.NIG;
            Pcntr.Buf_Index[2641] = ithemes_1.NIG;

            Pcntr.Buf_Index[2366] = ithemes_1.NIG;
            Pcntr.Buf_Index[2434] = ithemes_1.NIG;
            Pcntr.Buf_Index[2502] = ithemes_1.NIG;
            Pcntr.Buf_Index[2759] = ithemes_1.NIG;
            Pcntr.Buf_Index[2760] = ithemes_1.NIG;

            Pcntr.Buf_Index[1776] = ithemes_1.NIG;
            Pcntr.Buf_Index[1708] = ithemes_1.NIG;

            // This widens the mode-0 SVET1 strip of rows 45..53 to start at column 38 instead of
            // 44.
            for (y = 45; y <= 53; y++)
            {
                for (x = 38; x <= 58; x++)
                {
                    i = y * delta + x;
                    Pcntr.Buf_Index_plitka[i] = ithemes_1.PLITKA_SVET1;
                }
            }

            // In this mode, the down-left diagonal from 2182 (row 32, col 6) to 2517 (row 37, col
            // 1) is set to NIG.
            for (i = 2182; i <= 2517; i += (delta - 1)) Pcntr.Buf_Index[i] = ithemes_1.NIG;
            

            Pcntr.Buf_Index[2388] = ithemes_1.NIG;
            Pcntr.Buf_Index[3409] = ithemes_1.NIG;
            Pcntr.Buf_Index[3411] = ithemes_1.NIG;

            Pcntr.Buf_Index[2545] = ithemes_1.NIG;
            Pcntr.Buf_Index[2546] = ithemes_1.NIG;

            Pcntr.Buf_Index[2399] = ithemes_1.NIG;

            Pcntr.Buf_Index[2331] = ithemes_1.NIG;
            Pcntr.Buf_Index[2263] = ithemes_1.NIG;

            Pcntr.Buf_Index[1113] = ithemes_1.NIG;
            Pcntr.Buf_Index[906] = ithemes_1.NIG;

            Pcntr.Buf_Index[433] = ithemes_1.NIG;
            Pcntr.Buf_Index[437] = ithemes_1.NIG;

            // 318 = 4 * 68 + 46, so this is column 46, rows 4..9, the same cells the earlier wall
            // loop from 250 covered below row 3.
            for (i = 318; i <= 658; i += delta) Pcntr.Buf_Index[i] = ithemes_1.NIG;

            Pcntr.Buf_Index[1272] = ithemes_1.NIG;
            Pcntr.Buf_Index[1273] = ithemes_1.NIG;
            Pcntr.Buf_Index[1062] = ithemes_1.NIG;

            Pcntr.Buf_Index[1469] = ithemes_1.NIG;

            Pcntr.Buf_Index[1744] = ithemes_1.NIG;
            Pcntr.Buf_Index[1746] = ithemes_1.NIG;
            Pcntr.Buf_Index[1752] = ithemes_1.NIG;

            Pcntr.Buf_Index[2424] = ithemes_1.NIG;
            Pcntr.Buf_Index[2499] = ithemes_1.NIG;

            Pcntr.Buf_Index[2558] = ithemes_1.NIG;
            Pcntr.Buf_Index[2697] = ithemes_1.NIG;
            Pcntr.Buf_Index[2700] = ithemes_1.NIG;
            Pcntr.Buf_Index[2835] = ithemes_1.NIG;

            Pcntr.Buf_Index[1984] = ithemes_1.NIG;
            Pcntr.Buf_Index[2052] = ithemes_1.NIG;
            Pcntr.Buf_Index[2120] = ithemes_1.NIG;


            Pcntr.Buf_Index[1274] = ithemes_1.NIG;
            Pcntr.Buf_Index[1413] = ithemes_1.NIG;
            Pcntr.Buf_Index[1300] = ithemes_1.NIG;
            Pcntr.Buf_Index[2656] = ithemes_1.NIG;

            Pcntr.Buf_Index[1262] = ithemes_1.NIG;
            Pcntr.Buf_Index[1129] = ithemes_1.NIG;
            Pcntr.Buf_Index[1263] = ithemes_1.NIG;

            Pcntr.Buf_Index[120] = ithemes_1.NIG;
            Pcntr.Buf_Index[188] = ithemes_1.NIG;
            Pcntr.Buf_Index[256] = ithemes_1.NIG;
            Pcntr.Buf_Index[324] = ithemes_1.NIG;

            // 2307 = 33 * 68 + 63, so this is column 63, rows 33..42.
            for (i = 2307; i <= 2919; i += delta) Pcntr.Buf_Index[i] = ithemes_1.NIG;
        }

        // This runs after both branches in every mode, so columns 59..66 of rows 45..53 end with
        // plitka 0 even where the mode-1 branch would otherwise reach them.
        for (y = 45; y <= 53; y++)
        {
            for (x = 59; x <= 66; x++)
            {
                i = y * delta + x;
                Pcntr.Buf_Index_plitka[i] = 0;
            }
        }



        // ----  Матч 3 ------------------------------
        // позиции атрибутов 


        Pcntr.mas_atribut[32].transform.position = new Vector3(-3.64f, -16.64f, 182f);
        // These are fixed world positions, not derived from cell indices, so editing the grid does
        // not move them.
        Pcntr.mas_atribut[81].transform.position = new Vector3(1.28f, -26.74f, 182f);
        Pcntr.mas_atribut[88].transform.position = new Vector3(13.74f, -24.83f, 182f);
        Pcntr.mas_atribut[86].transform.position = new Vector3(13.4f, -5.9f, 182f);
        Pcntr.mas_atribut[66].transform.position = new Vector3(21.98f, -11.42f, 182f);


     
        //--------------------- Начало кода камеры---------------------

        int number = 0;
        int direction = 0;
        
        // The camera ranges cover consecutive sub-levels: 1..45 get 3, 46..62 get 2, 63..106 get
        // 1, and so on up to 252. An index outside every range keeps whatever camera_direction
        // already held.
        for (i = 1; i<=45; i++)
        {
            number = i;
            direction = 3;
            camera_direction[number] = direction;
        }
		
		for (i = 46; i<= 62; i++)
		{
			number = i;
			direction = 2;
			camera_direction[number] = direction;
		}
		

		for (i = 63; i<= 106; i++)
		{
			number = i;
			direction = 1;
			camera_direction[number] = direction;
		}



		for (i = 107; i<= 140; i++)
		{
			number = i;
			direction = 2;
			camera_direction[number] = direction;
		}

        for (i = 141; i <= 151; i++)
        {
            number = i;
            direction = 3;
            camera_direction[number] = direction;
        }

        for (i = 152; i <= 168; i++)
        {
            number = i;
            direction = 4;
            camera_direction[number] = direction;
        }

        for (i = 169; i <= 179; i++)
        {
            number = i;
            direction = 3;
            camera_direction[number] = direction;
        }

        for (i = 180; i <= 196; i++)
        {
            number = i;
            direction = 2;
            camera_direction[number] = direction;
        }

        for (i = 197; i <= 207; i++)
        {
            number = i;
            direction = 3;
            camera_direction[number] = direction;
        }

        for (i = 208; i <= 224; i++)
        {
            number = i;
            direction = 4;
            camera_direction[number] = direction;
        }

        for (i = 225; i <= 235; i++)
        {
            number = i;
            direction = 3;
            camera_direction[number] = direction;
        }

        for (i = 236; i <= 252; i++)
        {
            number = i;
            direction = 2;
            camera_direction[number] = direction;
        }


        // This must equal the highest camera_direction index written above. The ranges 1..252 run
        // back to back with no gaps, so moving one bound means shifting its neighbour too.
        Pcntr.max_sub_level = 252;
        //--------------------- Конец кода камеры---------------------


        Pcntr.sunduk.transform.position = new Vector3(30.46f, -28.49f, 170f);

        //Трава ...............................
        Pcntr.index_trava_1 = 137;
        // 137 and 138 are 2 * 68 + 1 and 2 * 68 + 2, row 2, columns 1..2, inside the first NIG
        // band.
        Pcntr.index_trava_2 = 138;
        //...........................



        Pcntr.max_index = 3739;
        
       
       
    }


}
