/*
 * Sets up level 26's board, and the flower and chest markers for levels 25 and 26, as part of
 * sc01_init_class, writing mostly into grids and objects reached through Pcntr. The grids are flat
 * arrays in which the cell at column x, row y has index y*delta + x, with delta as the row width:
 * 68 for level 25's flowers and 119 for level 26. sc01_init_level_26 fills every cell with a base
 * value, then carves, marks and overrides regions in a fixed order, where later writes win. Each
 * flower routine stamps 93 onto ten 2×2 flower blocks and one 4×3 chest area, places their sprites
 * from Xpos_kletka and Ypos_kletka, and stores each flower's anchor, surrounding ring and time.
 * The methods use the class fields pos, pos1–pos10, delta, i, x and y as scratch and set each one
 * before reading it, and since the level 26 fill overwrites all of Buf_Index,
 * sc01_init_cvetok_26's marks survive only if it runs after sc01_init_level_26.
 */
using UnityEngine;

public partial class sc01_init_class : MonoBehaviour {

	/// <summary>
	/// Places ten 2×2 flower blocks and a 4×3 chest area on a grid of 68 cells per row, and records
	/// each flower's anchor, its twelve bordering cells and a time value.
	/// </summary>
	public void sc01_init_cvetok_25()
	{	
		// Each anchor is the top-left cell of a flower block; with 68 cells per row, 555 is row 8,
		// column 11 (8 × 68 = 544, plus 11).
		pos1 =555 ;  
		pos2 = 1090 ;  
		pos3 =3065;  
		pos4 =3541;  
		pos5 =3428 ;  
		pos6 =    1588; 
		pos7 = 2154; 
		pos8 =3594; 
		pos9 =  1222; 
		pos10 =837; 
		// Every offset below (+delta, +2*delta) means same column, next row, so this value must
		// equal the grid's row width or the blocks and rings slip across rows.
		delta = 68; 
			
		for (int k = 1; k <=10; k++) {
					
			// The switch maps loop counter k to its anchor field so one body serves all ten
			// flowers; k-1 is the zero-based slot in the Pcntr arrays.
			switch (k) {
		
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
					
			// Marks the four cells of the 2×2 block with 93, overwriting whatever the level layout
			// left there.
			Pcntr.Buf_Index [pos] = 93;
			Pcntr.Buf_Index [pos + 1] = 93;
			Pcntr.Buf_Index [pos + delta] = 93;
			Pcntr.Buf_Index [pos + delta + 1] = 93;
				

			// The sprite takes the anchor cell's coordinates shifted by Sdvig/2, plus in X and
			// minus in Y, rather than the anchor's own position, at z 184.
			Pcntr.mas_cvetok_pole [k-1].transform.position = new Vector3 (Pcntr.Xpos_kletka [pos] + Pcntr.Sdvig/2, 
			                                                             Pcntr.Ypos_kletka [pos] - Pcntr.Sdvig/2, 184);
					
				
			// The twelve entries are the cells bordering the 2×2 block, corners included; for pos
			// 555 they are 554, 486, 487, 488, 489, 557, 625, 693, 692, 690, 691 and 622.
			Pcntr.buf_cvetok_board[k-1,1-1] = pos-1;
			Pcntr.buf_cvetok_board[k-1,2-1] = pos-1-delta;
			Pcntr.buf_cvetok_board[k-1,3-1] = pos-delta;
			Pcntr.buf_cvetok_board[k-1,4-1] = pos-delta+1;
			Pcntr.buf_cvetok_board[k-1,5-1] = pos-delta+2;
			Pcntr.buf_cvetok_board[k-1,6-1] = pos+2;
			Pcntr.buf_cvetok_board[k-1,7-1] = pos+2+delta;
			Pcntr.buf_cvetok_board[k-1,8-1] = pos+2+2*delta;
			Pcntr.buf_cvetok_board[k-1,9-1] = pos+1+2*delta;
			Pcntr.buf_cvetok_board[k-1,10-1] = pos-1+2*delta;
			Pcntr.buf_cvetok_board[k-1,11-1] = pos+0+2*delta;
			Pcntr.buf_cvetok_board[k-1,12-1] = pos-1+delta;	
		}

		// Slots keep the loop's order, so slot n here, row n of buf_cvetok_board and slot n of
		// buf_cvetok_time all describe the same flower.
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



		// With game_mode 0 every time is 0; otherwise f_match3 picks one of two fixed tables, and
		// the table used when f_match3 is not 0 holds the larger values (50–99 against 30–50).
		if (ManagerGlobaLFunc.PStrCurThrowScenes.game_mode == 0)
		{
			for (int k = 0; k <=9; k++)
			{
				Pcntr.buf_cvetok_time[k] = 0; 
			}	
		}
		else if ( Pcntr.f_match3 == 0)
		{
			Pcntr.buf_cvetok_time[0] = 30; 
			Pcntr.buf_cvetok_time[1] = 30; 
			Pcntr.buf_cvetok_time[2] = 50; 
			Pcntr.buf_cvetok_time[3] = 50; 
			Pcntr.buf_cvetok_time[4] = 30; 
			Pcntr.buf_cvetok_time[5] = 40; 
			Pcntr.buf_cvetok_time[6] = 30; 
			Pcntr.buf_cvetok_time[7] = 40; 
			Pcntr.buf_cvetok_time[8] = 40; 
			Pcntr.buf_cvetok_time[9] = 40; 

		}
		else
		{
			Pcntr.buf_cvetok_time[0] = 50; 
			Pcntr.buf_cvetok_time[1] = 60; 
			Pcntr.buf_cvetok_time[2] = 95; 
			Pcntr.buf_cvetok_time[3] = 99; 
			Pcntr.buf_cvetok_time[4] = 55; 
			Pcntr.buf_cvetok_time[5] = 80; 
			Pcntr.buf_cvetok_time[6] = 60; 
			Pcntr.buf_cvetok_time[7] = 70; 
			Pcntr.buf_cvetok_time[8] = 80; 
			Pcntr.buf_cvetok_time[9] = 70; 
		}
		
		
		// The chest area is 4 cells wide and 3 rows tall from 1270 (row 18, column 46 at 68 per
		// row), marked 93 like the flower blocks.
		pos = 1270;  
		
		Pcntr.Buf_Index [pos] = 93;
		Pcntr.Buf_Index [pos+1] = 93;
		Pcntr.Buf_Index [pos+2] = 93;
		Pcntr.Buf_Index [pos+3] = 93;

		Pcntr.Buf_Index [pos+0+delta] = 93;
		Pcntr.Buf_Index [pos+1+delta] = 93;
		Pcntr.Buf_Index [pos+2+delta] = 93;
		Pcntr.Buf_Index [pos+3+delta] = 93;

		Pcntr.Buf_Index [pos+2*delta] = 93;
		Pcntr.Buf_Index [pos+1+2*delta] = 93;
		Pcntr.Buf_Index [pos+2+2*delta] = 93;
		Pcntr.Buf_Index [pos+3+2*delta] = 93;
		
		// After moving down one row, X comes from the area's second column plus Sdvig/2 and Y from
		// its middle row; for 1270 this reads cell 1339's X and cell 1338's Y.
		pos = pos+delta;
		
		Pcntr.sunduk.transform.position = new Vector3 (Pcntr.Xpos_kletka [pos+ 1] + Pcntr.Sdvig/2, 
		                                               Pcntr.Ypos_kletka [pos], 184);
		

		
		
		
		}




	/// <summary>
	/// Builds level 26 on a 22-row by 119-column grid: screen counts, start cells, two cell layers
	/// (Buf_Index and Buf_Index_plitka) whose contents depend partly on f_match3, attribute and
	/// chest positions, and a camera direction per sub-level.
	/// </summary>
	public void sc01_init_level_26()
	{
		

		Pcntr.num_screens_x = 7;
		Pcntr.num_screens_y = 2;
		
		
		
		Pcntr.num_random_colors = 7;
		
		
		// Cells 120 and 121 are row 1, columns 1 and 2 (1 × 119 + 1); their plitka value is
		// cleared to 0 just below.
		Pcntr.start_1   =      120;
		Pcntr.start_2   =       121;
		Pcntr.nachalo_direction = 3;
		
		
		
		// Cell (x, y) is y*119 + x; the last index 2617 = 21 × 119 + 118 closes a grid of 22 rows.
		delta = 119;
		
		// Both layers start at a fill value (92 and 60); every later step only overwrites cells,
		// so moving a step changes which value a shared cell ends with.
		for (i =0; i<= 2617; i++)
		{
			
			Pcntr.Buf_Index[i]            =  92;
			Pcntr.Buf_Index_plitka[i]     =  60;
		}
		
		
		for (i =120; i<= 121; i++)
		{
			Pcntr.Buf_Index_plitka[i]     =  0;
		}
		
		
		
		// Rectangles are reset to 0 by row y and column x; this one spans rows 1–4, columns 1–15,
		// around the start cells.
		for (y =1; y<= 4; y++)
			for (x =1; x<= 15; x++)
			{
				i = y*delta + x;
				Pcntr.Buf_Index[i] = 0;
			}
		
		
		for (y =5; y<= 7; y++)
			for (x =12; x<= 15; x++)
			{
				i = y*delta + x;
				Pcntr.Buf_Index[i] = 0;
			}
		
		
		// 128 and 247 are column 9 of rows 1 and 2, and 362 and 481 are column 5 of rows 3 and 4,
		// putting 92 back inside the rectangles just cleared.
		Pcntr.Buf_Index[128] =  92;
		Pcntr.Buf_Index[247] =  92;
		Pcntr.Buf_Index[362] =  92;
		Pcntr.Buf_Index[481] =  92;
		
		
		// A step of delta-1 = 118 moves one row down and one column left; 963 (row 8, column 11)
		// to 1789 (row 15, column 4) is eight cells, and the five loops side by side cut a
		// diagonal band five cells wide.
		for (i  = 963;  i <= 1789; i = i+delta-1) Pcntr.Buf_Index[i] = 0;
		for (i  = 964;  i <= 1790; i = i+delta-1) Pcntr.Buf_Index[i] = 0;
		for (i  = 965;  i <= 1791; i = i+delta-1) Pcntr.Buf_Index[i] = 0;
		for (i  = 966;  i <= 1792; i = i+delta-1) Pcntr.Buf_Index[i] = 0;
		for (i  = 967;  i <= 1793; i = i+delta-1) Pcntr.Buf_Index[i] = 0;
		
		
		for (y =16; y<= 20; y++)
			for (x =4; x<= 7; x++)
			{
				i = y*delta + x;
				Pcntr.Buf_Index[i] = 0;
			}
		
		for (y =17; y<= 20; y++)
			for (x =8; x<= 20; x++)
			{
				i = y*delta + x;
				Pcntr.Buf_Index[i] = 0;
			}

		
		Pcntr.Buf_Index[2031] =  92;
		Pcntr.Buf_Index[2032] =  92;
		Pcntr.Buf_Index[2035] =  92;
		Pcntr.Buf_Index[2043] =  92;
		
		Pcntr.Buf_Index[2150] =  92;
		Pcntr.Buf_Index[2154] =  92;
		Pcntr.Buf_Index[2162] =  92;
		Pcntr.Buf_Index[2277] =  92;
		Pcntr.Buf_Index[2396] =  92;
		
		
		for (y =12; y<= 20; y++)
			for (x =21; x<= 61; x++)
			{
				i = y*delta + x;
				Pcntr.Buf_Index[i] = 0;
			}
		
			// Row 16, columns 28–42 become 92, then columns 31, 35 and 39 are reopened to 0.
			for (i = 1932; i<= 1946; i++) Pcntr.Buf_Index[i] =  92;
		
			Pcntr.Buf_Index[1935] = 0;
		Pcntr.Buf_Index[1939] = 0;
		Pcntr.Buf_Index[1943] = 0;
		
		
		
		
		// A step of delta walks straight down one column; 1475 to 2427 is column 47 from row 12 to
		// row 20.
		for (i = 1475; i<= 2427; i=i+delta) Pcntr.Buf_Index[i] = 0;
		for (i = 1475; i<= 2427; i=i+delta) Pcntr.Buf_Index[i] = 0;
		for (i = 1479; i<= 2431; i=i+delta) Pcntr.Buf_Index[i] = 0;
		for (i = 1483; i<= 2435; i=i+delta) Pcntr.Buf_Index[i] = 0;
		for (i = 1487; i<= 2439; i=i+delta) Pcntr.Buf_Index[i] = 0;
		
		
		for (y =15; y<= 17; y++)
			for (x =47; x<= 77; x++)
			{
				i = y*delta + x;
				Pcntr.Buf_Index[i] = 0;
			}
		
		
		// 92 at columns 49, 53 and 57 over rows 15–17.
		for (i = 1834; i<= 2072; i=i+delta) Pcntr.Buf_Index[i] =  92;
		for (i = 1838; i<= 2076; i=i+delta) Pcntr.Buf_Index[i] =  92;
		for (i = 1842; i<= 2080; i=i+delta) Pcntr.Buf_Index[i] =  92;
		
		for (i = 1492; i<= 2444; i=i+delta) Pcntr.Buf_Index[i] = 0;
		for (i = 1496; i<= 2448; i=i+delta) Pcntr.Buf_Index[i] = 0;
		for (i = 1500; i<= 2456; i=i+delta) Pcntr.Buf_Index[i] = 0;
		for (i = 1504; i<= 2456; i=i+delta) Pcntr.Buf_Index[i] = 0;
		
		
		
		
		for (y =12; y<= 20; y++)
			for (x =78; x<= 104; x++)
			{
				i = y*delta + x;
				Pcntr.Buf_Index[i] = 0;
			}
		
		
		// A step of delta+1 = 120 moves one row down and one column right: 1628 (row 13, column
		// 81) to 2108 (row 17, column 85) is five cells.
		for (i = 1628; i<= 2108; i=i+delta+1) Pcntr.Buf_Index[i] =  92;
		for (i = 1636; i<= 2116; i=i+delta+1) Pcntr.Buf_Index[i] =  92;
		for (i = 1644; i<= 2124; i=i+delta+1) Pcntr.Buf_Index[i] =  92;
		
		// These go down and to the left with step 118, e.g. 2105 (row 17, column 82) to 2341 (row
		// 19, column 80).
		for (i = 2105; i<= 2341; i=i+delta-1) Pcntr.Buf_Index[i] =  92;
		for (i = 1993; i<= 2347; i=i+delta-1) Pcntr.Buf_Index[i] =  92;
		for (i = 2001; i<= 2355; i=i+delta-1) Pcntr.Buf_Index[i] =  92;
		
		
		
		
		
		for (y =14; y<= 16; y++)
			for (x =105; x<= 114; x++)
			{
				i = y*delta + x;
				Pcntr.Buf_Index[i] = 0;
			}
		
		
		for (y =3; y<= 5; y++)
			for (x =105; x<= 114; x++)
			{
				i = y*delta + x;
				Pcntr.Buf_Index[i] = 0;
			}
		
		
		// 5 + 16 - 3 = 18, so the strip covers rows 3–18 in columns 112–114 and joins the two
		// three-row rectangles above it.
		for (y =3; y<= 5 +16-3; y++)
			for (x =112; x<= 114; x++)
			{
				i = y*delta + x;
				Pcntr.Buf_Index[i] = 0;
			}
		
		

		
		for (i = 1534; i<= 2248; i=i+delta) Pcntr.Buf_Index[i] =  92;
		for (i = 1537; i<= 2251; i=i+delta) Pcntr.Buf_Index[i] =  92;
		
		
		for (i = 225; i<= 939; i=i+delta) Pcntr.Buf_Index[i] =  92;
		for (i = 228; i<= 942; i=i+delta) Pcntr.Buf_Index[i] =  92;
		
		
		for (i = 1062; i<= 1068; i=i+1) Pcntr.Buf_Index[i] =  92;
		for (i = 1419; i<= 1425; i=i+1) Pcntr.Buf_Index[i] =  92;
		
		
		
		
		for (y =1; y<= 9; y++)
			for (x =18; x<= 104; x++)
			{
				i = y*delta + x;
				Pcntr.Buf_Index[i] = 0;
			}
		
		
		for (i = 818; i<= 1175; i=i+delta) Pcntr.Buf_Index[i] =  92;
		for (i = 936; i<= 1174; i=i+delta) Pcntr.Buf_Index[i] =  92;
		
		
		// A step of 6 marks every sixth cell, e.g. 1032, 1038, 1044 and 1050.
		for (i = 1032; i<= 1050; i=i+6) Pcntr.Buf_Index[i] =  92;
		for (i = 912; i<= 930; i=i+6) Pcntr.Buf_Index[i] =  92;
		
		
		for (i = 913; i<= 931; i=i+6) Pcntr.Buf_Index[i] =  92;
		for (i = 914; i<= 932; i=i+6) Pcntr.Buf_Index[i] =  92;
		
		
		for (i = 794; i<= 812; i=i+6) Pcntr.Buf_Index[i] =  92;
		
		
		for (i = 559; i<= 577; i=i+6) Pcntr.Buf_Index[i] =  92;
		for (i = 439; i<= 457; i=i+6) Pcntr.Buf_Index[i] =  92;
		for (i = 440; i<= 458; i=i+6) Pcntr.Buf_Index[i] =  92;
		for (i = 441; i<= 459; i=i+6) Pcntr.Buf_Index[i] =  92;
		for (i = 321; i<= 339; i=i+6) Pcntr.Buf_Index[i] =  92;
		
		
		Pcntr.Buf_Index[310] =  92;
		Pcntr.Buf_Index[429] =  92;
		Pcntr.Buf_Index[895] =  92;
		Pcntr.Buf_Index[290] =  92;
		Pcntr.Buf_Index[409] =  92;
		Pcntr.Buf_Index[1014] =  92;
		
		
		// Each group of six loops writes runs of 5, 7, 9, 7, 5 and 3 cells on consecutive rows;
		// this first group spans rows 9 up to 4 centred on column 72.
		for (i = 1141; i<= 1145; i=i+1) Pcntr.Buf_Index[i] =  92;
		for (i = 1021; i<= 1027; i=i+1) Pcntr.Buf_Index[i] =  92;
		for (i = 901; i<= 909; i=i+1) Pcntr.Buf_Index[i] =  92;
		for (i = 783; i<= 789; i=i+1) Pcntr.Buf_Index[i] =  92;
		for (i = 665; i<= 669; i=i+1) Pcntr.Buf_Index[i] =  92;
		for (i = 547; i<= 549; i=i+1) Pcntr.Buf_Index[i] =  92;
		
		for (i = 775; i<= 777; i=i+1) Pcntr.Buf_Index[i] =  92;
		for (i = 655; i<= 659; i=i+1) Pcntr.Buf_Index[i] =  92;
		for (i = 535; i<= 541; i=i+1) Pcntr.Buf_Index[i] =  92;
		for (i = 415; i<= 423; i=i+1) Pcntr.Buf_Index[i] =  92;
		for (i = 297; i<= 303; i=i+1) Pcntr.Buf_Index[i] =  92;
		for (i = 179; i<= 183; i=i+1) Pcntr.Buf_Index[i] =  92;
		
		for (i = 1121; i<= 1125; i=i+1) Pcntr.Buf_Index[i] =  92;
		for (i = 1001; i<= 1007; i=i+1) Pcntr.Buf_Index[i] =  92;
		for (i = 881; i<= 889; i=i+1) Pcntr.Buf_Index[i] =  92;
		for (i = 763; i<= 769; i=i+1) Pcntr.Buf_Index[i] =  92;
		for (i = 645; i<= 649; i=i+1) Pcntr.Buf_Index[i] =  92;
		for (i = 527; i<= 529; i=i+1) Pcntr.Buf_Index[i] =  92;
		
		
		for (y =4; y<= 9; y++)
			for (x =35; x<= 38; x++)
			{
				i = y*delta + x;
				Pcntr.Buf_Index[i] = 0;
			}
		
		for (y =1; y<= 5; y++)
			for (x =42; x<= 45; x++)
			{
				i = y*delta + x;
				Pcntr.Buf_Index[i] = 0;
			}
		
		for (i = 383; i<= 1097; i=i+delta) Pcntr.Buf_Index[i] =  92;
		for (i = 151; i<= 505; i=i+delta-1) Pcntr.Buf_Index[i] =  92;
		for (i = 746; i<= 1100; i=i+delta-1) Pcntr.Buf_Index[i] =  92;
		
		
		
		// 69 goes along whole columns and one diagonal, replacing 0 or 92 where they cross earlier
		// marks; 1455 to 2407 is column 27, rows 12–20.
		for (i = 1455; i<= 2407; i=i+delta) Pcntr.Buf_Index[i] =  69;
		for (i = 1459; i<= 2411; i=i+delta) Pcntr.Buf_Index[i] =  69;
		for (i = 1463; i<= 2415; i=i+delta) Pcntr.Buf_Index[i] =  69;
		for (i = 1467; i<= 2419; i=i+delta) Pcntr.Buf_Index[i] =  69;
		for (i = 1471; i<= 2423; i=i+delta) Pcntr.Buf_Index[i] =  69;
		for (i = 1500; i<= 2452; i=i+delta) Pcntr.Buf_Index[i] =  69;
		for (i = 1504; i<= 2456; i=i+delta) Pcntr.Buf_Index[i] =  69;
		for (i = 160; i<= 1112; i=i+delta) Pcntr.Buf_Index[i] =  69;
		for (i = 225; i<= 939; i=i+delta) Pcntr.Buf_Index[i] =  69;
		for (i = 965; i<= 1791; i=i+delta-1) Pcntr.Buf_Index[i] =  69;
		
		
		// Only with f_match3 at 0 does the plitka layer get 62 and 61 in these three rectangles;
		// otherwise they keep 60.
		if ( Pcntr.f_match3 == 0)
		{	
			for (y =12; y<= 20; y++)
				for (x =21; x<= 46; x++)
				{
					i = y*delta + x;
					Pcntr.Buf_Index_plitka[i] = 62;
				}
		
			for (y =15; y<= 17; y++)
				for (x =58; x<= 71; x++)
				{
					i = y*delta + x;
					Pcntr.Buf_Index_plitka[i] = 61;
				}
			
			for (y =1; y<= 9; y++)
				for (x =46; x<= 104; x++)
				{
					i = y*delta + x;
					Pcntr.Buf_Index_plitka[i] = 61;
				}
		}
		
		// Resets the 92 and 69 marks written earlier in columns 106 and 109 and in rows 8 and 11
		// (columns 110–116) to 0; only the row 8 run then gets 69 back.
		for (i = 1534; i<= 2248; i=i+delta) Pcntr.Buf_Index[i] =  0;
		for (i = 228; i<= 942; i=i+delta) Pcntr.Buf_Index[i] =  0;
		for (i = 225; i<= 939; i=i+delta) Pcntr.Buf_Index[i] =  0;
		for (i = 1537; i<= 2251; i=i+delta) Pcntr.Buf_Index[i] =  0;
		for (i = 1419; i<= 1425; i=i+1) Pcntr.Buf_Index[i] =  0;
		for (i = 1062; i<= 1068; i=i+1) Pcntr.Buf_Index[i] =  0;
		
		for (i = 1062; i<= 1068; i=i+1) Pcntr.Buf_Index[i] =  69;
		
		
		// Only when f_match3 is exactly 1 are these cells reset to 0, clearing many of the single
		// 92 and 69 marks set above.
		if ( Pcntr.f_match3 == 1)
		{
			
			Pcntr.Buf_Index[362] =  0;
			Pcntr.Buf_Index[247] =  0;
			Pcntr.Buf_Index[2150] =  0;
			Pcntr.Buf_Index[2154] =  0;
			Pcntr.Buf_Index[2277] =  0;
			Pcntr.Buf_Index[2162] =  0;
			
			Pcntr.Buf_Index[1834] =  0;
			Pcntr.Buf_Index[1838] =  0;
			Pcntr.Buf_Index[1842] =  0;
			
			Pcntr.Buf_Index[2072] =  0;
			Pcntr.Buf_Index[2076] =  0;
			Pcntr.Buf_Index[2080] =  0;
			
			Pcntr.Buf_Index[1728] =  0;
			Pcntr.Buf_Index[1731] =  0;
			Pcntr.Buf_Index[1733] =  0;
			Pcntr.Buf_Index[1736] =  0;
			Pcntr.Buf_Index[2205] =  0;
			Pcntr.Buf_Index[2208] =  0;
			Pcntr.Buf_Index[2211] =  0;
			Pcntr.Buf_Index[2213] =  0;
			Pcntr.Buf_Index[2215] =  0;
			Pcntr.Buf_Index[2216] =  0;
			Pcntr.Buf_Index[2217] =  0;
			
			Pcntr.Buf_Index[2105] =  0;
			Pcntr.Buf_Index[2108] =  0;
			Pcntr.Buf_Index[1628] =  0;
			Pcntr.Buf_Index[2347] =  0;
			Pcntr.Buf_Index[1636] =  0;
			Pcntr.Buf_Index[1993] =  0;
			Pcntr.Buf_Index[2116] =  0;
			Pcntr.Buf_Index[2001] =  0;
			Pcntr.Buf_Index[1644] =  0;
			Pcntr.Buf_Index[2130] =  0;
			Pcntr.Buf_Index[2131] =  0;
			Pcntr.Buf_Index[1657] =  0;
			Pcntr.Buf_Index[1658] =  0;
			
			
			Pcntr.Buf_Index[1014] =  0;
			Pcntr.Buf_Index[310] =  0;
			Pcntr.Buf_Index[429] =  0;
			Pcntr.Buf_Index[775] =  0;
			Pcntr.Buf_Index[777] =  0;
			Pcntr.Buf_Index[895] =  0;
			Pcntr.Buf_Index[290] =  0;
			Pcntr.Buf_Index[409] =  0;
			
			Pcntr.Buf_Index[756] =  0;
			Pcntr.Buf_Index[757] =  0;
			Pcntr.Buf_Index[758] =  0;
			Pcntr.Buf_Index[759] =  0;
			Pcntr.Buf_Index[514] =  0;
			Pcntr.Buf_Index[633] =  0;
			Pcntr.Buf_Index[752] =  0;
			Pcntr.Buf_Index[871] =  0;
			Pcntr.Buf_Index[505] =  0;
			
		
			// Column 115 from row 3 to row 16 (472 = 3 × 119 + 115).
			for (i = 472; i<= 2019; i=i+delta) Pcntr.Buf_Index[i] =  0;
			
			for (i = 818; i<= 825; i=i+1) Pcntr.Buf_Index[i] =  0;
			
			
		}
		
		
		// Runs in every mode after the f_match3 branches, so rows 1–9, columns 18–25 always end
		// with plitka 0.
		for (y =1; y<= 9; y++)
			for (x =18; x<=  25; x++)
			{
				i = y*delta + x;
				Pcntr.Buf_Index_plitka[i] = 0;
			}
		
		
		
		
		
		// Each attribute object is addressed by its 1-based number minus one and gets fixed world
		// coordinates at z 182.
		Pcntr.mas_atribut[12-1].transform.position = new Vector3(-1.26f, -2.20f, 182);  
		Pcntr.mas_atribut[37-1].transform.position = new Vector3( 2.27f, -6.54f, 182);  
		Pcntr.mas_atribut[73-1].transform.position = new Vector3( 26.81f, -2.00f, 182);  
		Pcntr.mas_atribut[72-1].transform.position = new Vector3( 38.72f, -1.77f, 182);  
		Pcntr.mas_atribut[93-1].transform.position = new Vector3( 59.02f, -3.40f, 182);  
		
		
		
		
		// Sub-levels 1–210 each get one of four values: 12 + 102 + 11 + 85 = 210 entries, matching
		// max_sub_level; index 0 is left unchanged.
		for (i = 1; i<= 12; i=i+1) camera_direction[i] =  3;
		for (i = 13; i<=114; i=i+1) camera_direction[i] =  2;
		for (i =115; i<=125; i=i+1) camera_direction[i] =  1;
		for (i =126; i<=210; i=i+1) camera_direction[i] =  4;
		
		
		Pcntr.max_sub_level = 210;
		// sc01_init_cvetok_26 also places the chest from grid cells, so whichever of the two
		// methods runs last decides its position.
		Pcntr.sunduk.transform.position = new Vector3(  44.46f, -13.59f, 170);  
		
		// 239 and 240 are row 2, columns 1 and 2, directly under start cells 120 and 121.
		Pcntr.index_trava_1 = 239;
		Pcntr.index_trava_2 = 240;	
		
		
		// Equals the upper bound of the fill loop above.
		Pcntr.max_index          =  2617;
	}
	
	
	/// <summary>
	/// Same scheme as sc01_init_cvetok_25 with 119 cells per row and its own anchors, times and
	/// chest cell; it must run after sc01_init_level_26, whose fill would otherwise erase the 93
	/// marks.
	/// </summary>
	public void sc01_init_cvetok_26()
	{	
		// For example, 1204 is row 10, column 14 (10 × 119 + 14), and its ring is 1203, 1084–1087,
		// 1206, 1325, 1444, 1443, 1441, 1442 and 1322.
		pos1 = 1204;
		pos2 = 2264;
		pos3 = 1465;
		pos4 = 2435;
		pos5 = 1506;
		pos6 = 230;
		pos7 =  86;
		pos8 = 783;
		pos9 = 763;
		pos10 = 989;
			
		// Must match level 26's 119 columns so that the shared offsets land on the next row.
		delta = 119;
		
		for (int k = 1; k <=10; k++) {
			
			switch (k) {
				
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
			
			Pcntr.Buf_Index [pos] = 93;
			Pcntr.Buf_Index [pos + 1] = 93;
			Pcntr.Buf_Index [pos + delta] = 93;
			Pcntr.Buf_Index [pos + delta + 1] = 93;

			
			
			Pcntr.mas_cvetok_pole [k-1].transform.position = new Vector3 (Pcntr.Xpos_kletka [pos] + Pcntr.Sdvig/2, 
			                                                             Pcntr.Ypos_kletka [pos] - Pcntr.Sdvig/2, 184);
			
			
			Pcntr.buf_cvetok_board[k-1,1-1] = pos-1;
			Pcntr.buf_cvetok_board[k-1,2-1] = pos-1-delta;
			Pcntr.buf_cvetok_board[k-1,3-1] = pos-delta;
			Pcntr.buf_cvetok_board[k-1,4-1] = pos-delta+1;
			Pcntr.buf_cvetok_board[k-1,5-1] = pos-delta+2;
			Pcntr.buf_cvetok_board[k-1,6-1] = pos+2;
			Pcntr.buf_cvetok_board[k-1,7-1] = pos+2+delta;
			Pcntr.buf_cvetok_board[k-1,8-1] = pos+2+2*delta;
			Pcntr.buf_cvetok_board[k-1,9-1] = pos+1+2*delta;
			Pcntr.buf_cvetok_board[k-1,10-1] = pos-1+2*delta;
			Pcntr.buf_cvetok_board[k-1,11-1] = pos+0+2*delta;
			Pcntr.buf_cvetok_board[k-1,12-1] = pos-1+delta;	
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
		
		
		
		if (ManagerGlobaLFunc.PStrCurThrowScenes.game_mode == 0)
		{
			for (int k = 0; k <=9; k++)
			{
				Pcntr.buf_cvetok_time[k] = 0; 
			}	
		}
		else if ( Pcntr.f_match3 == 0)
		{
			Pcntr.buf_cvetok_time[0] = 40; 
			Pcntr.buf_cvetok_time[1] = 30; 
			Pcntr.buf_cvetok_time[2] = 50; 
			Pcntr.buf_cvetok_time[3] = 30; 
			Pcntr.buf_cvetok_time[4] = 50; 
			Pcntr.buf_cvetok_time[5] = 40; 
			Pcntr.buf_cvetok_time[6] = 40; 
			Pcntr.buf_cvetok_time[7] = 40; 
			Pcntr.buf_cvetok_time[8] = 40; 
			Pcntr.buf_cvetok_time[9] = 50; 
		}
		else
		{
			Pcntr.buf_cvetok_time[0] = 80;  
			Pcntr.buf_cvetok_time[1] = 60;  
			Pcntr.buf_cvetok_time[2] = 95;  
			Pcntr.buf_cvetok_time[3] = 60;  
			Pcntr.buf_cvetok_time[4] = 95;  
			Pcntr.buf_cvetok_time[5] = 80;  
			Pcntr.buf_cvetok_time[6] = 70;  
			Pcntr.buf_cvetok_time[7] = 80;  
			Pcntr.buf_cvetok_time[8] = 70;  
			Pcntr.buf_cvetok_time[9] = 95;  
		}
		
		
		// 137 is row 1, column 18, so the chest area covers rows 1–3, columns 18–21, and after the
		// one-row shift the sprite reads X from cell 257 and Y from cell 256.
		pos = 137;  
	

			

		
		Pcntr.Buf_Index [pos] = 93;
		Pcntr.Buf_Index [pos+1] = 93;
		Pcntr.Buf_Index [pos+2] = 93;
		Pcntr.Buf_Index [pos+3] = 93;
		
		Pcntr.Buf_Index [pos+0+delta] = 93;
		Pcntr.Buf_Index [pos+1+delta] = 93;
		Pcntr.Buf_Index [pos+2+delta] = 93;
		Pcntr.Buf_Index [pos+3+delta] = 93;
		
		Pcntr.Buf_Index [pos+2*delta] = 93;
		Pcntr.Buf_Index [pos+1+2*delta] = 93;
		Pcntr.Buf_Index [pos+2+2*delta] = 93;
		Pcntr.Buf_Index [pos+3+2*delta] = 93;
		
		pos = pos+delta;
		
		Pcntr.sunduk.transform.position = new Vector3 (Pcntr.Xpos_kletka [pos+ 1] + Pcntr.Sdvig/2, 
		                                               Pcntr.Ypos_kletka [pos], 184);
		
		
		
		
		
	}


}
