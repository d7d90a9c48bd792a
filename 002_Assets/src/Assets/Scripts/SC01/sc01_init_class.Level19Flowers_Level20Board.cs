/*
 * Writes board layouts into the cell arrays held by Pcntr, with each cell addressed as row * delta
 * + column. sc01_init_cvetok_19 uses a row stride of 17. It marks ten 2×2 cvetok spots and a 3×4
 * block around sunduk, and fills the per-spot neighbour, place and time tables. sc01_init_level_20
 * uses a stride of 68 and builds a full layout in a fixed order, so later writes overwrite earlier
 * ones; f_match3 then picks a tile variant or reopens cells. Both methods use this class's pos,
 * delta, i, x and y fields as cursors and leave them changed.
 */
using UnityEngine;
public partial class sc01_init_class : MonoBehaviour
{
	/// <summary>
	/// Uses a row stride of 17 but does not clear Buf_Index first, so it only overlays its 93 codes
	/// and tables on whatever layout is already there.
	/// </summary>
	public void sc01_init_cvetok_19()
	{
		// Each posN is the top-left cell of a 2×2 spot, and spot N is stored at table row N-1. For
		// example, pos1 = 216 is row 12, column 12 when the stride is 17.
		this.pos1 = 216;
		this.pos2 = 330;
		this.pos3 = 449;
		this.pos4 = 666;
		this.pos5 = 794;
		this.pos6 = 1137;
		this.pos7 = 1374;
		this.pos8 = 1576;
		this.pos9 = 2196;
		this.pos10 = 2518;
		// delta is the row stride for this board. Adding delta moves down one row, and subtracting
		// it moves up one row.
		this.delta = 17;
		int num = 1;
		// Runs num from 1 to 10. The switch maps num to the matching posN, so spot num uses table
		// row num-1.
		while (true)
		{
			if (num > 10)
			{
				break;
			}
			switch (num)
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
			case 10:
				this.pos = this.pos10;
				break;
			}
			// Marks the 2×2 block with code 93. With pos = 216 these are cells 216, 217, 233 and
			// 234.
			this.Pcntr.Buf_Index[this.pos] = 93;
			this.Pcntr.Buf_Index[this.pos + 1] = 93;
			this.Pcntr.Buf_Index[this.pos + this.delta] = 93;
			this.Pcntr.Buf_Index[this.pos + this.delta + 1] = 93;
			// Puts the spot's object half of Sdvig right of and below the top-left cell's
			// position, at z = 184.
			this.Pcntr.mas_cvetok_pole[num - 1].transform.position = new Vector3(this.Pcntr.Xpos_kletka[this.pos] + this.Pcntr.Sdvig / 2f, this.Pcntr.Ypos_kletka[this.pos] - this.Pcntr.Sdvig / 2f, 184f);
			// Stores the 12 cells that ring the 2×2 block, in the order written here. For pos =
			// 216 the entries are 215, 198, 199, 200, 201, 218, 235, 252, 251, 249, 250 and 232.
			// These are the four diagonal corners plus two side cells on each edge.
			this.Pcntr.buf_cvetok_board[num - 1, 0] = this.pos - 1;
			this.Pcntr.buf_cvetok_board[num - 1, 1] = this.pos - 1 - this.delta;
			this.Pcntr.buf_cvetok_board[num - 1, 2] = this.pos - this.delta;
			this.Pcntr.buf_cvetok_board[num - 1, 3] = this.pos - this.delta + 1;
			this.Pcntr.buf_cvetok_board[num - 1, 4] = this.pos - this.delta + 2;
			this.Pcntr.buf_cvetok_board[num - 1, 5] = this.pos + 2;
			this.Pcntr.buf_cvetok_board[num - 1, 6] = this.pos + 2 + this.delta;
			this.Pcntr.buf_cvetok_board[num - 1, 7] = this.pos + 2 + 2 * this.delta;
			this.Pcntr.buf_cvetok_board[num - 1, 8] = this.pos + 1 + 2 * this.delta;
			this.Pcntr.buf_cvetok_board[num - 1, 9] = this.pos - 1 + 2 * this.delta;
			this.Pcntr.buf_cvetok_board[num - 1, 10] = this.pos + 2 * this.delta;
			this.Pcntr.buf_cvetok_board[num - 1, 11] = this.pos - 1 + this.delta;
			num++;
		}
		// Keeps the top-left cell of each spot, with the same 0 to 9 order as the neighbour table.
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
		// A game_mode of 0 gives every spot a time of 0. In any other mode, f_match3 picks between
		// the two value sets below.
		if (ManagerGlobaLFunc.PStrCurThrowScenes.game_mode == 0)
		{
			for (int i = 0; i <= 9; i++)
			{
				this.Pcntr.buf_cvetok_time[i] = 0;
			}
		}
		else if (this.Pcntr.f_match3 == 0)
		{
			// Used when f_match3 is 0. The values range from 30 to 50 per spot.
			this.Pcntr.buf_cvetok_time[0] = 40;
			this.Pcntr.buf_cvetok_time[1] = 40;
			this.Pcntr.buf_cvetok_time[2] = 40;
			this.Pcntr.buf_cvetok_time[3] = 30;
			this.Pcntr.buf_cvetok_time[4] = 30;
			this.Pcntr.buf_cvetok_time[5] = 40;
			this.Pcntr.buf_cvetok_time[6] = 40;
			this.Pcntr.buf_cvetok_time[7] = 50;
			this.Pcntr.buf_cvetok_time[8] = 40;
			this.Pcntr.buf_cvetok_time[9] = 40;
		}
		else
		{
			// Used for every f_match3 value other than 0. These values are larger, from 50 to 95.
			this.Pcntr.buf_cvetok_time[0] = 80;
			this.Pcntr.buf_cvetok_time[1] = 70;
			this.Pcntr.buf_cvetok_time[2] = 70;
			this.Pcntr.buf_cvetok_time[3] = 60;
			this.Pcntr.buf_cvetok_time[4] = 50;
			this.Pcntr.buf_cvetok_time[5] = 70;
			this.Pcntr.buf_cvetok_time[6] = 80;
			this.Pcntr.buf_cvetok_time[7] = 95;
			this.Pcntr.buf_cvetok_time[8] = 80;
			this.Pcntr.buf_cvetok_time[9] = 70;
		}
		// Marks a 3-row by 4-column block with code 93, starting at cell 2738. It covers 2738 to
		// 2741, 2755 to 2758 and 2772 to 2775.
		this.pos = 2738;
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
		// Moves pos down to the middle row of the block, which is cell 2755. This field keeps that
		// value after the method returns.
		this.pos += this.delta;
		// The x position is taken from the second column of the middle row (2756) plus half of
		// Sdvig. The y position is taken from the middle row's first cell.
		this.Pcntr.sunduk.transform.position = new Vector3(this.Pcntr.Xpos_kletka[this.pos + 1] + this.Pcntr.Sdvig / 2f, this.Pcntr.Ypos_kletka[this.pos], 184f);
	}
	/// <summary>
	/// Builds the whole layout on a 68-wide grid. Everything starts as code 92, regions are opened
	/// to 0, and then walls (92) and cells with codes 69 and 68 are placed. Each step relies on
	/// running after the ones before it, because each write overwrites the cell.
	/// </summary>
	public void sc01_init_level_20()
	{
		this.Pcntr.num_screens_x = 4;
		this.Pcntr.num_screens_y = 4;
		this.Pcntr.num_random_colors = 7;
		// start_1 and start_2 are cells 69 and 70. With a stride of 68 they are row 1, columns 1
		// and 2, and they are the only tile cells set to 0 below.
		this.Pcntr.start_1 = 69;
		this.Pcntr.start_2 = 70;
		this.Pcntr.nachalo_direction = 2;
		// This row stride makes the cell index y * 68 + x. The top cell, 2991, is 43 * 68 + 67,
		// which is row 43, column 67.
		this.delta = 68;
		// Resets every cell up to max_index. Buf_Index becomes 92 and the tile layer becomes 60,
		// so any cell not opened later keeps these values.
		for (this.i = 0; this.i <= 2991; this.i++)
		{
			this.Pcntr.Buf_Index[this.i] = 92;
			this.Pcntr.Buf_Index_plitka[this.i] = 60;
		}
		this.Pcntr.Buf_Index_plitka[69] = 0;
		this.Pcntr.Buf_Index_plitka[70] = 0;
		// Opens rows 1 to 9, columns 1 to 42. For example, y = 1 and x = 1 gives cell 69.
		for (this.y = 1; this.y <= 9; this.y++)
		{
			for (this.x = 1; this.x <= 42; this.x++)
			{
				this.i = this.y * this.delta + this.x;
				this.Pcntr.Buf_Index[this.i] = 0;
			}
		}
		// Horizontal runs step i by 1 along a row, and vertical runs step i by delta down a
		// column. For example, 616 to 620 is row 9, columns 4 to 8.
		this.i = 616;
		while (this.i <= 620)
		{
			this.Pcntr.Buf_Index[this.i] = 92;
			this.i++;
		}
		this.i = 548;
		while (this.i <= 552)
		{
			this.Pcntr.Buf_Index[this.i] = 92;
			this.i++;
		}
		this.i = 480;
		while (this.i <= 484)
		{
			this.Pcntr.Buf_Index[this.i] = 92;
			this.i++;
		}
		this.Pcntr.Buf_Index[344] = 92;
		this.Pcntr.Buf_Index[346] = 92;
		this.Pcntr.Buf_Index[348] = 92;
		this.Pcntr.Buf_Index[412] = 92;
		this.Pcntr.Buf_Index[414] = 92;
		this.Pcntr.Buf_Index[416] = 92;
		this.Pcntr.Buf_Index[420] = 92;
		this.Pcntr.Buf_Index[422] = 92;
		this.Pcntr.Buf_Index[424] = 92;
		this.Pcntr.Buf_Index[352] = 92;
		this.Pcntr.Buf_Index[354] = 92;
		this.Pcntr.Buf_Index[356] = 92;
		this.i = 73;
		while (this.i <= 84)
		{
			this.Pcntr.Buf_Index[this.i] = 92;
			this.i++;
		}
		this.i = 148;
		while (this.i <= 152)
		{
			this.Pcntr.Buf_Index[this.i] = 92;
			this.i++;
		}
		this.i = 216;
		while (this.i <= 220)
		{
			this.Pcntr.Buf_Index[this.i] = 92;
			this.i++;
		}
		this.i = 284;
		while (this.i <= 288)
		{
			this.Pcntr.Buf_Index[this.i] = 92;
			this.i++;
		}
		this.i = 292;
		while (this.i <= 294)
		{
			this.Pcntr.Buf_Index[this.i] = 92;
			this.i++;
		}
		this.i = 431;
		while (this.i <= 435)
		{
			this.Pcntr.Buf_Index[this.i] = 92;
			this.i++;
		}
		// This vertical run covers 427, 495, 563 and 631. That is column 19 on rows 6 to 9.
		this.i = 427;
		while (this.i <= 631)
		{
			this.Pcntr.Buf_Index[this.i] = 92;
			this.i += this.delta;
		}
		this.i = 360;
		while (this.i <= 632)
		{
			this.Pcntr.Buf_Index[this.i] = 92;
			this.i += this.delta;
		}
		this.i = 93;
		while (this.i <= 365)
		{
			this.Pcntr.Buf_Index[this.i] = 92;
			this.i += this.delta;
		}
		this.i = 302;
		while (this.i <= 642)
		{
			this.Pcntr.Buf_Index[this.i] = 92;
			this.i += this.delta;
		}
		this.i = 102;
		while (this.i <= 442)
		{
			this.Pcntr.Buf_Index[this.i] = 92;
			this.i += this.delta;
		}
		this.i = 378;
		while (this.i <= 650)
		{
			this.Pcntr.Buf_Index[this.i] = 92;
			this.i += this.delta;
		}
		// Cell 301 is row 4, column 29. It is set on its own, next to the run 302 to 642 in column
		// 30.
		this.Pcntr.Buf_Index[301] = 92;
		// From here, runs reopen cells to 0 row by row. This carves the open area below the first
		// block, starting with row 9, columns 39 to 49.
		this.i = 651;
		while (this.i <= 661)
		{
			this.Pcntr.Buf_Index[this.i] = 0;
			this.i++;
		}
		this.i = 719;
		while (this.i <= 729)
		{
			this.Pcntr.Buf_Index[this.i] = 0;
			this.i++;
		}
		this.i = 783;
		while (this.i <= 796)
		{
			this.Pcntr.Buf_Index[this.i] = 0;
			this.i++;
		}
		this.i = 851;
		while (this.i <= 863)
		{
			this.Pcntr.Buf_Index[this.i] = 0;
			this.i++;
		}
		this.i = 919;
		while (this.i <= 930)
		{
			this.Pcntr.Buf_Index[this.i] = 0;
			this.i++;
		}
		this.i = 987;
		while (this.i <= 997)
		{
			this.Pcntr.Buf_Index[this.i] = 0;
			this.i++;
		}
		this.i = 1055;
		while (this.i <= 1064)
		{
			this.Pcntr.Buf_Index[this.i] = 0;
			this.i++;
		}
		this.i = 1123;
		while (this.i <= 1131)
		{
			this.Pcntr.Buf_Index[this.i] = 0;
			this.i++;
		}
		this.i = 1191;
		while (this.i <= 1193)
		{
			this.Pcntr.Buf_Index[this.i] = 0;
			this.i++;
		}
		this.i = 1259;
		while (this.i <= 1261)
		{
			this.Pcntr.Buf_Index[this.i] = 0;
			this.i++;
		}
		this.i = 1327;
		while (this.i <= 1329)
		{
			this.Pcntr.Buf_Index[this.i] = 0;
			this.i++;
		}
		this.i = 1395;
		while (this.i <= 1409)
		{
			this.Pcntr.Buf_Index[this.i] = 0;
			this.i++;
		}
		this.i = 1463;
		while (this.i <= 1477)
		{
			this.Pcntr.Buf_Index[this.i] = 0;
			this.i++;
		}
		this.i = 1531;
		while (this.i <= 1542)
		{
			this.Pcntr.Buf_Index[this.i] = 0;
			this.i++;
		}
		this.i = 1600;
		while (this.i <= 1613)
		{
			this.Pcntr.Buf_Index[this.i] = 0;
			this.i++;
		}
		this.i = 1669;
		while (this.i <= 1681)
		{
			this.Pcntr.Buf_Index[this.i] = 0;
			this.i++;
		}
		this.i = 1738;
		while (this.i <= 1741)
		{
			this.Pcntr.Buf_Index[this.i] = 0;
			this.i++;
		}
		this.i = 1807;
		while (this.i <= 1817)
		{
			this.Pcntr.Buf_Index[this.i] = 0;
			this.i++;
		}
		this.i = 1876;
		while (this.i <= 1885)
		{
			this.Pcntr.Buf_Index[this.i] = 0;
			this.i++;
		}
		this.i = 1945;
		while (this.i <= 1950)
		{
			this.Pcntr.Buf_Index[this.i] = 0;
			this.i++;
		}
		// Cell 1534 is row 22, column 38. It is written after the run 1531 to 1542 was opened, so
		// it stays 92 and leaves a single wall inside that run.
		this.Pcntr.Buf_Index[1534] = 92;
		this.i = 1993;
		while (this.i <= 2021)
		{
			this.Pcntr.Buf_Index[this.i] = 0;
			this.i++;
		}
		this.i = 2066;
		while (this.i <= 2089)
		{
			this.Pcntr.Buf_Index[this.i] = 0;
			this.i++;
		}
		this.i = 2139;
		while (this.i <= 2157)
		{
			this.Pcntr.Buf_Index[this.i] = 0;
			this.i++;
		}
		this.i = 1920;
		while (this.i <= 1936)
		{
			this.Pcntr.Buf_Index[this.i] = 0;
			this.i++;
		}
		this.i = 1844;
		while (this.i <= 1863)
		{
			this.Pcntr.Buf_Index[this.i] = 0;
			this.i++;
		}
		this.i = 1776;
		while (this.i <= 1790)
		{
			this.Pcntr.Buf_Index[this.i] = 0;
			this.i++;
		}
		this.i = 1708;
		while (this.i <= 1717)
		{
			this.Pcntr.Buf_Index[this.i] = 0;
			this.i++;
		}
		this.i = 1640;
		while (this.i <= 1644)
		{
			this.Pcntr.Buf_Index[this.i] = 0;
			this.i++;
		}
		this.i = 1912;
		while (this.i <= 1914)
		{
			this.Pcntr.Buf_Index[this.i] = 0;
			this.i++;
		}
		this.i = 1973;
		while (this.i <= 1982)
		{
			this.Pcntr.Buf_Index[this.i] = 0;
			this.i++;
		}
		this.i = 2041;
		while (this.i <= 2050)
		{
			this.Pcntr.Buf_Index[this.i] = 0;
			this.i++;
		}
		this.i = 2109;
		while (this.i <= 1118)
		{
			this.Pcntr.Buf_Index[this.i] = 0;
			this.i++;
		}
		this.i = 2177;
		while (this.i <= 2180)
		{
			this.Pcntr.Buf_Index[this.i] = 0;
			this.i++;
		}
		this.i = 2245;
		while (this.i <= 2248)
		{
			this.Pcntr.Buf_Index[this.i] = 0;
			this.i++;
		}
		this.i = 2313;
		while (this.i <= 2320)
		{
			this.Pcntr.Buf_Index[this.i] = 0;
			this.i++;
		}
		this.i = 2381;
		while (this.i <= 2390)
		{
			this.Pcntr.Buf_Index[this.i] = 0;
			this.i++;
		}
		this.i = 2449;
		while (this.i <= 2460)
		{
			this.Pcntr.Buf_Index[this.i] = 0;
			this.i++;
		}
		this.i = 2519;
		while (this.i <= 2530)
		{
			this.Pcntr.Buf_Index[this.i] = 0;
			this.i++;
		}
		this.i = 2589;
		while (this.i <= 2600)
		{
			this.Pcntr.Buf_Index[this.i] = 0;
			this.i++;
		}
		this.i = 2659;
		while (this.i <= 2672)
		{
			this.Pcntr.Buf_Index[this.i] = 0;
			this.i++;
		}
		this.i = 2729;
		while (this.i <= 2740)
		{
			this.Pcntr.Buf_Index[this.i] = 0;
			this.i++;
		}
		this.i = 2799;
		while (this.i <= 2808)
		{
			this.Pcntr.Buf_Index[this.i] = 0;
			this.i++;
		}
		this.i = 2869;
		while (this.i <= 2876)
		{
			this.Pcntr.Buf_Index[this.i] = 0;
			this.i++;
		}
		// Cells 2454, 2594 and 2734 are rows 36, 38 and 40 in columns 6, 10 and 14. They are set
		// after their rows were opened, so they stay walls.
		this.Pcntr.Buf_Index[2454] = 92;
		this.Pcntr.Buf_Index[2594] = 92;
		this.Pcntr.Buf_Index[2734] = 92;
		// Opens rows 34 to 42, columns 21 to 66, before the walls below are placed inside this
		// area.
		for (this.y = 34; this.y <= 42; this.y++)
		{
			for (this.x = 21; this.x <= 66; this.x++)
			{
				this.i = this.y * this.delta + this.x;
				this.Pcntr.Buf_Index[this.i] = 0;
			}
		}
		// Adds two-cell-wide vertical walls five rows tall. Columns 26–27 and 39–40 cover rows 38
		// to 42, and columns 32–33 and 45–46 cover rows 36 to 40.
		this.i = 2610;
		while (this.i <= 2882)
		{
			this.Pcntr.Buf_Index[this.i] = 92;
			this.i += this.delta;
		}
		this.i = 2611;
		while (this.i <= 2883)
		{
			this.Pcntr.Buf_Index[this.i] = 92;
			this.i += this.delta;
		}
		this.i = 2480;
		while (this.i <= 2752)
		{
			this.Pcntr.Buf_Index[this.i] = 92;
			this.i += this.delta;
		}
		this.i = 2481;
		while (this.i <= 2753)
		{
			this.Pcntr.Buf_Index[this.i] = 92;
			this.i += this.delta;
		}
		this.i = 2623;
		while (this.i <= 2895)
		{
			this.Pcntr.Buf_Index[this.i] = 92;
			this.i += this.delta;
		}
		this.i = 2624;
		while (this.i <= 2896)
		{
			this.Pcntr.Buf_Index[this.i] = 92;
			this.i += this.delta;
		}
		this.i = 2493;
		while (this.i <= 2765)
		{
			this.Pcntr.Buf_Index[this.i] = 92;
			this.i += this.delta;
		}
		this.i = 2494;
		while (this.i <= 2766)
		{
			this.Pcntr.Buf_Index[this.i] = 92;
			this.i += this.delta;
		}
		// Adds 2×2 wall pairs plus single cells. For example, 2472, 2473, 2541 and 2542 form rows
		// 36–37, columns 24–25.
		this.Pcntr.Buf_Index[2472] = 92;
		this.Pcntr.Buf_Index[2473] = 92;
		this.Pcntr.Buf_Index[2541] = 92;
		this.Pcntr.Buf_Index[2542] = 92;
		this.Pcntr.Buf_Index[2342] = 92;
		this.Pcntr.Buf_Index[2343] = 92;
		this.Pcntr.Buf_Index[2411] = 92;
		this.Pcntr.Buf_Index[2412] = 92;
		this.Pcntr.Buf_Index[2485] = 92;
		this.Pcntr.Buf_Index[2486] = 92;
		this.Pcntr.Buf_Index[2554] = 92;
		this.Pcntr.Buf_Index[2555] = 92;
		this.Pcntr.Buf_Index[2355] = 92;
		this.Pcntr.Buf_Index[2356] = 92;
		this.Pcntr.Buf_Index[2424] = 92;
		this.Pcntr.Buf_Index[2425] = 92;
		this.Pcntr.Buf_Index[2566] = 92;
		this.Pcntr.Buf_Index[2567] = 92;
		this.Pcntr.Buf_Index[2582] = 92;
		this.i = 2498;
		while (this.i <= 2501)
		{
			this.Pcntr.Buf_Index[this.i] = 92;
			this.i++;
		}
		this.i = 2430;
		while (this.i <= 2435)
		{
			this.Pcntr.Buf_Index[this.i] = 92;
			this.i++;
		}
		this.i = 2362;
		while (this.i <= 2369)
		{
			this.Pcntr.Buf_Index[this.i] = 92;
			this.i++;
		}
		this.i = 2372;
		while (this.i <= 2378)
		{
			this.Pcntr.Buf_Index[this.i] = 92;
			this.i++;
		}
		this.i = 2442;
		while (this.i <= 2446)
		{
			this.Pcntr.Buf_Index[this.i] = 92;
			this.i++;
		}
		this.i = 2512;
		while (this.i <= 2514)
		{
			this.Pcntr.Buf_Index[this.i] = 92;
			this.i++;
		}
		// Walls off a 3-row by 4-column block at rows 40 to 42, columns 57 to 60, inside the area
		// opened above.
		for (this.y = 40; this.y <= 42; this.y++)
		{
			for (this.x = 57; this.x <= 60; this.x++)
			{
				this.i = this.y * this.delta + this.x;
				this.Pcntr.Buf_Index[this.i] = 92;
			}
		}
		// Opens rows 1 to 33, columns 52 to 66, which overwrites any wall written earlier in that
		// rectangle.
		for (this.y = 1; this.y <= 33; this.y++)
		{
			for (this.x = 52; this.x <= 66; this.x++)
			{
				this.i = this.y * this.delta + this.x;
				this.Pcntr.Buf_Index[this.i] = 0;
			}
		}
		// Walls row 9 across columns 52 to 66 (664 is 9 * 68 + 52). The next line reopens 671,
		// column 59, leaving a one-cell gap.
		this.i = 664;
		while (this.i <= 678)
		{
			this.Pcntr.Buf_Index[this.i] = 92;
			this.i++;
		}
		this.Pcntr.Buf_Index[671] = 0;
		// Adds vertical walls in columns 56 and 62 on rows 12 to 31, and in columns 53, 59 and 65
		// on rows 13 to 32.
		this.i = 872;
		while (this.i <= 2164)
		{
			this.Pcntr.Buf_Index[this.i] = 92;
			this.i += this.delta;
		}
		this.i = 937;
		while (this.i <= 2229)
		{
			this.Pcntr.Buf_Index[this.i] = 92;
			this.i += this.delta;
		}
		this.i = 943;
		while (this.i <= 2235)
		{
			this.Pcntr.Buf_Index[this.i] = 92;
			this.i += this.delta;
		}
		this.i = 878;
		while (this.i <= 2170)
		{
			this.Pcntr.Buf_Index[this.i] = 92;
			this.i += this.delta;
		}
		this.i = 949;
		while (this.i <= 2241)
		{
			this.Pcntr.Buf_Index[this.i] = 92;
			this.i += this.delta;
		}
		// Punches gaps into the vertical walls just placed. These writes must come after those
		// loops or the walls would cover them again. For example, 1141 is row 16, column 53, and
		// 1280 is row 18, column 56.
		this.Pcntr.Buf_Index[1141] = 0;
		this.Pcntr.Buf_Index[1209] = 0;
		this.Pcntr.Buf_Index[1481] = 0;
		this.Pcntr.Buf_Index[1549] = 0;
		this.Pcntr.Buf_Index[1617] = 0;
		this.Pcntr.Buf_Index[1889] = 0;
		this.Pcntr.Buf_Index[1957] = 0;
		this.Pcntr.Buf_Index[2025] = 0;
		this.Pcntr.Buf_Index[1280] = 0;
		this.Pcntr.Buf_Index[1348] = 0;
		this.Pcntr.Buf_Index[1756] = 0;
		this.Pcntr.Buf_Index[1824] = 0;
		this.Pcntr.Buf_Index[1147] = 0;
		this.Pcntr.Buf_Index[1215] = 0;
		this.Pcntr.Buf_Index[1487] = 0;
		this.Pcntr.Buf_Index[1555] = 0;
		this.Pcntr.Buf_Index[1623] = 0;
		this.Pcntr.Buf_Index[1895] = 0;
		this.Pcntr.Buf_Index[1963] = 0;
		this.Pcntr.Buf_Index[2031] = 0;
		this.Pcntr.Buf_Index[1286] = 0;
		this.Pcntr.Buf_Index[1354] = 0;
		this.Pcntr.Buf_Index[1762] = 0;
		this.Pcntr.Buf_Index[1830] = 0;
		this.Pcntr.Buf_Index[1153] = 0;
		this.Pcntr.Buf_Index[1221] = 0;
		this.Pcntr.Buf_Index[1493] = 0;
		this.Pcntr.Buf_Index[1561] = 0;
		this.Pcntr.Buf_Index[1629] = 0;
		this.Pcntr.Buf_Index[1901] = 0;
		this.Pcntr.Buf_Index[1969] = 0;
		this.Pcntr.Buf_Index[2037] = 0;
		// Opens row 31, columns 1 to 10 (2109 is 31 * 68 + 1).
		this.i = 2109;
		while (this.i <= 2118)
		{
			this.Pcntr.Buf_Index[this.i] = 0;
			this.i++;
		}
		// Writes code 69 over cells that were already open. This includes row 5, columns 39 to 42,
		// and rows 32–33, columns 1 to 4, which were opened to 0 earlier.
		this.Pcntr.Buf_Index[379] = 69;
		this.Pcntr.Buf_Index[380] = 69;
		this.Pcntr.Buf_Index[381] = 69;
		this.Pcntr.Buf_Index[382] = 69;
		this.Pcntr.Buf_Index[1644] = 69;
		this.Pcntr.Buf_Index[1712] = 69;
		this.Pcntr.Buf_Index[1780] = 69;
		this.Pcntr.Buf_Index[1848] = 69;
		this.Pcntr.Buf_Index[1790] = 69;
		this.Pcntr.Buf_Index[1858] = 69;
		this.Pcntr.Buf_Index[1926] = 69;
		this.Pcntr.Buf_Index[1994] = 69;
		this.Pcntr.Buf_Index[2177] = 69;
		this.Pcntr.Buf_Index[2178] = 69;
		this.Pcntr.Buf_Index[2179] = 69;
		this.Pcntr.Buf_Index[2180] = 69;
		this.Pcntr.Buf_Index[2245] = 69;
		this.Pcntr.Buf_Index[2246] = 69;
		this.Pcntr.Buf_Index[2247] = 69;
		this.Pcntr.Buf_Index[2248] = 69;
		this.Pcntr.Buf_Index[2370] = 69;
		this.Pcntr.Buf_Index[2371] = 69;
		// Marks columns 34 and 47 with code 69 on rows 34 to 42, along the edges of the area
		// opened at the start of this section.
		this.i = 2346;
		while (this.i <= 2890)
		{
			this.Pcntr.Buf_Index[this.i] = 69;
			this.i += this.delta;
		}
		this.i = 2359;
		while (this.i <= 2903)
		{
			this.Pcntr.Buf_Index[this.i] = 69;
			this.i += this.delta;
		}
		// Row 17, columns 35 to 37 get code 68. The f_match3 == 1 branch below resets these same
		// cells to 0.
		this.Pcntr.Buf_Index[1191] = 68;
		this.Pcntr.Buf_Index[1192] = 68;
		this.Pcntr.Buf_Index[1193] = 68;
		// The tile layer is filled only in this branch. Regions get code 61, except rows 29 to 31,
		// columns 33 to 49, which get 62. Every other tile keeps 60 unless it is cleared at the
		// end.
		if (this.Pcntr.f_match3 == 0)
		{
			for (this.y = 7; this.y <= 9; this.y++)
			{
				for (this.x = 9; this.x <= 18; this.x++)
				{
					this.i = this.y * this.delta + this.x;
					this.Pcntr.Buf_Index_plitka[this.i] = 61;
				}
			}
			for (this.y = 11; this.y <= 16; this.y++)
			{
				for (this.x = 35; this.x <= 48; this.x++)
				{
					this.i = this.y * this.delta + this.x;
					this.Pcntr.Buf_Index_plitka[this.i] = 61;
				}
			}
			for (this.y = 29; this.y <= 31; this.y++)
			{
				for (this.x = 33; this.x <= 49; this.x++)
				{
					this.i = this.y * this.delta + this.x;
					this.Pcntr.Buf_Index_plitka[this.i] = 62;
				}
			}
			for (this.y = 34; this.y <= 42; this.y++)
			{
				for (this.x = 21; this.x <= 49; this.x++)
				{
					this.i = this.y * this.delta + this.x;
					this.Pcntr.Buf_Index_plitka[this.i] = 61;
				}
			}
		}
		// Runs after the full layout is built, so each 0 here overrides a wall or code written
		// above. This includes the 68 cells at 1191 to 1193 and the column-19 wall cells 427, 495
		// and 563.
		if (this.Pcntr.f_match3 == 1)
		{
			this.Pcntr.Buf_Index[344] = 0;
			this.Pcntr.Buf_Index[346] = 0;
			this.Pcntr.Buf_Index[348] = 0;
			this.Pcntr.Buf_Index[420] = 0;
			this.Pcntr.Buf_Index[422] = 0;
			this.Pcntr.Buf_Index[424] = 0;
			this.Pcntr.Buf_Index[427] = 0;
			this.Pcntr.Buf_Index[495] = 0;
			this.Pcntr.Buf_Index[563] = 0;
			this.Pcntr.Buf_Index[293] = 0;
			this.Pcntr.Buf_Index[294] = 0;
			this.Pcntr.Buf_Index[431] = 0;
			this.Pcntr.Buf_Index[432] = 0;
			this.Pcntr.Buf_Index[434] = 0;
			this.Pcntr.Buf_Index[435] = 0;
			this.Pcntr.Buf_Index[301] = 0;
			this.Pcntr.Buf_Index[442] = 0;
			this.Pcntr.Buf_Index[1191] = 0;
			this.Pcntr.Buf_Index[1192] = 0;
			this.Pcntr.Buf_Index[1193] = 0;
			this.Pcntr.Buf_Index[1742] = 0;
			this.Pcntr.Buf_Index[1743] = 0;
			this.Pcntr.Buf_Index[1864] = 0;
			this.Pcntr.Buf_Index[1865] = 0;
			this.Pcntr.Buf_Index[1791] = 0;
			this.Pcntr.Buf_Index[1792] = 0;
			this.Pcntr.Buf_Index[1718] = 0;
			this.Pcntr.Buf_Index[1719] = 0;
			this.Pcntr.Buf_Index[1645] = 0;
			this.Pcntr.Buf_Index[1646] = 0;
			this.Pcntr.Buf_Index[1915] = 0;
			this.Pcntr.Buf_Index[1916] = 0;
			this.Pcntr.Buf_Index[2181] = 0;
			this.Pcntr.Buf_Index[2182] = 0;
			this.Pcntr.Buf_Index[2183] = 0;
			this.Pcntr.Buf_Index[2472] = 0;
			this.Pcntr.Buf_Index[2485] = 0;
			this.Pcntr.Buf_Index[2765] = 0;
			this.Pcntr.Buf_Index[2766] = 0;
			this.Pcntr.Buf_Index[2235] = 0;
			this.Pcntr.Buf_Index[2167] = 0;
			this.Pcntr.Buf_Index[1011] = 0;
			this.Pcntr.Buf_Index[1073] = 0;
			this.Pcntr.Buf_Index[1212] = 0;
			this.Pcntr.Buf_Index[1218] = 0;
			this.Pcntr.Buf_Index[1085] = 0;
			this.Pcntr.Buf_Index[1416] = 0;
			this.Pcntr.Buf_Index[1422] = 0;
			this.Pcntr.Buf_Index[1425] = 0;
			this.Pcntr.Buf_Index[1685] = 0;
			this.Pcntr.Buf_Index[1691] = 0;
			this.Pcntr.Buf_Index[1694] = 0;
			this.Pcntr.Buf_Index[1892] = 0;
			this.Pcntr.Buf_Index[1898] = 0;
			this.Pcntr.Buf_Index[2164] = 0;
			this.Pcntr.Buf_Index[2105] = 0;
			this.Pcntr.Buf_Index[3212] = 0;
			this.Pcntr.Buf_Index[3280] = 0;
			this.Pcntr.Buf_Index[3551] = 0;
			this.Pcntr.Buf_Index[3487] = 0;
			this.Pcntr.Buf_Index[3343] = 0;
			this.Pcntr.Buf_Index[3408] = 0;
			this.Pcntr.Buf_Index[3476] = 0;
			this.Pcntr.Buf_Index[943] = 0;
			this.Pcntr.Buf_Index[378] = 0;
			// Opens row 28, columns 33 to 40.
			this.i = 1937;
			while (this.i <= 1944)
			{
				this.Pcntr.Buf_Index[this.i] = 0;
				this.i++;
			}
		}
		// Clears the tile layer to 0 for rows 1 to 3, columns 52 to 66. This runs whatever the
		// value of f_match3.
		for (this.y = 1; this.y <= 3; this.y++)
		{
			for (this.x = 52; this.x <= 66; this.x++)
			{
				this.i = this.y * this.delta + this.x;
				this.Pcntr.Buf_Index_plitka[this.i] = 0;
			}
		}
		// These objects are placed at fixed world coordinates at z = 182, not derived from cell
		// positions.
		this.Pcntr.mas_atribut[25].transform.position = new Vector3(-1.22f, -2.41f, 182f);
		this.Pcntr.mas_atribut[45].transform.position = new Vector3(22.64f, 0.32f, 182f);
		this.Pcntr.mas_atribut[88].transform.position = new Vector3(22.47f, -8.08f, 182f);
		this.Pcntr.mas_atribut[62].transform.position = new Vector3(11.63f, -12.54f, 182f);
		this.Pcntr.mas_atribut[3].transform.position = new Vector3(5.43f, -18.93f, 182f);
		// Fills camera_direction for entries 1 to 186 in six consecutive ranges, with values 2, 3,
		// 4, 3, 2 and 1. Entry 0 is not written.
		for (this.i = 1; this.i <= 35; this.i++)
		{
			this.camera_direction[this.i] = 2;
		}
		for (this.i = 36; this.i <= 57; this.i++)
		{
			this.camera_direction[this.i] = 3;
		}
		for (this.i = 58; this.i <= 91; this.i++)
		{
			this.camera_direction[this.i] = 4;
		}
		for (this.i = 92; this.i <= 102; this.i++)
		{
			this.camera_direction[this.i] = 3;
		}
		for (this.i = 103; this.i <= 153; this.i++)
		{
			this.camera_direction[this.i] = 2;
		}
		for (this.i = 154; this.i <= 186; this.i++)
		{
			this.camera_direction[this.i] = 1;
		}
		// Matches the last camera_direction entry filled above.
		this.Pcntr.max_sub_level = 186;
		// sunduk is placed at a fixed world position, unlike the first method, which derives it
		// from cells.
		this.Pcntr.sunduk.transform.position = new Vector3(20.51f, -5.61f, 170f);
		// 71 and 72 are row 1, columns 3 and 4, next to the start cells 69 and 70.
		this.Pcntr.index_trava_1 = 71;
		this.Pcntr.index_trava_2 = 72;
		// Equals the upper bound of the reset loop at the start of this method.
		this.Pcntr.max_index = 2991;
	}
}
