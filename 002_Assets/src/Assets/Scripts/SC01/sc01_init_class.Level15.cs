/*
 * Builds level 15 on a flat grid where a cell's index is row * 85 + column, so 86 is row 1, column
 * 1 and 2804 is row 32, column 84. sc01_init_level_15 fills Buf_Index with 92 and Buf_Index_plitka
 * with 60, carves regions to 0 and writes 92, 69 and 68 back. It then places objects, fills
 * camera_direction for sub-levels 1–192 and sets limits. sc01_init_cvetok_15 stamps 93 into ten
 * 2×2 blocks and one 4×3 block, records each small block's neighbour ring and time, and places
 * Pcntr.sunduk. Both methods share the field counters and delta, and the second must run after the
 * first, whose fill would erase its 93s.
 */
using UnityEngine;

public partial class sc01_init_class : MonoBehaviour
{


    public void sc01_init_level_15()
    {
        // start_1 and start_2 are 86 and 87, which under the row * delta + column layout are row
        // 1, columns 1 and 2.
        Pcntr.num_screens_x = 5;
        Pcntr.num_screens_y = 3;
        Pcntr.num_random_colors = 7;
        Pcntr.start_1 = 86;
        Pcntr.start_2 = 87;
        Pcntr.nachalo_direction = 2;

        // Row stride of the grid. Every literal index in both methods assumes 85, so changing it
        // shifts every hand-written cell.
        delta = 85;
        
        

        // Resets indices 0 to 2804 inclusive, so both arrays must hold at least 2805 entries.
        // Every later write only overwrites cells inside this range.
        for (i = 0; i <= 2804; i++)
        {
            Pcntr.Buf_Index[i] = 92;
            Pcntr.Buf_Index_plitka[i] = 60;
        }
        
        // Clears the second layer at 86, 171 and 256, column 1 of rows 1–3. Adding delta moves one
        // row down. The next loop does the same for column 2 (87, 172, 257).
        i = 86;
        while (i <= 256)
        {
            Pcntr.Buf_Index_plitka[i] = 0;
            i = i + delta;
        }

        i = 87;
        while (i <= 257)
        {
            Pcntr.Buf_Index_plitka[i] = 0;
            i = i + delta;
        }


        // Opens rows 1–9, columns 1–5 around the start cells. For example, y = 1, x = 1 gives 86.
        for (y = 1; y <= 9; y++)
        {
            for (x = 1; x <= 5; x++)
            {
                i = y * delta + x;
                Pcntr.Buf_Index[i] = 0;
            }
        }
        
        // Each literal range is one row segment. 601 = 7 * 85 + 6, so this opens row 7, columns
        // 6–15. Likewise 686–691 is row 8, columns 6–11 and 771–773 is row 9, columns 6–8.
        for (i = 601; i <= 610; i++)
        {
            Pcntr.Buf_Index[i] = 0;
        }

        for (i = 686; i <= 691; i++)
        {
            Pcntr.Buf_Index[i] = 0;
        }

        for (i = 771; i <= 773; i++)
        {
            Pcntr.Buf_Index[i] = 0;
        }

        // 519–529 is row 6, columns 9–19. The next three ranges open rows 5, 4 and 3 from columns
        // 12, 16 and 20 out to column 32.
        for (i = 519; i <= 529; i++)
        {
            Pcntr.Buf_Index[i] = 0;
        }

        for (i = 437; i <= 457; i++)
        {
            Pcntr.Buf_Index[i] = 0;
        }

        for (i = 356; i <= 372; i++)
        {
            Pcntr.Buf_Index[i] = 0;
        }

        for (i = 275; i <= 287; i++)
        {
            Pcntr.Buf_Index[i] = 0;
        }

        // A vertical strip: rows 6–8 at columns 24–26 (534 = 6 * 85 + 24), widening to 23–27 and
        // 22–28 in rows 9–12, then narrowing through rows 13–16.
        for (i = 534; i <= 536; i++)
        {
            Pcntr.Buf_Index[i] = 0;
        }

        for (i = 619; i <= 621; i++)
        {
            Pcntr.Buf_Index[i] = 0;
        }

        for (i = 704; i <= 706; i++)
        {
            Pcntr.Buf_Index[i] = 0;
        }

        for (i = 788; i <= 792; i++)
        {
            Pcntr.Buf_Index[i] = 0;
        }

        for (i = 872; i <= 878; i++)
        {
            Pcntr.Buf_Index[i] = 0;
        }

        for (i = 957; i <= 963; i++)
        {
            Pcntr.Buf_Index[i] = 0;
        }

        for (i = 1042; i <= 1048; i++)
        {
            Pcntr.Buf_Index[i] = 0;
        }

        for (i = 1129; i <= 1134; i++)
        {
            Pcntr.Buf_Index[i] = 0;
        }

        
        for (i = 1214; i <= 1219; i++)
        {
            Pcntr.Buf_Index[i] = 0;
        }

        
        for (i = 1300; i <= 1304; i++)
        {
            Pcntr.Buf_Index[i] = 0;
        }

        
        for (i = 1385; i <= 1389; i++)
        {
            Pcntr.Buf_Index[i] = 0;
        }

        // Rows 17–20 open from column 26 to column 48 or 49 (1471 = 17 * 85 + 26).
        for (i = 1471; i <= 1493; i++)
        {
            Pcntr.Buf_Index[i] = 0;
        }

        for (i = 1556; i <= 1579; i++)
        {
            Pcntr.Buf_Index[i] = 0;
        }

        for (i = 1641; i <= 1664; i++)
        {
            Pcntr.Buf_Index[i] = 0;
        }

        for (i = 1726; i <= 1749; i++)
        {
            Pcntr.Buf_Index[i] = 0;
        }

        
        // Puts 92 back into cells just opened: 1476–1480 are row 17, columns 31–35, 1485 and 1489
        // are columns 40 and 44, and 1564 is row 18, column 34. These writes must follow the range
        // loops, which would otherwise overwrite them.
        Pcntr.Buf_Index[1564] = 92;
        Pcntr.Buf_Index[1476] = 92;
        Pcntr.Buf_Index[1477] = 92;
        Pcntr.Buf_Index[1478] = 92;
        Pcntr.Buf_Index[1479] = 92;
        Pcntr.Buf_Index[1480] = 92;
        Pcntr.Buf_Index[1485] = 92;
        Pcntr.Buf_Index[1489] = 92;

        //второй фрагмент

        for (y = 1; y <= 16; y++)
        {
            // Together with the outer loop this opens rows 1–16, columns 41–43.
            for (x = 41; x <= 43; x++)
            {
                i = y * delta + x;
                Pcntr.Buf_Index[i] = 0;
            }
        }
        
        // Stepping by delta walks down one column. 890 = 10 * 85 + 40, so column 40 opens in rows
        // 10–14. The next loop opens column 44 over the same rows, and 1059 and 1065 open columns
        // 39 and 45 of row 12.
        for (i = 890; i <= 1230; i+=delta)
        {
            Pcntr.Buf_Index[i] = 0;
        }
        
        for (i = 894; i <= 1234; i+=delta)
        {
            Pcntr.Buf_Index[i] = 0;
        }


        Pcntr.Buf_Index[1059] = 0;
        Pcntr.Buf_Index[1065] = 0;
        
        
        // Opens rows 1–3, columns 41–66.
        for (y = 1; y <= 3; y++)
        {
            for (x = 41; x <= 66; x++)
            {
                i = y * delta + x;
                Pcntr.Buf_Index[i] = 0;
            }
        }
        
        // Row 4 opens columns 46–49 and 53–65, leaving a gap. Rows 5–8 then narrow by one column
        // on each side per row; for example, 737 = 8 * 85 + 57 gives columns 57–61.
        for (i = 386; i <= 389; i++)
        {
            Pcntr.Buf_Index[i] = 0;
        }

        for (i = 393; i <= 405; i++)
        {
            Pcntr.Buf_Index[i] = 0;
        }

        for (i = 479; i <= 489; i++)
        {
            Pcntr.Buf_Index[i] = 0;
        }

        for (i = 565; i <= 573; i++)
        {
            Pcntr.Buf_Index[i] = 0;
        }

        for (i = 651; i <= 657; i++)
        {
            Pcntr.Buf_Index[i] = 0;
        }

        for (i = 737; i <= 741; i++)
        {
            Pcntr.Buf_Index[i] = 0;
        }

        
        // Rows 9–20, columns 58–60. Afterwards 1760 (row 20, column 60) is set back to 92.
        for (y = 9; y <= 20; y++)
        {
            for (x = 58; x <= 60; x++)
            {
                i = y * delta + x;
                Pcntr.Buf_Index[i] = 0;
            }
        }
        
        Pcntr.Buf_Index[1760] = 92;

        // Row 15, columns 61–80, with 1348 and 1349 (columns 73 and 74) restored to 92 after the
        // loop. The following ranges open column 67 onward in rows 12–14.
        for (i = 1336; i <= 1355; i++)
        {
            Pcntr.Buf_Index[i] = 0;
        }

        Pcntr.Buf_Index[1348] = 92;
        Pcntr.Buf_Index[1349] = 92;
        
        for (i = 1257; i <= 1261; i++)
        {
            Pcntr.Buf_Index[i] = 0;
        }

        
        for (i = 1172; i <= 1175; i++)
        {
            Pcntr.Buf_Index[i] = 0;
        }

        
        for (i = 1087; i <= 1089; i++)
        {
            Pcntr.Buf_Index[i] = 0;
        }

        
        // Rows 16 and 17 from column 61 to 81 and 82, plus the single cell 1591 at row 18, column
        // 61.
        for (i = 1421; i <= 1441; i++)
        {
            Pcntr.Buf_Index[i] = 0;
        }

        for (i = 1506; i <= 1527; i++)
        {
            Pcntr.Buf_Index[i] = 0;
        }

        Pcntr.Buf_Index[1591] = 0;

        // 1266–1269 is row 14, columns 76–79. 1607–1613 and 1693–1698 reach column 83 in rows 18
        // and 19.
        for (i = 1266; i <= 1269; i++)
        {
            Pcntr.Buf_Index[i] = 0;
        }

        for (i = 1607; i <= 1613; i++)
        {
            Pcntr.Buf_Index[i] = 0;
        }

        for (i = 1693; i <= 1698; i++)
        {
            Pcntr.Buf_Index[i] = 0;
        }

        for (i = 1596; i <= 1600; i++)
        {
            Pcntr.Buf_Index[i] = 0;
        }

        for (i = 1682; i <= 1684; i++)
        {
            Pcntr.Buf_Index[i] = 0;
        }

        Pcntr.Buf_Index[1768] = 0;
        Pcntr.Buf_Index[1182] = 0;
        Pcntr.Buf_Index[1183] = 0;

        

        // Opens rows 20–31, columns 79–83. The next loop then sets rows 27–31 of the same columns
        // back to 92.
        for (y = 20; y <= 31; y++)
        {
            for (x = 79; x <= 83; x++)
            {
                i = y * delta + x;
                Pcntr.Buf_Index[i] = 0;
            }
        }
        
        for (y = 27; y <= 31; y++)
        {
            for (x = 79; x <= 83; x++)
            {
                i = y * delta + x;
                Pcntr.Buf_Index[i] = 92;
            }
        }
        
        // The bottom band: rows 23–31, columns 17–78. 2566 and 2651 add column 16 in rows 30 and
        // 31.
        for (y = 23; y <= 31; y++)
        {
            for (x = 17; x <= 78; x++)
            {
                i = y * delta + x;
                Pcntr.Buf_Index[i] = 0;
            }
        }
        
        Pcntr.Buf_Index[2566] = 0;
        Pcntr.Buf_Index[2651] = 0;

        // A step of delta - 1 moves one row down and one column left. So 2031, 2115, 2199 and 2283
        // draw a diagonal from row 23, column 76 to row 26, column 73. The twin loop starts one
        // cell right, which makes the diagonal two cells wide.
        for (i = 2031; i <= 2283; i = i + delta - 1)
        {
            Pcntr.Buf_Index[i] = 92;
        }
        
        for (i = 2032; i <= 2284; i = i + delta - 1)
        {
            Pcntr.Buf_Index[i] = 92;
        }
        
        // A step of delta + 1 moves down and right, so 2191, 2277, 2363 and 2449 run from row 25,
        // column 66 to row 28, column 69. The following loop pairs draw further two-wide diagonals
        // starting at columns 60, 54 and 49.
        for (i = 2191; i <= 2449; i = i + delta + 1)
        {
            Pcntr.Buf_Index[i] = 92;
        }
        
        for (i = 2192; i <= 2450; i = i + delta + 1)
        {
            Pcntr.Buf_Index[i] = 92;
        }
        
        for (i = 2185; i <= 2529; i = i + delta + 1)
        {
            Pcntr.Buf_Index[i] = 92;
        }
        
        for (i = 2186; i <= 2530; i = i + delta + 1)
        {
            Pcntr.Buf_Index[i] = 92;
        }
        
        for (i = 2179; i <= 2437; i = i + delta + 1)
        {
            Pcntr.Buf_Index[i] = 92;
        }
        
        for (i = 2180; i <= 2438; i = i + delta + 1)
        {
            Pcntr.Buf_Index[i] = 92;
        }
        
        for (i = 2259; i <= 2517; i = i + delta + 1)
        {
            Pcntr.Buf_Index[i] = 92;
        }
        
        for (i = 2260; i <= 2518; i = i + delta + 1)
        {
            Pcntr.Buf_Index[i] = 92;
        }

        // Two-wide vertical stubs of three rows each: columns 49–50 in rows 23–25, columns 57–58
        // and 69–70 in rows 29–31, and columns 73–74 in rows 27–29.
        Pcntr.Buf_Index[2174] = 92;
        Pcntr.Buf_Index[2175] = 92;
        Pcntr.Buf_Index[2089] = 92;
        Pcntr.Buf_Index[2090] = 92;
        Pcntr.Buf_Index[2004] = 92;
        Pcntr.Buf_Index[2005] = 92;

        Pcntr.Buf_Index[2522] = 92;
        Pcntr.Buf_Index[2523] = 92;
        Pcntr.Buf_Index[2607] = 92;
        Pcntr.Buf_Index[2608] = 92;
        Pcntr.Buf_Index[2692] = 92;
        Pcntr.Buf_Index[2693] = 92;

        Pcntr.Buf_Index[2534] = 92;
        Pcntr.Buf_Index[2535] = 92;
        Pcntr.Buf_Index[2619] = 92;
        Pcntr.Buf_Index[2620] = 92;
        Pcntr.Buf_Index[2704] = 92;
        Pcntr.Buf_Index[2705] = 92;

        Pcntr.Buf_Index[2368] = 92;
        Pcntr.Buf_Index[2369] = 92;
        Pcntr.Buf_Index[2453] = 92;
        Pcntr.Buf_Index[2454] = 92;
        Pcntr.Buf_Index[2538] = 92;
        Pcntr.Buf_Index[2539] = 92;
        
        // Columns of 92 in the bottom band: columns 44 (1999 = 23 * 85 + 44) and 40 over rows
        // 23–31, column 34 over rows 25–29, and row 25 across columns 25–29.
        for (i = 1999; i <= 2679; i+=delta)
        {
            Pcntr.Buf_Index[i] = 92;
        }
        
        for (i = 1995; i <= 2675; i+=delta)
        {
            Pcntr.Buf_Index[i] = 92;
        }

        for (i = 2159; i <= 2499; i+=delta)
        {
            Pcntr.Buf_Index[i] = 92;

        }
        for (i = 2150; i <= 2154; i++)
        {
            Pcntr.Buf_Index[i] = 92;

        }

        // Single cells beside those columns: columns 39 and 45 in rows 23, 24, 30 and 31, and
        // column 35 in rows 25 and 29.
        Pcntr.Buf_Index[1994] = 92;
        Pcntr.Buf_Index[2000] = 92;
        Pcntr.Buf_Index[2079] = 92;
        Pcntr.Buf_Index[2085] = 92;
        Pcntr.Buf_Index[2589] = 92;
        Pcntr.Buf_Index[2674] = 92;
        Pcntr.Buf_Index[2595] = 92;
        Pcntr.Buf_Index[2680] = 92;
        Pcntr.Buf_Index[2160] = 92;
        Pcntr.Buf_Index[2500] = 92;
        
        Pcntr.Buf_Index[2243] = 92;
        Pcntr.Buf_Index[2328] = 92;
        Pcntr.Buf_Index[2327] = 92;
        Pcntr.Buf_Index[2413] = 92;

        Pcntr.Buf_Index[2065] = 92;
        Pcntr.Buf_Index[2069] = 92;
        
        Pcntr.Buf_Index[2236] = 92;
        Pcntr.Buf_Index[2237] = 92;
        Pcntr.Buf_Index[2238] = 92;
        Pcntr.Buf_Index[2322] = 92;
        Pcntr.Buf_Index[2575] = 92;
        Pcntr.Buf_Index[2576] = 92;
        
        Pcntr.Buf_Index[2488] = 92;
        Pcntr.Buf_Index[2489] = 92;
        Pcntr.Buf_Index[2490] = 92;
        Pcntr.Buf_Index[2403] = 92;
        Pcntr.Buf_Index[2318] = 92;
        Pcntr.Buf_Index[2317] = 92;
        Pcntr.Buf_Index[2316] = 92;
        Pcntr.Buf_Index[2231] = 92;
        
        // Reopens row 27 in columns 40 and 44 (2335, 2339), cutting gaps into the columns of 92
        // drawn above. These writes must come after those loops.
        Pcntr.Buf_Index[2335] = 0;
        Pcntr.Buf_Index[2339] = 0;
        

        // Opens the lower-left area, rows 12–31, columns 1–15. The next four loops then lay
        // rectangular blocks of 92 back inside it.
        for (y = 12; y <= 31; y++)
        {
            for (x = 1; x <= 15; x++)
            {
                i = y * delta + x;
                Pcntr.Buf_Index[i] = 0;
            }
        }


        for (y = 26; y <= 31; y++)
        {
            for (x = 1; x <= 5; x++)
            {
                i = y * delta + x;
                Pcntr.Buf_Index[i] = 92;
            }
        }
        
         for (y = 24; y <= 27; y++)
        {
            for (x = 9; x <= 13; x++)
            {
                i = y * delta + x;
                Pcntr.Buf_Index[i] = 92;
            }
        }
         
         for (y = 18; y <= 20; y++)
         {
             for (x = 9; x <= 12; x++)
             {
                 i = y * delta + x;
                 Pcntr.Buf_Index[i] = 92;
             }
         }
         
         for (y = 19; y <= 22; y++)
         {
             for (x = 3; x <= 6; x++)
             {
                 i = y * delta + x;
                 Pcntr.Buf_Index[i] = 92;
             }
         }
         

         // Cells given 69 regardless of what they held. 519, 604 and 689 are column 9 of rows 6–8,
         // and 275, 360 and 445 are column 20 of rows 3–5.
         Pcntr.Buf_Index[519] = 69;
         Pcntr.Buf_Index[604] = 69;
         Pcntr.Buf_Index[689] = 69;
         
         Pcntr.Buf_Index[275] = 69;
         Pcntr.Buf_Index[360] = 69;
         Pcntr.Buf_Index[445] = 69;
         
         Pcntr.Buf_Index[1475] = 69;
         Pcntr.Buf_Index[1560] = 69;
         Pcntr.Buf_Index[1645] = 69;
         Pcntr.Buf_Index[1730] = 69;
         
         Pcntr.Buf_Index[381] = 69;
         Pcntr.Buf_Index[382] = 69;
         Pcntr.Buf_Index[383] = 69;
         
         Pcntr.Buf_Index[1339] = 69;
         Pcntr.Buf_Index[1340] = 69;
         
         Pcntr.Buf_Index[1424] = 69;
         Pcntr.Buf_Index[1425] = 69;
         
         Pcntr.Buf_Index[1509] = 69;
         Pcntr.Buf_Index[1510] = 69;
         
         // Column 78 of rows 23–31 gets 68, the only use of that value here. The next loop gives
         // column 15 of rows 27–31 the value 69.
         for (i = 2033; i <= 2713; i+=delta)
         {
             Pcntr.Buf_Index[i] = 68;
         }
         
         
         for (i = 2310; i <= 2650; i+=delta)
         {
             Pcntr.Buf_Index[i] = 69;
         }

         // From here the second layer is written. Rows 3–5, columns 21–32 get 61, and rows 1–9,
         // columns 53–66 get 62, replacing the 60 fill.
         for (y = 3; y <= 5; y++)
        {
            for (x = 21; x <= 32; x++)
            {
                i = y * delta + x;
                Pcntr.Buf_Index_plitka[i] = 61;
            }
        }
        
         for (y = 1; y <= 9; y++)
        {
            for (x = 53; x <= 66; x++)
            {
                i = y * delta + x;
                Pcntr.Buf_Index_plitka[i] = 62;
            }
        }
         
         // Rows 30–31, columns 59–68 and rows 23–24, columns 51–73 (2006 = 23 * 85 + 51) get 61.
         for (i = 2694; i <= 2703; i++)
         {
             Pcntr.Buf_Index_plitka[i] = 61;
         }
         
         for (i = 2609; i <= 2618; i++)
         {
             Pcntr.Buf_Index_plitka[i] = 61;
         }
         
         for (i = 2091; i <= 2113; i++)
         {
             Pcntr.Buf_Index_plitka[i] = 61;
         }
         
         for (i = 2006; i <= 2028; i++)
         {
             Pcntr.Buf_Index_plitka[i] = 61;
         }
         
         // Rows 17–25 of columns 1–15 get 61, then rows 12–14 of the same columns are set to 0 in
         // the second layer.
         for (y = 17; y <= 25; y++)
         {
             for (x = 1; x <= 15; x++)
             {
                 i = y * delta + x;
                 Pcntr.Buf_Index_plitka[i] = 61;
             }
         }
         
         for (y = 12; y <= 14; y++)
         {
             for (x = 1; x <= 15; x++)
             {
                 i = y * delta + x;
                 Pcntr.Buf_Index_plitka[i] = 0;
             }
         }

         // When f_match3 is 1, more cells are set to 0. These include cells given 92 above, such
         // as 1476, 1477, 1348 and cells on the diagonals. The block must come after every 92
         // write for those cells to stay 0.
         if (Pcntr.f_match3 == 1)
         {

             Pcntr.Buf_Index[518] = 0;
             Pcntr.Buf_Index[774] = 0;
             Pcntr.Buf_Index[436] = 0;
             Pcntr.Buf_Index[692] = 0;
             Pcntr.Buf_Index[355] = 0;
             
             
             Pcntr.Buf_Index[611] = 0;
             Pcntr.Buf_Index[274] = 0;
             Pcntr.Buf_Index[530] = 0;
             Pcntr.Buf_Index[533] = 0;
             Pcntr.Buf_Index[550] = 0;
             Pcntr.Buf_Index[554] = 0;
             Pcntr.Buf_Index[635] = 0;
             Pcntr.Buf_Index[639] = 0;
             Pcntr.Buf_Index[385] = 0;
             Pcntr.Buf_Index[390] = 0;
             Pcntr.Buf_Index[392] = 0;
             
             Pcntr.Buf_Index[1476] = 0;
             Pcntr.Buf_Index[1477] = 0;
             Pcntr.Buf_Index[1081] = 0;
             Pcntr.Buf_Index[1166] = 0;
             Pcntr.Buf_Index[1251] = 0;
             Pcntr.Buf_Index[1594] = 0;
             Pcntr.Buf_Index[1595] = 0;
             Pcntr.Buf_Index[1601] = 0;
             Pcntr.Buf_Index[1348] = 0;
             Pcntr.Buf_Index[1605] = 0; 
             
             Pcntr.Buf_Index[2538] = 0;
             Pcntr.Buf_Index[2450] = 0;
             Pcntr.Buf_Index[2191] = 0;
             Pcntr.Buf_Index[2530] = 0;
             Pcntr.Buf_Index[2444] = 0;
             Pcntr.Buf_Index[2438] = 0;
             Pcntr.Buf_Index[2179] = 0;
             Pcntr.Buf_Index[2518] = 0;
             Pcntr.Buf_Index[2283] = 0;
             Pcntr.Buf_Index[2368] = 0;
             Pcntr.Buf_Index[2453] = 0;
             Pcntr.Buf_Index[2192] = 0;
             Pcntr.Buf_Index[2529] = 0;
             Pcntr.Buf_Index[2250] = 0;
             Pcntr.Buf_Index[2254] = 0;
             Pcntr.Buf_Index[2420] = 0;
             Pcntr.Buf_Index[2424] = 0;
             Pcntr.Buf_Index[2506] = 0;
             
             Pcntr.Buf_Index[2169] = 0;
             Pcntr.Buf_Index[2318] = 0;
             Pcntr.Buf_Index[2490] = 0;
             Pcntr.Buf_Index[2150] = 0;
             Pcntr.Buf_Index[2236] = 0;
             Pcntr.Buf_Index[2322] = 0;
             
             Pcntr.Buf_Index[1709] = 0;
             Pcntr.Buf_Index[1710] = 0;
             Pcntr.Buf_Index[1711] = 0;
             Pcntr.Buf_Index[1712] = 0;
             Pcntr.Buf_Index[434] = 0;
             Pcntr.Buf_Index[435] = 0;
             Pcntr.Buf_Index[352] = 0;
             Pcntr.Buf_Index[353] = 0;
             Pcntr.Buf_Index[775] = 0;
             Pcntr.Buf_Index[776] = 0;
             Pcntr.Buf_Index[693] = 0;
             Pcntr.Buf_Index[694] = 0;
             Pcntr.Buf_Index[612] = 0;
             Pcntr.Buf_Index[613] = 0;
             Pcntr.Buf_Index[614] = 0;
             
             
         }
            // Runs in both cases after the f_match3 block, so rows 27–31, columns 79–83 end up 0
            // whatever was written there before.
            for (y = 27; y <= 31; y++)
        {
            for (x = 79; x <= 83; x++)
            {
                i = y * delta + x;
                Pcntr.Buf_Index[i] = 0;
            }
        }
        
        // Places objects from Pcntr.mas_atribut at fixed world coordinates, all at z = 182. The
        // slots used must already hold objects.
        Pcntr.mas_atribut[51].transform.position = new Vector3(1, 1.07f, 182);
        Pcntr.mas_atribut[65].transform.position = new Vector3(13.72f, -3.26f, 182);
        Pcntr.mas_atribut[53].transform.position = new Vector3(8.56f, -8.05f, 182);
        Pcntr.mas_atribut[67].transform.position = new Vector3(23.51f, -3.42f, 182);
        
        Pcntr.mas_atribut[37].transform.position = new Vector3(33.54f,-4.99f, 182);
        Pcntr.mas_atribut[74].transform.position = new Vector3(39.21f,-4.98f, 182);
        Pcntr.mas_atribut[78].transform.position = new Vector3(1.84f,-12.75f, 182);
        Pcntr.mas_atribut[60].transform.position = new Vector3(-2.24f,-9.97f, 182);

        
        // camera_direction gets one value per sub-level from 1 to 192, written in contiguous runs;
        // for example, 1–18 get 2 and 19–29 get 3. Index 0 is not written here. The last run ends
        // at 192, equal to max_sub_level below.
        for (i = 1; i <= 18; i++)
        {
            camera_direction[i] = 2;
        }
        
        for (i = 19; i <= 29; i++)
        {
            camera_direction[i] = 3;
        }
        
        for (i = 30; i <= 46; i++)
        {
            camera_direction[i] = 2;
        }
        
        for (i = 47; i <= 57; i++)
        {
            camera_direction[i] = 1;
        }
        
        for (i = 58; i <= 74; i++)
        {
            camera_direction[i] = 2;
        }
        
        for (i = 75; i <= 85; i++)
        {
            camera_direction[i] = 3;
        }
        
        for (i = 86; i <= 102; i++)
        {
            camera_direction[i] = 2;
        }
        
        for (i = 103; i <= 113; i++)
        {
            camera_direction[i] = 3;
        }
        
        for (i = 114; i <= 181; i++)
        {
            camera_direction[i] = 4;
        }
        
        for (i = 182; i <= 192; i++)
        {
            camera_direction[i] = 1;
        }

        Pcntr.max_sub_level = 192;

        // sc01_init_cvetok_15 sets this position again from grid coordinates, so whichever method
        // runs last decides where Pcntr.sunduk sits.
        Pcntr.sunduk.transform.position = new Vector3(13.1f, -8.47f, 170);
        
        // 851 and 852 are row 10, columns 1 and 2.
        Pcntr.index_trava_1 = 851;
        Pcntr.index_trava_2 = 852;

        // Matches the upper bound of the initial fill loop.
        Pcntr.max_index = 2804;

    }
    
     /// <summary>
     /// Stamps 93 into Buf_Index and fills the per-block tables. It must run after
     /// sc01_init_level_15, whose initial fill would otherwise overwrite these 93s with 92.
     /// </summary>
     public void sc01_init_cvetok_15()
    {
        // Top-left cell of each 2×2 block. For example, 186 = 2 * 85 + 16 is row 2, column 16.
        pos1 = 186;
        pos2 = 622;
        pos3 = 1640;
        pos4 = 1320;
        pos5 = 473;
        
        pos6 = 826;
        pos7 = 1863;
        pos8 = 2015;
        pos9 = 2594;
        pos10 = 1887;

        // Set again here, so the offsets below hold even if delta changed after the level method
        // ran.
        delta = 85;
        
        for (int a = 1; a <= 10; a++)
        {
            // Maps the loop number to the matching pos field. a runs from 1 to 10, so each case is
            // taken once.
            switch (a)
            {
                case 1 : pos = pos1;
                    break;
                case 2 : pos = pos2;
                    break;
                case 3 : pos = pos3;
                    break;
                case 4 : pos = pos4;
                    break;
                case 5 : pos = pos5;
                    break;
                case 6 : pos = pos6;
                    break;
                case 7 : pos = pos7;
                    break;
                case 8 : pos = pos8;
                    break;
                case 9 : pos = pos9;
                    break;
                case 10 : pos = pos10;
                    break;
            }
            
            // Marks the block. For pos = 186 that is cells 186, 187, 271 and 272.
            Pcntr.Buf_Index[pos] = 93;
            Pcntr.Buf_Index[pos+1] = 93;
            Pcntr.Buf_Index[pos+delta] = 93;
            Pcntr.Buf_Index[pos+delta+1] = 93;
            
            // Object a - 1 of mas_cvetok_pole goes to the top-left cell's coordinates, shifted by
            // plus half Sdvig in x and minus half Sdvig in y, at z = 184.
            Pcntr.mas_cvetok_pole[a - 1].transform.position = new Vector3(Pcntr.Xpos_kletka[pos]+Pcntr.Sdvig/2, Pcntr.Ypos_kletka[pos]-Pcntr.Sdvig/2, 184);

            // Records the twelve cells ringing the block (the 4×4 square around it minus the
            // block), starting left of the top-left cell, then going over the top, down the right
            // side and along the bottom. Slots 9 and 10 hold the lower-left corner, then the cell
            // under the block's left column. For pos = 186 the ring is 185, 100, 101, 102, 103,
            // 188, 273, 358, 357, 355, 356, 270.
            Pcntr.buf_cvetok_board[a-1, 0] = pos-1;
            Pcntr.buf_cvetok_board[a-1, 1] = pos-1-delta;
            Pcntr.buf_cvetok_board[a-1, 2] = pos-delta;
            Pcntr.buf_cvetok_board[a-1, 3] = pos-delta+1;
            Pcntr.buf_cvetok_board[a-1, 4] = pos-delta+2;
            Pcntr.buf_cvetok_board[a-1, 5] = pos+2;
            Pcntr.buf_cvetok_board[a-1, 6] = pos+2+delta;
            Pcntr.buf_cvetok_board[a-1, 7] = pos+2+2*delta;
            Pcntr.buf_cvetok_board[a-1, 8] = pos+1+2*delta;
            Pcntr.buf_cvetok_board[a-1, 9] = pos-1+2*delta;
            Pcntr.buf_cvetok_board[a-1, 10] = pos+2*delta;
            Pcntr.buf_cvetok_board[a-1, 11] = pos-1+delta;
            
          }

        // Stores each block's top-left index in the same slot order as mas_cvetok_pole and
        // buf_cvetok_board.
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
        
        // When game_mode is 0, every block's time is 0; otherwise the values depend on f_match3.
        if (ManagerGlobaLFunc.PStrCurThrowScenes.game_mode == 0)
        {
            for (int a = 0; a <= 9; a++)
            {
                Pcntr.buf_cvetok_time[a] = 0;
            }
        }
        else
        {
            if (Pcntr.f_match3 == 0)
            {
                // Each value is a factor times 10 truncated to int; for example, 4 * 10.0 / 1
                // gives 40.
                Pcntr.buf_cvetok_time[0] = (int)(4 * 10.0 / 1);
                Pcntr.buf_cvetok_time[1] = (int)(4 * 10.0 / 1);
                Pcntr.buf_cvetok_time[2] = (int)(3 * 10.0 / 1);
                Pcntr.buf_cvetok_time[3] = (int)(3 * 10.0 / 1);
                Pcntr.buf_cvetok_time[4] = (int)(4 * 10.0 / 1);
                Pcntr.buf_cvetok_time[5] = (int)(5 * 10.0 / 1);
                Pcntr.buf_cvetok_time[6] = (int)(3 * 10.0 / 1);
                Pcntr.buf_cvetok_time[7] = (int)(4 * 10.0 / 1);
                Pcntr.buf_cvetok_time[8] = (int)(3 * 10.0 / 1);
                Pcntr.buf_cvetok_time[9] = (int)(3 * 10.0 / 1);
            }
            else
            {
                // Same scheme with larger factors. 9.5f * 10.0 gives 95 and 5.5f * 10.0 gives 55,
                // both exact before truncation.
                Pcntr.buf_cvetok_time[0] = (int)(8 * 10.0 / 1);
                Pcntr.buf_cvetok_time[1] = (int)(8 * 10.0 / 1);
                Pcntr.buf_cvetok_time[2] = (int)(5 * 10.0 / 1);
                Pcntr.buf_cvetok_time[3] = (int)(6 * 10.0 / 1);
                Pcntr.buf_cvetok_time[4] = (int)(7 * 10.0 / 1);
                Pcntr.buf_cvetok_time[5] = (int)(9.5f * 10.0 / 1);
                Pcntr.buf_cvetok_time[6] = (int)(5.5f * 10.0 / 1);
                Pcntr.buf_cvetok_time[7] = (int)(8 * 10.0 / 1);
                Pcntr.buf_cvetok_time[8] = (int)(6 * 10.0 / 1);
                Pcntr.buf_cvetok_time[9] = (int)(5 * 10.0 / 1);
            }
            
            
        }

        // 936 = 11 * 85 + 1, so this marks a block 4 cells wide and 3 tall at rows 11–13, columns
        // 1–4.
        pos = 936;
            Pcntr.Buf_Index[pos] = 93;
            Pcntr.Buf_Index[pos+1] = 93;
            Pcntr.Buf_Index[pos + 2] = 93;
            Pcntr.Buf_Index[pos + 3] = 93;
            Pcntr.Buf_Index[pos + delta] = 93;
            Pcntr.Buf_Index[pos + delta + 1] = 93;
            Pcntr.Buf_Index[pos + delta + 2] = 93;
            Pcntr.Buf_Index[pos + delta + 3] = 93;
            Pcntr.Buf_Index[pos + 2*delta] = 93;
            Pcntr.Buf_Index[pos + 2*delta + 1] = 93;
            Pcntr.Buf_Index[pos + 2*delta + 2] = 93;
            Pcntr.Buf_Index[pos + 2*delta + 3] = 93;
            
           
            // Moves pos to row 12 (1021). The object then takes the x of cell 1022 plus half Sdvig
            // and the y of cell 1021, replacing the position set in sc01_init_level_15.
            pos = pos + delta;
            Pcntr.sunduk.transform.position = new Vector3(Pcntr.Xpos_kletka[pos + 1] + Pcntr.Sdvig / 2, Pcntr.Ypos_kletka[pos], 184);
    }

}
