/*
 * Builds the board data for two levels by writing codes into the flat grid arrays on Pcntr, where
 * each row is delta cells wide, so a cell at column x and row y sits at index y * delta + x.
 * sc01_init_cvetok_16 uses a width of 68. It marks ten 2x2 blocks and one 3x4 block with 93,
 * records the twelve cells around each 2x2 block along with timers, and moves the matching scene
 * objects onto grid coordinates. sc01_init_level_17 uses a width of 51. It fills all 3366 cells
 * with 92 and tile code 60, then clears and re-marks regions in a fixed order where each later
 * write replaces an earlier one, with extra passes chosen by Pcntr.f_match3. Both methods write
 * the class fields delta and pos rather than locals, and level 17 also uses the fields i, x and y,
 * so these keep their last values after either call.
 */
using System;
using System.Xml.Serialization;

using UnityEngine;
using UnityEngine.UI;
using UnityEngine.SceneManagement;

using Random = UnityEngine.Random;


public partial class sc01_init_class : MonoBehaviour
{

	/// <summary>
	/// Sets up ten 2x2 blocks and one 3x4 block in Buf_Index with a row width of 68. It also fills
	/// the per-block tables that other code reads through Pcntr.
	/// </summary>
	public void sc01_init_cvetok_16 ()
	{
	
	// pos1 to pos10 are the first cells of the ten blocks; the other three cells of each block are
	// found from these and delta. delta must be 68 before the loop, because every offset below
	// depends on it.
	pos1 = 89;
	pos2 = 96;
	pos3 = 583;
	pos4 = 1072;
	pos5 = 1425;
	pos6 = 3110;
	pos7 = 3568;
	pos8 = 3546;
	pos9 = 1186;
	pos10 = 2398;
	delta=68;
//location


	
	for (int n = 1; n <= 10; n ++ ) //fill 10
	{
		// Maps loop number n (1 to 10) to its stored first cell, so block n - 1 in every table
		// below uses the same position.
		switch (n)
		{
		case 1: // (1)
		
		pos = pos1;
		
		break;
		case 2: // (2)
		
		pos = pos2;
		
		break;
		case 3: // (3)
		
		pos = pos3;
		
		break;
		case 4: // (4)
				
		pos = pos4;
		
		break;
		case 5: // (5)
	
		pos = pos5;
		
		break;
		case 6: // (6)
	
		pos = pos6;
		
		break;
		case 7: // (7)
	
		pos = pos7;
		
		break;
		case 8: // (8)

		pos=pos8;
		
		break;
		case 9: // (9)

		pos=pos9;
		
		break;
		case 10: // (10)

		pos=pos10;
		
		break;
		}
		
		
		// Marks the block's cells with 93: pos, the cell to its right, and the two cells one row
		// further on. For pos1 = 89 these are 89, 90, 157 and 158.
		Pcntr.Buf_Index[pos] = 93;
		Pcntr.Buf_Index[pos+1] = 93;
		Pcntr.Buf_Index[pos + delta] = 93;
		Pcntr.Buf_Index[pos + delta + 1] = 93;
		// Puts the block's scene object at cell pos's coordinates, shifted by half of Pcntr.Sdvig
		// in X (added) and in Y (subtracted), at depth 184.
		Pcntr.mas_cvetok_pole[n-1].transform.position = new Vector3 (Pcntr.Xpos_kletka[pos]+Pcntr.Sdvig/2.0f, Pcntr.Ypos_kletka[pos]-Pcntr.Sdvig/2.0f , 184);

		// Stores the twelve cells that border the 2x2 block, corners included, in this fixed slot
		// order. For pos = 89 and delta = 68 the slots hold 88, 20, 21, 22, 23, 91, 159, 227, 226,
		// 224, 225, 156.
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
		Pcntr.buf_cvetok_board[n-1, 10] = pos - 0 + 2 * delta;
		Pcntr.buf_cvetok_board[n-1, 11] = pos - 1 + delta;
		
		
	}                    //fill 10
//end row



    Pcntr.buf_cvetok_place[0] = pos1;
    // Together with the line above, this keeps the ten first cells in loop order, so entry k lines
    // up with mas_cvetok_pole[k] and with row k of buf_cvetok_board.
    Pcntr.buf_cvetok_place[1] = pos2;
    Pcntr.buf_cvetok_place[2] = pos3;
    Pcntr.buf_cvetok_place[3] = pos4;
    Pcntr.buf_cvetok_place[4] = pos5;
    Pcntr.buf_cvetok_place[5] = pos6;
    Pcntr.buf_cvetok_place[6] = pos7;
    Pcntr.buf_cvetok_place[7] = pos8;
    Pcntr.buf_cvetok_place[8] = pos9;
    Pcntr.buf_cvetok_place[9] = pos10;


	// With game_mode 0 every block timer is 0. Otherwise the f_match3 test picks one of two fixed
	// timer tables.
	if (ManagerGlobaLFunc.PStrCurThrowScenes.game_mode == 0)
	{
		for (int n = 0; n <= 9; n ++ )
		Pcntr.buf_cvetok_time[n]=0;
	}
	else if (Pcntr.f_match3 == 0) //match 4
	{
		// Timers used when f_match3 is 0. Each entry k belongs to block k in the tables above.
		Pcntr.buf_cvetok_time[0] = 40;
		Pcntr.buf_cvetok_time[1] = 50;
		Pcntr.buf_cvetok_time[2] = 30;
		Pcntr.buf_cvetok_time[3] = 40;
		Pcntr.buf_cvetok_time[4] = 50;
		Pcntr.buf_cvetok_time[5] = 40;
		Pcntr.buf_cvetok_time[6] = 50;
		Pcntr.buf_cvetok_time[7] = 40;
		Pcntr.buf_cvetok_time[8] = 40;
		Pcntr.buf_cvetok_time[9] = 40;

	}
	
	else
	{
		// Any nonzero f_match3 lands here, giving larger timers that range from 60 to 99.
		Pcntr.buf_cvetok_time[0] = 80;
		Pcntr.buf_cvetok_time[1] = 95;
		Pcntr.buf_cvetok_time[2] = 60;
		Pcntr.buf_cvetok_time[3] = 80;
		Pcntr.buf_cvetok_time[4] = 99;
		Pcntr.buf_cvetok_time[5] = 80;
		Pcntr.buf_cvetok_time[6] = 95;
		Pcntr.buf_cvetok_time[7] = 70;
		Pcntr.buf_cvetok_time[8] = 80;
		Pcntr.buf_cvetok_time[9] = 70;

	}
	
	
		// Marks a 3-row by 4-column block of 93 starting at 1514: cells 1514 to 1517, 1582 to 1585
		// and 1650 to 1653.
		pos = 1514;
		Pcntr.Buf_Index[pos] = 93;
		Pcntr.Buf_Index[pos + 1] = 93;
		Pcntr.Buf_Index[pos + 2] = 93;
		Pcntr.Buf_Index[pos + 3] = 93;
		Pcntr.Buf_Index[pos + delta] = 93;
		Pcntr.Buf_Index[pos + delta +  1] = 93;
		Pcntr.Buf_Index[pos + delta + 2] = 93;
		Pcntr.Buf_Index[pos + delta + 3] = 93;
		Pcntr.Buf_Index[pos + 2*delta] = 93;
		Pcntr.Buf_Index[pos + 2*delta +  1] = 93;
		Pcntr.Buf_Index[pos + 2*delta + 2] = 93;
		Pcntr.Buf_Index[pos + 2*delta + 3] = 93;
		
		// Moves pos to the block's middle row, 1582. The object is then placed at the X of cell
		// 1583 plus half of Sdvig and at the Y of cell 1582. pos keeps the value 1582 after the
		// method returns.
		pos=pos+delta;
		Pcntr.sunduk.transform.position = new Vector3 (Pcntr.Xpos_kletka[pos+1]+Pcntr.Sdvig/2.0f,
			Pcntr.Ypos_kletka[pos], 184);
		




}


	/// <summary>
	/// Builds level 17 on a grid 51 cells wide and 66 rows deep (indices 0 to 3365). It works by
	/// layering many writes, so the order of the passes decides each cell's final code.
	/// </summary>
	public void sc01_init_level_17 ()
	{
		
		
		// Sets level-wide settings. start_1 and start_2 are cells 52 and 53, which is row 1,
		// columns 1 and 2.
		Pcntr.num_screens_x = 3;
		Pcntr.num_screens_y = 6;
		Pcntr.num_random_colors = 7;
		Pcntr.start_1 = 52;
		Pcntr.start_2 = 53;
		Pcntr.nachalo_direction = 2;
		// Every index computed below relies on this width of 51. It also replaces the 68 left by
		// sc01_init_cvetok_16.
		delta = 51;
	
		// Resets every cell to 92 and every tile to 60, so any cell not touched later keeps these
		// values.
		for (i = 0; i <= 3365;i++ )
		{
			Pcntr.Buf_Index[i] = 92;
			Pcntr.Buf_Index_plitka[i] = 60;
		}
		
		
		// Clears the tile code on the two start cells only; their Buf_Index values are set by the
		// row pass below.
		for (i = 52; i <= 53; i ++)
		{
			Pcntr.Buf_Index_plitka[i] = 0;
		}
		// Opens rows 1 to 9, columns 1 to 49, with 0. For example, y = 1 and x = 1 give cell 52.
		for (y = 1; y <= 9; y ++)
		for (x = 1; x <= 49; x ++)
		{
			i = y * delta + x;
			Pcntr.Buf_Index[i] = 0;
		}
		//1-9 49
		
		for (i = 163; i <= 463; i=i+delta-1)
		{
			// The step of delta - 1 = 50 moves one row down and one column left. So 163 (row 3,
			// column 10) through 463 (row 9, column 4) draws a diagonal of 92. The next four loops
			// draw parallel strokes the same way.
			Pcntr.Buf_Index[i] = 92;
		}
		for (i = 68; i <= 368; i=i+delta-1)
		{
			Pcntr.Buf_Index[i] = 92;
		}
		for (i = 173; i <= 473; i=i+delta-1)
		{
			Pcntr.Buf_Index[i] = 92;
		}
		for (i = 78; i <= 378; i=i+delta-1)
		{
			Pcntr.Buf_Index[i] = 92;
		}
		for (i = 183; i <= 483; i=i+delta-1)
		{
			Pcntr.Buf_Index[i] = 92;
		}
		// The step of delta stays in one column. For example, 84 (row 1, column 33) through 390
		// (row 7, column 33) fills a vertical line.
		for (i = 84; i <= 390; i=i+delta)
		{
			Pcntr.Buf_Index[i] = 92;
		}
		for (i = 194; i <= 500; i=i+delta)
		{
			Pcntr.Buf_Index[i] = 92;
		}

		
		// Closes rows 1 to 6, columns 45 to 49, inside the area opened above.
		for (y = 1; y <= 6; y ++)
		for (x = 45; x <= 49; x ++)
		{
			i = y * delta + x;
			Pcntr.Buf_Index[i] = 92;
		}
		

		// These single cells are set to 92 here, but several of them (189 to 191, 243 and 244) are
		// reset to 0 further down. Their final value comes from those later writes.
		Pcntr.Buf_Index[340] = 92;
		Pcntr.Buf_Index[341] = 92;
		Pcntr.Buf_Index[342] = 92;

		Pcntr.Buf_Index[393] = 92;
		
		Pcntr.Buf_Index[189] = 92;
		Pcntr.Buf_Index[190] = 92;
		Pcntr.Buf_Index[191] = 92;
		
		Pcntr.Buf_Index[242] = 92;
		Pcntr.Buf_Index[243] = 92;
		Pcntr.Buf_Index[244] = 92;
		
		// 557 to 559 is row 10, columns 47 to 49; the next loop does the same for row 11.
		for (i = 557; i <= 559; i ++)
	{
		Pcntr.Buf_Index[i] = 0;
	 }
		
		for (i = 608; i <= 610; i ++)
	{
	Pcntr.Buf_Index[i] = 0;
	 }
		
		
		//October old restore
		for (y = 12; y <= 20; y ++)
		for (x = 1; x <= 49; x ++)
		{
			// Opens rows 12 to 20, columns 1 to 49. The 2x2 blocks of 92 that follow are drawn
			// over this cleared area.
			i = y * delta + x;
			Pcntr.Buf_Index[i] = 0;
		}
		// Each group of four cells is a 2x2 block; for example, 716 and 717 are row 14, columns 2
		// and 3, and 767 and 768 are the row below.
		Pcntr.Buf_Index[716] = 92;
		Pcntr.Buf_Index[717] = 92;
		Pcntr.Buf_Index[767] = 92;
		Pcntr.Buf_Index[768] = 92;
		
		
		Pcntr.Buf_Index[618] = 92;
		Pcntr.Buf_Index[619] = 92;
		Pcntr.Buf_Index[669] = 92;
		Pcntr.Buf_Index[670] = 92;
		
		Pcntr.Buf_Index[822] = 92;
		Pcntr.Buf_Index[823] = 92;
		Pcntr.Buf_Index[873] = 92;
		Pcntr.Buf_Index[874] = 92;
		
		Pcntr.Buf_Index[775] = 92;
		Pcntr.Buf_Index[776] = 92;
		Pcntr.Buf_Index[826] = 92;
		Pcntr.Buf_Index[827] = 92;
		
		Pcntr.Buf_Index[626] = 92;
		Pcntr.Buf_Index[627] = 92;
		Pcntr.Buf_Index[677] = 92;
		Pcntr.Buf_Index[678] = 92;
		
		Pcntr.Buf_Index[830] = 92;
		Pcntr.Buf_Index[831] = 92;
		Pcntr.Buf_Index[881] = 92;
		Pcntr.Buf_Index[882] = 92;

		Pcntr.Buf_Index[979] = 92;
		Pcntr.Buf_Index[980] = 92;
		Pcntr.Buf_Index[1030] = 92;
		Pcntr.Buf_Index[1031] = 92;


		
		// This loop and the next one draw two adjacent columns, 18 and 19, from row 15 (783) to
		// row 20 (1038). The later pairs repeat the pattern at other columns.
		for (i = 783; i <= 1038; i=i+delta)
		{
		Pcntr.Buf_Index[i] = 92;
		}
		
		
		for (i = 784; i <= 1039; i=i+delta)
		{
		Pcntr.Buf_Index[i] = 92;
		}
		
		for (i = 635; i <= 890; i=i+delta)
		{
		Pcntr.Buf_Index[i] = 92;
		}
		
		
		for (i = 636; i <= 891; i=i+delta)
		{
		Pcntr.Buf_Index[i] = 92;
		}
		
		for (i = 793; i <= 1048; i=i+delta)
		{
		Pcntr.Buf_Index[i] = 92;
		}
		
		
		for (i = 794; i <= 1049; i=i+delta)
		{
		Pcntr.Buf_Index[i] = 92;
		}

		for (i = 645; i <= 900; i=i+delta)
		{
		Pcntr.Buf_Index[i] = 92;
		}
		
		
		for (i = 646; i <= 901; i=i+delta)
		{
		Pcntr.Buf_Index[i] = 92;
		}
		
		for (i = 803; i <= 1058; i=i+delta)
		{
		Pcntr.Buf_Index[i] = 92;
		}
		
		
		for (i = 804; i <= 1059; i=i+delta)
		{
		Pcntr.Buf_Index[i] = 92;
		}
		
		for (i = 655; i <= 910; i=i+delta)
		{
		Pcntr.Buf_Index[i] = 92;
		}
		
		
		for (i = 656; i <= 911; i=i+delta)
		{
		Pcntr.Buf_Index[i] = 92;
		}
		
		// 864 to 1068 is column 48 for rows 16 to 20; the next loop covers column 49.
		for (i = 864; i <= 1068; i=i+delta)
		{
		Pcntr.Buf_Index[i] = 92;
		}
		
		
		for (i = 865; i <= 1069; i=i+delta)
		{
		Pcntr.Buf_Index[i] = 92;
		}
		//////////////////////
	
		
	for (i = 1072; i <= 1076; i ++)
	{
		// 1072 to 1076 opens row 21, columns 1 to 5. The following loops open row 22 the same way
		// and rows 23 and 24 for columns 1 to 3.
		Pcntr.Buf_Index[i] = 0;
	 }
		
		for (i = 1123; i <= 1127; i ++)
	{
	Pcntr.Buf_Index[i] = 0;
	 }
		
	for (i = 1174; i <= 1176; i ++)
	{
	Pcntr.Buf_Index[i] = 0;
	 }
	 
	 	for (i = 1225; i <= 1227; i ++)
	{
	Pcntr.Buf_Index[i] = 0;
	 }
	 
			//October old restore
		for (y = 25; y <= 32; y ++)
		for (x = 1; x <= 15; x ++)
		{
			// Opens rows 25 to 32, columns 1 to 15, before adding the 2x2 blocks below.
			i = y * delta + x;
			Pcntr.Buf_Index[i] = 0;
		}
		Pcntr.Buf_Index[1327] = 92;
		Pcntr.Buf_Index[1328] = 92;
		Pcntr.Buf_Index[1378] = 92;
		Pcntr.Buf_Index[1379] = 92;
		
		Pcntr.Buf_Index[1283] = 92;
		Pcntr.Buf_Index[1284] = 92;
		Pcntr.Buf_Index[1334] = 92;
		Pcntr.Buf_Index[1335] = 92;
		
		Pcntr.Buf_Index[1484] = 92;
		Pcntr.Buf_Index[1485] = 92;
		Pcntr.Buf_Index[1489] = 92;
		Pcntr.Buf_Index[1490] = 92;
		
		Pcntr.Buf_Index[1535] = 92;
		Pcntr.Buf_Index[1536] = 92;
		Pcntr.Buf_Index[1540] = 92;
		Pcntr.Buf_Index[1541] = 92;
		
		Pcntr.Buf_Index[1595] = 92;
		Pcntr.Buf_Index[1596] = 92;
		Pcntr.Buf_Index[1646] = 92;
		Pcntr.Buf_Index[1647] = 92;
		
		// 1690 to 1698 is row 33, columns 7 to 15.
		for (i = 1690; i <= 1698; i ++)
		{
			Pcntr.Buf_Index[i] = 0;
		}
		
			//October old restore
		for (y = 34; y <= 42; y ++ )
		for (x = 7; x <= 34; x ++ )
		{
			// Opens rows 34 to 42, columns 7 to 34.
			i = y * delta + x;
			Pcntr.Buf_Index[i] = 0;
		}
		Pcntr.Buf_Index[1741] = 92;
		Pcntr.Buf_Index[1742] = 92;
		Pcntr.Buf_Index[1745] = 92;
		Pcntr.Buf_Index[1746] = 92;
		
		Pcntr.Buf_Index[1792] = 92;
		Pcntr.Buf_Index[1793] = 92;
		Pcntr.Buf_Index[1796] = 92;
		Pcntr.Buf_Index[1797] = 92;
		
		Pcntr.Buf_Index[1803] = 92;
		Pcntr.Buf_Index[1804] = 92;
		Pcntr.Buf_Index[1854] = 92;
		Pcntr.Buf_Index[1855] = 92;
		
		Pcntr.Buf_Index[1901] = 92;
		Pcntr.Buf_Index[1902] = 92;
		Pcntr.Buf_Index[1952] = 92;
		Pcntr.Buf_Index[1953] = 92;
		
		Pcntr.Buf_Index[1947] = 92;
		Pcntr.Buf_Index[1948] = 92;
		Pcntr.Buf_Index[1998] = 92;
		Pcntr.Buf_Index[1999] = 92;
		
		Pcntr.Buf_Index[2057] = 92;
		Pcntr.Buf_Index[2058] = 92;
		Pcntr.Buf_Index[2108] = 92;
		Pcntr.Buf_Index[2109] = 92;
		
		//band
		for (i = 1909; i <= 1919; i ++)
		{
			// These three loops fill rows 37 to 39, columns 22 to 32, with 92.
			Pcntr.Buf_Index[i] = 92;
		}
		
		
		for (i = 1960; i <= 1970; i ++)
		{
			Pcntr.Buf_Index[i] = 92;
		}
		
		for (i = 2011; i <= 2021; i ++)
		{
			Pcntr.Buf_Index[i] = 92;
		}
		// Reopens four cells of that band: 1912 and 1916 are row 37, columns 25 and 29, and 2014
		// and 2018 are the same columns in row 39.
		Pcntr.Buf_Index[1912] = 0;
		Pcntr.Buf_Index[1916] = 0;
		Pcntr.Buf_Index[2014] = 0;
		Pcntr.Buf_Index[2018] = 0;
		
		Pcntr.Buf_Index[2062] = 92;
		Pcntr.Buf_Index[2063] = 92;
		Pcntr.Buf_Index[2113] = 92;
		
		Pcntr.Buf_Index[2071] = 92;
		Pcntr.Buf_Index[2072] = 92;
		Pcntr.Buf_Index[2123] = 92;
		
		Pcntr.Buf_Index[1858] = 92;
		Pcntr.Buf_Index[1859] = 92;
		
		Pcntr.Buf_Index[1807] = 92;
		Pcntr.Buf_Index[1817] = 92;
		Pcntr.Buf_Index[1867] = 92;
		Pcntr.Buf_Index[1868] = 92;
		
		
	// Opens rows 34 to 54, columns 35 to 49. Part of this area is closed again near the end of the
	// method.
	for (y = 34; y <= 54; y ++ )
		for (x = 35; x <= 49; x ++ )
		{
			i = y * delta + x;
			Pcntr.Buf_Index[i] = 0;
		}
	for (y = 34; y <= 44; y ++ )
		for (x = 44; x <= 49; x ++ )
		{
			i = y * delta + x;
			Pcntr.Buf_Index[i] = 0;
		}
		
		// Four vertical runs plus one cell form a wedge. Column 43 covers rows 35 to 43, column 42
		// covers rows 36 to 42, and so on down to the single cell 2028 (row 39, column 39).
		for (i = 1828; i <= 2236; i=i+delta)
		{
		Pcntr.Buf_Index[i] = 92;
		}

			for (i = 1878; i <= 2184; i=i+delta)
		{
		Pcntr.Buf_Index[i] = 92;
		}
		
			for (i = 1928; i <= 2132; i=i+delta)
		{
		Pcntr.Buf_Index[i] = 92;
		}
		for (i = 1978; i <= 2080; i=i+delta)
		{
		Pcntr.Buf_Index[i] = 92;
		}
		
		Pcntr.Buf_Index[2028] = 92;
		
		for (i = 2538; i <= 2691; i=i+delta)
		{
		Pcntr.Buf_Index[i] = 92;
		}
		
			for (i = 2644; i <= 2797; i=i+delta)
		{
		Pcntr.Buf_Index[i] = 92;
		
		}
		
		for (i = 2545; i <= 2698; i=i+delta)
		{
		Pcntr.Buf_Index[i] = 92;
		}
		
		
		// 2483 to 2494 is row 48, columns 35 to 46.
		for (i = 2483; i <= 2494; i=i+1)
		{
		Pcntr.Buf_Index[i] = 92;
		}
	
	// These two cells are opened here but set to 69 further down, which becomes their final value.
	Pcntr.Buf_Index[2840] = 0;
	Pcntr.Buf_Index[2841] = 0;
	
	// Opens rows 56 to 64, columns 1 to 39, before the paired columns below are drawn.
	for (y = 56; y <= 64; y ++ )
		for (x = 1; x <= 39; x ++ )
		{
			i = y * delta + x;
			Pcntr.Buf_Index[i] = 0;
		}
	
	
	
	
	// The paired loops draw two-wide columns. For example, 2990 and 2991 are columns 32 and 33,
	// covering rows 58 to 62.
	for (i = 2990; i <= 3194; i=i+delta)
		{
		Pcntr.Buf_Index[i] = 92;
		}
		
	for (i = 2991; i <= 3195; i=i+delta)
		{
		Pcntr.Buf_Index[i] = 92;
		}
	
	for (i = 2986; i <= 3190; i=i+delta)
		{
		Pcntr.Buf_Index[i] = 92;
		}
	for (i = 2987; i <= 3191; i=i+delta)
		{
		Pcntr.Buf_Index[i] = 92;
		}
	for (i = 2982; i <= 3186; i=i+delta)
		{
		Pcntr.Buf_Index[i] = 92;
		}
		for (i = 2983; i <= 3187; i=i+delta)
		{
		Pcntr.Buf_Index[i] = 92;
		}
		
		for (i = 2876; i <= 3029; i=i+delta)
		{
		Pcntr.Buf_Index[i] = 92;
		}
		
		for (i = 3132; i <= 3285; i=i+delta)
		{
		Pcntr.Buf_Index[i] = 92;
		}
		for (i = 3124; i <= 3277; i=i+delta)
		{
		Pcntr.Buf_Index[i] = 92;
		}
		for (i = 2870; i <= 3023; i=i+delta)
		{
		Pcntr.Buf_Index[i] = 92;
		}
		for (i = 2967; i <= 3171; i=i+delta)
		{
		Pcntr.Buf_Index[i] = 92;
		}
	
	
	Pcntr.Buf_Index[3070] = 92;
	
	Pcntr.Buf_Index[3125] = 92;
	Pcntr.Buf_Index[3126] = 92;
	Pcntr.Buf_Index[3130] = 92;
	Pcntr.Buf_Index[3131] = 92;
	
	////////reload after cvetok finish
	
	
	
			for (y = 12; y <= 17; y ++ )
		for (x = 1; x <= 5; x ++ )
		{
			// Closes rows 12 to 17, columns 1 to 5, after they were opened at row 12 above.
			i = y * delta + x;
			Pcntr.Buf_Index[i] = 92;
		}
		
		//marsh 17
		
			Pcntr.Buf_Index[402] = 69;
		// From here, cells get 69, replacing whatever the earlier passes left. The first block
		// starts at 402, which is row 7, column 45.
		Pcntr.Buf_Index[403] = 69;
		Pcntr.Buf_Index[453] = 69;
		Pcntr.Buf_Index[454] = 69;
		
		
			Pcntr.Buf_Index[504] = 69;
		Pcntr.Buf_Index[505] = 69;
		
		
			Pcntr.Buf_Index[907] = 69;
		Pcntr.Buf_Index[908] = 69;
		Pcntr.Buf_Index[909] = 69;
		
		Pcntr.Buf_Index[897] = 69;
		Pcntr.Buf_Index[898] = 69;
		Pcntr.Buf_Index[899] = 69;
		
		Pcntr.Buf_Index[892] = 69;
		Pcntr.Buf_Index[893] = 69;
		Pcntr.Buf_Index[894] = 69;
		
		Pcntr.Buf_Index[1174] = 69;
		Pcntr.Buf_Index[1175] = 69;
		Pcntr.Buf_Index[1176] = 69;
		
		Pcntr.Buf_Index[1225] = 69;
		Pcntr.Buf_Index[1226] = 69;
		Pcntr.Buf_Index[1227] = 69;
		
		
		Pcntr.Buf_Index[2495] = 69;
		Pcntr.Buf_Index[2496] = 69;
		Pcntr.Buf_Index[2497] = 69;
		
		
		Pcntr.Buf_Index[2840] = 69;
		Pcntr.Buf_Index[2841] = 69;
		
		for (i = 2879; i <= 3287; i=i+delta)
		{
		// Each loop fills one column with 69 for rows 56 to 64. The three loops cover columns 23,
		// 27 and 31.
		Pcntr.Buf_Index[i] = 69;
		}
		for (i = 2883; i <= 3291; i=i+delta)
		{
		Pcntr.Buf_Index[i] = 69;
		}
		for (i = 2887; i <= 3295; i=i+delta)
		{
		Pcntr.Buf_Index[i] = 69;
		}
	
	
	
	
	
	
		// Closes rows 34 to 44, columns 44 to 49, and the next loop closes rows 34 to 39, columns
		// 39 to 43. This overrides both the earlier opening and part of the wedge.
		for (y = 34; y <= 44; y ++ )
		for (x = 44; x <= 49; x ++ )
		{
			i = y * delta + x;
			Pcntr.Buf_Index[i] = 92;
		}
		
		
		for (y = 34; y <= 39; y ++ )
		for (x = 39; x <= 43; x ++ )
		{
			i = y * delta + x;
			Pcntr.Buf_Index[i] = 92;
		}
	
	
	
////////////LEVEL_17	
	if (Pcntr.f_match3 == 0)
	{
		// Only when f_match3 is 0, these rectangles get tile code 61, replacing the 60 set at the
		// start.
		for (y = 1; y <= 9; y ++)
			for (x = 11; x <= 32; x ++)
			{
				i = y * delta + x;
				Pcntr.Buf_Index_plitka[i] = 61;
			}
		for (y = 12; y <= 20; y ++)
			for (x = 35; x <= 45; x ++)
			{
				i = y * delta + x;
				Pcntr.Buf_Index_plitka[i] = 61;
			}
		for (y = 12; y <= 20; y ++)
			for (x = 20; x <= 22; x ++)
			{
				i = y * delta + x;
				// Columns 20 to 22 of rows 12 to 20 get 62 instead.
				Pcntr.Buf_Index_plitka[i] = 62;
			}
		
		for (y = 33; y <= 42; y ++)
			for (x = 7; x <= 21; x ++)
			{
				i = y * delta + x;
				Pcntr.Buf_Index_plitka[i] = 61;
			}
		for (y = 34; y <= 47; y ++)
			for (x = 35; x <= 38; x ++)
			{
				i = y * delta + x;
				Pcntr.Buf_Index_plitka[i] = 61;
			}

	}
	
		// These edits apply whatever the value of f_match3. They turn 189 to 191 and 243 and 244
		// back to 0 after they were set to 92 earlier.
		Pcntr.Buf_Index[344] = 92;
		Pcntr.Buf_Index[345] = 92;
		Pcntr.Buf_Index[346] = 92;
		
		Pcntr.Buf_Index[293] = 92;
		
		Pcntr.Buf_Index[242] = 92;
		
		Pcntr.Buf_Index[189] = 0;
		Pcntr.Buf_Index[190] = 0;
		Pcntr.Buf_Index[191] = 0;
		
		Pcntr.Buf_Index[243] = 0;
		Pcntr.Buf_Index[244] = 0;
		Pcntr.Buf_Index[245] = 0;
		
		Pcntr.Buf_Index[296] = 0;
		
		Pcntr.Buf_Index[2132] = 0;
		Pcntr.Buf_Index[2133] = 0;
		Pcntr.Buf_Index[2134] = 0;
		
		Pcntr.Buf_Index[2183] = 0;
		Pcntr.Buf_Index[2184] = 0;
		Pcntr.Buf_Index[2185] = 0;

	
	
	
	// Only when f_match3 is 1 are the cells below reopened to 0. Any other value skips this block.
	if (Pcntr.f_match3 == 1)  // restore seach
	
	//arrow1
		{
		Pcntr.Buf_Index[368] = 0;
		Pcntr.Buf_Index[318] = 0;
		Pcntr.Buf_Index[223] = 0;
		Pcntr.Buf_Index[173] = 0;
		Pcntr.Buf_Index[378] = 0;
		Pcntr.Buf_Index[328] = 0;
		Pcntr.Buf_Index[233] = 0;
		Pcntr.Buf_Index[183] = 0;
		
		Pcntr.Buf_Index[189] = 0;
		Pcntr.Buf_Index[342] = 0;
		Pcntr.Buf_Index[393] = 0;
		
		Pcntr.Buf_Index[190] = 0;
		Pcntr.Buf_Index[194] = 0;
		Pcntr.Buf_Index[245] = 0;
		Pcntr.Buf_Index[300] = 0;
		Pcntr.Buf_Index[351] = 0;
		
		Pcntr.Buf_Index[556] = 0;
		Pcntr.Buf_Index[607] = 0;
		
		
		Pcntr.Buf_Index[804] = 0;
		Pcntr.Buf_Index[855] = 0;
		Pcntr.Buf_Index[906] = 0;
		
		Pcntr.Buf_Index[799] = 0;
		Pcntr.Buf_Index[850] = 0;
		Pcntr.Buf_Index[901] = 0;
		
		Pcntr.Buf_Index[794] = 0;
		Pcntr.Buf_Index[845] = 0;
		Pcntr.Buf_Index[896] = 0;
		
		Pcntr.Buf_Index[789] = 0;
		Pcntr.Buf_Index[840] = 0;
		Pcntr.Buf_Index[891] = 0;
	
		Pcntr.Buf_Index[784] = 0;
		Pcntr.Buf_Index[835] = 0;
		Pcntr.Buf_Index[886] = 0;

		
		//////gora new
		Pcntr.Buf_Index[678] = 0;
		Pcntr.Buf_Index[830] = 0;
		Pcntr.Buf_Index[827] = 0;
		Pcntr.Buf_Index[979] = 0;
		Pcntr.Buf_Index[874] = 0;
		Pcntr.Buf_Index[341] = 0;
		Pcntr.Buf_Index[347] = 0;
		
		//down
		Pcntr.Buf_Index[242] = 0;
		Pcntr.Buf_Index[293] = 0;
		
		
		Pcntr.Buf_Index[758] = 0;
		Pcntr.Buf_Index[809] = 0;
		Pcntr.Buf_Index[860] = 0;
		Pcntr.Buf_Index[911] = 0;
		Pcntr.Buf_Index[1228] = 0;
		//////////////////////////
		
		Pcntr.Buf_Index[1327] = 0;
		Pcntr.Buf_Index[1328] = 0;
		Pcntr.Buf_Index[1485] = 0;
		Pcntr.Buf_Index[1540] = 0; 
		
		Pcntr.Buf_Index[1796] = 0; 
		
		Pcntr.Buf_Index[1948] = 0;
		Pcntr.Buf_Index[1901] = 0;
		Pcntr.Buf_Index[2057] = 0;
		
		Pcntr.Buf_Index[1807] = 0; 
		Pcntr.Buf_Index[2113] = 0; 
		
		Pcntr.Buf_Index[1913] = 0; 
		Pcntr.Buf_Index[1914] = 0; 
		Pcntr.Buf_Index[1915] = 0; 
		
		Pcntr.Buf_Index[1964] = 0; 
		Pcntr.Buf_Index[1965] = 0; 
		Pcntr.Buf_Index[1966] = 0; 
		
		Pcntr.Buf_Index[2015] = 0; 
		Pcntr.Buf_Index[2016] = 0; 
		Pcntr.Buf_Index[2017] = 0; 
		
		
		Pcntr.Buf_Index[2171] = 0;
		Pcntr.Buf_Index[2123] = 0; 
		
		Pcntr.Buf_Index[1817] = 0; 
		
		Pcntr.Buf_Index[2288] = 0;
		Pcntr.Buf_Index[2289] = 0;
		
		Pcntr.Buf_Index[2494] = 0;
		Pcntr.Buf_Index[2647] = 0;
		Pcntr.Buf_Index[2644] = 0;
		Pcntr.Buf_Index[2640] = 0;
		Pcntr.Buf_Index[2691] = 0; 
		Pcntr.Buf_Index[2695] = 0; 
		Pcntr.Buf_Index[2698] = 0; 

		
		Pcntr.Buf_Index[3029] = 0;
		
		Pcntr.Buf_Index[3130] = 0;
	
	
		Pcntr.Buf_Index[3132] = 0;
		Pcntr.Buf_Index[3124] = 0;
		Pcntr.Buf_Index[3126] = 0;
		
	Pcntr.Buf_Index[3023] = 0;
	Pcntr.Buf_Index[1379] = 0; 

	Pcntr.Buf_Index[823] = 0; 
	Pcntr.Buf_Index[1077] = 0;
	Pcntr.Buf_Index[1078] = 0;
	Pcntr.Buf_Index[1079] = 0;
	Pcntr.Buf_Index[1080] = 0;
	Pcntr.Buf_Index[2290] = 0;
	Pcntr.Buf_Index[2291] = 0;
	Pcntr.Buf_Index[2292] = 0;
	Pcntr.Buf_Index[2293] = 0;
	
	Pcntr.Buf_Index[1746] = 0; 
	Pcntr.Buf_Index[3191] = 0; 
	Pcntr.Buf_Index[2991] = 0; 
	Pcntr.Buf_Index[2842] = 0; 
	Pcntr.Buf_Index[1858] = 0; 
	Pcntr.Buf_Index[1909] = 0; 
	Pcntr.Buf_Index[1960] = 0; 
	Pcntr.Buf_Index[2011] = 0; 
	Pcntr.Buf_Index[2062] = 0; 
	Pcntr.Buf_Index[1868] = 0; 
	Pcntr.Buf_Index[2021] = 0; 
	Pcntr.Buf_Index[2072] = 0; 
	
	Pcntr.Buf_Index[1177] = 0; 
	
	// With a step of 51 this clears only 2982, 3033 and 3084, while the two loops after it each
	// clear five cells.
	for (i = 2982; i <= 3084; i=i+delta)
		{
		Pcntr.Buf_Index[i] = 0;
		}
	for (i = 2986; i <= 3190; i=i+delta)
		{
		Pcntr.Buf_Index[i] = 0;
		}

	for (i = 2990; i <= 3194; i=i+delta)
		{
		Pcntr.Buf_Index[i] = 0;
		}
	
	// 301 to 304 is row 5, columns 46 to 49, and 352 to 355 is row 6. Both lie inside the block
	// closed at rows 1 to 6.
	for (i = 301; i <= 304; i++)
	{
	Pcntr.Buf_Index[i] = 0;
	}

	
		for (i = 352; i <= 355; i++)
	{
	Pcntr.Buf_Index[i] = 0;
	}

	
	
				}///match3
	
		// Clears tile codes after the 61 pass, so these cells end at 0 in either match mode.
		for (y = 40; y <= 42; y ++ )
		for (x = 7; x <= 11; x ++ )
		{
			i = y * delta + x;
			Pcntr.Buf_Index_plitka[i] = 0;
		}
		
				for (y = 56; y <= 64; y ++ )
		for (x = 1; x <= 8; x ++ )
		{
			i = y * delta + x;
			Pcntr.Buf_Index_plitka[i] = 0;
		}
	
	
	
		// Places five attribute objects at fixed world positions, depth 182, rather than at grid
		// cells.
		Pcntr.mas_atribut[66].transform.position = new Vector3 (-3.48f, -6.55f, 182);
		Pcntr.mas_atribut[36].transform.position = new Vector3 (0.38f, -11.18f, 182);
		Pcntr.mas_atribut[45].transform.position = new Vector3 (-2.38f, -19.77f, 182);
		Pcntr.mas_atribut[9].transform.position = new Vector3 (20.07f, -19.98f, 182);
		Pcntr.mas_atribut[4].transform.position = new Vector3 (20.31f, -32.22f, 182);




	// Fills camera_direction for indices 1 to 192 in runs of 2, 3, 4, 3, 2, 3, 4; index 0 is not
	// written. The first run uses 2, the same value as nachalo_direction.
	for (i = 1; i <= 35; i ++ )
	{
		camera_direction[i] = 2;
	}

		for (i = 36; i <= 46; i ++ )
	{
		camera_direction[i] = 3;
	}

		for (i = 47; i <= 80; i ++ )
	{
		camera_direction[i] = 4;
	}


		for (i = 81; i <= 102; i ++ )
	{
		camera_direction[i] = 3;
	}



		for (i = 103; i <= 136; i ++ )
	{
		camera_direction[i] = 2;
	}


		for (i = 137; i <= 158; i ++ )
	{
		camera_direction[i] = 3;
	}

		for (i = 159; i <= 192; i ++ )
	{
		camera_direction[i] = 4;
	}
	// Matches the last camera_direction index filled above.
	Pcntr.max_sub_level = 192;


	
	//sunduk
	Pcntr.sunduk.transform.position = new Vector3 (-3.4f, -40.7f, 170);
	// 163 is the first cell of the first diagonal stroke. Adding delta - 1 gives 213, the next
	// cell on that stroke (row 4, column 9).
	Pcntr.index_trava_1 = 163;
	Pcntr.index_trava_2 = 163 + (delta - 1);
	// Equals the last index cleared by the initial fill loop.
	Pcntr.max_index = 3365;
	}
}
