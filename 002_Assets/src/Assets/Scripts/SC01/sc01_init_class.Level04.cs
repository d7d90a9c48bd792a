/*
 * Builds level 4 by writing cell codes into Pcntr's grid buffers and placing scene objects.
 * sc01_init_level_04 fills a 34-column grid of 2244 cells (index = row*34 + column, 0..2243) with
 * value 92 and tile 60. It then clears cells to 0 and writes 92, 69 and tile values back, and
 * later writes override earlier ones. It also branches on Pcntr.f_match3, fills camera directions
 * for sub-levels 1..107 and positions attribute objects. sc01_init_cvetok_04 stamps ten 2x2 blocks
 * and one 4x3 block with 93, records each block's neighbour cells and timers, and moves the chest
 * onto the large block. The counters i, x, y, delta and pos are class fields, so their values
 * outlast each call.
 */
using UnityEngine;

public partial class sc01_init_class : MonoBehaviour {

	//-------------------------------
	public void sc01_init_level_04()
	{
		Pcntr.num_screens_x 		= 2; // мало - 2 кадра   
		Pcntr.num_screens_y 		= 6; // мало - 6 кадров
		Pcntr.num_random_colors		= 7; // количество разных видов травы	
		
		// start_1 and start_2 are row 1, columns 6 and 7 (40 = 1*34 + 6), inside the first span
		// cleared below.
		Pcntr.start_1 = 40;	
		Pcntr.start_2 = 41;	
		Pcntr.nachalo_direction = 3;
		// delta is the row stride: a cell at row y, column x has index y*34 + x, so adding delta
		// moves one row down.
		delta = 34;
		
		// Дорога 1--------- //---------- //----------
		for (i=0; i<= 2243; i++)
		{
			// Every cell 0..2243 starts as 92 with tile 60, and any cell not written later keeps
			// these defaults; this pass must run first because every later step overwrites it.
			Pcntr.Buf_Index[i] 			= 	92;	// мало
			Pcntr.Buf_Index_plitka[i] 	= 	60;
		}
		for (i = 40; i <= 42; i++)	
		{
			// Rows 1 and 2 (columns 6..8) are cleared in both buffers; from row 3 on only
			// Buf_Index is cleared, so those cells keep tile 60.
			Pcntr.Buf_Index[i] 			= 	0; 
			Pcntr.Buf_Index_plitka[i] 	= 	0; 
		}
		for (i = 74; i <= 76; i++)	
		{
			Pcntr.Buf_Index[i] 			= 	0; 
			Pcntr.Buf_Index_plitka[i] 	= 	0; 
		}
		for (i = 107; i <= 111; i++)	
		{
			// Each loop clears one row span, and the spans widen: row 3 is 107..111 = columns 5..9
			// and row 9 is 308..318 = columns 2..12. From row 11 they narrow to six cells
			// (382..387 = columns 8..13).
			Pcntr.Buf_Index[i] 			= 	0; 
		}
		for (i = 141; i <= 145; i++)	
		{
			Pcntr.Buf_Index[i] 			= 	0; 
		}
		for (i = 174; i <= 180; i++)	
		{
			Pcntr.Buf_Index[i] 			= 	0; 
		}
		for (i = 208; i <= 214; i++)	
		{
			Pcntr.Buf_Index[i] 			= 	0; 
		}
		for (i = 241; i <= 249; i++)	
		{
			Pcntr.Buf_Index[i] 			= 	0; 
		}
		for (i = 275; i <= 283; i++)	
		{
			Pcntr.Buf_Index[i] 			= 	0; 
		}
		for (i = 308; i <= 318; i++)	
		{
			Pcntr.Buf_Index[i] 			= 	0; 
		}
		for (i = 342; i <= 352; i++)	
		{
			Pcntr.Buf_Index[i] 			= 	0; 
		}
		for (i = 382; i <= 387; i++)	
		{
			Pcntr.Buf_Index[i] 			= 	0; 
		}
		for (i = 416; i <= 421; i++)	
		{
			Pcntr.Buf_Index[i] 			= 	0; 
		}
		for (i = 451; i <= 455; i++)	
		{
			Pcntr.Buf_Index[i] 			= 	0; 
		}
		for (i = 485; i <= 489; i++)	
		{
			Pcntr.Buf_Index[i] 			= 	0; 
		}
		for (i = 518; i <= 523; i++)	
		{
			Pcntr.Buf_Index[i] 			= 	0; 
		}
		for (i = 552; i <= 557; i++)	
		{
			Pcntr.Buf_Index[i] 			= 	0; 
		}
		for (i = 585; i <= 590; i++)	
		{
			Pcntr.Buf_Index[i] 			= 	0; 
		}
		for (i = 619; i <= 624; i++)	
		{
			Pcntr.Buf_Index[i] 			= 	0; 
		}
		for (i = 652; i <= 657; i++)	
		{
			Pcntr.Buf_Index[i] 			= 	0; 
		}
		for (i = 686; i <= 691; i++)	
		{
			Pcntr.Buf_Index[i] 			= 	0; 
		}
		for (i = 719; i <= 724; i++)	
		{
			Pcntr.Buf_Index[i] 			= 	0; 
		}
		for (i = 753; i <= 758; i++)	
		{
			Pcntr.Buf_Index[i] 			= 	0; 
		}
		for (i = 786; i <= 791; i++)	
		{
			Pcntr.Buf_Index[i] 			= 	0; 
		}
		for (i = 820; i <= 825; i++)	
		{
			Pcntr.Buf_Index[i] 			= 	0; 
		}
		for (i = 853; i <= 858; i++)	
		{
			Pcntr.Buf_Index[i] 			= 	0; 
		}
		for (i = 887; i <= 892; i++)	
		{
			Pcntr.Buf_Index[i] 			= 	0; 
		}
		
		//--------------
		for(y= 15; y <= 26; y++)
		{
			for(x = 3; x <= 13; x++)
			{
				i = y*delta + x;
				// Rows 15..26, columns 3..13 get tile 61, and Buf_Index is left unchanged.
				Pcntr.Buf_Index_plitka[i] = 61;
			}
		}
		//--------------
		for(y= 27; y <= 31; y++)
		{
			for(x = 1; x <= 12; x++)
			{
				i = y*delta + x;
				Pcntr.Buf_Index[i] = 0;
			}
		}
		//--------------
		for(y= 23; y <= 31; y++)
		{
			for(x = 13; x <= 29; x++)
			{
				i = y*delta + x;
				Pcntr.Buf_Index[i] = 0;
			}
		}
		//--------------
		for (i = 900; i <= 1070; i=i + delta)
		{
			// Stepping by delta walks down one column: 900 = 26*34 + 16 through 1070 = 31*34 + 16
			// writes 92 back into column 16, rows 26..31. The next two loops do the same for
			// column 22, rows 23..28, and column 26, rows 26..31.
			Pcntr.Buf_Index[i] = 92;
		}
		
		for (i = 804; i <= 974; i=i + delta)
		{
			Pcntr.Buf_Index[i] = 92;
		}

		for (i = 910; i <= 1080; i=i + delta)
		{
			Pcntr.Buf_Index[i] = 92;
		}

		Pcntr.Buf_Index[795] = 92;
		Pcntr.Buf_Index[829] = 92;

		Pcntr.Buf_Index[953] = 92;
		Pcntr.Buf_Index[919] = 92;

		Pcntr.Buf_Index[901] = 92;
		Pcntr.Buf_Index[902] = 92;
		Pcntr.Buf_Index[972] = 92;
		Pcntr.Buf_Index[973] = 92;

		// 909 is row 26, column 25; it is cleared again near the end of the method, and that later
		// write wins.
		Pcntr.Buf_Index[909] = 92;
	
		//--------------
		//--------------
		for(y= 28; y <= 37; y++)
		{
			for(x = 30; x <= 32; x++)
			{
				i = y*delta + x;
				Pcntr.Buf_Index[i] = 0;
			}
		}
		
		for(y= 34; y <= 37; y++)
		{
			for(x = 27; x <= 29; x++)
			{
				i = y*delta + x;
				Pcntr.Buf_Index[i] = 0;
			}
		}
		
		for(y= 34; y <= 42; y++)
		{
			for(x = 1; x <= 32; x++)
			{
				i = y*delta + x;
				// Rows 34..42, columns 1..32 are cleared before the 92 cells below, which must
				// come after this clear to survive it.
				Pcntr.Buf_Index[i] = 0;
			}
		}
		
		//-----------------
		for (i = 1157; i <= 1163; i++)
		{
			// Rows 34..40 from column 1 get 92 in runs of 7, 6, 5, 4, 3, 2 and 1 cells, starting
			// at 1157 = 34*34 + 1.
			Pcntr.Buf_Index[i] = 92;
		}
		for (i = 1191; i <= 1196; i++)
		{
			Pcntr.Buf_Index[i] = 92;
		}
		for (i = 1225; i <= 1229; i++)
		{
			Pcntr.Buf_Index[i] = 92;
		}		
		for (i = 1259; i <= 1262; i++)
		{
			Pcntr.Buf_Index[i] = 92;
		}		
		for (i = 1293; i <= 1295; i++)
		{
			Pcntr.Buf_Index[i] = 92;
		}
		Pcntr.Buf_Index[1327] = 92;
		Pcntr.Buf_Index[1328] = 92;
		
		Pcntr.Buf_Index[1361] = 92;
		
		for (i = 1170; i <= 1442; i=i + delta)
		{
			// Columns 14, 18 and 22 get 92 on rows 34..42 (1170 = 34*34 + 14 to 1442 = 42*34 +
			// 14).
			Pcntr.Buf_Index[i] = 92;
		}		
		for (i = 1174; i <= 1446; i=i + delta)
		{
			Pcntr.Buf_Index[i] = 92;
		}	
		for (i = 1178; i <= 1450; i=i + delta)
		{
			Pcntr.Buf_Index[i] = 92;
		}		
		
		// Single cells in those columns are reopened, so these writes must follow the column
		// loops: 1374 is row 40, column 14; 1242 is row 36, column 18; 1382 is row 40, column 22.
		Pcntr.Buf_Index[1374] = 0;
		Pcntr.Buf_Index[1242] = 0;
		Pcntr.Buf_Index[1382] = 0;


		for (i = 1463; i <= 1466; i++)
		{
			Pcntr.Buf_Index[i] = 0;
		}
		
		for (i = 1497; i <= 1500; i++)
		{
			Pcntr.Buf_Index[i] = 0;
		}
		
		for (i = 1463; i <= 1466; i++)
		{
			// Rows 43 and 44, columns 1..4 end as 69, which replaces the 0 written just above.
			Pcntr.Buf_Index[i] = 69;
		}
		
		for (i = 1497; i <= 1500; i++)
		{
			Pcntr.Buf_Index[i] = 69;
		}
		
		//--------------
		//--------------
		for(y= 45; y <= 53; y++)
		{
			for(x = 1; x <= 26; x++)
			{
				i = y*delta + x;
				Pcntr.Buf_Index[i] = 0;
			}
		}
		
		for(y= 50; y <= 53; y++)
		{
			for(x = 27; x <= 32; x++)
			{
				i = y*delta + x;
				Pcntr.Buf_Index[i] = 0;
			}
		}
		
		//-----------
		//-----------
		
		Pcntr.Buf_Index[1569] = 92;
		// Two-cell-wide pairs get 92 on rows 46..48 (1569 = 46*34 + 5) in columns 5-6, 11-12 and
		// 17-18. They also go on rows 50..52 (1708 = 50*34 + 8) in columns 8-9 and 14-15.
		Pcntr.Buf_Index[1570] = 92;
		Pcntr.Buf_Index[1603] = 92;
		Pcntr.Buf_Index[1604] = 92;
		Pcntr.Buf_Index[1637] = 92;
		Pcntr.Buf_Index[1638] = 92;

		Pcntr.Buf_Index[1708] = 92;
		Pcntr.Buf_Index[1709] = 92;
		Pcntr.Buf_Index[1742] = 92;
		Pcntr.Buf_Index[1743] = 92;
		Pcntr.Buf_Index[1776] = 92;
		Pcntr.Buf_Index[1777] = 92;

		Pcntr.Buf_Index[1575] = 92;
		Pcntr.Buf_Index[1576] = 92;
		Pcntr.Buf_Index[1609] = 92;
		Pcntr.Buf_Index[1610] = 92;
		Pcntr.Buf_Index[1643] = 92;
		Pcntr.Buf_Index[1644] = 92;

		Pcntr.Buf_Index[1714] = 92;
		Pcntr.Buf_Index[1715] = 92;
		Pcntr.Buf_Index[1748] = 92;
		Pcntr.Buf_Index[1749] = 92;
		Pcntr.Buf_Index[1782] = 92;
		Pcntr.Buf_Index[1783] = 92;

		Pcntr.Buf_Index[1581] = 92;
		Pcntr.Buf_Index[1582] = 92;
		Pcntr.Buf_Index[1615] = 92;
		Pcntr.Buf_Index[1616] = 92;
		Pcntr.Buf_Index[1649] = 92;
		Pcntr.Buf_Index[1650] = 92;
		
		for (i = 1654; i <= 1824; i=i + delta)
		{
			// Column 22, rows 48..53 get 92; the top cell, 1654, is cleared again later.
			Pcntr.Buf_Index[i] = 92;
		}
		
		//--------------
		//--------------
		for(y= 54; y <= 57; y++)
		{
			for(x = 24; x <= 26; x++)
			{
				i = y*delta + x;
				Pcntr.Buf_Index[i] = 0;
			}
		}
		
		// 1997 is row 58, column 25. The spans below widen by two cells per row, from columns
		// 23..27 on row 59 to columns 18..32 on row 64 (2194 = 64*34 + 18).
		Pcntr.Buf_Index[1997] = 0;
		
		
		for (i = 2029; i <= 2033; i++)
		{
			Pcntr.Buf_Index[i] = 0;
		}
		
		for (i = 2062; i <= 2068; i++)
		{
			Pcntr.Buf_Index[i] = 0;
		}
		
		for (i = 2095; i <= 2103; i++)
		{
			Pcntr.Buf_Index[i] = 0;
		}
		
		for (i = 2128; i <= 2138; i++)
		{
			Pcntr.Buf_Index[i] = 0;
		}
		
		for (i = 2161; i <= 2173; i++)
		{
			Pcntr.Buf_Index[i] = 0;
		}
		
		for (i = 2194; i <= 2208; i++)
		{
			Pcntr.Buf_Index[i] = 0;
		}



		// With f_match3 equal to 0, some cleared areas get tile 62 or 61; only Buf_Index_plitka
		// changes here.
		if (Pcntr.f_match3 == 0)
		{
			for(y= 29; y <= 31; y++)
			{
				for(x = 17; x <= 25; x++)
				{
					i = y*delta + x;
					Pcntr.Buf_Index_plitka[i] = 62;
				}
			}
			
			for(y= 34; y <= 42; y++)
			{
				for(x = 15; x <= 17; x++)
				{
					i = y*delta + x;
					Pcntr.Buf_Index_plitka[i] = 62;
				}
			}
			
			for(y= 34; y <= 42; y++)
			{
				for(x = 19; x <= 21; x++)
				{
					i = y*delta + x;
					Pcntr.Buf_Index_plitka[i] = 62;
				}
			}
			
			//------
			for(y= 45; y <= 53; y++)
			{
				for(x = 1; x <= 4; x++)
				{
					i = y*delta + x;
					Pcntr.Buf_Index_plitka[i] = 61;
				}
			}

			for(y= 50; y <= 53; y++)
			{
				for(x = 23; x <= 32; x++)
				{
					i = y*delta + x;
					Pcntr.Buf_Index_plitka[i] = 61;
				}
			}
			

		}

		
		for (i = 1183; i <= 1285; i=i + delta)
		{
			// Column 27, rows 34..37 get 69 (1183 = 34*34 + 27).
			Pcntr.Buf_Index[i] = 69;
		}
		

		for(y = 60; y <= 64; y++)
		{
			for(x = 18; x <= 32; x++)
			{
				i = y*delta + x;
				// Rows 60..64, columns 18..32 get tile 0, matching the widest rows of the span
				// cleared above.
				Pcntr.Buf_Index_plitka[i] = 0;
			}
		}
		
		// These writes follow the earlier 92 writes at 909, 910 and 1654, so the 0 wins.
		Pcntr.Buf_Index[909] = 0;
		Pcntr.Buf_Index[910] = 0;
		Pcntr.Buf_Index[1654] = 0;
		
		// With f_match3 equal to 1, several single 92 cells are cleared and the regions the other
		// branch tiles with 62 get tile 60. For any other f_match3 value, neither branch runs.
		if (Pcntr.f_match3 == 1)
		{
			Pcntr.Buf_Index[902] = 0;
			Pcntr.Buf_Index[909] = 0;
			Pcntr.Buf_Index[944] = 0;
			Pcntr.Buf_Index[972] = 0;
			Pcntr.Buf_Index[1340] = 0;
			Pcntr.Buf_Index[1276] = 0;
			
			Pcntr.Buf_Index[1416] = 0;
			Pcntr.Buf_Index[1688] = 0;
			Pcntr.Buf_Index[1450] = 0;
			
			Pcntr.Buf_Index[1310] = 0;
			Pcntr.Buf_Index[1408] = 0;
			Pcntr.Buf_Index[1638] = 0;
			
			Pcntr.Buf_Index[1709] = 0;
			Pcntr.Buf_Index[1643] = 0;
			Pcntr.Buf_Index[1644] = 0;
			
			Pcntr.Buf_Index[1649] = 0;
			Pcntr.Buf_Index[1714] = 0;
			Pcntr.Buf_Index[1748] = 0;
			


			for(y= 29; y <= 31; y++)
			{
				for(x = 17; x <= 25; x++)
				{
					i = y*delta + x;
					Pcntr.Buf_Index_plitka[i] = 60;
				}
			}
			
			for(y= 34; y <= 42; y++)
			{
				for(x = 15; x <= 17; x++)
				{
					i = y*delta + x;
					Pcntr.Buf_Index_plitka[i] = 60;
				}
			}
			
			for(y= 34; y <= 42; y++)
			{
				for(x = 19; x <= 21; x++)
				{
					i = y*delta + x;
					Pcntr.Buf_Index_plitka[i] = 60;
				}
			}


		}
		
		
		
		//---------
		
		Pcntr.mas_atribut[10].transform.position = new Vector3(3.46f, 	0.79f, 	182.0f);
		// Each fixed index into mas_atribut must exist in that array, and every object here is
		// placed at depth 182.
		Pcntr.mas_atribut[4].transform.position =  new Vector3(-2.93f, 	-7.6f, 	182.0f);
		Pcntr.mas_atribut[44].transform.position = new Vector3(-3.53f, 	-10.54f, 182.0f);
		Pcntr.mas_atribut[40].transform.position = new Vector3(1.98f, 	-11.75f, 182.0f);
		Pcntr.mas_atribut[54].transform.position = new Vector3(13.83f, 	-13.19f, 182.0f);
		Pcntr.mas_atribut[1].transform.position = new Vector3(-3.27f, 	-18.58f, 182.0f);
		Pcntr.mas_atribut[65].transform.position = new Vector3(12.96f, 	-25.49f, 182.0f);
		Pcntr.mas_atribut[49].transform.position = new Vector3(13.19f, 	-31.6f, 182.0f);




		//-------------------
		
		for (i = 1; i <= 23; i++)
		{
			// camera_direction is filled in contiguous runs for indices 1..107; index 0 is not set
			// here. max_sub_level below equals the last index filled.
			camera_direction[i] = 3;
		}
		for (i = 24; i <= 40; i++)
		{
			camera_direction[i] = 2;
		}
		for (i = 41; i <= 51; i++)
		{
			camera_direction[i] = 3;
		}
		for (i = 52; i <= 68; i++)
		{
			camera_direction[i] = 4;
		}
		for (i = 69; i <= 79; i++)
		{
			camera_direction[i] = 3;
		}
		for (i = 80; i <= 96; i++)
		{
			camera_direction[i] = 2;
		}
		for (i = 97; i <= 107; i++)
		{
			camera_direction[i] = 3;
		}
		
		Pcntr.max_sub_level 	= 107;
		//-----------
		
		Pcntr.sunduk.transform.position = new Vector3(-0.05f, 	-34.99f, 170.0f);
		//----------
		Pcntr.index_trava_1	 	= 37;
		Pcntr.index_trava_2 	= 38;
		// max_index is the last cell index: 66 rows of 34 cells is 2244 cells, numbered 0..2243.
		Pcntr.max_index 		= 2243;




	}
	
	//-------------------------------
	public void sc01_init_cvetok_04()
	{
		// pos1..pos10 are the top-left cells of ten 2x2 blocks; for example, 308 is row 9, column
		// 2.
		pos1 = 308;
		pos2 = 456;
		pos3 = 1059;
		pos4 = 769;
		pos5 = 811;
		pos6 = 1179;
		pos7 = 1164;
		pos8 = 1742;
		pos9 = 1581;
		pos10 = 1799;
		

		// delta is set again here, so this method does not depend on the value sc01_init_level_04
		// left behind.
		delta = 34;
		
		int n;
		for (n = 1; n <= 10; n++)
		{
			// The switch copies the n-th position into the shared field pos; n only runs 1..10, so
			// each case is taken once.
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

			
			// The four cells of the 2x2 block get 93, overriding what the level method wrote
			// there.
			Pcntr.Buf_Index[pos] = 93;
			Pcntr.Buf_Index[pos + 1] = 93;
			Pcntr.Buf_Index[pos + 	delta] = 93;
			Pcntr.Buf_Index[pos + 	delta + 1] = 93;

			// The object goes to the top-left cell's coordinates shifted by half of Sdvig right
			// and down, at depth 184; n-1 maps n = 1..10 to slots 0..9.
			Pcntr.mas_cvetok_pole[n-1].transform.position = new Vector3(Pcntr.Xpos_kletka[pos] + 	Pcntr.Sdvig/2.0f, Pcntr.Ypos_kletka[pos] - Pcntr.Sdvig/2.0f, 184.0f);
			
			// The twelve entries are every cell of the 4x4 square around the block except the
			// block itself. For pos = 308 they are 307, 273, 274, 275, 276, 310, 344, 378, 377,
			// 375, 376 and 341.
			Pcntr.buf_cvetok_board[n-1, 0] = pos - 1;
			Pcntr.buf_cvetok_board[n-1, 1] = pos - 1 - delta;
			Pcntr.buf_cvetok_board[n-1, 2] = pos - delta;
			Pcntr.buf_cvetok_board[n-1, 3] = pos - delta + 1;
			Pcntr.buf_cvetok_board[n-1, 4] = pos - delta + 2;
			Pcntr.buf_cvetok_board[n-1, 5] = pos + 2;
			Pcntr.buf_cvetok_board[n-1, 6] = pos + 2 + delta;
			Pcntr.buf_cvetok_board[n-1, 7] = pos + 2 + 2 * delta;
			Pcntr.buf_cvetok_board[n-1, 8] = pos + 1 + 2 * delta;
			Pcntr.buf_cvetok_board[n-1, 9] = pos - 1 + 2 * delta;
			Pcntr.buf_cvetok_board[n-1, 10] = pos + 2 * delta;
			Pcntr.buf_cvetok_board[n-1, 11] = pos - 1 + 	delta;

		}
		
		// buf_cvetok_place keeps each block's top-left cell in the same slot order as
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
		

		// All timers are 0 when game_mode is 0. Otherwise, f_match3 equal to 0 selects the first
		// table and any other value selects the larger one; each slot matches the block in the
		// same slot.
		if (ManagerGlobaLFunc.PStrCurThrowScenes.game_mode == 0)
		{
			for (n = 0; n <= 9; n++)
			{
				Pcntr.buf_cvetok_time[n] = 0;
			}
		}
		else if (Pcntr.f_match3 == 0)
		{
			Pcntr.buf_cvetok_time[0] = 30;
			Pcntr.buf_cvetok_time[1] = 30;
			Pcntr.buf_cvetok_time[2] = 30;
			Pcntr.buf_cvetok_time[3] = 30;
			Pcntr.buf_cvetok_time[4] = 60;
			Pcntr.buf_cvetok_time[5] = 40;
			Pcntr.buf_cvetok_time[6] = 30;
			Pcntr.buf_cvetok_time[7] = 30;
			Pcntr.buf_cvetok_time[8] = 40;
			Pcntr.buf_cvetok_time[9] = 50;
		}
		else
		{
			Pcntr.buf_cvetok_time[0] = 50;
			Pcntr.buf_cvetok_time[1] = 50;
			Pcntr.buf_cvetok_time[2] = 50;
			Pcntr.buf_cvetok_time[3] = 50;
			Pcntr.buf_cvetok_time[4] = 120;
			Pcntr.buf_cvetok_time[5] = 80;
			Pcntr.buf_cvetok_time[6] = 50;
			Pcntr.buf_cvetok_time[7] = 50;
			Pcntr.buf_cvetok_time[8] = 80;
			Pcntr.buf_cvetok_time[9] = 100;
		}
		
		


		//------------	
		pos = 2131;
		// Twelve cells from 2131 (row 62, column 23) to 2202 get 93, forming a block 4 columns
		// wide and 3 rows tall.
		Pcntr.Buf_Index[pos] = 93;
		Pcntr.Buf_Index[pos + 1] = 93;
		Pcntr.Buf_Index[pos + 2] = 93;
		Pcntr.Buf_Index[pos + 3] = 93;
		Pcntr.Buf_Index[pos + 	delta] = 93;
		Pcntr.Buf_Index[pos + 	delta + 1] = 93;
		Pcntr.Buf_Index[pos + 	delta + 2] = 93;
		Pcntr.Buf_Index[pos + 	delta + 3] = 93;
		Pcntr.Buf_Index[pos + 2*delta] = 93;
		Pcntr.Buf_Index[pos + 2*delta + 1] = 93;
		Pcntr.Buf_Index[pos + 2*delta + 2] = 93;
		Pcntr.Buf_Index[pos + 2*delta + 3] = 93;
		// pos moves to the block's middle row, 2165. The chest then takes that cell's Y and the X
		// of cell 2166 plus half of Sdvig.
		pos = pos + delta;
		
		// When sc01_init_level_04 ran first, this replaces the chest position it set.
		Pcntr.sunduk.transform.position = new Vector3(Pcntr.Xpos_kletka[pos+1] + 	Pcntr.Sdvig/2.0f, Pcntr.Ypos_kletka[pos] , 184.0f);
		
		
		
	}
	
	

}
