/*
 * Builds board state in the shared Pcntr object, where each cell is an index into a flat array and
 * adding delta moves one row down. The flower routine uses a 68-wide board. It marks ten 2x2
 * flower blocks and one 3x4 chest block with code 93, places their objects, records the twelve
 * cells around each flower, and picks a time per flower from game_mode and f_match3. The level-19
 * routine uses a 17-wide board. It fills every cell with 92 and tile code 60, opens areas with 0,
 * marks some cells 68 or 69, then either lays tiles (f_match3 0) or widens passages (f_match3 1),
 * and ends by setting camera, object and limit values. Both routines overwrite the class fields
 * pos, delta, i, x and y, which keep whatever value the last step left.
 */
using UnityEngine;

public partial class sc01_init_class : MonoBehaviour
{
    public void sc01_init_cvetok_18()
    {
        // Each posN is the top-left cell of one 2x2 flower block; with a stride of 68, cell 78
        // lies in row 1, column 10.
        pos1 = 78;
        pos2 = 633;
        pos3 = 582;
        pos4 = 745;
        pos5 = 1342;
        pos6 = 1044;
        pos7 = 1640;
        pos8 = 2797;
        pos9 = 2628;
        pos10 = 1886;
        // Row stride for this board: every offset below treats pos + delta as the cell directly
        // under pos.
        delta = 68;

        for (int j = 1; j <= 10; j++)
        {
            // The fields are not an array, so the switch maps counter j to posj; slot j-1 of every
            // per-flower array belongs to that flower.
            switch (j)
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

            // Code 93 goes on the top-left cell, its right neighbour and the two cells below them.
            // For pos 78 these are cells 78, 79, 146 and 147.
            Pcntr.Buf_Index[pos] = 93;
            Pcntr.Buf_Index[pos + 1] = 93;
            Pcntr.Buf_Index[pos + delta] = 93;
            Pcntr.Buf_Index[pos + delta + 1] = 93;

            // The flower object takes the top-left cell's coordinates, moved half of Sdvig along
            // +x and half along -y, at z 184.
            Pcntr.mas_cvetok_pole[j - 1].transform.position = new Vector3(Pcntr.Xpos_kletka[pos] + Pcntr.Sdvig / 2f, Pcntr.Ypos_kletka[pos] - Pcntr.Sdvig / 2f, 184);

            // The twelve entries are the one-cell ring around the 2x2 block: four cells each in
            // the row above and the row below (columns -1 to +2), plus the left and right
            // neighbours on the block's two rows. For pos 78 they are 77, 9, 10, 11, 12, 80, 148,
            // 216, 215, 213, 214, 145, in slot order 0 to 11.
            Pcntr.buf_cvetok_board[j-1, 0] = pos - 1;
            Pcntr.buf_cvetok_board[j-1, 1] = pos - 1 - delta;
            Pcntr.buf_cvetok_board[j-1, 2] = pos - delta;
            Pcntr.buf_cvetok_board[j-1, 3] = pos - delta + 1;
            Pcntr.buf_cvetok_board[j-1, 4] = pos - delta + 2;
            Pcntr.buf_cvetok_board[j-1, 5] = pos + 2;
            Pcntr.buf_cvetok_board[j-1, 6] = pos + 2 + delta;
            Pcntr.buf_cvetok_board[j-1, 7] = pos + 2 + 2 * delta;
            Pcntr.buf_cvetok_board[j-1, 8] = pos + 1 + 2 * delta;
            Pcntr.buf_cvetok_board[j-1, 9] = pos - 1 + 2 * delta;
            Pcntr.buf_cvetok_board[j-1, 10] = pos + 2 * delta;
            Pcntr.buf_cvetok_board[j-1, 11] = pos - 1 + delta;
        }
        // These slots follow the same order as buf_cvetok_board, so index k in both arrays
        // describes the same flower.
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

        // Game mode 0 gives every flower a time of 0; any other mode picks one of the two tables
        // below.
        if (ManagerGlobaLFunc.PStrCurThrowScenes.game_mode == 0)
        {
            for (int j = 0; j <= 9; j++)
            {
                Pcntr.buf_cvetok_time[j] = 0;
            }
        }
        else
        {
            // Only f_match3 equal to 0 selects this table. Any other value takes the else branch,
            // where every entry is larger than the matching one here (for example 30 against 60,
            // and 50 against 90 in the last slot).
            if (Pcntr.f_match3 == 0)
            {
                Pcntr.buf_cvetok_time[0] = 30;
                Pcntr.buf_cvetok_time[1] = 40;
                Pcntr.buf_cvetok_time[2] = 30;
                Pcntr.buf_cvetok_time[3] = 30;
                Pcntr.buf_cvetok_time[4] = 35;
                Pcntr.buf_cvetok_time[5] = 30;
                Pcntr.buf_cvetok_time[6] = 30;
                Pcntr.buf_cvetok_time[7] = 40;
                Pcntr.buf_cvetok_time[8] = 40;
                Pcntr.buf_cvetok_time[9] = 50;
            }
            else
            {
                Pcntr.buf_cvetok_time[0] = 60;
                Pcntr.buf_cvetok_time[1] = 80;
                Pcntr.buf_cvetok_time[2] = 60;
                Pcntr.buf_cvetok_time[3] = 60;
                Pcntr.buf_cvetok_time[4] = 75;
                Pcntr.buf_cvetok_time[5] = 60;
                Pcntr.buf_cvetok_time[6] = 60;
                Pcntr.buf_cvetok_time[7] = 80;
                Pcntr.buf_cvetok_time[8] = 70;
                Pcntr.buf_cvetok_time[9] = 90;
            }
        }

        // A 3-row by 4-column block starting at cell 1990 also gets code 93, using the same stride
        // of 68. This reuses the field pos.
        pos = 1990;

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

        //размещение спрайтового Сундука
        pos = pos + delta;
        // pos now holds 2058, the start of the block's middle row. The x value comes from cell
        // 2059 plus half of Sdvig; the y value is taken from that row with no shift.
        Pcntr.sunduk.transform.position = new Vector3(Pcntr.Xpos_kletka[pos + 1] + Pcntr.Sdvig / 2f, Pcntr.Ypos_kletka[pos], 184);
    }

    /// <summary>
    /// Indices here are y * 17 + x, and every opening loop uses columns 1-15, so columns 0 and 16
    /// are left at the wall code 92.
    /// </summary>
    public void sc01_init_level_19()
    {
        //определение параметров уровня
        Pcntr.num_screens_x = 1;
        Pcntr.num_screens_y = 15;
        Pcntr.num_random_colors = 7;
        // Cells 18 and 19 are row 1, columns 1 and 2; the loop further down clears their tile
        // code.
        Pcntr.start_1 = 18;
        Pcntr.start_2 = 19;
        Pcntr.nachalo_direction = 3;
        //определение глобальных переменных - игровой доски
        //определение игрового поля
        delta = 17;
        // Resets cells 0 to 2804, which is 165 rows of 17 and the same bound later stored in
        // max_index. Any cell not opened below keeps cell code 92 and tile code 60.
        for (i = 0; i <= 2804; i++)
        {
            Pcntr.Buf_Index[i] = 92;
            Pcntr.Buf_Index_plitka[i] = 60;
        }
        // Clears the tile layer only on the two start cells named above.
        for (i = 18; i <= 19; i++)
        {
            Pcntr.Buf_Index_plitka[i] = 0;
        }
        // Opens rows 1-7 across columns 1-15; for example row 1, column 1 gives 1 * 17 + 1 = 18.
        for (y = 1; y <= 7; y++)
            for (x = 1; x <= 15; x++)
            {
                i = y * delta + x;
                Pcntr.Buf_Index[i] = 0;
            }
        // Puts walls back inside the open top area: 127-131 is row 7, columns 8-12; 110-113 is row
        // 6, columns 8-11; 93-95 is row 5, columns 8-10.
        for (i = 127; i <= 131; i++)
        {
            Pcntr.Buf_Index[i] = 92;
        }
        for (i = 110; i <= 113; i++)
        {
            Pcntr.Buf_Index[i] = 92;
        }
        for (i = 93; i <= 95; i++)
        {
            Pcntr.Buf_Index[i] = 92;
        }

        // Builds a vertical wall in column 4, from row 1 (cell 21) to row 5 (cell 89), moving down
        // one row of 17 each step.
        for (i = 21; i <= 89; i += delta)
        {
            Pcntr.Buf_Index[i] = 92;
        }

        Pcntr.Buf_Index[76] = 92;
        Pcntr.Buf_Index[77] = 92;
        Pcntr.Buf_Index[59] = 92;
        // Cells 150 and 151 are row 8, columns 14 and 15. They are the only open cells of row 8
        // and join the top area to the band that starts at row 9.
        Pcntr.Buf_Index[150] = 0;
        Pcntr.Buf_Index[151] = 0;

        // Four three-row open bands follow: rows 9-11, 16-18, 23-25 and 30-32.
        for (y = 9; y <= 11; y++)
            for (x = 1; x <= 15; x++)
            {
                i = y * delta + x;
                Pcntr.Buf_Index[i] = 0;
            }
        for (y = 16; y <= 18; y++)
            for (x = 1; x <= 15; x++)
            {
                i = y * delta + x;
                Pcntr.Buf_Index[i] = 0;
            }
        for (y = 23; y <= 25; y++)
            for (x = 1; x <= 15; x++)
            {
                i = y * delta + x;
                Pcntr.Buf_Index[i] = 0;
            }
        for (y = 30; y <= 32; y++)
            for (x = 1; x <= 15; x++)
            {
                i = y * delta + x;
                Pcntr.Buf_Index[i] = 0;
            }

        // Each triplet is three cells of one row, shifted one column per row, so together they
        // form diagonal links between the bands. Cells 208-210 are row 12, columns 4-6, stepping
        // down to 256-258 in row 15, columns 1-3. Cells 336-386 do the same for rows 19-22 and
        // 443-499 for rows 26-29. Cells 569 and 722 are single cells in column 8 of rows 33 and
        // 42.
        Pcntr.Buf_Index[208] = 0;
        Pcntr.Buf_Index[209] = 0;
        Pcntr.Buf_Index[210] = 0;
        Pcntr.Buf_Index[224] = 0;
        Pcntr.Buf_Index[225] = 0;
        Pcntr.Buf_Index[226] = 0;
        Pcntr.Buf_Index[240] = 0;
        Pcntr.Buf_Index[241] = 0;
        Pcntr.Buf_Index[242] = 0;
        Pcntr.Buf_Index[256] = 0;
        Pcntr.Buf_Index[257] = 0;
        Pcntr.Buf_Index[258] = 0;
        Pcntr.Buf_Index[336] = 0;
        Pcntr.Buf_Index[337] = 0;
        Pcntr.Buf_Index[338] = 0;
        Pcntr.Buf_Index[352] = 0;
        Pcntr.Buf_Index[353] = 0;
        Pcntr.Buf_Index[354] = 0;
        Pcntr.Buf_Index[368] = 0;
        Pcntr.Buf_Index[369] = 0;
        Pcntr.Buf_Index[370] = 0;
        Pcntr.Buf_Index[384] = 0;
        Pcntr.Buf_Index[385] = 0;
        Pcntr.Buf_Index[386] = 0;
        Pcntr.Buf_Index[443] = 0;
        Pcntr.Buf_Index[444] = 0;
        Pcntr.Buf_Index[445] = 0;
        Pcntr.Buf_Index[461] = 0;
        Pcntr.Buf_Index[462] = 0;
        Pcntr.Buf_Index[463] = 0;
        Pcntr.Buf_Index[479] = 0;
        Pcntr.Buf_Index[480] = 0;
        Pcntr.Buf_Index[481] = 0;
        Pcntr.Buf_Index[497] = 0;
        Pcntr.Buf_Index[498] = 0;
        Pcntr.Buf_Index[499] = 0;
        Pcntr.Buf_Index[569] = 0;
        Pcntr.Buf_Index[722] = 0;
        // Rows 34-41 form a diamond centred on column 8. It starts at 585-587 (row 34, columns
        // 7-9), widens each row to the full rows 37 and 38, then narrows back to 704-706 in row
        // 41.
        for (i = 585; i <= 587; i++)
        {
            Pcntr.Buf_Index[i] = 0;
        }
        for (i = 601; i <= 605; i++)
        {
            Pcntr.Buf_Index[i] = 0;
        }
        for (i = 617; i <= 623; i++)
        {
            Pcntr.Buf_Index[i] = 0;
        }
        for (i = 630; i <= 644; i++)
        {
            Pcntr.Buf_Index[i] = 0;
        }
        for (i = 647; i <= 661; i++)
        {
            Pcntr.Buf_Index[i] = 0;
        }
        for (i = 668; i <= 674; i++)
        {
            Pcntr.Buf_Index[i] = 0;
        }
        for (i = 686; i <= 690; i++)
        {
            Pcntr.Buf_Index[i] = 0;
        }
        for (i = 704; i <= 706; i++)
        {
            Pcntr.Buf_Index[i] = 0;
        }
        for (y = 43; y <= 73; y++)
            for (x = 1; x <= 15; x++)
            {
                i = y * delta + x;
                Pcntr.Buf_Index[i] = 0;
            }
        // Walls placed inside the open rows 43-73: 786-789 is row 46, columns 4-7, while 802-814
        // and 818-831 fill most of rows 47 and 48.
        for (i = 786; i <= 789; i++)
        {
            Pcntr.Buf_Index[i] = 92;
        }
        Pcntr.Buf_Index[762] = 92;
        Pcntr.Buf_Index[763] = 92;
        Pcntr.Buf_Index[779] = 92;
        Pcntr.Buf_Index[780] = 92;
        Pcntr.Buf_Index[770] = 92;
        Pcntr.Buf_Index[771] = 92;
        for (i = 802; i <= 814; i++)
        {
            Pcntr.Buf_Index[i] = 92;
        }
        for (i = 818; i <= 831; i++)
        {
            Pcntr.Buf_Index[i] = 92;
        }
        for (i = 876; i <= 878; i++)
        {
            Pcntr.Buf_Index[i] = 92;
        }
        for (i = 885; i <= 887; i++)
        {
            Pcntr.Buf_Index[i] = 92;
        }
        for (i = 923; i <= 926; i++)
        {
            Pcntr.Buf_Index[i] = 92;
        }
        for (i = 930; i <= 932; i++)
        {
            Pcntr.Buf_Index[i] = 92;
        }
        for (i = 971; i <= 973; i++)
        {
            Pcntr.Buf_Index[i] = 92;
        }
        for (i = 978; i <= 980; i++)
        {
            Pcntr.Buf_Index[i] = 92;
        }
        for (i = 1025; i <= 1028; i++)
        {
            Pcntr.Buf_Index[i] = 92;
        }
        for (i = 1033; i <= 1035; i++)
        {
            Pcntr.Buf_Index[i] = 92;
        }
        for (i = 1055; i <= 1057; i++)
        {
            Pcntr.Buf_Index[i] = 92;
        }
        for (i = 1082; i <= 1084; i++)
        {
            Pcntr.Buf_Index[i] = 92;
        }
        for (i = 1093; i <= 1096; i++)
        {
            Pcntr.Buf_Index[i] = 92;
        }
        // Every second cell of row 67 (1140 is column 1, up to column 15) becomes wall, leaving
        // the even columns open; the loop for 1191-1205 does the same in row 70.
        for (i = 1140; i <= 1154; i += 2)
        {
            Pcntr.Buf_Index[i] = 92;
        }
        for (i = 1191; i <= 1205; i += 2)
        {
            Pcntr.Buf_Index[i] = 92;
        }
        // Four diagonals stepping by delta + 1 = 18 (one row down, one column right) form a
        // four-wide band. It runs from row 74, columns 3-6 (cells 1261-1264) to row 83, columns
        // 12-15.
        for (i = 1261; i <= 1423; i += delta + 1)
            Pcntr.Buf_Index[i] = 0;
        for (i = 1262; i <= 1424; i += delta + 1)
            Pcntr.Buf_Index[i] = 0;
        for (i = 1263; i <= 1425; i += delta + 1)
            Pcntr.Buf_Index[i] = 0;
        for (i = 1264; i <= 1426; i += delta + 1)
            Pcntr.Buf_Index[i] = 0;
        // Stepping by delta - 1 = 16 moves one row down and one column left. This band runs from
        // row 84, columns 11-14 (cells 1439-1442) to row 93, columns 2-5, so the path zigzags
        // back.
        for (i = 1439; i <= 1583; i += delta - 1)
            Pcntr.Buf_Index[i] = 0;
        for (i = 1440; i <= 1584; i += delta - 1)
            Pcntr.Buf_Index[i] = 0;
        for (i = 1441; i <= 1585; i += delta - 1)
            Pcntr.Buf_Index[i] = 0;
        for (i = 1442; i <= 1586; i += delta - 1)
            Pcntr.Buf_Index[i] = 0;
        // Rows 94 and 95 are fully open. Rows 96-98 then narrow by one column on each side:
        // columns 2-14, then 3-13, then 4-12.
        for (i = 1599; i <= 1613; i++)
        {
            Pcntr.Buf_Index[i] = 0;
        }
        for (i = 1616; i <= 1630; i++)
        {
            Pcntr.Buf_Index[i] = 0;
        }
        for (i = 1634; i <= 1646; i++)
        {
            Pcntr.Buf_Index[i] = 0;
        }
        for (i = 1652; i <= 1662; i++)
        {
            Pcntr.Buf_Index[i] = 0;
        }
        for (i = 1670; i <= 1678; i++)
        {
            Pcntr.Buf_Index[i] = 0;
        }
        // Opens a block over rows 99-107, columns 5-12.
        for (y = 99; y <= 107; y++)
            for (x = 5; x <= 12; x++)
            {
                i = y * delta + x;
                Pcntr.Buf_Index[i] = 0;
            }
        // Walls inside that block: 1706-1710 is row 100, columns 6-10; 1792-1796 is row 105,
        // columns 7-11. The two stepped loops fill columns 8 and 9 from row 99 down to row 104.
        for (i = 1706; i <= 1710; i++)
        {
            Pcntr.Buf_Index[i] = 92;
        }
        for (i = 1792; i <= 1796; i++)
        {
            Pcntr.Buf_Index[i] = 92;
        }
        for (i = 1691; i <= 1776; i += delta)
        {
            Pcntr.Buf_Index[i] = 92;
        }
        for (i = 1692; i <= 1777; i += delta)
        {
            Pcntr.Buf_Index[i] = 92;
        }
        // Opens a wedge over rows 108-112, from columns 6-12 in row 108 down to columns 9-12 in
        // rows 111 and 112.
        for (i = 1842; i <= 1848; i++)
        {
            Pcntr.Buf_Index[i] = 0;
        }
        for (i = 1860; i <= 1865; i++)
        {
            Pcntr.Buf_Index[i] = 0;
        }
        for (i = 1878; i <= 1882; i++)
        {
            Pcntr.Buf_Index[i] = 0;
        }
        for (i = 1896; i <= 1899; i++)
        {
            Pcntr.Buf_Index[i] = 0;
        }
        for (i = 1913; i <= 1916; i++)
        {
            Pcntr.Buf_Index[i] = 0;
        }
        for (y = 113; y <= 115; y++)
            for (x = 1; x <= 15; x++)
            {
                i = y * delta + x;
                Pcntr.Buf_Index[i] = 0;
            }
        for (y = 118; y <= 120; y++)
            for (x = 1; x <= 15; x++)
            {
                i = y * delta + x;
                Pcntr.Buf_Index[i] = 0;
            }
        for (y = 123; y <= 125; y++)
            for (x = 1; x <= 15; x++)
            {
                i = y * delta + x;
                Pcntr.Buf_Index[i] = 0;
            }
        // Short links between bands: 1976-1978 and 1993-1995 are rows 116-117, columns 4-6;
        // 2068-2070 and 2085-2087 are rows 121-122, columns 11-13.
        for (i = 1976; i <= 1978; i++)
        {
            Pcntr.Buf_Index[i] = 0;
        }
        for (i = 1993; i <= 1995; i++)
        {
            Pcntr.Buf_Index[i] = 0;
        }
        for (i = 2068; i <= 2070; i++)
        {
            Pcntr.Buf_Index[i] = 0;
        }
        for (i = 2085; i <= 2087; i++)
        {
            Pcntr.Buf_Index[i] = 0;
        }
        // Builds three stacked triangles, each narrowing by two columns per row down to a single
        // cell in column 8. The first runs from 2144-2156 (row 126, columns 2-14) to 2252 in row
        // 132. The second runs from 2263-2275 to 2371 in row 139. The third runs from 2382-2394 to
        // 2490 in row 146.
        for (i = 2144; i <= 2156; i++)
        {
            Pcntr.Buf_Index[i] = 0;
        }
        for (i = 2162; i <= 2172; i++)
        {
            Pcntr.Buf_Index[i] = 0;
        }
        for (i = 2180; i <= 2188; i++)
        {
            Pcntr.Buf_Index[i] = 0;
        }
        for (i = 2198; i <= 2204; i++)
        {
            Pcntr.Buf_Index[i] = 0;
        }
        for (i = 2216; i <= 2220; i++)
        {
            Pcntr.Buf_Index[i] = 0;
        }
        for (i = 2234; i <= 2236; i++)
        {
            Pcntr.Buf_Index[i] = 0;
        }
        Pcntr.Buf_Index[2252] = 0;
        Pcntr.Buf_Index[2371] = 0;
        Pcntr.Buf_Index[2490] = 0;
        for (i = 2263; i <= 2275; i++)
        {
            Pcntr.Buf_Index[i] = 0;
        }
        for (i = 2281; i <= 2291; i++)
        {
            Pcntr.Buf_Index[i] = 0;
        }
        for (i = 2299; i <= 2307; i++)
        {
            Pcntr.Buf_Index[i] = 0;
        }
        for (i = 2317; i <= 2323; i++)
        {
            Pcntr.Buf_Index[i] = 0;
        }
        for (i = 2335; i <= 2339; i++)
        {
            Pcntr.Buf_Index[i] = 0;
        }
        for (i = 2353; i <= 2355; i++)
        {
            Pcntr.Buf_Index[i] = 0;
        }
        for (i = 2382; i <= 2394; i++)
        {
            Pcntr.Buf_Index[i] = 0;
        }
        for (i = 2400; i <= 2410; i++)
        {
            Pcntr.Buf_Index[i] = 0;
        }
        for (i = 2418; i <= 2426; i++)
        {
            Pcntr.Buf_Index[i] = 0;
        }
        for (i = 2436; i <= 2442; i++)
        {
            Pcntr.Buf_Index[i] = 0;
        }
        for (i = 2454; i <= 2458; i++)
        {
            Pcntr.Buf_Index[i] = 0;
        }
        for (i = 2472; i <= 2474; i++)
        {
            Pcntr.Buf_Index[i] = 0;
        }

        // Rows 147-163 are fully opened, then walls are added in rows 149-157.
        for (y = 147; y <= 163; y++)
            for (x = 1; x <= 15; x++)
            {
                i = y * delta + x;
                Pcntr.Buf_Index[i] = 0;
            }

        // 2551-2559 is row 150, columns 1-9; 2605-2613 is row 153, columns 4-12; 2660-2666 is row
        // 156, columns 8-14. The single cells that follow extend these walls by one cell.
        for (i = 2551; i <= 2559; i++)
        {
            Pcntr.Buf_Index[i] = 92;
        }
        for (i = 2605; i <= 2613; i++)
        {
            Pcntr.Buf_Index[i] = 92;
        }
        for (i = 2660; i <= 2666; i++)
        {
            Pcntr.Buf_Index[i] = 92;
        }
        Pcntr.Buf_Index[2542] = 92;
        Pcntr.Buf_Index[2568] = 92;
        Pcntr.Buf_Index[2622] = 92;
        Pcntr.Buf_Index[2579] = 92;
        Pcntr.Buf_Index[2596] = 92;
        Pcntr.Buf_Index[2677] = 92;

        // Code 69 is written onto cells that were opened above, so these writes must stay after
        // the clearing loops or the 0 writes would replace them. It covers the first row of each
        // diagonal link, the two column-8 single cells, funnel rows 96-98, the row-116 and row-121
        // links, and the tips of the last two triangles.
        Pcntr.Buf_Index[208] = 69;
        Pcntr.Buf_Index[209] = 69;
        Pcntr.Buf_Index[210] = 69;
        Pcntr.Buf_Index[336] = 69;
        Pcntr.Buf_Index[337] = 69;
        Pcntr.Buf_Index[338] = 69;
        Pcntr.Buf_Index[443] = 69;
        Pcntr.Buf_Index[444] = 69;
        Pcntr.Buf_Index[445] = 69;
        Pcntr.Buf_Index[569] = 69;
        Pcntr.Buf_Index[722] = 69;
        for (i = 1634; i <= 1646; i++)
        {
            Pcntr.Buf_Index[i] = 69;
        }
        for (i = 1652; i <= 1662; i++)
        {
            Pcntr.Buf_Index[i] = 69;
        }
        for (i = 1670; i <= 1678; i++)
        {
            Pcntr.Buf_Index[i] = 69;
        }
        Pcntr.Buf_Index[1976] = 69;
        Pcntr.Buf_Index[1977] = 69;
        Pcntr.Buf_Index[1978] = 69;
        Pcntr.Buf_Index[2068] = 69;
        Pcntr.Buf_Index[2069] = 69;
        Pcntr.Buf_Index[2070] = 69;
        Pcntr.Buf_Index[2371] = 69;
        Pcntr.Buf_Index[2490] = 69;
        // The lowest rows of the first triangle (2216-2220, 2234-2236 and its tip 2252) get code
        // 68 instead.
        for (i = 2216; i <= 2220; i++)
        {
            Pcntr.Buf_Index[i] = 68;
        }
        for (i = 2234; i <= 2236; i++)
        {
            Pcntr.Buf_Index[i] = 68;
        }
        Pcntr.Buf_Index[2252] = 68;

        // When f_match3 is 0, tile codes 61 and 62 are laid in alternating row ranges over the 60
        // set at the start. Only the values 0 and 1 are handled, so any other value runs neither
        // this block nor the next one.
        if (Pcntr.f_match3 == 0)
        {

            for (y = 9; y <= 25; y++)
                for (x = 1; x <= 15; x++)
                {
                    i = y * delta + x;
                    Pcntr.Buf_Index_plitka[i] = 61;
                }
            for (y = 49; y <= 73; y++)
                for (x = 1; x <= 15; x++)
                {
                    i = y * delta + x;
                    Pcntr.Buf_Index_plitka[i] = 62;
                }
            for (y = 83; y <= 95; y++)
                for (x = 1; x <= 15; x++)
                {
                    i = y * delta + x;
                    Pcntr.Buf_Index_plitka[i] = 61;
                }
            for (y = 113; y <= 125; y++)
                for (x = 1; x <= 15; x++)
                {
                    i = y * delta + x;
                    Pcntr.Buf_Index_plitka[i] = 62;
                }
            for (y = 147; y <= 157; y++)
                for (x = 1; x <= 15; x++)
                {
                    i = y * delta + x;
                    Pcntr.Buf_Index_plitka[i] = 61;
                }
        }

        // When f_match3 is 1, extra cells are opened, mostly beside existing openings. Cells
        // 568/570, 2370/2372 and 2489/2491 turn the single column-8 links into three-wide ones.
        // The ends of the walls at 1706, 1710, 1792 and 1796 are also opened.
        if (Pcntr.f_match3 == 1)
        {
            for (i = 146; i <= 149; i++)
            {
                Pcntr.Buf_Index[i] = 0;
            }
            Pcntr.Buf_Index[72] = 0;
            Pcntr.Buf_Index[89] = 0;
            Pcntr.Buf_Index[59] = 0;
            Pcntr.Buf_Index[211] = 0;
            Pcntr.Buf_Index[212] = 0;
            Pcntr.Buf_Index[213] = 0;
            Pcntr.Buf_Index[227] = 0;
            Pcntr.Buf_Index[243] = 0;
            Pcntr.Buf_Index[259] = 0;
            for (i = 324; i <= 329; i++)
            {
                Pcntr.Buf_Index[i] = 0;
            }
            for (i = 332; i <= 335; i++)
            {
                Pcntr.Buf_Index[i] = 0;
            }
            for (i = 377; i <= 383; i++)
            {
                Pcntr.Buf_Index[i] = 0;
            }
            for (i = 446; i <= 448; i++)
            {
                Pcntr.Buf_Index[i] = 0;
            }
            for (i = 500; i <= 503; i++)
            {
                Pcntr.Buf_Index[i] = 0;
            }
            Pcntr.Buf_Index[568] = 0;
            Pcntr.Buf_Index[570] = 0;
            Pcntr.Buf_Index[721] = 0;
            Pcntr.Buf_Index[723] = 0;
            Pcntr.Buf_Index[770] = 0;
            Pcntr.Buf_Index[771] = 0;
            Pcntr.Buf_Index[788] = 0;
            Pcntr.Buf_Index[789] = 0;
            Pcntr.Buf_Index[801] = 0;
            Pcntr.Buf_Index[802] = 0;
            Pcntr.Buf_Index[818] = 0;
            Pcntr.Buf_Index[819] = 0;
            Pcntr.Buf_Index[923] = 0;
            Pcntr.Buf_Index[926] = 0;
            Pcntr.Buf_Index[978] = 0;
            Pcntr.Buf_Index[1146] = 0;
            Pcntr.Buf_Index[1193] = 0;
            Pcntr.Buf_Index[1201] = 0;
            // The diagonal starting at 1260 sits left of the four-wide band, and the one starting
            // at 1459 (row 85, column 14) sits right of the returning band, so both zigzag bands
            // become five cells wide.
            for (i = 1260; i <= 1422; i += delta + 1)
                Pcntr.Buf_Index[i] = 0;
            for (i = 1459; i <= 1587; i += delta - 1)
                Pcntr.Buf_Index[i] = 0;
            // Cells 1679-1764 open column 13 from row 98 to row 103, and 1755-1823 open column 4
            // from row 103 to row 107, beside the narrowed block.
            for (i = 1679; i <= 1764; i += delta)
                Pcntr.Buf_Index[i] = 0;
            for (i = 1755; i <= 1823; i += delta)
                Pcntr.Buf_Index[i] = 0;
            for (i = 1979; i <= 1983; i++)
            {
                Pcntr.Buf_Index[i] = 0;
            }
            for (i = 2063; i <= 2067; i++)
            {
                Pcntr.Buf_Index[i] = 0;
            }
            Pcntr.Buf_Index[1706] = 0;
            Pcntr.Buf_Index[1710] = 0;
            Pcntr.Buf_Index[1792] = 0;
            Pcntr.Buf_Index[1796] = 0;
            Pcntr.Buf_Index[2370] = 0;
            Pcntr.Buf_Index[2372] = 0;
            Pcntr.Buf_Index[2489] = 0;
            Pcntr.Buf_Index[2491] = 0;
            Pcntr.Buf_Index[2542] = 0;
            Pcntr.Buf_Index[2579] = 0;
            Pcntr.Buf_Index[2596] = 0;
            Pcntr.Buf_Index[2611] = 0;
            Pcntr.Buf_Index[2612] = 0;
            Pcntr.Buf_Index[2613] = 0;
            Pcntr.Buf_Index[2660] = 0;
            Pcntr.Buf_Index[2661] = 0;
            Pcntr.Buf_Index[2677] = 0;

            Pcntr.Buf_Index[1421] = 0;
            Pcntr.Buf_Index[1438] = 0;
            Pcntr.Buf_Index[478] = 0;
            Pcntr.Buf_Index[495] = 0;
            Pcntr.Buf_Index[496] = 0;
        }

        // This runs after both branches, so rows 160-163 end with tile code 0 whatever f_match3
        // is.
        for (y = 160; y <= 163; y++)
            for (x = 1; x <= 15; x++)
            {
                i = y * delta + x;
                Pcntr.Buf_Index_plitka[i] = 0;
            }

        // Five mas_atribut objects are moved to fixed world positions at z 182; no other entries
        // are touched here.
        Pcntr.mas_atribut[21].transform.position = new Vector3(0.45f, -1.09f, 182);
        Pcntr.mas_atribut[3].transform.position = new Vector3(0.41f, -6.06f, 182);
        Pcntr.mas_atribut[82].transform.position = new Vector3(3.29f, -18.38f, 182);
        Pcntr.mas_atribut[56].transform.position = new Vector3(-2.21f, -47.49f, 182);
        Pcntr.mas_atribut[70].transform.position = new Vector3(3.24f, -80.06f, 182);

        // Entries 1-155 get direction 3, the same value as nachalo_direction. Index 0 is not
        // written, and 155 matches max_sub_level.
        for (i = 1; i <= 155; i++)
        {
            camera_direction[i] = 3;
        }

        Pcntr.max_sub_level = 155;

        // Here the chest gets a fixed world position at z 170 instead of one computed from a cell,
        // as the flower routine does.
        Pcntr.sunduk.transform.position = new Vector3(30.48f, -5.22f, 170);

        Pcntr.index_trava_1 = 137;
        Pcntr.index_trava_2 = 138;

        // 2804 is the last index written by the reset loop at the start of this method.
        Pcntr.max_index = 2804;
    }
}
