/*
 * Sets up level 21's ten flowers and a chest on a board stored as a flat cell array, where moving
 * down one row adds delta. For each flower it marks a 2x2 block of Buf_Index with 93, moves the
 * flower object onto that block and records the block's surrounding cells, top-left cell and a
 * per-flower time value in Pcntr. It then marks a 3x4 block for the chest and places it. pos, pos1
 * to pos10 and delta are class fields, so pos keeps the chest's middle-row cell afterwards.
 */
using UnityEngine;

public partial class sc01_init_class : MonoBehaviour
{
    public void sc01_init_cvetok_21()
    {
        pos1 = 830;
        pos2 = 1791;
        pos3 = 507;
        pos4 = 57;
        pos5 = 1288;
        pos6 = 1332;
        pos7 = 1816;
        pos8 = 2921;
        pos9 = 3608;
        pos10 = 2266;
        delta = 68; // смещение по вертикали в массиве

        // a runs from 1 to 10, so a - 1 indexes the flower arrays from 0 to 9.
        for (int a = 1; a <= 10; a++)
        {
            switch (a)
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
            // The four cells pos, pos + 1 and the same two cells one row down form the flower's
            // 2x2 block.
            Pcntr.Buf_Index[pos] = 93;
            Pcntr.Buf_Index[pos + 1] = 93;
            Pcntr.Buf_Index[pos + delta] = 93;
            Pcntr.Buf_Index[pos + delta + 1] = 93;

            // Offsetting the block's top-left cell by half of Sdvig to the right and downward
            // places the flower off that cell's position, at depth 184.
            Pcntr.mas_cvetok_pole[a - 1]. transform. position = new Vector3(Pcntr.Xpos_kletka [pos] + Pcntr.Sdvig / 2f, Pcntr.Ypos_kletka [pos] - Pcntr.Sdvig / 2f, 184f);

            // These twelve entries are the ring of cells around the 2x2 block, clockwise from the
            // left side; for pos 830 they are 829, 761, 762, 763, 764, 832, 900, 968, 967, 965,
            // 966 and 897.
            Pcntr.buf_cvetok_board[a - 1, 0] = pos - 1;
            Pcntr.buf_cvetok_board[a - 1, 1] = pos - 1 - delta;
            Pcntr.buf_cvetok_board[a - 1, 2] = pos - delta;
            Pcntr.buf_cvetok_board[a - 1, 3] = pos - delta + 1;
            Pcntr.buf_cvetok_board[a - 1, 4] = pos - delta + 2;
            Pcntr.buf_cvetok_board[a - 1, 5] = pos + 2;
            Pcntr.buf_cvetok_board[a - 1, 6] = pos + 2 + delta;
            Pcntr.buf_cvetok_board[a - 1, 7] = pos + 2 + 2 * delta;
            Pcntr.buf_cvetok_board[a - 1, 8] = pos + 1 + 2 * delta;
            Pcntr.buf_cvetok_board[a - 1, 9] = pos - 1 + 2 * delta;
            Pcntr.buf_cvetok_board[a - 1, 10] = pos + 2 * delta;
            Pcntr.buf_cvetok_board[a - 1, 11] = pos - 1 + delta;
        }

        // Each flower's top-left cell is stored in the same order as the flower objects.
        Pcntr.buf_cvetok_place[0] = pos1; Pcntr.buf_cvetok_place[1] = pos2; Pcntr.buf_cvetok_place[2] = pos3; Pcntr.buf_cvetok_place[3] = pos4; Pcntr.buf_cvetok_place[4] = pos5;
        Pcntr.buf_cvetok_place[5] = pos6; Pcntr.buf_cvetok_place[6] = pos7; Pcntr.buf_cvetok_place[7] = pos8; Pcntr.buf_cvetok_place[8] = pos9; Pcntr.buf_cvetok_place[9] = pos10;

        // In game mode 0 every time value is zeroed; otherwise f_match3 chooses between two fixed
        // sets.
        if (ManagerGlobaLFunc.PStrCurThrowScenes.game_mode == 0) for (int a = 0; a <= 9; a++) Pcntr.buf_cvetok_time[a] = 0;
        else
        {
            if (Pcntr.f_match3 == 0)
            {
                Pcntr.buf_cvetok_time[0] = 40; Pcntr.buf_cvetok_time[1] = 50; Pcntr.buf_cvetok_time[2] = 40; Pcntr.buf_cvetok_time[3] = 50; Pcntr.buf_cvetok_time[4] = 40;
                Pcntr.buf_cvetok_time[5] = 30; Pcntr.buf_cvetok_time[6] = 40; Pcntr.buf_cvetok_time[7] = 45; Pcntr.buf_cvetok_time[8] = 40; Pcntr.buf_cvetok_time[9] = 40;
            }
            else
            {
                Pcntr.buf_cvetok_time[0] = 80; Pcntr.buf_cvetok_time[1] = 95; Pcntr.buf_cvetok_time[2] = 80; Pcntr.buf_cvetok_time[3] = 95; Pcntr.buf_cvetok_time[4] = 70;
                Pcntr.buf_cvetok_time[5] = 50; Pcntr.buf_cvetok_time[6] = 80; Pcntr.buf_cvetok_time[7] = 95; Pcntr.buf_cvetok_time[8] = 80; Pcntr.buf_cvetok_time[9] = 70;
            }
        }

        // The chest's block is three rows of four cells starting at cell 2766.
        pos = 2766;

        Pcntr.Buf_Index[pos] = 93;
        Pcntr.Buf_Index[pos + 1] = 93;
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
        // Moving pos down one row to cell 2834 puts the chest on the block's middle row, at half
        // of Sdvig right of its second column.
        pos = pos + delta;
        Pcntr.sunduk.transform.position = new Vector3(Pcntr.Xpos_kletka[pos + 1] + Pcntr.Sdvig / 2f, Pcntr.Ypos_kletka[pos], 184f);
    }
}
