/*
 * Builds level 13 on a cell buffer stored row by row with a stride of 17, so the cell at row y,
 * column x sits at index y*17+x, and indices 0..2804 give 165 rows. sc01_init_level_13 fills the
 * whole buffer with 92 and then carves runs of 0. It writes 92 walls back, stamps 69 and 68
 * markers, and sets tile values, scroll data and object positions on the shared Pcntr object.
 * sc01_init_cvetok_13 stamps 93 into ten 2x2 blocks and one 3x4 block and records ring cells and
 * timers for them. Both methods use class fields (i, x, y, delta, pos) as loop and position
 * variables rather than locals.
 */
using System.Xml.Serialization;
using UnityEngine;

public partial class sc01_init_class : MonoBehaviour
{

    /// <summary>
    /// Steps run strictly top to bottom and many cells are written more than once, so the last
    /// write wins. For example, 294 is opened to 0 and later becomes 69, and when f_match3 is 1,
    /// cell 685 is walled with 92 and then reopened. Moving a block changes which value survives.
    /// </summary>
    public void sc01_init_level_13()
    {
        // The buffer below holds 165 rows of 17 entries (2805 in total) for these 15 vertical
        // screens.
        Pcntr.num_screens_x = 1;
        Pcntr.num_screens_y = 15;
        Pcntr.num_random_colors = 7;
        // Both start cells lie in row 1 (29 = 1*17+12, 30 is column 13), inside the row-1 run
        // whose plitka is cleared to 0 below.
        Pcntr.start_1 = 29;
        Pcntr.start_2 = 30;
        Pcntr.nachalo_direction = 3;
        // Row stride: index = row*17 + column. The carving works in columns 1 to 15, so columns 0
        // and 16 keep the fill value.
        delta = 17;
        // Fills indices 0..2804 first, so any cell not opened later stays 92 with plitka 60, and
        // nothing earlier stored in that range survives.
        for (i = 0; i <= 2804; i++)
        {
            Pcntr.Buf_Index[i] = 92;
            Pcntr.Buf_Index_plitka[i] = 60;
        }
        // Opens rows 1..11, columns 1..15, with plitka 62. For example, y=1, x=1 gives index 18.
        for (y = 1; y <= 11; y++)
            for (x = 1; x <= 15; x++)
            {
                i = y * delta + x;
                Pcntr.Buf_Index[i] = 0;
                Pcntr.Buf_Index_plitka[i] = 62;
            }
        // Row 1 columns 12..15 and row 2 columns 12..15 (46 = 2*17+12) get plitka 0 instead of 62.
        for (i = 29; i <= 32; i++)
            Pcntr.Buf_Index_plitka[i] = 0;
        for (i = 46; i <= 49; i++)
            Pcntr.Buf_Index_plitka[i] = 0;
        // Rows 13 to 16 open runs that shrink by one column on each side per row: columns 1..9,
        // 2..8, 3..7, 4..6 (240 = 14*17+2).
        for (i = 222; i <= 230; i++)
            Pcntr.Buf_Index[i] = 0;
        for (i = 240; i <= 246; i++)
            Pcntr.Buf_Index[i] = 0;
        for (i = 258; i <= 262; i++)
            Pcntr.Buf_Index[i] = 0;
        for (i = 276; i <= 278; i++)
            Pcntr.Buf_Index[i] = 0;
        // Single cells in column 5 (rows 17, 22) and column 11 (rows 26, 31, 36). All five are
        // turned into 69 later.
        Pcntr.Buf_Index[294] = 0;
        Pcntr.Buf_Index[379] = 0;
        Pcntr.Buf_Index[453] = 0;
        Pcntr.Buf_Index[538] = 0;
        Pcntr.Buf_Index[623] = 0;
        // Rows 18 to 21 repeat the shrinking pattern; 307 = 18*17+1 starts columns 1..9.
        for (i = 307; i <= 315; i++)
            Pcntr.Buf_Index[i] = 0;
        for (i = 325; i <= 331; i++)
            Pcntr.Buf_Index[i] = 0;
        for (i = 343; i <= 347; i++)
            Pcntr.Buf_Index[i] = 0;
        for (i = 361; i <= 363; i++)
            Pcntr.Buf_Index[i] = 0;

        // Rows 23..25 are opened across their full width.
        for (y = 23; y <= 25; y++)
            for (x = 1; x <= 15; x++)
            {
                i = y * delta + x;
                Pcntr.Buf_Index[i] = 0;
            }
        // Rows 27..30 and 32..35 hold two more shrinking patterns shifted right, from columns
        // 7..15 down to 10..12 (466 = 27*17+7).
        for (i = 466; i <= 474; i++)
            Pcntr.Buf_Index[i] = 0;
        for (i = 484; i <= 490; i++)
            Pcntr.Buf_Index[i] = 0;
        for (i = 502; i <= 506; i++)
            Pcntr.Buf_Index[i] = 0;
        for (i = 520; i <= 522; i++)
            Pcntr.Buf_Index[i] = 0;
        for (i = 551; i <= 559; i++)
            Pcntr.Buf_Index[i] = 0;
        for (i = 569; i <= 575; i++)
            Pcntr.Buf_Index[i] = 0;
        for (i = 587; i <= 591; i++)
            Pcntr.Buf_Index[i] = 0;
        for (i = 605; i <= 607; i++)
            Pcntr.Buf_Index[i] = 0;
        // Rows 37..72 are opened in full. The 92 runs that follow rebuild walls inside this area.
        for (y = 37; y <= 72; y++)
            for (x = 1; x <= 15; x++)
            {
                i = y * delta + x;
                Pcntr.Buf_Index[i] = 0;
            }
        // 685 = 40*17+5, so row 40 columns 5..15 are walled. The following runs add shorter wall
        // segments down to row 71.
        for (i = 685; i <= 695; i++)
            Pcntr.Buf_Index[i] = 92;
        for (i = 707; i <= 712; i++)
            Pcntr.Buf_Index[i] = 92;
        for (i = 724; i <= 729; i++)
            Pcntr.Buf_Index[i] = 92;
        for (i = 715; i <= 718; i++)
            Pcntr.Buf_Index[i] = 92;

        for (i = 753; i <= 757; i++)
            Pcntr.Buf_Index[i] = 92;
        for (i = 783; i <= 786; i++)
            Pcntr.Buf_Index[i] = 92;
        for (i = 792; i <= 797; i++)
            Pcntr.Buf_Index[i] = 92;
        for (i = 821; i <= 825; i++)
            Pcntr.Buf_Index[i] = 92;
        for (i = 851; i <= 854; i++)
            Pcntr.Buf_Index[i] = 92;
        for (i = 860; i <= 865; i++)
            Pcntr.Buf_Index[i] = 92;
        for (i = 889; i <= 893; i++)
            Pcntr.Buf_Index[i] = 92;
        for (i = 919; i <= 922; i++)
            Pcntr.Buf_Index[i] = 92;
        for (i = 928; i <= 933; i++)
            Pcntr.Buf_Index[i] = 92;
        for (i = 972; i <= 978; i++)
            Pcntr.Buf_Index[i] = 92;
        for (i = 990; i <= 994; i++)
            Pcntr.Buf_Index[i] = 92;
        for (i = 1008; i <= 1010; i++)
            Pcntr.Buf_Index[i] = 92;
        for (i = 1046; i <= 1052; i++)
            Pcntr.Buf_Index[i] = 92;
        for (i = 1064; i <= 1068; i++)
            Pcntr.Buf_Index[i] = 92;
        for (i = 1082; i <= 1084; i++)
            Pcntr.Buf_Index[i] = 92;
        for (i = 1089; i <= 1095; i++)
            Pcntr.Buf_Index[i] = 92;
        for (i = 1107; i <= 1111; i++)
            Pcntr.Buf_Index[i] = 92;
        for (i = 1125; i <= 1127; i++)
            Pcntr.Buf_Index[i] = 92;
        for (i = 1165; i <= 1171; i++)
            Pcntr.Buf_Index[i] = 92;
        for (i = 1183; i <= 1187; i++)
            Pcntr.Buf_Index[i] = 92;
        for (i = 1201; i <= 1203; i++)
            Pcntr.Buf_Index[i] = 92;
        // Isolated wall cells at row 71 column 12, row 67 column 4, row 64 column 12 and row 60
        // column 6.
        Pcntr.Buf_Index[1219] = 92;
        Pcntr.Buf_Index[1143] = 92;
        Pcntr.Buf_Index[1100] = 92;
        Pcntr.Buf_Index[1026] = 92;
        // Opens rows 73..76, columns 1..3. The three row-73 cells become 68 later.
        for (y = 73; y <= 76; y++)
            for (x = 1; x <= 3; x++)
            {
                i = y * delta + x;
                Pcntr.Buf_Index[i] = 0;
            }
        // A step of delta+1 = 18 moves one row down and one column right, so each loop draws a
        // diagonal: 1310 is row 77 column 1, then 1328 is row 78 column 2, ending at 1472, row 86
        // column 10. The four loops start in columns 1..4, forming a band four cells wide; the
        // last one stops at 1457 (row 85 column 12).
        for (i = 1310; i <= 1472; i = i + delta + 1)
            Pcntr.Buf_Index[i] = 0;
        for (i = 1311; i <= 1473; i = i + delta + 1)
            Pcntr.Buf_Index[i] = 0;
        for (i = 1312; i <= 1474; i = i + delta + 1)
            Pcntr.Buf_Index[i] = 0;
        for (i = 1313; i <= 1457; i = i + delta + 1)
            Pcntr.Buf_Index[i] = 0;
        // Opens row 87 column 11, row 88 columns 10..11 and row 98 column 9. Cells 1490 and 1675
        // become 69 later.
        Pcntr.Buf_Index[1490] = 0;
        Pcntr.Buf_Index[1506] = 0;
        Pcntr.Buf_Index[1507] = 0;
        Pcntr.Buf_Index[1675] = 0;
        // Rows 89..97 widen from columns 9..12 in row 89 to 6..15 in row 92, then narrow to 8..10
        // in row 97.
        for (i = 1522; i <= 1525; i++)
            Pcntr.Buf_Index[i] = 0;
        for (i = 1538; i <= 1543; i++)
            Pcntr.Buf_Index[i] = 0;
        for (i = 1554; i <= 1561; i++)
            Pcntr.Buf_Index[i] = 0;
        for (i = 1570; i <= 1579; i++)
            Pcntr.Buf_Index[i] = 0;
        for (i = 1586; i <= 1595; i++)
            Pcntr.Buf_Index[i] = 0;
        for (i = 1603; i <= 1611; i++)
            Pcntr.Buf_Index[i] = 0;
        for (i = 1621; i <= 1627; i++)
            Pcntr.Buf_Index[i] = 0;
        for (i = 1639; i <= 1643; i++)
            Pcntr.Buf_Index[i] = 0;
        for (i = 1657; i <= 1659; i++)
            Pcntr.Buf_Index[i] = 0;
        // Rows 99..147 are opened in full, and walls are rebuilt over them next.
        for (y = 99; y <= 147; y++)
            for (x = 1; x <= 15; x++)
            {
                i = y * delta + x;
                Pcntr.Buf_Index[i] = 0;
            }
        // Full-width walls on rows 102, 103, 106, 109, 112, 115, 118 and 128. Row 124 stops at
        // column 13, leaving columns 14..15 open.
        for (i = 1735; i <= 1749; i++)
            Pcntr.Buf_Index[i] = 92;
        for (i = 1752; i <= 1766; i++)
            Pcntr.Buf_Index[i] = 92;
        for (i = 1803; i <= 1817; i++)
            Pcntr.Buf_Index[i] = 92;
        for (i = 1854; i <= 1868; i++)
            Pcntr.Buf_Index[i] = 92;
        for (i = 1905; i <= 1919; i++)
            Pcntr.Buf_Index[i] = 92;
        for (i = 1956; i <= 1970; i++)
            Pcntr.Buf_Index[i] = 92;
        for (i = 2007; i <= 2021; i++)
            Pcntr.Buf_Index[i] = 92;
        for (i = 2058; i <= 2072; i++)
            Pcntr.Buf_Index[i] = 92;
        for (i = 2109; i <= 2121; i++)
            Pcntr.Buf_Index[i] = 92;
        for (i = 2177; i <= 2191; i++)
            Pcntr.Buf_Index[i] = 92;
        // Each wall row then gets a two-cell gap; 1741/1742 is row 102 columns 7..8. The gap
        // shifts between rows (columns 3..4 on row 106, 11..12 on row 121). The row-128 gap is
        // overwritten with 69 later.
        Pcntr.Buf_Index[1741] = 0;
        Pcntr.Buf_Index[1742] = 0;
        Pcntr.Buf_Index[1758] = 0;
        Pcntr.Buf_Index[1759] = 0;
        Pcntr.Buf_Index[1805] = 0;
        Pcntr.Buf_Index[1806] = 0;
        Pcntr.Buf_Index[1858] = 0;
        Pcntr.Buf_Index[1859] = 0;
        Pcntr.Buf_Index[1911] = 0;
        Pcntr.Buf_Index[1912] = 0;
        Pcntr.Buf_Index[1963] = 0;
        Pcntr.Buf_Index[1964] = 0;
        Pcntr.Buf_Index[2016] = 0;
        Pcntr.Buf_Index[2017] = 0;
        Pcntr.Buf_Index[2069] = 0;
        Pcntr.Buf_Index[2070] = 0;
        Pcntr.Buf_Index[2183] = 0;
        Pcntr.Buf_Index[2184] = 0;

        // Four-cell bars on rows 131, 134, 138 (two bars), 143 and 145, with single cells set next
        // at each bar end. For example, 2247 and 2264 extend column 3 below the row-131 bar.
        for (i = 2230; i <= 2233; i++)
            Pcntr.Buf_Index[i] = 92;
        for (i = 2288; i <= 2291; i++)
            Pcntr.Buf_Index[i] = 92;
        for (i = 2350; i <= 2353; i++)
            Pcntr.Buf_Index[i] = 92;
        for (i = 2356; i <= 2359; i++)
            Pcntr.Buf_Index[i] = 92;
        for (i = 2433; i <= 2436; i++)
            Pcntr.Buf_Index[i] = 92;
        for (i = 2473; i <= 2476; i++)
            Pcntr.Buf_Index[i] = 92;
        Pcntr.Buf_Index[2264] = 92;
        Pcntr.Buf_Index[2247] = 92;
        Pcntr.Buf_Index[2250] = 92;
        Pcntr.Buf_Index[2267] = 92;
        Pcntr.Buf_Index[2254] = 92;
        Pcntr.Buf_Index[2257] = 92;
        Pcntr.Buf_Index[2271] = 92;
        Pcntr.Buf_Index[2274] = 92;
        Pcntr.Buf_Index[2316] = 92;
        Pcntr.Buf_Index[2319] = 92;
        Pcntr.Buf_Index[2333] = 92;
        Pcntr.Buf_Index[2336] = 92;
        Pcntr.Buf_Index[2373] = 92;
        Pcntr.Buf_Index[2376] = 92;
        Pcntr.Buf_Index[2390] = 92;
        Pcntr.Buf_Index[2393] = 92;
        Pcntr.Buf_Index[2399] = 92;
        Pcntr.Buf_Index[2402] = 92;
        Pcntr.Buf_Index[2416] = 92;
        Pcntr.Buf_Index[2419] = 92;
        Pcntr.Buf_Index[2439] = 92;
        Pcntr.Buf_Index[2442] = 92;
        Pcntr.Buf_Index[2456] = 92;
        Pcntr.Buf_Index[2459] = 92;

        // Rows 148..156 were not opened above. This carves columns 5..11 on rows 148..151, all of
        // row 152, columns 7..9 on rows 153..155, and column 8 on row 156 (2660), which then
        // becomes 68.
        for (i = 2521; i <= 2527; i++)
            Pcntr.Buf_Index[i] = 0;
        for (i = 2538; i <= 2544; i++)
            Pcntr.Buf_Index[i] = 0;
        for (i = 2555; i <= 2561; i++)
            Pcntr.Buf_Index[i] = 0;
        for (i = 2572; i <= 2578; i++)
            Pcntr.Buf_Index[i] = 0;
        for (i = 2585; i <= 2599; i++)
            Pcntr.Buf_Index[i] = 0;
        for (i = 2608; i <= 2610; i++)
            Pcntr.Buf_Index[i] = 0;
        for (i = 2625; i <= 2627; i++)
            Pcntr.Buf_Index[i] = 0;
        for (i = 2642; i <= 2644; i++)
            Pcntr.Buf_Index[i] = 0;
        Pcntr.Buf_Index[2660] = 0;
        // Rows 157..163 are opened in full, while row 164 stays 92.
        for (y = 157; y <= 163; y++)
            for (x = 1; x <= 15; x++)
            {
                i = y * delta + x;
                Pcntr.Buf_Index[i] = 0;
            }

        // Must follow the carving, since it overwrites cells opened above. Cell 209 (row 12 column
        // 5) was still 92 before this write.
        Pcntr.Buf_Index[209] = 69;
        Pcntr.Buf_Index[294] = 69;
        Pcntr.Buf_Index[379] = 69;
        Pcntr.Buf_Index[453] = 69;
        Pcntr.Buf_Index[538] = 69;
        Pcntr.Buf_Index[623] = 69;

        Pcntr.Buf_Index[1490] = 69;
        Pcntr.Buf_Index[1675] = 69;

        Pcntr.Buf_Index[2183] = 69;
        Pcntr.Buf_Index[2184] = 69;

        // Row 73 columns 1..3 and the row-156 cell get 68.
        Pcntr.Buf_Index[1242] = 68;
        Pcntr.Buf_Index[1243] = 68;
        Pcntr.Buf_Index[1244] = 68;
        Pcntr.Buf_Index[2660] = 68;

        // Tile overrides run only when f_match3 is 0: rows 37..39 and 129..147 get 61, and rows
        // 89..97 get 62. Otherwise these rows keep 60.
        if (Pcntr.f_match3 == 0)
        {
            for (y = 37; y <= 39; y++)
                for (x = 1; x <= 15; x++)
                {
                    i = y * delta + x;
                    Pcntr.Buf_Index_plitka[i] = 61;
                }
            for (y = 89; y <= 97; y++)
                for (x = 1; x <= 15; x++)
                {
                    i = y * delta + x;
                    Pcntr.Buf_Index_plitka[i] = 62;
                }
            for (y = 129; y <= 147; y++)
                for (x = 1; x <= 15; x++)
                {
                    i = y * delta + x;
                    Pcntr.Buf_Index_plitka[i] = 61;
                }
        }
        // Runs for every f_match3 value and after the block above, so rows 160..163 always end
        // with plitka 0.
        for (y = 160; y <= 163; y++)
            for (x = 1; x <= 15; x++)
            {
                i = y * delta + x;
                Pcntr.Buf_Index_plitka[i] = 0;
            }


        // Clears the cells beside the 69 markers (208 and 210 flank 209), single end cells of
        // several wall runs (685, 757, ...), and cells around the diagonal band.
        if (Pcntr.f_match3 == 1)
        {
            Pcntr.Buf_Index[208] = 0;
            Pcntr.Buf_Index[210] = 0;

            Pcntr.Buf_Index[293] = 0;
            Pcntr.Buf_Index[295] = 0;

            Pcntr.Buf_Index[378] = 0;
            Pcntr.Buf_Index[380] = 0;

            Pcntr.Buf_Index[452] = 0;
            Pcntr.Buf_Index[454] = 0;

            Pcntr.Buf_Index[537] = 0;
            Pcntr.Buf_Index[539] = 0;

            Pcntr.Buf_Index[620] = 0;
            Pcntr.Buf_Index[621] = 0;
            Pcntr.Buf_Index[622] = 0;
            Pcntr.Buf_Index[624] = 0;

            Pcntr.Buf_Index[685] = 0;
            Pcntr.Buf_Index[753] = 0;
            Pcntr.Buf_Index[757] = 0;
            Pcntr.Buf_Index[786] = 0;
            Pcntr.Buf_Index[792] = 0;
            Pcntr.Buf_Index[821] = 0;
            Pcntr.Buf_Index[825] = 0;
            Pcntr.Buf_Index[854] = 0;
            Pcntr.Buf_Index[860] = 0;
            Pcntr.Buf_Index[889] = 0;
            Pcntr.Buf_Index[893] = 0;
            Pcntr.Buf_Index[922] = 0;
            Pcntr.Buf_Index[928] = 0;
            Pcntr.Buf_Index[972] = 0;
            Pcntr.Buf_Index[1046] = 0;
            Pcntr.Buf_Index[1095] = 0;
            Pcntr.Buf_Index[1165] = 0;
            Pcntr.Buf_Index[1674] = 0;
            Pcntr.Buf_Index[1676] = 0;
            Pcntr.Buf_Index[1740] = 0;
            Pcntr.Buf_Index[1757] = 0;
            Pcntr.Buf_Index[1807] = 0;
            Pcntr.Buf_Index[1860] = 0;
            Pcntr.Buf_Index[1913] = 0;
            Pcntr.Buf_Index[1965] = 0;
            Pcntr.Buf_Index[2121] = 0;
            Pcntr.Buf_Index[2185] = 0;

            Pcntr.Buf_Index[1508] = 0;
            Pcntr.Buf_Index[1492] = 0;
            Pcntr.Buf_Index[1509] = 0;
            Pcntr.Buf_Index[1526] = 0;
			Pcntr.Buf_Index[1491] = 0;

            Pcntr.Buf_Index[1262] = 0;
            Pcntr.Buf_Index[1279] = 0;
            Pcntr.Buf_Index[1296] = 0;
            Pcntr.Buf_Index[381] = 0;
            Pcntr.Buf_Index[382] = 0;
            Pcntr.Buf_Index[383] = 0;
            // Two more diagonals below the first band: 1327 is row 78 column 1, and 1344 is row 79
            // column 1.
            for (i = 1327; i <= 1489; i = i + delta + 1)
                Pcntr.Buf_Index[i] = 0;
            for (i = 1344; i <= 1488; i = i + delta + 1)
                Pcntr.Buf_Index[i] = 0;
        }



        // Блокаторы - резаки
        Pcntr.mas_atribut[20].transform.position = new Vector3(2.52f, -6.7f, 182);
        // Nine entries of Pcntr.mas_atribut get fixed world positions at z 182, with y running
        // from -6.7 down to -87.41.
        Pcntr.mas_atribut[31].transform.position = new Vector3(-2.83f, -14.87f, 182);
        Pcntr.mas_atribut[18].transform.position = new Vector3(-2.34f, -18.23f, 182);
        Pcntr.mas_atribut[72].transform.position = new Vector3(1.76f, -22.2f, 182);
        Pcntr.mas_atribut[57].transform.position = new Vector3(2.37f, -34.8f, 182);
        Pcntr.mas_atribut[71].transform.position = new Vector3(-2.66f, -36.58f, 182);
        Pcntr.mas_atribut[49].transform.position = new Vector3(2.06f, -43.29f, 182);
        Pcntr.mas_atribut[69].transform.position = new Vector3(-1.61f, -49.97f, 182);
        Pcntr.mas_atribut[39].transform.position = new Vector3(3.24f, -87.41f, 182);

        // Entries 1..155 get 3, the same value as nachalo_direction, and index 0 is not written.
        // The 155 bound matches max_sub_level.
        for (i = 1; i <= 155; i++)
        {
            camera_direction[i] = 3;        
        }

        Pcntr.max_sub_level = 155;
        // sc01_init_cvetok_13 sets Pcntr.sunduk again from cell coordinates at z 184, so whichever
        // method runs last decides this position.
        Pcntr.sunduk.transform.position = new Vector3(13.35f, -54.39f, 170f);

        // 205 and 206 are row 12, columns 1 and 2.
        Pcntr.index_trava_1 = 205;
        Pcntr.index_trava_2 = 206;
        // Equals the last index written by the opening fill loop.
        Pcntr.max_index = 2804;
    }


    /// <summary>
    /// Must run after sc01_init_level_13, because that method's opening fill would overwrite every
    /// 93 written here. delta is set again so the stride does not depend on the level method.
    /// </summary>
    public void sc01_init_cvetok_13()
    {
        // Each value is the top-left cell of a 2x2 block; 371 = 21*17+14 covers rows 21..22,
        // columns 14..15.
        pos1 = 371;
        pos2 = 585;
        pos3 = 710;
        pos4 = 975;
        pos5 = 1168;
        pos6 = 1315;
        pos7 = 1644;
        pos8 = 1738;
        pos9 = 2037;
        pos10 = 2526;

        delta = 17;
        for (int ii = 1; ii <= 10; ii++)
        {
            // ii runs from 1 to 10, so one case always matches and pos is always set before it is
            // used.
            switch (ii)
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
            // Marks pos, the cell to its right and the two cells one row below.
            Pcntr.Buf_Index[pos] = 93;
            Pcntr.Buf_Index[pos + 1] = 93;
            Pcntr.Buf_Index[pos + delta] = 93;
            Pcntr.Buf_Index[pos + delta + 1] = 93;
            // Item ii-1 is placed half of Pcntr.Sdvig right of and below the top-left cell's
            // coordinates, at z 184.
            Pcntr.mas_cvetok_pole[ii - 1].transform.position = new Vector3(Pcntr.Xpos_kletka[pos] + Pcntr.Sdvig / 2, Pcntr.Ypos_kletka[pos] - Pcntr.Sdvig / 2, 184);
            // Д делаем граничащие верхняя колонка
            Pcntr.buf_cvetok_board[ii - 1, 0] = pos - 1;
            // Entries 0..11 together cover each of the twelve cells of the 4x4 ring around the
            // block once. For pos 371 they are 370, 353, 354, 355, 356, 373, 390, 407, 406, 404,
            // 405 and 387; with a block in column 14, the ring reaches column 16.
            Pcntr.buf_cvetok_board[ii - 1, 1] = pos - 1 - delta;
            Pcntr.buf_cvetok_board[ii - 1, 2] = pos - delta;
            Pcntr.buf_cvetok_board[ii - 1, 3] = pos - delta + 1;
            Pcntr.buf_cvetok_board[ii - 1, 4] = pos - delta + 2;
            // Д делаем граничащие правая колонка
            Pcntr.buf_cvetok_board[ii - 1, 5] = pos + 2;
            Pcntr.buf_cvetok_board[ii - 1, 6] = pos + 2 + delta;
            Pcntr.buf_cvetok_board[ii - 1, 7] = pos + 2 + 2 * delta;
            // Д делаем граничащие нижняя колонка 
            Pcntr.buf_cvetok_board[ii - 1, 8] = pos + 1 + 2 * delta;
            Pcntr.buf_cvetok_board[ii - 1, 9] = pos - 1 + 2 * delta;
            // Д делаем граничащие левая колонка
            Pcntr.buf_cvetok_board[ii - 1, 10] = pos + 2 * delta;
            Pcntr.buf_cvetok_board[ii - 1, 11] = pos - 1 + delta;
        }

        // Stored in the same order as the mas_cvetok_pole items and the buf_cvetok_board rows.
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

        // Таймер: "0" - без таймера, иначе отсчитывается время
        if (ManagerGlobaLFunc.PStrCurThrowScenes.game_mode == 0)
            for (int ii = 0; ii <= 9; ii++)
                Pcntr.buf_cvetok_time[ii] = 0;
        else
        {
            // With f_match3 at 0 the times run from 20 to 45; any other value uses the longer
            // 40..95 set. Entry k belongs to the block at pos(k+1).
            if (Pcntr.f_match3 == 0)
            {
                Pcntr.buf_cvetok_time[0] = 40;
                Pcntr.buf_cvetok_time[1] = 40;
                Pcntr.buf_cvetok_time[2] = 40;
                Pcntr.buf_cvetok_time[3] = 20;
                Pcntr.buf_cvetok_time[4] = 20;
                Pcntr.buf_cvetok_time[5] = 45;
                Pcntr.buf_cvetok_time[6] = 30;
                Pcntr.buf_cvetok_time[7] = 30;
                Pcntr.buf_cvetok_time[8] = 30;
                Pcntr.buf_cvetok_time[9] = 30;
            }
            else
            {
                Pcntr.buf_cvetok_time[0] = 70;
                Pcntr.buf_cvetok_time[1] = 80;
                Pcntr.buf_cvetok_time[2] = 70;
                Pcntr.buf_cvetok_time[3] = 40;
                Pcntr.buf_cvetok_time[4] = 40;
                Pcntr.buf_cvetok_time[5] = 95;
                Pcntr.buf_cvetok_time[6] = 50;
                Pcntr.buf_cvetok_time[7] = 50;
                Pcntr.buf_cvetok_time[8] = 60;
                Pcntr.buf_cvetok_time[9] = 50;
            }
        }
        // 2738 = 161*17+1, so this block covers rows 161..163, columns 1..4, inside the area the
        // level method opened and cleared to plitka 0.
        pos = 2738;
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

        // pos becomes 2755 (row 162, the middle row). The x value uses column 2 plus half of
        // Pcntr.Sdvig, placing Pcntr.sunduk between columns 2 and 3 of the block.
        pos = pos + delta;
        Pcntr.sunduk.transform.position = new Vector3(Pcntr.Xpos_kletka[pos + 1] + Pcntr.Sdvig / 2, Pcntr.Ypos_kletka[pos], 184);
    }
}
