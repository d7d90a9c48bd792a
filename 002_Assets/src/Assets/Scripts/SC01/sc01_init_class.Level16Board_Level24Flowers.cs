/*
 * Fills Pcntr's shared match-3 buffers for two levels. sc01_init_level_16 builds level 16's whole
 * board on rows that are delta = 68 cells wide, where cell (x, y) is y * 68 + x.
 * sc01_init_cvetok_24 places level 24's ten 2x2 flowers, lists the ring of cells round each one,
 * sets their timers and places the chest block. Both use the class fields delta and pos as
 * scratch, and level 16 also uses i, x and y, so those fields keep the last values written. The
 * f_match3 flag changes level 16's obstacles and tiles and level 24's timers; game_mode 0 sets
 * every timer to zero.
 */
using UnityEngine;

// Level 16's board (its flowers are in sc01_init_cvetok_16) and level 24's flowers (its board is in sc01_init_level_24).
public partial class sc01_init_class : MonoBehaviour
{
	public void sc01_init_level_16()
	{
		// The buffers here hold 3740 cells (0 to 3739, the bound stored in max_index at the end),
		// read as 55 rows of 68 columns.
		Pcntr.num_screens_x = 4;
		Pcntr.num_screens_y = 5;
		Pcntr.num_random_colors = 7;
		Pcntr.start_1 = 69;
		Pcntr.start_2 = 70;
		Pcntr.nachalo_direction = 2;
		delta = 68;

		// Every cell starts as 92 with tile 60, and the later loops only carve or add cells on top
		// of that, so the clearing loop must run before the obstacle loops.
		for (i = 0; i <= 3739; i++)
		{
			Pcntr.Buf_Index[i] = 92;
			Pcntr.Buf_Index_plitka[i] = 60;
		}
		for (i = 69; i <= 70; i++) Pcntr.Buf_Index_plitka[i] = 0;

		//five bands, one screen high each, joined at alternate ends
		for (y = 1; y <= 53; y++)
		for (x = 1; x <= 66; x++)
		{
			// Clearing rows 1 to 53 and columns 1 to 66 leaves a one-cell frame of 92 round the
			// edge: rows 0 and 54, columns 0 and 67.
			i = y * delta + x;
			Pcntr.Buf_Index[i] = 0;
		}
		// Each run is a wall row between bands with an opening: 681..735 is row 10, columns 1 to
		// 55 (681 = 10 * 68 + 1), open at columns 56 to 66; 2941..2990 is row 43, columns 17 to
		// 66, open on the left; 1450..1492 is row 21, columns 22 to 64, open at both ends.
		for (i = 681; i <= 735; i++) Pcntr.Buf_Index[i] = 92;
		for (i = 1450; i <= 1492; i++) Pcntr.Buf_Index[i] = 92;
		for (i = 2177; i <= 2231; i++) Pcntr.Buf_Index[i] = 92;
		for (i = 2941; i <= 2990; i++) Pcntr.Buf_Index[i] = 92;

		//band 1: posts
		for (y = 1; y <= 4; y++)
		{
			Pcntr.Buf_Index[y * delta + 6] = 92;
			Pcntr.Buf_Index[y * delta + 26] = 92;
			Pcntr.Buf_Index[y * delta + 46] = 92;
		}
		for (y = 6; y <= 9; y++)
		{
			Pcntr.Buf_Index[y * delta + 16] = 92;
			Pcntr.Buf_Index[y * delta + 36] = 92;
			Pcntr.Buf_Index[y * delta + 56] = 92;
		}
		//band 2: stones
		for (y = 14; y <= 16; y++)
		for (x = 0; x <= 2; x++)
		{
			Pcntr.Buf_Index[y * delta + 10 + x] = 92;
			Pcntr.Buf_Index[y * delta + 24 + x] = 92;
			Pcntr.Buf_Index[y * delta + 40 + x] = 92;
			Pcntr.Buf_Index[(y + 4) * delta + 17 + x] = 92;
			Pcntr.Buf_Index[(y + 4) * delta + 45 + x] = 92;
		}
		//band 3: stairs
		for (i = 1660; i <= 2074; i = i + delta + 1) Pcntr.Buf_Index[i] = 92;
		for (i = 1680; i <= 2082; i = i + delta - 1) Pcntr.Buf_Index[i] = 92;
		//band 4: terraces
		for (i = 2521; i <= 2531; i++) Pcntr.Buf_Index[i] = 92;
		for (i = 2676; i <= 2692; i++) Pcntr.Buf_Index[i] = 92;
		for (i = 2492; i <= 2502; i++) Pcntr.Buf_Index[i] = 92;
		//band 5: posts
		for (y = 47; y <= 50; y++)
		{
			Pcntr.Buf_Index[y * delta + 20] = 92;
			Pcntr.Buf_Index[y * delta + 40] = 92;
			Pcntr.Buf_Index[(y - 2) * delta + 60] = 92;
		}

		//marsh
		Pcntr.Buf_Index[351] = 69;
		Pcntr.Buf_Index[352] = 69;
		Pcntr.Buf_Index[419] = 69;
		Pcntr.Buf_Index[420] = 69;
		// Each pair of loops writes a 2x2 block: stepping by delta from 1823 to 1891 covers rows
		// 26 and 27 at column 55, and the next loop adds column 56. Cells 351, 352, 419 and 420
		// above form the same shape at rows 5 and 6, columns 11 and 12.
		for (i = 1823; i <= 1891; i = i + delta) Pcntr.Buf_Index[i] = 69;
		for (i = 1824; i <= 1892; i = i + delta) Pcntr.Buf_Index[i] = 69;
		for (i = 2750; i <= 2818; i = i + delta) Pcntr.Buf_Index[i] = 69;
		for (i = 2751; i <= 2819; i = i + delta) Pcntr.Buf_Index[i] = 69;
		for (i = 3290; i <= 3358; i = i + delta) Pcntr.Buf_Index[i] = 69;
		for (i = 3291; i <= 3359; i = i + delta) Pcntr.Buf_Index[i] = 69;

		if (Pcntr.f_match3 == 0)
		{
			for (y = 1; y <= 9; y++)
			for (x = 44; x <= 54; x++)
			{
				i = y * delta + x;
				Pcntr.Buf_Index_plitka[i] = 61;
			}
			for (y = 12; y <= 20; y++)
			for (x = 34; x <= 48; x++)
			{
				i = y * delta + x;
				Pcntr.Buf_Index_plitka[i] = 62;
			}
			for (y = 33; y <= 42; y++)
			for (x = 44; x <= 60; x++)
			{
				i = y * delta + x;
				Pcntr.Buf_Index_plitka[i] = 61;
			}
			for (y = 44; y <= 53; y++)
			for (x = 1; x <= 8; x++)
			{
				i = y * delta + x;
				Pcntr.Buf_Index_plitka[i] = 61;
			}
		}

		if (Pcntr.f_match3 == 1)
		{
			// With f_match3 at 1, one cell in each of thirteen obstacles goes back to 0. For
			// example, 210 = 3 * 68 + 6 is part of the first band-1 post, 1867 = 1660 + 3 * 69
			// lies on the first stair diagonal, and 3352 = 49 * 68 + 20 is part of a band-5 post.
			Pcntr.Buf_Index[210] = 0;
			Pcntr.Buf_Index[230] = 0;
			Pcntr.Buf_Index[250] = 0;
			Pcntr.Buf_Index[560] = 0;
			Pcntr.Buf_Index[580] = 0;
			Pcntr.Buf_Index[963] = 0;
			Pcntr.Buf_Index[977] = 0;
			Pcntr.Buf_Index[993] = 0;
			Pcntr.Buf_Index[1867] = 0;
			Pcntr.Buf_Index[1881] = 0;
			Pcntr.Buf_Index[2684] = 0;
			Pcntr.Buf_Index[3352] = 0;
			Pcntr.Buf_Index[3372] = 0;
		}

		Pcntr.mas_atribut[39].transform.position = new Vector3(6.9f, -3.54f, 182);
		Pcntr.mas_atribut[69].transform.position = new Vector3(27.3f, -3.54f, 182);
		Pcntr.mas_atribut[27].transform.position = new Vector3(22.5f, -10.14f, 182);
		Pcntr.mas_atribut[83].transform.position = new Vector3(8.7f, -16.74f, 182);
		Pcntr.mas_atribut[49].transform.position = new Vector3(30.0f, -23.34f, 182);

		// camera_direction has one entry for each sub-level from 1 to 300. Runs of 51 (52 for the
		// first run) alternate with runs of 11, and 52 + 4 * 11 + 4 * 51 = 300, which matches
		// max_sub_level.
		for (i = 1; i <= 52; i++) camera_direction[i] = 2;
		for (i = 53; i <= 63; i++) camera_direction[i] = 3;
		for (i = 64; i <= 114; i++) camera_direction[i] = 4;
		for (i = 115; i <= 125; i++) camera_direction[i] = 3;
		for (i = 126; i <= 176; i++) camera_direction[i] = 2;
		for (i = 177; i <= 187; i++) camera_direction[i] = 3;
		for (i = 188; i <= 238; i++) camera_direction[i] = 4;
		for (i = 239; i <= 249; i++) camera_direction[i] = 3;
		for (i = 250; i <= 300; i++) camera_direction[i] = 2;
		Pcntr.max_sub_level = 300;

		Pcntr.sunduk.transform.position = new Vector3(6.9f, -11.34f, 170);
		// 137 and 138 are row 2, columns 1 and 2, directly below the start cells 69 and 70.
		Pcntr.index_trava_1 = 137;
		Pcntr.index_trava_2 = 138;
		Pcntr.max_index = 3739;
	}

	public void sc01_init_cvetok_24()
	{
		// Each anchor is the top-left cell of a flower's 2x2 block; pos1 = 285 is row 4, column 13
		// (4 * 68 + 13).
		pos1 = 285;
		pos2 = 192;
		pos3 = 874;
		pos4 = 891;
		pos5 = 1940;
		pos6 = 1962;
		pos7 = 2510;
		pos8 = 2660;
		pos9 = 3142;
		pos10 = 3310;
		delta = 68;

		for (int n = 1; n <= 10; n++)
		{
			switch (n)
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

			Pcntr.Buf_Index[pos] = 93;
			Pcntr.Buf_Index[pos + 1] = 93;
			Pcntr.Buf_Index[pos + delta] = 93;
			Pcntr.Buf_Index[pos + delta + 1] = 93;
			// The flower sits half an Sdvig right of the anchor cell's coordinates and half an
			// Sdvig below them, at z 184.
			Pcntr.mas_cvetok_pole[n - 1].transform.position = new Vector3(Pcntr.Xpos_kletka[pos] + Pcntr.Sdvig / 2, Pcntr.Ypos_kletka[pos] - Pcntr.Sdvig / 2, 184);

			// These are the twelve cells round the 2x2 block, corners included. For 285, in slot
			// order, they are 284, 216, 217, 218, 219, 287, 355, 423, 422, 420, 421 and 352.
			Pcntr.buf_cvetok_board[n - 1, 0] = pos - 1;
			Pcntr.buf_cvetok_board[n - 1, 1] = pos - 1 - delta;
			Pcntr.buf_cvetok_board[n - 1, 2] = pos - delta;
			Pcntr.buf_cvetok_board[n - 1, 3] = pos - delta + 1;
			Pcntr.buf_cvetok_board[n - 1, 4] = pos - delta + 2;
			Pcntr.buf_cvetok_board[n - 1, 5] = pos + 2;
			Pcntr.buf_cvetok_board[n - 1, 6] = pos + 2 + delta;
			Pcntr.buf_cvetok_board[n - 1, 7] = pos + 2 + 2 * delta;
			Pcntr.buf_cvetok_board[n - 1, 8] = pos + 1 + 2 * delta;
			Pcntr.buf_cvetok_board[n - 1, 9] = pos - 1 + 2 * delta;
			Pcntr.buf_cvetok_board[n - 1, 10] = pos + 2 * delta;
			Pcntr.buf_cvetok_board[n - 1, 11] = pos - 1 + delta;
		}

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

		// game_mode is checked first, so in mode 0 f_match3 has no effect and every timer is 0.
		// Otherwise, f_match3 1 gives each flower a longer time, 60 to 95 instead of 30 to 50.
		if (ManagerGlobaLFunc.PStrCurThrowScenes.game_mode == 0)
		{
			for (int n = 0; n <= 9; n++) Pcntr.buf_cvetok_time[n] = 0;
		}
		else if (Pcntr.f_match3 == 0)
		{
			Pcntr.buf_cvetok_time[0] = 30;
			Pcntr.buf_cvetok_time[1] = 40;
			Pcntr.buf_cvetok_time[2] = 40;
			Pcntr.buf_cvetok_time[3] = 30;
			Pcntr.buf_cvetok_time[4] = 40;
			Pcntr.buf_cvetok_time[5] = 50;
			Pcntr.buf_cvetok_time[6] = 40;
			Pcntr.buf_cvetok_time[7] = 40;
			Pcntr.buf_cvetok_time[8] = 30;
			Pcntr.buf_cvetok_time[9] = 50;
		}
		else
		{
			Pcntr.buf_cvetok_time[0] = 60;
			Pcntr.buf_cvetok_time[1] = 80;
			Pcntr.buf_cvetok_time[2] = 80;
			Pcntr.buf_cvetok_time[3] = 60;
			Pcntr.buf_cvetok_time[4] = 80;
			Pcntr.buf_cvetok_time[5] = 95;
			Pcntr.buf_cvetok_time[6] = 80;
			Pcntr.buf_cvetok_time[7] = 80;
			Pcntr.buf_cvetok_time[8] = 60;
			Pcntr.buf_cvetok_time[9] = 95;
		}

		// The chest takes a block 4 cells wide and 3 high starting at 3460: row 50, columns 60 to
		// 63, down to row 52.
		pos = 3460;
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
		// Moving pos down one row, then using cell pos + 1 plus half an Sdvig, puts the chest on
		// the block's middle row, between its two middle columns.
		pos = pos + delta;
		Pcntr.sunduk.transform.position = new Vector3(Pcntr.Xpos_kletka[pos + 1] + Pcntr.Sdvig / 2, Pcntr.Ypos_kletka[pos], 184);
	}
}
