/*
 * Lays out board data for two levels on a flat grid held in Pcntr, where the cell at row y, column
 * x lives at index y * delta + x with delta = 68. sc01_init_cvetok_34 stamps ten 2x2 blocks and
 * one 4x3 block with code 93, moves the mas_cvetok_pole objects and sunduk onto them, and fills
 * the per-site border, place and time tables. sc01_init_level_35 fills a 68 x 44 grid with 92,
 * carves open cells with 0, draws shapes back in with 92 or 69, then sets Buf_Index_plitka, object
 * positions and the camera_direction table. Both methods use the class fields delta, pos, i, x and
 * y as scratch, and within each method later writes override earlier ones, so block order matters.
 */
using UnityEngine;
using UnityEngine.UI;
using System.Xml.Serialization;

public partial class sc01_init_class : MonoBehaviour {


	/// <summary>
	/// Writes only the cells it names and leaves the rest of Buf_Index as it was. Each pos value is
	/// a top-left cell, e.g. pos1 = 953 = 14 * 68 + 1 is row 14, column 1.
	/// </summary>
	public void sc01_init_cvetok_34 () {
	// Row width of the grid; every offset below depends on it, so it must match the layout of
	// Buf_Index.
	delta = 68;
	pos1 =  953; pos2 = 2064; pos3 =  310; pos4 = 1346; pos5 = 2100;
	pos6 = 2628; pos7 = 3315; pos8 = 3074; pos9 = 3197; pos10 = 2317;

	// Maps the loop counter to pos1..pos10, so row ii-1 of every per-site array belongs to pos ii.
	for (int ii = 1; ii <= 10; ii++) {
		switch (ii) {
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

		// Marks the 2x2 block at pos; for pos = 953 that is cells 953, 954, 1021 and 1022.
		Pcntr.Buf_Index[pos] = 93; Pcntr.Buf_Index[pos + 1] = 93;
		Pcntr.Buf_Index[pos + delta] = 93; Pcntr.Buf_Index[pos + delta + 1] = 93;

		// Adds half a cell to x and subtracts half from y, so the object sits on the shared corner
		// of the four cells rather than on the top-left one; z is fixed at 184.
		Pcntr.mas_cvetok_pole[ii - 1].transform.position = new Vector3
		(Pcntr.Xpos_kletka[pos] + Pcntr.Sdvig / 2, Pcntr.Ypos_kletka[pos] - Pcntr.Sdvig / 2, 184);

		// Row ii-1 gets the 12 cells bordering the 2x2 block, i.e. the 4x4 square one cell larger
		// on each side minus its inner 2x2: slots 0 and 11 are the left column, 1-4 the row above,
		// 5-6 the right column, 7-10 the row below. For pos = 953 this gives 952, 884, 885, 886,
		// 887, 955, 1023, 1091, 1090, 1088, 1089, 1020. A pos in column 0, or within two cells of
		// the right or bottom edge, would make these indices wrap into another row.
		Pcntr.buf_cvetok_board[ii - 1, 0] = (pos - 1);
		Pcntr.buf_cvetok_board[ii - 1, 1] = (pos - 1) - delta;
		Pcntr.buf_cvetok_board[ii - 1, 2] = (pos) - delta;
		Pcntr.buf_cvetok_board[ii - 1, 3] = (pos) - delta + 1;
		Pcntr.buf_cvetok_board[ii - 1, 4] = (pos) - delta + 2;
		Pcntr.buf_cvetok_board[ii - 1, 5] = pos + 2;
		Pcntr.buf_cvetok_board[ii - 1, 6] = pos + 2 + delta;
		Pcntr.buf_cvetok_board[ii - 1, 7] = pos + 2 + 2 * delta;
		Pcntr.buf_cvetok_board[ii - 1, 8] = pos + 1 + 2 * delta;
		Pcntr.buf_cvetok_board[ii - 1, 9] = pos - 1 + 2 * delta;
		Pcntr.buf_cvetok_board[ii - 1, 10] = pos + 2 * delta;
		Pcntr.buf_cvetok_board[ii - 1, 11] = pos - 1 + delta;

	}

	// Keeps the ten top-left cells in the same order as the per-site rows filled above.
	Pcntr.buf_cvetok_place[0] = pos1;  Pcntr.buf_cvetok_place[1] = pos2;  Pcntr.buf_cvetok_place[2] = pos3;
	Pcntr.buf_cvetok_place[3] = pos4;  Pcntr.buf_cvetok_place[4] = pos5;  Pcntr.buf_cvetok_place[5] = pos6;
	Pcntr.buf_cvetok_place[6] = pos7;  Pcntr.buf_cvetok_place[7] = pos8;  Pcntr.buf_cvetok_place[8] = pos9;
	Pcntr.buf_cvetok_place[9] = pos10;

	// game_mode 0 sets every site's time to 0; other modes pick one of two fixed sets by f_match3,
	// and the set used when f_match3 is not 0 is larger for every site.
	if (ManagerGlobaLFunc.PStrCurThrowScenes.game_mode == 0) {

		for (int ii = 0; ii <= 9; ii++) { Pcntr.buf_cvetok_time[ii] = 0; }

	} else {

	// Values follow pos1..pos10 order; in both sets site 4 (pos4 = 1346) gets the largest value
	// and site 10 the smallest.
	if (Pcntr.f_match3 == 0) {
	Pcntr.buf_cvetok_time[0] = 30; Pcntr.buf_cvetok_time[1] = 30; Pcntr.buf_cvetok_time[2] = 30;
	Pcntr.buf_cvetok_time[3] = 80; Pcntr.buf_cvetok_time[4] = 30; Pcntr.buf_cvetok_time[5] = 30;
	Pcntr.buf_cvetok_time[6] = 40; Pcntr.buf_cvetok_time[7] = 30; Pcntr.buf_cvetok_time[8] = 40;
	Pcntr.buf_cvetok_time[9] = 15;
	} else {
	Pcntr.buf_cvetok_time[0] = 60; Pcntr.buf_cvetok_time[1] = 50; Pcntr.buf_cvetok_time[2] = 60;
	Pcntr.buf_cvetok_time[3] = 160; Pcntr.buf_cvetok_time[4] = 60; Pcntr.buf_cvetok_time[5] = 50;
	Pcntr.buf_cvetok_time[6] = 80; Pcntr.buf_cvetok_time[7] = 60; Pcntr.buf_cvetok_time[8] = 80;
	Pcntr.buf_cvetok_time[9] = 25;
	}

	}


		// 2341 = 34 * 68 + 29, so this block starts at row 34, column 29.
		pos = 2313 + 28;

		// Marks a block 4 columns wide and 3 rows tall, rows 34-36 and columns 29-32, with 93.
		Pcntr.Buf_Index[pos] = 93; Pcntr.Buf_Index[pos + 1] = 93;
		Pcntr.Buf_Index[pos + 2] = 93; Pcntr.Buf_Index[pos + 3] = 93;
		Pcntr.Buf_Index[pos + delta] = 93; Pcntr.Buf_Index[pos + delta + 1] = 93;
		Pcntr.Buf_Index[pos + delta + 2] = 93; Pcntr.Buf_Index[pos + delta + 3] = 93;
		Pcntr.Buf_Index[pos + 2 * delta] = 93; Pcntr.Buf_Index[pos + 2 * delta + 1] = 93;
		Pcntr.Buf_Index[pos + 2 * delta + 2] = 93; Pcntr.Buf_Index[pos + 2 * delta + 3] = 93;

		// Moves pos to the middle row (2409, row 35) before sunduk is placed.
		pos = pos + delta;

		// Takes the x of column 30 plus half a cell, which lands between columns 30 and 31, the
		// horizontal centre of the 4-wide block; y is the middle row's own y with no half-cell
		// shift.
		Pcntr.sunduk.transform.position = new Vector3(Pcntr.Xpos_kletka[pos + 1] + 
			Pcntr.Sdvig / 2, Pcntr.Ypos_kletka[pos], 184);


	}



	/// <summary>
	/// Builds the level 35 board from scratch: everything is first filled, then open areas are
	/// carved with 0 and shapes are redrawn with 92 or 69, so a later write wins over an earlier
	/// one and moving a block changes the result.
	/// </summary>
	public void sc01_init_level_35 () {

	Pcntr.num_screens_x = 4; Pcntr.num_screens_y = 4;

	Pcntr.num_random_colors = 7;

	// 69 and 70 are row 1, columns 1 and 2; the same two cells get Buf_Index_plitka 0 just below.
	Pcntr.start_1 = 34 * 2 + 1; Pcntr.start_2 = 34 * 2 + 2;

	Pcntr.nachalo_direction = 2;

	delta = 68;

	// The grid is 68 columns by 44 rows, indices 0 to 2991, the same bound stored in max_index at
	// the end.
	for (i = 0; i <= 68 * 44 - 1; i++) Pcntr.Buf_Index[i] = 92;
	for (i = 0; i <= 68 * 44 - 1; i++) Pcntr.Buf_Index_plitka[i] = 60;

	// Clears the under-layer on the two start cells 69 and 70.
	for (i = 69; i <= 70; i++) Pcntr.Buf_Index_plitka[i] = 0;

	// Opens rows 1-9, columns 1-29; row 0 and column 0 keep 92 as a border.
	for (y = 1; y <= 9; y++)
	for (x = 1; x <= 29; x++) {

	i = y * delta + x;

	Pcntr.Buf_Index[i] = 0;

	}

	// 506 and 507 are row 7, columns 30-31, and 574 is row 8, column 30, extending the open area
	// past column 29.
	Pcntr.Buf_Index[507] = 0; Pcntr.Buf_Index[506] = 0;
	Pcntr.Buf_Index[574] = 0;

	// 706-708 are row 10, columns 26-28, and 774-775 row 11, columns 26-27, reaching from rows 1-9
	// toward the rows 12-20 area.
	Pcntr.Buf_Index[706] = 0; Pcntr.Buf_Index[707] = 0; Pcntr.Buf_Index[708] = 0;
	Pcntr.Buf_Index[774] = 0; Pcntr.Buf_Index[775] = 0;

	// Two horizontal bars of 92 in rows 3 and 6, columns 5-14.
	for (i = 3 * delta + 5; i <= 3 * delta + 14; i++) Pcntr.Buf_Index[i] = 92;
	for (i = 6 * delta + 5; i <= 6 * delta + 14; i++) Pcntr.Buf_Index[i] = 92;

	// Stepping by delta walks straight down one column; each pair draws a two-column bar from row
	// 1: columns 18-19 to row 7, 22-23 to row 5, 26-27 to row 3.
	for (i = 1 * delta + 18; i <= 7 * delta + 18; i += delta) Pcntr.Buf_Index[i] = 92;
	for (i = 1 * delta + 19; i <= 7 * delta + 19; i += delta) Pcntr.Buf_Index[i] = 92;

	for (i = 1 * delta + 22; i <= 5 * delta + 22; i += delta) Pcntr.Buf_Index[i] = 92;
	for (i = 1 * delta + 23; i <= 5 * delta + 23; i += delta) Pcntr.Buf_Index[i] = 92;

	for (i = 1 * delta + 26; i <= 3 * delta + 26; i += delta) Pcntr.Buf_Index[i] = 92;
	for (i = 1 * delta + 27; i <= 3 * delta + 27; i += delta) Pcntr.Buf_Index[i] = 92;

	// Closes columns 5 and 14 in rows 1, 2, 7, 8 and 9, so with the bars in rows 3 and 6 they
	// frame columns 5-14.
	Pcntr.Buf_Index[9 * delta + 5] = 92; Pcntr.Buf_Index[9 * delta + 14] = 92;
	Pcntr.Buf_Index[8 * delta + 5] = 92; Pcntr.Buf_Index[8 * delta + 14] = 92;
	Pcntr.Buf_Index[7 * delta + 5] = 92; Pcntr.Buf_Index[7 * delta + 14] = 92;
	Pcntr.Buf_Index[2 * delta + 5] = 92; Pcntr.Buf_Index[2 * delta + 14] = 92;
	Pcntr.Buf_Index[1 * delta + 5] = 92; Pcntr.Buf_Index[1 * delta + 14] = 92;

	// Opens rows 12-20, columns 6-29.
	for (y = 12; y <= 20; y++)
	for (x = 6; x <= 29; x++) {
	i = y * delta + x;
	Pcntr.Buf_Index[i] = 0;
	}

	// 1118 is row 16, column 30, and 1186-1187 are row 17, columns 30-31.
	Pcntr.Buf_Index[1186] = 0; Pcntr.Buf_Index[1187] = 0; Pcntr.Buf_Index[1118] = 0;

	// 981 is row 14 column 29, 912-913 row 13 columns 28-29, 843-845 row 12 columns 27-29: a
	// stepped corner of 92 at the top right of the area.
	Pcntr.Buf_Index[981] = 92;  Pcntr.Buf_Index[912] = 92; Pcntr.Buf_Index[913] = 92;
	Pcntr.Buf_Index[843] = 92;  Pcntr.Buf_Index[844] = 92; Pcntr.Buf_Index[845] = 92;

	// Two-column bars rising from row 20: columns 26-27 from row 18, 22-23 from row 16, 18-19 from
	// row 14, 14-15 from row 16.
	for (i = 18 * delta + 26; i <= 20 * delta + 26; i += delta) Pcntr.Buf_Index[i] = 92;
	for (i = 18 * delta + 27; i <= 20 * delta + 27; i += delta) Pcntr.Buf_Index[i] = 92;

	for (i = 16 * delta + 22; i <= 20 * delta + 22; i += delta) Pcntr.Buf_Index[i] = 92;
	for (i = 16 * delta + 23; i <= 20 * delta + 23; i += delta) Pcntr.Buf_Index[i] = 92;

	for (i = 14 * delta + 18; i <= 20 * delta + 18; i += delta) Pcntr.Buf_Index[i] = 92;
	for (i = 14 * delta + 19; i <= 20 * delta + 19; i += delta) Pcntr.Buf_Index[i] = 92;

	for (i = 16 * delta + 14; i <= 20 * delta + 14; i += delta) Pcntr.Buf_Index[i] = 92;
	for (i = 16 * delta + 15; i <= 20 * delta + 15; i += delta) Pcntr.Buf_Index[i] = 92;

	// A step of delta - 1 moves one row down and one column left; the three lines draw a diagonal
	// band, e.g. the first hits row 16 column 11, row 17 column 10, row 18 column 9.
	for (i = 16 * delta + 11; i <= 18 * delta + 9; i += delta - 1) Pcntr.Buf_Index[i] = 92;
	for (i = 15 * delta + 11; i <= 18 * delta + 8; i += delta - 1) Pcntr.Buf_Index[i] = 92;
	for (i = 14 * delta + 11; i <= 17 * delta + 8; i += delta - 1) Pcntr.Buf_Index[i] = 92;

	// Two-row strips, each pair shifted a few columns, forming a stepped path of open cells from
	// row 21 down to row 42.
	for (i = 21 * delta + 6; i <= 21 * delta + 8; i++) Pcntr.Buf_Index[i] = 0;
	for (i = 22 * delta + 6; i <= 22 * delta + 8; i++) Pcntr.Buf_Index[i] = 0;
	for (i = 23 * delta + 6; i <= 23 * delta + 11; i++) Pcntr.Buf_Index[i] = 0;
	for (i = 24 * delta + 6; i <= 24 * delta + 11; i++) Pcntr.Buf_Index[i] = 0;
	for (i = 25 * delta + 9; i <= 25 * delta + 14; i++) Pcntr.Buf_Index[i] = 0;
	for (i = 26 * delta + 9; i <= 26 * delta + 14; i++) Pcntr.Buf_Index[i] = 0;
	for (i = 27 * delta + 12; i <= 27 * delta + 14; i++) Pcntr.Buf_Index[i] = 0;
	for (i = 28 * delta + 12; i <= 28 * delta + 14; i++) Pcntr.Buf_Index[i] = 0;
	for (i = 28 * delta + 4; i <= 28 * delta + 7; i++) Pcntr.Buf_Index[i] = 0;
	for (i = 29 * delta + 2; i <= 29 * delta + 14; i++) Pcntr.Buf_Index[i] = 0;
	for (i = 30 * delta + 2; i <= 30 * delta + 14; i++) Pcntr.Buf_Index[i] = 0;
	for (i = 31 * delta + 9; i <= 31 * delta + 12; i++) Pcntr.Buf_Index[i] = 0;
	for (i = 31 * delta + 2; i <= 31 * delta + 4; i++) Pcntr.Buf_Index[i] = 0;
	for (i = 32 * delta + 2; i <= 32 * delta + 4; i++) Pcntr.Buf_Index[i] = 0;
	for (i = 33 * delta + 2; i <= 33 * delta + 7; i++) Pcntr.Buf_Index[i] = 0;
	for (i = 34 * delta + 2; i <= 34 * delta + 7; i++) Pcntr.Buf_Index[i] = 0;
	for (i = 35 * delta + 5; i <= 35 * delta + 10; i++) Pcntr.Buf_Index[i] = 0;
	for (i = 36 * delta + 5; i <= 36 * delta + 10; i++) Pcntr.Buf_Index[i] = 0;
	for (i = 37 * delta + 8; i <= 37 * delta + 13; i++) Pcntr.Buf_Index[i] = 0;
	for (i = 38 * delta + 8; i <= 38 * delta + 13; i++) Pcntr.Buf_Index[i] = 0;
	for (i = 39 * delta + 11; i <= 39 * delta + 13; i++) Pcntr.Buf_Index[i] = 0;
	for (i = 40 * delta + 11; i <= 40 * delta + 13; i++) Pcntr.Buf_Index[i] = 0;
	for (i = 41 * delta + 12; i <= 41 * delta + 17; i++) Pcntr.Buf_Index[i] = 0;
	for (i = 42 * delta + 12; i <= 42 * delta + 17; i++) Pcntr.Buf_Index[i] = 0;

	// Opens columns 16-17 in rows 38-40, next to the area opened from column 18 just below.
	for (i = 38 * delta + 16; i <= 40 * delta + 16; i += delta) Pcntr.Buf_Index[i] = 0;
	for (i = 38 * delta + 17; i <= 40 * delta + 17; i += delta) Pcntr.Buf_Index[i] = 0;

	// Opens rows 34-42, columns 18-66.
	for (y = 34; y <= 42; y++)
	for (x = 18; x <= 66; x++) {
	i = y * delta + x;
	Pcntr.Buf_Index[i] = 0;
	}

	// Two-cell blocks of 92 in rows 35, 37, 39 and 41, alternating between columns 20-21/28-29 and
	// 22-23/26-27.
	Pcntr.Buf_Index[35 * delta + 20] = 92; Pcntr.Buf_Index[35 * delta + 21] = 92;
	Pcntr.Buf_Index[35 * delta + 28] = 92; Pcntr.Buf_Index[35 * delta + 29] = 92;
	Pcntr.Buf_Index[37 * delta + 22] = 92; Pcntr.Buf_Index[37 * delta + 23] = 92;
	Pcntr.Buf_Index[37 * delta + 26] = 92; Pcntr.Buf_Index[37 * delta + 27] = 92;
	Pcntr.Buf_Index[39 * delta + 20] = 92; Pcntr.Buf_Index[39 * delta + 21] = 92;
	Pcntr.Buf_Index[39 * delta + 28] = 92; Pcntr.Buf_Index[39 * delta + 29] = 92;
	Pcntr.Buf_Index[41 * delta + 22] = 92; Pcntr.Buf_Index[41 * delta + 23] = 92;
	Pcntr.Buf_Index[41 * delta + 26] = 92; Pcntr.Buf_Index[41 * delta + 27] = 92;

	// A step of delta + 1 moves one row down and one column right; three adjacent lines make a
	// three-cell-wide diagonal band from row 37 to row 42, repeated from columns 31, 45 and 59.
	for (i = 37 * delta + 31; i <= 42 * delta + 36; i += delta + 1) Pcntr.Buf_Index[i] = 92;
	for (i = 37 * delta + 32; i <= 42 * delta + 37; i += delta + 1) Pcntr.Buf_Index[i] = 92;
	for (i = 37 * delta + 33; i <= 42 * delta + 38; i += delta + 1) Pcntr.Buf_Index[i] = 92;

	for (i = 37 * delta + 45; i <= 42 * delta + 50; i += delta + 1) Pcntr.Buf_Index[i] = 92;
	for (i = 37 * delta + 46; i <= 42 * delta + 51; i += delta + 1) Pcntr.Buf_Index[i] = 92;
	for (i = 37 * delta + 47; i <= 42 * delta + 52; i += delta + 1) Pcntr.Buf_Index[i] = 92;

	for (i = 37 * delta + 59; i <= 42 * delta + 64; i += delta + 1) Pcntr.Buf_Index[i] = 92;
	for (i = 37 * delta + 60; i <= 42 * delta + 65; i += delta + 1) Pcntr.Buf_Index[i] = 92;
	for (i = 37 * delta + 61; i <= 42 * delta + 66; i += delta + 1) Pcntr.Buf_Index[i] = 92;

	// Same with delta - 1: three-wide bands running down-left from row 34 to row 38, starting at
	// columns 42-44 and 56-58.
	for (i = 34 * delta + 42; i <= 38 * delta + 38; i += delta - 1) Pcntr.Buf_Index[i] = 92;
	for (i = 34 * delta + 43; i <= 38 * delta + 39; i += delta - 1) Pcntr.Buf_Index[i] = 92;
	for (i = 34 * delta + 44; i <= 38 * delta + 40; i += delta - 1) Pcntr.Buf_Index[i] = 92;

	for (i = 34 * delta + 56; i <= 38 * delta + 52; i += delta - 1) Pcntr.Buf_Index[i] = 92;
	for (i = 34 * delta + 57; i <= 38 * delta + 53; i += delta - 1) Pcntr.Buf_Index[i] = 92;
	for (i = 34 * delta + 58; i <= 38 * delta + 54; i += delta - 1) Pcntr.Buf_Index[i] = 92;

	// Closes row 34 column 66 and opens three cells in rows 32-33 around columns 63-64 above the
	// lower area.
	Pcntr.Buf_Index[34 * delta + 66] = 92;
	Pcntr.Buf_Index[33 * delta + 63] = 0;
	Pcntr.Buf_Index[33 * delta + 64] = 0;
	Pcntr.Buf_Index[32 * delta + 63] = 0;

	// Opens rows 12-28, columns 52-66.
	for (y = 12; y <= 28; y++)
	for (x = 52; x <= 66; x++) {
	i = y * delta + x;
	Pcntr.Buf_Index[i] = 0;
	}

	// Opens rows 11-20, columns 35-51; the two lines after it close columns 42-51 of rows 10 and
	// 11.
	for (y = 11; y <= 20; y++)
	for (x = 35; x <= 51; x++) {
	i = y * delta + x;
	Pcntr.Buf_Index[i] = 0;
	}

	for (i = 11 * delta + 42; i <= 11 * delta + 51; i++) Pcntr.Buf_Index[i] = 92;
	for (i = 10 * delta + 42; i <= 10 * delta + 51; i++) Pcntr.Buf_Index[i] = 92;

	// Bars from row 14 to row 28 in columns 65, 60 and 55.
	for (i = 14 * delta + 65; i <= 28 * delta + 65; i += delta) Pcntr.Buf_Index[i] = 92;
	for (i = 14 * delta + 60; i <= 28 * delta + 60; i += delta) Pcntr.Buf_Index[i] = 92;
	for (i = 14 * delta + 55; i <= 28 * delta + 55; i += delta) Pcntr.Buf_Index[i] = 92;

	// Stepping by 3 * delta hits rows 15, 18, 21, 24 and 27; each line puts single 92 cells beside
	// the bars, at columns 54/56, 59/61 and 64/66.
	for (i = 15 * delta + 54; i <= 27 * delta + 54; i += 3 * delta) Pcntr.Buf_Index[i] = 92;
	for (i = 15 * delta + 56; i <= 27 * delta + 56; i += 3 * delta) Pcntr.Buf_Index[i] = 92;
	for (i = 15 * delta + 59; i <= 27 * delta + 59; i += 3 * delta) Pcntr.Buf_Index[i] = 92;
	for (i = 15 * delta + 61; i <= 27 * delta + 61; i += 3 * delta) Pcntr.Buf_Index[i] = 92;
	for (i = 15 * delta + 64; i <= 27 * delta + 64; i += 3 * delta) Pcntr.Buf_Index[i] = 92;
	for (i = 15 * delta + 66; i <= 27 * delta + 66; i += 3 * delta) Pcntr.Buf_Index[i] = 92;

	// Vertical bars in the rows 11-20 area: columns 49 and 46 rows 12-17, column 43 rows 12-15,
	// column 42 rows 17-20, columns 39 and 36 rows 15-20.
	for (i = 12 * delta + 49; i <= 17 * delta + 49; i += delta) Pcntr.Buf_Index[i] = 92;
	for (i = 12 * delta + 46; i <= 17 * delta + 46; i += delta) Pcntr.Buf_Index[i] = 92;
	for (i = 12 * delta + 43; i <= 15 * delta + 43; i += delta) Pcntr.Buf_Index[i] = 92;
	for (i = 17 * delta + 42; i <= 20 * delta + 42; i += delta) Pcntr.Buf_Index[i] = 92;
	for (i = 15 * delta + 39; i <= 20 * delta + 39; i += delta) Pcntr.Buf_Index[i] = 92;
	for (i = 15 * delta + 36; i <= 20 * delta + 39; i += delta) Pcntr.Buf_Index[i] = 92;

	// Opens rows 1-9 in columns 39-42 and, below, in columns 59-66.
	for (y = 1; y <= 9; y++)
	for (x = 39; x <= 42; x++) {
	i = y * delta + x;
	Pcntr.Buf_Index[i] = 0;
	}

	for (y = 1; y <= 9; y++)
	for (x = 59; x <= 66; x++) {
	i = y * delta + x;
	Pcntr.Buf_Index[i] = 0;
	}

	// Each line opens one column with spans of 3, 5, 7, 9 rows then back down, so the two groups
	// carve diamonds centred on row 5 at columns 47 and 55.
	for (i = 4 * delta + 44; i <= 6 * delta + 44; i += delta) Pcntr.Buf_Index[i] = 0;
	for (i = 3 * delta + 45; i <= 7 * delta + 45; i += delta) Pcntr.Buf_Index[i] = 0;
	for (i = 2 * delta + 46; i <= 8 * delta + 46; i += delta) Pcntr.Buf_Index[i] = 0;
	for (i = 1 * delta + 47; i <= 9 * delta + 47; i += delta) Pcntr.Buf_Index[i] = 0;
	for (i = 2 * delta + 48; i <= 8 * delta + 48; i += delta) Pcntr.Buf_Index[i] = 0;
	for (i = 3 * delta + 49; i <= 7 * delta + 49; i += delta) Pcntr.Buf_Index[i] = 0;
	for (i = 4 * delta + 50; i <= 6 * delta + 50; i += delta) Pcntr.Buf_Index[i] = 0;

	for (i = 4 * delta + 52; i <= 6 * delta + 52; i += delta) Pcntr.Buf_Index[i] = 0;
	for (i = 3 * delta + 53; i <= 7 * delta + 53; i += delta) Pcntr.Buf_Index[i] = 0;
	for (i = 2 * delta + 54; i <= 8 * delta + 54; i += delta) Pcntr.Buf_Index[i] = 0;
	for (i = 1 * delta + 55; i <= 9 * delta + 55; i += delta) Pcntr.Buf_Index[i] = 0;
	for (i = 2 * delta + 56; i <= 8 * delta + 56; i += delta) Pcntr.Buf_Index[i] = 0;
	for (i = 3 * delta + 57; i <= 7 * delta + 57; i += delta) Pcntr.Buf_Index[i] = 0;
	for (i = 4 * delta + 58; i <= 6 * delta + 58; i += delta) Pcntr.Buf_Index[i] = 0;

	// Row 5 columns 43 and 51 join the first diamond to columns 39-42 and to the second diamond.
	Pcntr.Buf_Index[5 * delta + 43] = 0;
	Pcntr.Buf_Index[5 * delta + 51] = 0;

	// Writes code 69 down column 18, rows 34-42.
	for (i = 34 * delta + 18; i <= 42 * delta + 18; i += delta) Pcntr.Buf_Index[i] = 69;

	// Three-cell runs of 69 in rows 37-38 at columns 35-37, 42-44, 49-51 and 56-58, each between
	// two neighbouring diagonal bands.
	Pcntr.Buf_Index[38 * delta + 35] = 69; Pcntr.Buf_Index[38 * delta + 36] = 69; Pcntr.Buf_Index[38 * delta + 37] = 69;
	Pcntr.Buf_Index[37 * delta + 42] = 69; Pcntr.Buf_Index[37 * delta + 43] = 69; Pcntr.Buf_Index[37 * delta + 44] = 69;
	Pcntr.Buf_Index[38 * delta + 49] = 69; Pcntr.Buf_Index[38 * delta + 50] = 69; Pcntr.Buf_Index[38 * delta + 51] = 69;
	Pcntr.Buf_Index[37 * delta + 56] = 69; Pcntr.Buf_Index[37 * delta + 57] = 69; Pcntr.Buf_Index[37 * delta + 58] = 69;

	// Also writes 69 down column 48, rows 12-20, and column 42, rows 12-16.
	for (i = 12 * delta + 48; i <= 20 * delta + 48; i += delta) Pcntr.Buf_Index[i] = 69;
	for (i = 12 * delta + 42; i <= 16 * delta + 42; i += delta) Pcntr.Buf_Index[i] = 69;

	// Only when f_match3 is 0: rows 12-20 columns 12-17 get under-layer 62 and four other areas
	// get 61; otherwise Buf_Index_plitka keeps 60 there.
	if (Pcntr.f_match3 == 0) {
		for (y = 12; y <= 20; y++)
			for (x = 12 + 0; x <= 17 + 0; x++) {
				i = y * delta + x;
				Pcntr.Buf_Index_plitka[i] = 62;
			}

		for (y = 33; y <= 42; y++)
			for (x = 1 + 0; x <= 13 + 0; x++) {
				i = y * delta + x;
				Pcntr.Buf_Index_plitka[i] = 61;
			}

		for (y = 33 + 6; y <= 42; y++)
			for (x = 53 + 0; x <= 67 - 7; x++) {
				i = y * delta + x;
				Pcntr.Buf_Index_plitka[i] = 61;
			}

		for (y = 29; y <= 31; y++)
			for (x = 52 + 0; x <= 66 + 0; x++) {
				i = y * delta + x;
				Pcntr.Buf_Index_plitka[i] = 61;
			}

		for (y = 1; y <= 9; y++)
			for (x = 39 + 0; x <= 42 + 0; x++) {
				i = y * delta + x;
				Pcntr.Buf_Index_plitka[i] = 61;
			}


	}



	// In every mode opens rows 29-31 columns 52-66, rows 18-20 columns 1-5 and row 10 columns
	// 35-41; these join areas carved separately above, e.g. row 10 links columns 39-42 above with
	// rows 11-20 below.
	for (y = 29; y <= 31; y++)
	for (x = 52; x <= 66; x++) {
	i = y * delta + x;
	Pcntr.Buf_Index[i] = 0;
	}

	for (y = 18; y <= 20; y++)
	for (x = 1; x <= 5; x++) {
	i = y * delta + x;
	Pcntr.Buf_Index[i] = 0;
	}

	for (i = 10 * delta + 35; i <= 10 * delta + 41; i++) Pcntr.Buf_Index[i] = 0;





	// Only when f_match3 is 1, and placed after all shapes so these writes win: moves the bars
	// over columns 6-13 from rows 3 and 6 to rows 2 and 8, and opens single cells or short runs in
	// many shapes drawn above.
	if (Pcntr.f_match3 == 1) {

	for (i = 3 * delta + 6; i <= 3 * delta + 13; i++) Pcntr.Buf_Index[i] = 0;
	for (i = 6 * delta + 6; i <= 6 * delta + 13; i++) Pcntr.Buf_Index[i] = 0;
	for (i = 8 * delta + 6; i <= 8 * delta + 13; i++) Pcntr.Buf_Index[i] = 92;
	for (i = 2 * delta + 6; i <= 2 * delta + 13; i++) Pcntr.Buf_Index[i] = 92;

	// Each 0 opens one cell of an earlier shape, e.g. rows 6-7 of the column 18 bar and the lower
	// end of the diagonal band near column 9.
	Pcntr.Buf_Index[6 * delta + 18] = 0;
	Pcntr.Buf_Index[7 * delta + 18] = 0;
	Pcntr.Buf_Index[11 * delta + 28] = 0;
	Pcntr.Buf_Index[12 * delta + 27] = 0;
	Pcntr.Buf_Index[12 * delta + 28] = 0;
	Pcntr.Buf_Index[13 * delta + 28] = 0;
	Pcntr.Buf_Index[14 * delta + 18] = 0;
	Pcntr.Buf_Index[14 * delta + 19] = 0;
	Pcntr.Buf_Index[14 * delta + 11] = 0;
	Pcntr.Buf_Index[15 * delta + 11] = 0;
	Pcntr.Buf_Index[16 * delta + 11] = 0;
	Pcntr.Buf_Index[16 * delta + 14] = 0;
	Pcntr.Buf_Index[16 * delta + 15] = 0;
	Pcntr.Buf_Index[18 * delta + 9] = 0;
	Pcntr.Buf_Index[22 * delta + 9] = 0;
	Pcntr.Buf_Index[22 * delta + 10] = 0;
	Pcntr.Buf_Index[27 * delta + 10] = 0;
	Pcntr.Buf_Index[27 * delta + 11] = 0;
	Pcntr.Buf_Index[32 * delta + 5] = 0;
	Pcntr.Buf_Index[32 * delta + 6] = 0;

	// These runs extend or join the two-row strips of the stepped path in rows 21-42.
	for (i = 21 * delta + 1; i <= 21 * delta + 5; i++) Pcntr.Buf_Index[i] = 0;
	for (i = 28 * delta + 8; i <= 28 * delta + 11; i++) Pcntr.Buf_Index[i] = 0;
	for (i = 31 * delta + 5; i <= 31 * delta + 8; i++) Pcntr.Buf_Index[i] = 0;
	for (i = 35 * delta + 2; i <= 35 * delta + 4; i++) Pcntr.Buf_Index[i] = 0;
	for (i = 37 * delta + 5; i <= 37 * delta + 7; i++) Pcntr.Buf_Index[i] = 0;
	for (i = 39 * delta + 8; i <= 39 * delta + 10; i++) Pcntr.Buf_Index[i] = 0;
	for (i = 36 * delta + 11; i <= 36 * delta + 13; i++) Pcntr.Buf_Index[i] = 0;

	Pcntr.Buf_Index[39 * delta + 14] = 0;
	Pcntr.Buf_Index[39 * delta + 15] = 0;
	Pcntr.Buf_Index[40 * delta + 14] = 0;
	Pcntr.Buf_Index[40 * delta + 15] = 0;

	// Opens one cell in four of the two-cell blocks of rows 35-41.
	Pcntr.Buf_Index[35 * delta + 21] = 0;
	Pcntr.Buf_Index[39 * delta + 21] = 0;
	Pcntr.Buf_Index[37 * delta + 27] = 0;
	Pcntr.Buf_Index[41 * delta + 27] = 0;

	// Cuts openings at the ends of the diagonal bands in rows 37-42.
	Pcntr.Buf_Index[37 * delta + 31] = 0;
	Pcntr.Buf_Index[37 * delta + 32] = 0;
	Pcntr.Buf_Index[38 * delta + 38] = 0;
	Pcntr.Buf_Index[38 * delta + 39] = 0;
	Pcntr.Buf_Index[37 * delta + 45] = 0;
	Pcntr.Buf_Index[37 * delta + 46] = 0;
	Pcntr.Buf_Index[41 * delta + 37] = 0;
	Pcntr.Buf_Index[42 * delta + 37] = 0;
	Pcntr.Buf_Index[42 * delta + 38] = 0;
	Pcntr.Buf_Index[38 * delta + 52] = 0;
	Pcntr.Buf_Index[38 * delta + 53] = 0;
	Pcntr.Buf_Index[41 * delta + 51] = 0;
	Pcntr.Buf_Index[42 * delta + 51] = 0;
	Pcntr.Buf_Index[42 * delta + 52] = 0;
	Pcntr.Buf_Index[37 * delta + 59] = 0;
	Pcntr.Buf_Index[37 * delta + 60] = 0;

	// Widens the gap above the lower area near columns 61-64.
	Pcntr.Buf_Index[33 * delta + 61] = 0;
	Pcntr.Buf_Index[33 * delta + 62] = 0;
	Pcntr.Buf_Index[32 * delta + 62] = 0;
	Pcntr.Buf_Index[32 * delta + 64] = 0;

	// Removes some of the single cells beside the bars in rows 15-27 and one cell of the column 60
	// bar.
	Pcntr.Buf_Index[27 * delta + 64] = 0;
	Pcntr.Buf_Index[24 * delta + 64] = 0;
	Pcntr.Buf_Index[21 * delta + 61] = 0;
	Pcntr.Buf_Index[18 * delta + 61] = 0;
	Pcntr.Buf_Index[15 * delta + 61] = 0;
	Pcntr.Buf_Index[14 * delta + 60] = 0;
	Pcntr.Buf_Index[21 * delta + 59] = 0;
	Pcntr.Buf_Index[24 * delta + 59] = 0;
	Pcntr.Buf_Index[27 * delta + 59] = 0;
	Pcntr.Buf_Index[18 * delta + 56] = 0;
	Pcntr.Buf_Index[15 * delta + 56] = 0;
	Pcntr.Buf_Index[21 * delta + 54] = 0;
	Pcntr.Buf_Index[24 * delta + 54] = 0;
	Pcntr.Buf_Index[27 * delta + 54] = 0;

	// Opens cells in the bars of columns 46, 42 and 39.
	Pcntr.Buf_Index[17 * delta + 46] = 0;
	Pcntr.Buf_Index[17 * delta + 42] = 0;
	Pcntr.Buf_Index[18 * delta + 42] = 0;
	Pcntr.Buf_Index[16 * delta + 39] = 0;
	Pcntr.Buf_Index[15 * delta + 39] = 0;

	// Adds cells along the edges of both diamonds, widening them.
	Pcntr.Buf_Index[3 * delta + 44] = 0;
	Pcntr.Buf_Index[4 * delta + 43] = 0;
	Pcntr.Buf_Index[6 * delta + 43] = 0;
	Pcntr.Buf_Index[7 * delta + 44] = 0;
	Pcntr.Buf_Index[2 * delta + 49] = 0;
	Pcntr.Buf_Index[3 * delta + 50] = 0;
	Pcntr.Buf_Index[7 * delta + 50] = 0;
	Pcntr.Buf_Index[8 * delta + 49] = 0;
	Pcntr.Buf_Index[1 * delta + 56] = 0;
	Pcntr.Buf_Index[2 * delta + 57] = 0;
	Pcntr.Buf_Index[8 * delta + 57] = 0;
	Pcntr.Buf_Index[9 * delta + 57] = 0;
	Pcntr.Buf_Index[7 * delta + 52] = 0;
	Pcntr.Buf_Index[8 * delta + 53] = 0;
	Pcntr.Buf_Index[2 * delta + 53] = 0;
	Pcntr.Buf_Index[3 * delta + 52] = 0;

	// Opens row 18 column 8, the lower end of the second diagonal line.
	Pcntr.Buf_Index[18 * delta + 8] = 0;

	}



	// In every mode clears the under-layer for rows 1-9, columns 59-66.
	for (y = 1; y <= 9; y++)
	for (x = 59; x <= 66; x++) {
	i = y * delta + x;
	Pcntr.Buf_Index_plitka[i] = 0;
	}

	// Fixed world positions for five mas_atribut entries, all at z = 182.
	Pcntr.mas_atribut[9].transform.position = new Vector3(-2.89f, -6.45f, 182);
	Pcntr.mas_atribut[5].transform.position = new Vector3(-3.35f, -13.32f, 182);
	Pcntr.mas_atribut[51].transform.position = new Vector3(-0.86f, -22.36f, 182);
	Pcntr.mas_atribut[25].transform.position = new Vector3(4.42f, -18.98f, 182);
	Pcntr.mas_atribut[77].transform.position = new Vector3(25.61f, -3.04f, 182);

	// Fills camera_direction for indices 1-186 in runs of one value from 1 to 4; the last index
	// equals max_sub_level below, and index 0 is not set here.
	for (i = 1; i <= 18; i++) camera_direction[i] = 2;
	for (i = 19; i <= 29; i++) camera_direction[i] = 3;
	for (i = 30; i <= 46; i++) camera_direction[i] = 4;
	for (i = 47; i <= 68; i++) camera_direction[i] = 3;
	for (i = 69; i <= 119; i++) camera_direction[i] = 2;
	for (i = 120; i <= 141; i++) camera_direction[i] = 1;
	for (i = 142; i <= 158; i++) camera_direction[i] = 4;
	for (i = 159; i <= 169; i++) camera_direction[i] = 1;
	for (i = 170; i <= 186; i++) camera_direction[i] = 2;

	Pcntr.max_sub_level = 186;

	// Places sunduk at a fixed world position at z = 170, not from a grid cell as in
	// sc01_init_cvetok_34.
	Pcntr.sunduk.transform.position = new Vector3(17.08f, -20.67f, 170);

	// 70 and 71 are row 1, columns 2 and 3, one cell right of start_1 and start_2.
	Pcntr.index_trava_1 = 34 * 2 + 2; Pcntr.index_trava_2 = 34 * 2 + 3;

	// 2991 is the last index of the 68 x 44 grid, the same bound as the fill loops at the top.
	Pcntr.max_index = 68 * 44 - 1;



	}


}
