/*
 * Lays out one level's board by stamping the value 93 into cells of Pcntr.Buf_Index, which the
 * rest of the class reads through the shared Pcntr object. Each of ten start cells gets a 2x2
 * block, a placed mas_cvetok_pole object, a ring of twelve neighbour cells and a timer. After
 * that, one 4x3 block is marked and the sunduk object is placed at its centre. Cell indices step
 * by 1 along a row and by delta (51) to the next row.
 */
using UnityEngine;

public partial class sc01_init_class : MonoBehaviour
{
    public void sc01_init_cvetok_22()
    {
        pos1 = 470;
        pos2 = 556;
        pos3 = 650;
        pos4 = 943;
        pos5 = 818;
        pos6 = 1488;
        pos7 = 1312;
        pos8 = 2390;
        pos9 = 2879;
        pos10 = 2298;

        //ПЕРВИЧНОЕ ЗАПОЛНЕНИЕ ЯЩИКОВ КОРОБКОЙ

        delta = 51;

        // The switch only maps i1 to pos1..pos10, so slot i1 - 1 in every per-object array belongs
        // to pos(i1).
        for (var i1 = 1; i1 <= 10; i1++)
        {
            switch (i1)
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

            // Marks the 2x2 block whose top-left cell is pos: pos, pos + 1 and the same two cells
            // one row on.
            Pcntr.Buf_Index[pos] = 93;
            Pcntr.Buf_Index[pos + 1] = 93;

            Pcntr.Buf_Index[pos + delta] = 93;
            Pcntr.Buf_Index[pos + delta + 1] = 93;


            // Adding and subtracting half of Sdvig moves the object from the top-left cell's
            // coordinates to the centre of the 2x2 block.
            Pcntr.mas_cvetok_pole[i1 - 1].transform.position =
                new Vector3(Pcntr.Xpos_kletka[pos] + Pcntr.Sdvig / 2, Pcntr.Ypos_kletka[pos] - Pcntr.Sdvig / 2, 184.0f);

            // Stores the twelve cells that ring the 2x2 block. For pos1 = 470 the block is 470,
            // 471, 521, 522 and the ring is 469, 418, 419, 420, 421, 472, 523, 574, 573, 571, 572,
            // 520. Slots 9 and 10 are not in walking order around the block.
            Pcntr.buf_cvetok_board[i1 - 1, 0] = pos - 1;
            Pcntr.buf_cvetok_board[i1 - 1, 1] = pos - 1 - delta;
            Pcntr.buf_cvetok_board[i1 - 1, 2] = pos - delta;
            Pcntr.buf_cvetok_board[i1 - 1, 3] = pos - delta + 1;
            Pcntr.buf_cvetok_board[i1 - 1, 4] = pos - delta + 2;
            Pcntr.buf_cvetok_board[i1 - 1, 5] = pos + 2;
            Pcntr.buf_cvetok_board[i1 - 1, 6] = pos + 2 + delta;
            Pcntr.buf_cvetok_board[i1 - 1, 7] = pos + 2 + 2 * delta;
            Pcntr.buf_cvetok_board[i1 - 1, 8] = pos + 1 + 2 * delta;
            Pcntr.buf_cvetok_board[i1 - 1, 9] = pos - 1 + 2 * delta;
            Pcntr.buf_cvetok_board[i1 - 1, 10] = pos + 2 * delta;
            Pcntr.buf_cvetok_board[i1 - 1, 11] = pos - 1 + delta;
        }




        // Runs after the loop, so buf_cvetok_place[k] holds the top-left cell of the object in
        // slot k.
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


        // Timers are zero in game_mode 0. Otherwise one of two fixed sets is used, chosen by
        // f_match3.
        if (ManagerGlobaLFunc.PStrCurThrowScenes.game_mode == 0)
        {
            for (var i1 = 0; i1 <= 9; i1++)
                Pcntr.buf_cvetok_time[i1] = 0;
        }
        else if (Pcntr.f_match3 == 0)
        {


            Pcntr.buf_cvetok_time[0] = 30;
            Pcntr.buf_cvetok_time[1] = 30;
            Pcntr.buf_cvetok_time[2] = 50;
            Pcntr.buf_cvetok_time[3] = 50;
            Pcntr.buf_cvetok_time[4] = 40;
            Pcntr.buf_cvetok_time[5] = 40;
            Pcntr.buf_cvetok_time[6] = 40;
            Pcntr.buf_cvetok_time[7] = 40;
            Pcntr.buf_cvetok_time[8] = 40;
            Pcntr.buf_cvetok_time[9] = 40;
        }
        else
        {
            Pcntr.buf_cvetok_time[0] = 50;
            Pcntr.buf_cvetok_time[1] = 55;
            Pcntr.buf_cvetok_time[2] = 95;
            Pcntr.buf_cvetok_time[3] = 95;
            Pcntr.buf_cvetok_time[4] = 80;
            Pcntr.buf_cvetok_time[5] = 70;
            Pcntr.buf_cvetok_time[6] = 70;
            Pcntr.buf_cvetok_time[7] = 80;
            Pcntr.buf_cvetok_time[8] = 70;
            Pcntr.buf_cvetok_time[9] = 70;
        }


        // Marks a block four cells wide and three rows tall, starting at 2069.
        pos = 2069;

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

        // Moves pos to the middle row, so pos becomes 2120. The X of cell 2121 plus half of Sdvig
        // falls between the block's second and third columns, which centres sunduk on the block.
        pos = pos + delta;

        Pcntr.sunduk.transform.position =
            new Vector3(Pcntr.Xpos_kletka[pos + 1] + Pcntr.Sdvig / 2, Pcntr.Ypos_kletka[pos], 184);
    }

}
