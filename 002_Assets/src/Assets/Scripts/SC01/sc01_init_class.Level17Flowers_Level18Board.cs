/*
 * Sets up the level data for two levels on grids kept in Pcntr. The level-17 method stamps ten 2x2
 * flower blocks and one 3x4 chest block into Pcntr.Buf_Index with code 93. It also places their
 * scene objects, records the twelve cells bordering each flower, and picks per-flower timer values
 * from game_mode and f_match3. The level-18 method fills a grid 68 cells wide with 92, then opens
 * cells (0) and places 69 cells through a long ordered series of rectangle, row, column and
 * diagonal writes. Later writes override earlier ones, and it also paints the Buf_Index_plitka
 * layer and fills camera_direction. Both methods share the instance fields pos, delta, i, x and y;
 * each sets them before use and leaves them holding their last values.
 */
using UnityEngine;

public partial class sc01_init_class : MonoBehaviour
{
	/// <summary>
	/// Lays out level 17 on a grid whose row stride is 51: ten 2x2 flower blocks, their neighbour
	/// lists and timers, then a 3x4 chest block.
	/// </summary>
	public void sc01_init_cvetok_17()
	{
		this.pos1 = 475;
		this.pos2 = 501;
		this.pos3 = 645;
		this.pos4 = 987;
		this.pos5 = 919;
		this.pos6 = 1287;
		this.pos7 = 2103;
		this.pos8 = 1918;
		this.pos9 = 2635;
		this.pos10 = 3135;
		// Row stride for this level: pos + delta is the cell directly below pos. For example, 475
		// + 51 = 526.
		this.delta = 51;
		// Takes each of the ten top-left cells in turn; the default branch covers i = 10.
		for (int i = 1; i <= 10; i++)
		{
			switch (i)
			{
			case 1:
				this.pos = this.pos1;
				break;
			case 2:
				this.pos = this.pos2;
				break;
			case 3:
				this.pos = this.pos3;
				break;
			case 4:
				this.pos = this.pos4;
				break;
			case 5:
				this.pos = this.pos5;
				break;
			case 6:
				this.pos = this.pos6;
				break;
			case 7:
				this.pos = this.pos7;
				break;
			case 8:
				this.pos = this.pos8;
				break;
			case 9:
				this.pos = this.pos9;
				break;
			default:
				this.pos = this.pos10;
				break;
			}
			// Marks the 2x2 block. For pos1 = 475 these are cells 475, 476, 526 and 527.
			this.Pcntr.Buf_Index[this.pos] = 93;
			this.Pcntr.Buf_Index[this.pos + 1] = 93;
			this.Pcntr.Buf_Index[this.pos + this.delta] = 93;
			this.Pcntr.Buf_Index[this.pos + this.delta + 1] = 93;
			// X gets +Sdvig/2 and Y gets -Sdvig/2 from the top-left cell's coordinates, shifting
			// the object toward the block's other three cells.
			this.Pcntr.mas_cvetok_pole[i - 1].transform.position = new Vector3(this.Pcntr.Xpos_kletka[this.pos] + this.Pcntr.Sdvig / 2f, this.Pcntr.Ypos_kletka[this.pos] - this.Pcntr.Sdvig / 2f, 184f);
			// The twelve entries are the one-cell ring around the 2x2 block: four diagonal corners
			// and two cells on each side. For 475 they are 474, 423, 424, 425, 426, 477, 528, 579,
			// 578, 576, 577, 525. Entries 8 to 10 on the row below go right, far left, then
			// middle, so the order is not a plain clockwise walk.
			this.Pcntr.buf_cvetok_board[i - 1, 0] = this.pos - 1;
			this.Pcntr.buf_cvetok_board[i - 1, 1] = this.pos - 1 - this.delta;
			this.Pcntr.buf_cvetok_board[i - 1, 2] = this.pos - this.delta;
			this.Pcntr.buf_cvetok_board[i - 1, 3] = this.pos - this.delta + 1;
			this.Pcntr.buf_cvetok_board[i - 1, 4] = this.pos - this.delta + 2;
			this.Pcntr.buf_cvetok_board[i - 1, 5] = this.pos + 2;
			this.Pcntr.buf_cvetok_board[i - 1, 6] = this.pos + 2 + this.delta;
			this.Pcntr.buf_cvetok_board[i - 1, 7] = this.pos + 2 + 2 * this.delta;
			this.Pcntr.buf_cvetok_board[i - 1, 8] = this.pos + 1 + 2 * this.delta;
			this.Pcntr.buf_cvetok_board[i - 1, 9] = this.pos - 1 + 2 * this.delta;
			this.Pcntr.buf_cvetok_board[i - 1, 10] = this.pos + 2 * this.delta;
			this.Pcntr.buf_cvetok_board[i - 1, 11] = this.pos - 1 + this.delta;
		}
		// Keeps each flower's top-left cell in the same slot order as mas_cvetok_pole and the rows
		// of buf_cvetok_board.
		this.Pcntr.buf_cvetok_place[0] = this.pos1;
		this.Pcntr.buf_cvetok_place[1] = this.pos2;
		this.Pcntr.buf_cvetok_place[2] = this.pos3;
		this.Pcntr.buf_cvetok_place[3] = this.pos4;
		this.Pcntr.buf_cvetok_place[4] = this.pos5;
		this.Pcntr.buf_cvetok_place[5] = this.pos6;
		this.Pcntr.buf_cvetok_place[6] = this.pos7;
		this.Pcntr.buf_cvetok_place[7] = this.pos8;
		this.Pcntr.buf_cvetok_place[8] = this.pos9;
		this.Pcntr.buf_cvetok_place[9] = this.pos10;
		// game_mode 0 sets every timer to 0. Otherwise f_match3 picks one of two tables, and the
		// f_match3 != 0 table is larger for every flower (110 against 210 for the first).
		if (ManagerGlobaLFunc.PStrCurThrowScenes.game_mode == 0)
		{
			for (int i = 0; i <= 9; i++)
			{
				this.Pcntr.buf_cvetok_time[i] = 0;
			}
		}
		else if (this.Pcntr.f_match3 == 0)
		{
			this.Pcntr.buf_cvetok_time[0] = 110;
			this.Pcntr.buf_cvetok_time[1] = 60;
			this.Pcntr.buf_cvetok_time[2] = 55;
			this.Pcntr.buf_cvetok_time[3] = 40;
			this.Pcntr.buf_cvetok_time[4] = 30;
			this.Pcntr.buf_cvetok_time[5] = 55;
			this.Pcntr.buf_cvetok_time[6] = 40;
			this.Pcntr.buf_cvetok_time[7] = 40;
			this.Pcntr.buf_cvetok_time[8] = 40;
			this.Pcntr.buf_cvetok_time[9] = 50;
		}
		else
		{
			this.Pcntr.buf_cvetok_time[0] = 210;
			this.Pcntr.buf_cvetok_time[1] = 120;
			this.Pcntr.buf_cvetok_time[2] = 99;
			this.Pcntr.buf_cvetok_time[3] = 80;
			this.Pcntr.buf_cvetok_time[4] = 60;
			this.Pcntr.buf_cvetok_time[5] = 99;
			this.Pcntr.buf_cvetok_time[6] = 80;
			this.Pcntr.buf_cvetok_time[7] = 80;
			this.Pcntr.buf_cvetok_time[8] = 70;
			this.Pcntr.buf_cvetok_time[9] = 95;
		}
		// Chest block is 3 rows by 4 columns from 3163: cells 3163-3166, 3214-3217 and 3265-3268.
		this.pos = 3163;
		this.Pcntr.Buf_Index[this.pos] = 93;
		this.Pcntr.Buf_Index[this.pos + 1] = 93;
		this.Pcntr.Buf_Index[this.pos + 2] = 93;
		this.Pcntr.Buf_Index[this.pos + 3] = 93;
		this.Pcntr.Buf_Index[this.pos + this.delta] = 93;
		this.Pcntr.Buf_Index[this.pos + this.delta + 1] = 93;
		this.Pcntr.Buf_Index[this.pos + this.delta + 2] = 93;
		this.Pcntr.Buf_Index[this.pos + this.delta + 3] = 93;
		this.Pcntr.Buf_Index[this.pos + 2 * this.delta] = 93;
		this.Pcntr.Buf_Index[this.pos + 2 * this.delta + 1] = 93;
		this.Pcntr.Buf_Index[this.pos + 2 * this.delta + 2] = 93;
		this.Pcntr.Buf_Index[this.pos + 2 * this.delta + 3] = 93;
		// Moves pos to the middle row (3214). X of column pos+1 plus Sdvig/2 lands between the
		// second and third columns, the horizontal middle of the 4-wide block. pos stays 3214
		// after the method returns.
		this.pos += this.delta;
		this.Pcntr.sunduk.transform.position = new Vector3(this.Pcntr.Xpos_kletka[this.pos + 1] + this.Pcntr.Sdvig / 2f, this.Pcntr.Ypos_kletka[this.pos], 184f);
	}

	/// <summary>
	/// Builds level 18 on a 68-wide grid. The writes are order-dependent: several cells are walled,
	/// reopened or turned to 69 more than once, and the last write wins.
	/// </summary>
	public void sc01_init_level_18()
	{
		this.Pcntr.num_screens_x = 4;
		this.Pcntr.num_screens_y = 4;
		this.Pcntr.num_random_colors = 7;
		// With stride 68, start_1 = 69 is row 1 column 1 and start_2 = 70 is row 1 column 2, both
		// inside the first opened band.
		this.Pcntr.start_1 = 69;
		this.Pcntr.start_2 = 70;
		this.Pcntr.nachalo_direction = 2;
		this.delta = 68;
		// Cells 0..2991 are 44 rows of 68, the same bound later stored in max_index. Every cell
		// starts as 92 with plitka 60, so any cell never opened below stays 92.
		for (this.i = 0; this.i <= 2991; this.i++)
		{
			this.Pcntr.Buf_Index[this.i] = 92;
			this.Pcntr.Buf_Index_plitka[this.i] = 60;
		}
		for (this.i = this.Pcntr.start_1; this.i <= this.Pcntr.start_2; this.i++)
		{
			this.Pcntr.Buf_Index_plitka[this.i] = 0;
		}
		// Opens rows 1-9, columns 1-66 (i = y*68 + x). Row 0 and columns 0 and 67 stay 92 as a
		// border.
		for (this.y = 1; this.y <= 9; this.y++)
		{
			for (this.x = 1; this.x <= 66; this.x++)
			{
				this.i = this.y * this.delta + this.x;
				this.Pcntr.Buf_Index[this.i] = 0;
			}
		}
		// 141..149 is row 2 columns 5-13, and 73..81 is row 1 over the same columns, giving a 2x9
		// wall. The next six loops build a stepped wall in rows 4-9 that widens from columns 46-48
		// to columns 34-48.
		for (this.i = 141; this.i <= 149; this.i++)
		{
			this.Pcntr.Buf_Index[this.i] = 92;
		}
		for (this.i = 73; this.i <= 81; this.i++)
		{
			this.Pcntr.Buf_Index[this.i] = 92;
		}
		for (this.i = 646; this.i <= 660; this.i++)
		{
			this.Pcntr.Buf_Index[this.i] = 92;
		}
		for (this.i = 578; this.i <= 592; this.i++)
		{
			this.Pcntr.Buf_Index[this.i] = 92;
		}
		for (this.i = 516; this.i <= 524; this.i++)
		{
			this.Pcntr.Buf_Index[this.i] = 92;
		}
		for (this.i = 448; this.i <= 456; this.i++)
		{
			this.Pcntr.Buf_Index[this.i] = 92;
		}
		for (this.i = 386; this.i <= 388; this.i++)
		{
			this.Pcntr.Buf_Index[this.i] = 92;
		}
		for (this.i = 318; this.i <= 320; this.i++)
		{
			this.Pcntr.Buf_Index[this.i] = 92;
		}
		// Stepping by delta draws vertical walls. 120 = 68 + 52 gives column 52, rows 1-6. The
		// loops that follow hang columns from row 1 (93: column 25, rows 1-8) or raise them from
		// row 9 (481: column 5, rows 7-9).
		for (this.i = 120; this.i <= 460; this.i += this.delta)
		{
			this.Pcntr.Buf_Index[this.i] = 92;
		}
		for (this.i = 121; this.i <= 461; this.i += this.delta)
		{
			this.Pcntr.Buf_Index[this.i] = 92;
		}
		for (this.i = 108; this.i <= 244; this.i += this.delta)
		{
			this.Pcntr.Buf_Index[this.i] = 92;
		}
		for (this.i = 105; this.i <= 309; this.i += this.delta)
		{
			this.Pcntr.Buf_Index[this.i] = 92;
		}
		for (this.i = 102; this.i <= 374; this.i += this.delta)
		{
			this.Pcntr.Buf_Index[this.i] = 92;
		}
		for (this.i = 99; this.i <= 439; this.i += this.delta)
		{
			this.Pcntr.Buf_Index[this.i] = 92;
		}
		for (this.i = 96; this.i <= 504; this.i += this.delta)
		{
			this.Pcntr.Buf_Index[this.i] = 92;
		}
		for (this.i = 93; this.i <= 569; this.i += this.delta)
		{
			this.Pcntr.Buf_Index[this.i] = 92;
		}
		for (this.i = 157; this.i <= 633; this.i += this.delta)
		{
			this.Pcntr.Buf_Index[this.i] = 92;
		}
		for (this.i = 222; this.i <= 630; this.i += this.delta)
		{
			this.Pcntr.Buf_Index[this.i] = 92;
		}
		for (this.i = 287; this.i <= 627; this.i += this.delta)
		{
			this.Pcntr.Buf_Index[this.i] = 92;
		}
		for (this.i = 352; this.i <= 624; this.i += this.delta)
		{
			this.Pcntr.Buf_Index[this.i] = 92;
		}
		for (this.i = 417; this.i <= 621; this.i += this.delta)
		{
			this.Pcntr.Buf_Index[this.i] = 92;
		}
		for (this.i = 481; this.i <= 617; this.i += this.delta)
		{
			this.Pcntr.Buf_Index[this.i] = 92;
		}
		for (this.i = 133; this.i <= 405; this.i += this.delta)
		{
			this.Pcntr.Buf_Index[this.i] = 92;
		}
		for (this.i = 134; this.i <= 406; this.i += this.delta)
		{
			this.Pcntr.Buf_Index[this.i] = 92;
		}
		this.Pcntr.Buf_Index[124] = 92;
		this.Pcntr.Buf_Index[192] = 92;
		this.Pcntr.Buf_Index[114] = 92;
		this.Pcntr.Buf_Index[111] = 92;
		this.Pcntr.Buf_Index[179] = 92;
		// Step delta-1 = 67 moves one row down and one column left: 399 (row 5 column 59), 466,
		// 533, 600, 667 (row 9 column 55). Three adjacent diagonals make a thick slanted wall.
		for (this.i = 399; this.i <= 667; this.i += this.delta - 1)
		{
			this.Pcntr.Buf_Index[this.i] = 92;
		}
		for (this.i = 400; this.i <= 668; this.i += this.delta - 1)
		{
			this.Pcntr.Buf_Index[this.i] = 92;
		}
		for (this.i = 401; this.i <= 669; this.i += this.delta - 1)
		{
			this.Pcntr.Buf_Index[this.i] = 92;
		}
		// Opens row 10 columns 63-66 and row 11 columns 62-66, linking the band of rows 1-9 with
		// the band of rows 12-20. Cell 744 is walled again right after, so that write must stay
		// after this loop.
		for (this.i = 743; this.i <= 746; this.i++)
		{
			this.Pcntr.Buf_Index[this.i] = 0;
		}
		for (this.i = 810; this.i <= 814; this.i++)
		{
			this.Pcntr.Buf_Index[this.i] = 0;
		}
		this.Pcntr.Buf_Index[744] = 92;
		// Second band: rows 12-20, columns 7-66.
		for (this.y = 12; this.y <= 20; this.y++)
		{
			for (this.x = 7; this.x <= 66; this.x++)
			{
				this.i = this.y * this.delta + this.x;
				this.Pcntr.Buf_Index[this.i] = 0;
			}
		}
		for (this.i = 949; this.i <= 1418; this.i += this.delta - 1)
		{
			this.Pcntr.Buf_Index[this.i] = 92;
		}
		for (this.i = 950; this.i <= 1419; this.i += this.delta - 1)
		{
			this.Pcntr.Buf_Index[this.i] = 92;
		}
		// Step delta+1 = 69 moves down and right. 867 (row 12 column 51) runs to 1212 (row 17
		// column 56).
		for (this.i = 867; this.i <= 1212; this.i += this.delta + 1)
		{
			this.Pcntr.Buf_Index[this.i] = 92;
		}
		for (this.i = 868; this.i <= 1213; this.i += this.delta + 1)
		{
			this.Pcntr.Buf_Index[this.i] = 92;
		}
		for (this.i = 999; this.i <= 1413; this.i += this.delta + 1)
		{
			this.Pcntr.Buf_Index[this.i] = 92;
		}
		for (this.i = 931; this.i <= 1414; this.i += this.delta + 1)
		{
			this.Pcntr.Buf_Index[this.i] = 92;
		}
		for (this.i = 855; this.i <= 1338; this.i += this.delta + 1)
		{
			this.Pcntr.Buf_Index[this.i] = 92;
		}
		for (this.i = 856; this.i <= 1270; this.i += this.delta + 1)
		{
			this.Pcntr.Buf_Index[this.i] = 92;
		}
		// Three 3x3 wall blocks in rows 15-17, at columns 24-26, 30-32 and 36-38.
		for (this.y = 15; this.y <= 17; this.y++)
		{
			for (this.x = 24; this.x <= 26; this.x++)
			{
				this.i = this.y * this.delta + this.x;
				this.Pcntr.Buf_Index[this.i] = 92;
			}
		}
		for (this.y = 15; this.y <= 17; this.y++)
		{
			for (this.x = 30; this.x <= 32; this.x++)
			{
				this.i = this.y * this.delta + this.x;
				this.Pcntr.Buf_Index[this.i] = 92;
			}
		}
		for (this.y = 15; this.y <= 17; this.y++)
		{
			for (this.x = 36; this.x <= 38; this.x++)
			{
				this.i = this.y * this.delta + this.x;
				this.Pcntr.Buf_Index[this.i] = 92;
			}
		}
		this.Pcntr.Buf_Index[1246] = 92;
		this.Pcntr.Buf_Index[1252] = 92;
		this.Pcntr.Buf_Index[1258] = 92;
		this.Pcntr.Buf_Index[974] = 92;
		this.Pcntr.Buf_Index[980] = 92;
		this.Pcntr.Buf_Index[986] = 92;
		this.Pcntr.Buf_Index[903] = 92;
		this.Pcntr.Buf_Index[970] = 92;
		this.Pcntr.Buf_Index[971] = 92;
		this.Pcntr.Buf_Index[1037] = 92;
		this.Pcntr.Buf_Index[1038] = 92;
		this.Pcntr.Buf_Index[1104] = 92;
		this.Pcntr.Buf_Index[1105] = 92;
		this.Pcntr.Buf_Index[1173] = 92;
		this.Pcntr.Buf_Index[1174] = 92;
		this.Pcntr.Buf_Index[1242] = 92;
		this.Pcntr.Buf_Index[1243] = 92;
		this.Pcntr.Buf_Index[1311] = 92;
		this.Pcntr.Buf_Index[1306] = 92;
		this.Pcntr.Buf_Index[1307] = 92;
		this.Pcntr.Buf_Index[1308] = 92;
		this.Pcntr.Buf_Index[1374] = 92;
		this.Pcntr.Buf_Index[1375] = 92;
		this.Pcntr.Buf_Index[1376] = 92;
		for (this.y = 15; this.y <= 18; this.y++)
		{
			for (this.x = 9; this.x <= 11; this.x++)
			{
				this.i = this.y * this.delta + this.x;
				this.Pcntr.Buf_Index[this.i] = 92;
			}
		}
		// Opens a path at the left edge: 1293..1297 is row 19 columns 1-5, widening to 1497..1509
		// (row 22 columns 1-13) and ending at 1565..1573 (row 23 columns 1-9).
		for (this.i = 1293; this.i <= 1297; this.i++)
		{
			this.Pcntr.Buf_Index[this.i] = 0;
		}
		for (this.i = 1361; this.i <= 1365; this.i++)
		{
			this.Pcntr.Buf_Index[this.i] = 0;
		}
		for (this.i = 1432; this.i <= 1441; this.i++)
		{
			this.Pcntr.Buf_Index[this.i] = 0;
		}
		for (this.i = 1497; this.i <= 1509; this.i++)
		{
			this.Pcntr.Buf_Index[this.i] = 0;
		}
		for (this.i = 1565; this.i <= 1573; this.i++)
		{
			this.Pcntr.Buf_Index[this.i] = 0;
		}
		this.y = 24;
		// Opens a 3-wide path down rows 27-35 at columns 5-7. The following loops step it right
		// and down toward the bottom band.
		for (this.y = 27; this.y <= 35; this.y++)
		{
			for (this.x = 5; this.x <= 7; this.x++)
			{
				this.i = this.y * this.delta + this.x;
				this.Pcntr.Buf_Index[this.i] = 0;
			}
		}
		// These rows 33-35, columns 8-10 are opened here and later overwritten with 69 by the loop
		// that starts the 69 placements.
		for (this.y = 33; this.y <= 35; this.y++)
		{
			for (this.x = 8; this.x <= 10; this.x++)
			{
				this.i = this.y * this.delta + this.x;
				this.Pcntr.Buf_Index[this.i] = 0;
			}
		}
		for (this.y = 33; this.y <= 42; this.y++)
		{
			for (this.x = 11; this.x <= 13; this.x++)
			{
				this.i = this.y * this.delta + this.x;
				this.Pcntr.Buf_Index[this.i] = 0;
			}
		}
		for (this.y = 39; this.y <= 42; this.y++)
		{
			for (this.x = 14; this.x <= 17; this.x++)
			{
				this.i = this.y * this.delta + this.x;
				this.Pcntr.Buf_Index[this.i] = 0;
			}
		}
		// 2871 and 2872 are row 42 columns 15-16, opened by the previous loop and walled again
		// here.
		this.Pcntr.Buf_Index[2871] = 92;
		this.Pcntr.Buf_Index[2872] = 92;
		// Bottom band: rows 34-42, columns 18-59.
		for (this.y = 34; this.y <= 42; this.y++)
		{
			for (this.x = 18; this.x <= 59; this.x++)
			{
				this.i = this.y * this.delta + this.x;
				this.Pcntr.Buf_Index[this.i] = 0;
			}
		}
		for (this.i = 2757; this.i <= 2759; this.i++)
		{
			this.Pcntr.Buf_Index[this.i] = 92;
		}
		for (this.i = 2763; this.i <= 2765; this.i++)
		{
			this.Pcntr.Buf_Index[this.i] = 92;
		}
		for (this.i = 2690; this.i <= 2696; this.i++)
		{
			this.Pcntr.Buf_Index[this.i] = 92;
		}
		for (this.i = 2623; this.i <= 2627; this.i++)
		{
			this.Pcntr.Buf_Index[this.i] = 92;
		}
		for (this.i = 2556; this.i <= 2558; this.i++)
		{
			this.Pcntr.Buf_Index[this.i] = 92;
		}
		for (this.i = 2496; this.i <= 2498; this.i++)
		{
			this.Pcntr.Buf_Index[this.i] = 92;
		}
		for (this.i = 2502; this.i <= 2504; this.i++)
		{
			this.Pcntr.Buf_Index[this.i] = 92;
		}
		for (this.i = 2565; this.i <= 2571; this.i++)
		{
			this.Pcntr.Buf_Index[this.i] = 92;
		}
		for (this.i = 2634; this.i <= 2638; this.i++)
		{
			this.Pcntr.Buf_Index[this.i] = 92;
		}
		for (this.i = 2703; this.i <= 2705; this.i++)
		{
			this.Pcntr.Buf_Index[this.i] = 92;
		}
		// Opens columns 60-66 upward from row 40 (2780 = 40*68 + 60) to row 32 (2237 = 32*68 +
		// 61), joining the bottom band to the band of rows 23-31.
		for (this.i = 2780; this.i <= 2783; this.i++)
		{
			this.Pcntr.Buf_Index[this.i] = 0;
		}
		for (this.i = 2644; this.i <= 2647; this.i++)
		{
			this.Pcntr.Buf_Index[this.i] = 0;
		}
		for (this.i = 2440; this.i <= 2446; this.i++)
		{
			this.Pcntr.Buf_Index[this.i] = 0;
		}
		for (this.i = 2372; this.i <= 2378; this.i++)
		{
			this.Pcntr.Buf_Index[this.i] = 0;
		}
		for (this.i = 2305; this.i <= 2307; this.i++)
		{
			this.Pcntr.Buf_Index[this.i] = 0;
		}
		for (this.i = 2237; this.i <= 2239; this.i++)
		{
			this.Pcntr.Buf_Index[this.i] = 0;
		}
		// Third band has two rooms in rows 23-31: columns 37-66 and columns 18-32.
		for (this.y = 23; this.y <= 31; this.y++)
		{
			for (this.x = 37; this.x <= 66; this.x++)
			{
				this.i = this.y * this.delta + this.x;
				this.Pcntr.Buf_Index[this.i] = 0;
			}
		}
		for (this.y = 23; this.y <= 31; this.y++)
		{
			for (this.x = 18; this.x <= 32; this.x++)
			{
				this.i = this.y * this.delta + this.x;
				this.Pcntr.Buf_Index[this.i] = 0;
			}
		}
		// Opens a tapering wedge between the two rooms: column 36 rows 24-30, column 35 rows
		// 25-29, column 34 rows 26-28, then 1869 (row 27 column 33) touching the left room.
		for (this.i = 1668; this.i <= 2076; this.i += this.delta)
		{
			this.Pcntr.Buf_Index[this.i] = 0;
		}
		for (this.i = 1735; this.i <= 2007; this.i += this.delta)
		{
			this.Pcntr.Buf_Index[this.i] = 0;
		}
		for (this.i = 1802; this.i <= 1938; this.i += this.delta)
		{
			this.Pcntr.Buf_Index[this.i] = 0;
		}
		this.Pcntr.Buf_Index[1869] = 0;
		for (this.i = 1863; this.i <= 1866; this.i++)
		{
			this.Pcntr.Buf_Index[this.i] = 92;
		}
		for (this.i = 1808; this.i <= 1812; this.i++)
		{
			this.Pcntr.Buf_Index[this.i] = 92;
		}
		for (this.i = 1877; this.i <= 1880; this.i++)
		{
			this.Pcntr.Buf_Index[this.i] = 92;
		}
		for (this.i = 1946; this.i <= 1948; this.i++)
		{
			this.Pcntr.Buf_Index[this.i] = 92;
		}
		for (this.i = 1952; this.i <= 1956; this.i++)
		{
			this.Pcntr.Buf_Index[this.i] = 92;
		}
		for (this.i = 1885; this.i <= 1888; this.i++)
		{
			this.Pcntr.Buf_Index[this.i] = 92;
		}
		for (this.i = 1818; this.i <= 1820; this.i++)
		{
			this.Pcntr.Buf_Index[this.i] = 92;
		}
		for (this.i = 1824; this.i <= 1828; this.i++)
		{
			this.Pcntr.Buf_Index[this.i] = 92;
		}
		for (this.i = 1892; this.i <= 1895; this.i++)
		{
			this.Pcntr.Buf_Index[this.i] = 92;
		}
		for (this.i = 1960; this.i <= 1962; this.i++)
		{
			this.Pcntr.Buf_Index[this.i] = 92;
		}
		this.Pcntr.Buf_Index[1727] = 92;
		this.Pcntr.Buf_Index[1795] = 92;
		this.Pcntr.Buf_Index[1931] = 92;
		this.Pcntr.Buf_Index[1999] = 92;
		this.Pcntr.Buf_Index[2015] = 92;
		this.Pcntr.Buf_Index[2016] = 92;
		this.Pcntr.Buf_Index[2084] = 92;
		this.Pcntr.Buf_Index[1684] = 92;
		this.Pcntr.Buf_Index[1751] = 92;
		this.Pcntr.Buf_Index[1752] = 92;
		this.Pcntr.Buf_Index[2096] = 92;
		this.Pcntr.Buf_Index[2028] = 92;
		this.Pcntr.Buf_Index[2029] = 92;
		// Walls a 2-wide strip at columns 5-6, rows 3-5.
		this.Pcntr.Buf_Index[209] = 92;
		this.Pcntr.Buf_Index[210] = 92;
		this.Pcntr.Buf_Index[277] = 92;
		this.Pcntr.Buf_Index[278] = 92;
		this.Pcntr.Buf_Index[345] = 92;
		this.Pcntr.Buf_Index[346] = 92;
		// Reopens 399 and 400, which the down-left diagonal loops set to 92. These writes must
		// stay after those loops.
		this.Pcntr.Buf_Index[399] = 0;
		this.Pcntr.Buf_Index[400] = 0;
		// Opens rows 24-29, columns 2-4.
		for (this.y = 24; this.y <= 29; this.y++)
		{
			for (this.x = 2; this.x <= 4; this.x++)
			{
				this.i = this.y * this.delta + this.x;
				this.Pcntr.Buf_Index[this.i] = 0;
			}
		}
		// 69 cells are written over the finished open/wall layout.
		this.Pcntr.Buf_Index[413] = 69;
		this.Pcntr.Buf_Index[637] = 69;
		this.Pcntr.Buf_Index[442] = 69;
		this.Pcntr.Buf_Index[510] = 69;
		this.Pcntr.Buf_Index[402] = 69;
		this.Pcntr.Buf_Index[403] = 69;
		this.Pcntr.Buf_Index[404] = 69;
		for (this.y = 33; this.y <= 35; this.y++)
		{
			for (this.x = 8; this.x <= 10; this.x++)
			{
				this.i = this.y * this.delta + this.x;
				this.Pcntr.Buf_Index[this.i] = 69;
			}
		}
		// Step 2 marks every other cell: 2399 = 35*68 + 19 to 2415 is nine cells at odd columns
		// 19-35. The four loops do this on rows 35, 37, 39 and 41.
		for (this.i = 2399; this.i <= 2415; this.i += 2)
		{
			this.Pcntr.Buf_Index[this.i] = 69;
		}
		for (this.i = 2535; this.i <= 2551; this.i += 2)
		{
			this.Pcntr.Buf_Index[this.i] = 69;
		}
		for (this.i = 2671; this.i <= 2687; this.i += 2)
		{
			this.Pcntr.Buf_Index[this.i] = 69;
		}
		for (this.i = 2807; this.i <= 2823; this.i += 2)
		{
			this.Pcntr.Buf_Index[this.i] = 69;
		}
		// Column 53, rows 23-31.
		for (this.i = 1617; this.i <= 2161; this.i += this.delta)
		{
			this.Pcntr.Buf_Index[this.i] = 69;
		}
		// Paints plitka rectangles over the default 60: code 61 in the two upper bands and code 62
		// in two lower areas.
		for (this.y = 1; this.y <= 9; this.y++)
		{
			for (this.x = 49; this.x <= 51; this.x++)
			{
				this.i = this.y * this.delta + this.x;
				this.Pcntr.Buf_Index_plitka[this.i] = 61;
			}
		}
		for (this.y = 12; this.y <= 20; this.y++)
		{
			for (this.x = 20; this.x <= 38; this.x++)
			{
				this.i = this.y * this.delta + this.x;
				this.Pcntr.Buf_Index_plitka[this.i] = 61;
			}
		}
		for (this.y = 33; this.y <= 42; this.y++)
		{
			for (this.x = 11; this.x <= 13; this.x++)
			{
				this.i = this.y * this.delta + this.x;
				this.Pcntr.Buf_Index_plitka[this.i] = 62;
			}
		}
		for (this.y = 23; this.y <= 31; this.y++)
		{
			for (this.x = 61; this.x <= 66; this.x++)
			{
				this.i = this.y * this.delta + this.x;
				this.Pcntr.Buf_Index_plitka[this.i] = 62;
			}
		}
		// The f_match3 == 1 variant runs after the base layout, so its zeros reopen walls. For
		// example, 157, 222, 287, 352 and 417 are the top cells of the column walls hanging from
		// row 9.
		if (this.Pcntr.f_match3 == 1)
		{
			this.Pcntr.Buf_Index[346] = 0;
			this.Pcntr.Buf_Index[417] = 0;
			this.Pcntr.Buf_Index[352] = 0;
			this.Pcntr.Buf_Index[355] = 0;
			this.Pcntr.Buf_Index[287] = 0;
			this.Pcntr.Buf_Index[222] = 0;
			this.Pcntr.Buf_Index[157] = 0;
			this.Pcntr.Buf_Index[225] = 0;
			this.Pcntr.Buf_Index[501] = 0;
			this.Pcntr.Buf_Index[569] = 0;
			this.Pcntr.Buf_Index[504] = 0;
			this.Pcntr.Buf_Index[439] = 0;
			this.Pcntr.Buf_Index[371] = 0;
			this.Pcntr.Buf_Index[374] = 0;
			this.Pcntr.Buf_Index[306] = 0;
			this.Pcntr.Buf_Index[309] = 0;
			this.Pcntr.Buf_Index[241] = 0;
			this.Pcntr.Buf_Index[244] = 0;
			this.Pcntr.Buf_Index[176] = 0;
			this.Pcntr.Buf_Index[179] = 0;
			this.Pcntr.Buf_Index[114] = 0;
			this.Pcntr.Buf_Index[461] = 0;
			this.Pcntr.Buf_Index[903] = 0;
			this.Pcntr.Buf_Index[971] = 0;
			this.Pcntr.Buf_Index[1056] = 0;
			this.Pcntr.Buf_Index[1243] = 0;
			this.Pcntr.Buf_Index[1311] = 0;
			this.Pcntr.Buf_Index[1307] = 0;
			this.Pcntr.Buf_Index[1308] = 0;
			this.Pcntr.Buf_Index[1375] = 0;
			this.Pcntr.Buf_Index[1376] = 0;
			this.Pcntr.Buf_Index[2043] = 0;
			this.Pcntr.Buf_Index[2044] = 0;
			this.Pcntr.Buf_Index[2112] = 0;
			this.Pcntr.Buf_Index[2457] = 0;
			this.Pcntr.Buf_Index[2458] = 0;
			this.Pcntr.Buf_Index[2526] = 0;
			this.Pcntr.Buf_Index[2759] = 0;
			this.Pcntr.Buf_Index[2763] = 0;
			this.Pcntr.Buf_Index[2498] = 0;
			this.Pcntr.Buf_Index[2502] = 0;
			this.Pcntr.Buf_Index[2075] = 0;
			this.Pcntr.Buf_Index[2006] = 0;
			this.Pcntr.Buf_Index[1734] = 0;
			this.Pcntr.Buf_Index[1667] = 0;
			this.Pcntr.Buf_Index[1269] = 0;
			this.Pcntr.Buf_Index[1338] = 0;
			this.Pcntr.Buf_Index[1000] = 0;
			this.Pcntr.Buf_Index[1069] = 0;
			this.Pcntr.Buf_Index[1143] = 0;
			this.Pcntr.Buf_Index[1212] = 0;
			this.Pcntr.Buf_Index[1418] = 0;
			this.Pcntr.Buf_Index[1351] = 0;
			this.Pcntr.Buf_Index[1270] = 0;
			this.Pcntr.Buf_Index[1366] = 0;
			this.Pcntr.Buf_Index[1844] = 0;
			this.Pcntr.Buf_Index[1912] = 0;
			this.Pcntr.Buf_Index[1980] = 0;
			this.Pcntr.Buf_Index[2048] = 0;
			this.Pcntr.Buf_Index[2116] = 0;
			this.Pcntr.Buf_Index[2184] = 0;
			this.Pcntr.Buf_Index[1246] = 0;
			this.Pcntr.Buf_Index[1252] = 0;
			this.Pcntr.Buf_Index[1258] = 0;
			this.Pcntr.Buf_Index[1233] = 0;
			this.Pcntr.Buf_Index[1234] = 0;
			this.Pcntr.Buf_Index[1235] = 0;
			this.Pcntr.Buf_Index[1225] = 0;
			this.Pcntr.Buf_Index[1226] = 0;
			this.Pcntr.Buf_Index[1227] = 0;
			this.Pcntr.Buf_Index[1228] = 0;
			this.Pcntr.Buf_Index[1229] = 0;
			this.Pcntr.Buf_Index[1230] = 0;
			this.Pcntr.Buf_Index[1298] = 0;
			this.Pcntr.Buf_Index[1952] = 0;
			this.Pcntr.Buf_Index[1953] = 0;
			this.Pcntr.Buf_Index[1956] = 0;
			this.Pcntr.Buf_Index[974] = 0;
			this.Pcntr.Buf_Index[980] = 0;
			this.Pcntr.Buf_Index[986] = 0;
			this.Pcntr.Buf_Index[466] = 0;
			this.Pcntr.Buf_Index[467] = 0;
			this.Pcntr.Buf_Index[401] = 0;
			this.Pcntr.Buf_Index[931] = 0;
			// Column 48, rows 4-9: the right edge of the stepped wall becomes 69.
			for (this.i = 320; this.i <= 660; this.i += this.delta)
			{
				this.Pcntr.Buf_Index[this.i] = 69;
			}
			for (this.i = 1429; this.i <= 1431; this.i++)
			{
				this.Pcntr.Buf_Index[this.i] = 69;
			}
			for (this.i = 2508; this.i <= 2514; this.i++)
			{
				this.Pcntr.Buf_Index[this.i] = 69;
			}
			// Extends plitka code 62 over rows 34-42, columns 18-35 in this variant only.
			for (this.y = 34; this.y <= 42; this.y++)
			{
				for (this.x = 18; this.x <= 35; this.x++)
				{
					this.i = this.y * this.delta + this.x;
					this.Pcntr.Buf_Index_plitka[this.i] = 62;
				}
			}
		}
		// Runs in both modes after the f_match3 block, so plitka in rows 23-31, columns 18-25
		// always ends as 0.
		for (this.y = 23; this.y <= 31; this.y++)
		{
			for (this.x = 18; this.x <= 25; this.x++)
			{
				this.i = this.y * this.delta + this.x;
				this.Pcntr.Buf_Index_plitka[this.i] = 0;
			}
		}
		// Five mas_atribut entries, chosen by index, get fixed world positions at z 182 rather
		// than positions derived from Xpos_kletka.
		this.Pcntr.mas_atribut[86].transform.position = new Vector3(21.08f, -2.13f, 182f);
		this.Pcntr.mas_atribut[25].transform.position = new Vector3(1.1f, -7.61f, 182f);
		this.Pcntr.mas_atribut[49].transform.position = new Vector3(1.36f, -15.31f, 182f);
		this.Pcntr.mas_atribut[62].transform.position = new Vector3(-1.16f, -20.13f, 182f);
		this.Pcntr.mas_atribut[58].transform.position = new Vector3(19.57f, -20.73f, 182f);
		// Fills entries 1..232 in seven consecutive ranges: 52+11+51+22+51+11+34 = 232, matching
		// max_sub_level. Index 0 is not written. Moving a range bound needs max_sub_level kept
		// equal to the last filled index.
		for (this.i = 1; this.i <= 52; this.i++)
		{
			this.camera_direction[this.i] = 2;
		}
		for (this.i = 53; this.i <= 63; this.i++)
		{
			this.camera_direction[this.i] = 3;
		}
		for (this.i = 64; this.i <= 114; this.i++)
		{
			this.camera_direction[this.i] = 4;
		}
		for (this.i = 115; this.i <= 136; this.i++)
		{
			this.camera_direction[this.i] = 3;
		}
		for (this.i = 137; this.i <= 187; this.i++)
		{
			this.camera_direction[this.i] = 2;
		}
		for (this.i = 188; this.i <= 198; this.i++)
		{
			this.camera_direction[this.i] = 1;
		}
		for (this.i = 199; this.i <= 232; this.i++)
		{
			this.camera_direction[this.i] = 4;
		}
		this.Pcntr.max_sub_level = 232;
		// Here the chest gets fixed coordinates at z 170, unlike level 17 where its position comes
		// from grid cells.
		this.Pcntr.sunduk.transform.position = new Vector3(30.77f, 1.71f, 170f);
		// With stride 68, 681 is row 10 column 1 and 682 is row 10 column 2.
		this.Pcntr.index_trava_1 = 681;
		this.Pcntr.index_trava_2 = 682;
		// Same bound as the initial fill loop, the last cell of 44 rows by 68 columns.
		this.Pcntr.max_index = 2991;
	}
}
