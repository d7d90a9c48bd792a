/*
 * Builds one 51-wide level map (sc01_init_level_03) and places ten flowers and a chest on grids of
 * row width 34 or 51, writing everything into arrays and objects held by Pcntr. Each grid is a
 * flat array where a cell's index is row*delta+column. delta, pos, pos1..pos10, i, x and y are
 * class members shared by all three methods, so each method sets delta itself before computing
 * indices. sc01_init_level_03 refills Buf_Index from scratch, so sc01_init_cvetok_03 must run
 * after it or its 93 marks are overwritten. The game mode and Pcntr.f_match3 pick the flower
 * timers and which cells get opened.
 */
using UnityEngine;
public partial class sc01_init_class : MonoBehaviour
	{
	/// <summary>
	/// Places ten 2x2 flowers and a 4x3 chest block on a grid with row width 34, records each
	/// flower's surrounding cells and sets the per-flower timers.
	/// </summary>
	public void sc01_init_cvetok_02()
	{
	 pos1 = 279;
	 pos2 = 47;
	 pos3 = 26;
	 pos4 = 370;
	 pos5 = 498;
	 pos6 = 943;
	 pos7 = 900;
	 pos8 = 1025;
	 pos9 = 751;
	 pos10 = 690;
	 // Row stride of this grid: (7*5)-1 = 34, so pos+delta is the cell directly below pos.
	 delta = (7*5)-1;
	for(int num=1;num<=10;num++)
		{
		// Maps the loop counter to the matching posN; flower num uses slot num-1 in every Pcntr
		// array below.
		switch (num) 
			{
			case 1 :
				{
				 pos = pos1;
				}
				break;
			case 2:
				{
				 pos = pos2;
				}
				break;
			case 3:
				{
				 pos = pos3;
				}
				break;
			case 4:
				{
				 pos = pos4;
				}
				break;
			case 5:
				{
				 pos = pos5;
				}
				break;
			case 6:
				{
				 pos = pos6;
				}
				break;
			case 7:
				{
				 pos = pos7;
				}
				break;
			case 8:
				{
				 pos = pos8;
				}
				break;
			case 9:
				{
				 pos = pos9;
				}
				break;
			case 10:
				{
				 pos = pos10;
				}
				break;
			}
		// Marks the flower's 2x2 footprint with 93; for pos1 = 279 that is cells 279, 280, 313 and
		// 314.
		Pcntr.Buf_Index[pos] = 93;
		Pcntr.Buf_Index[pos+1] = 93;
		Pcntr.Buf_Index[pos+delta] = 93;
		Pcntr.Buf_Index[pos+delta+1] = 93;
		// Shifting half of Sdvig right and down from the top-left cell's coordinates moves the
		// flower toward the middle of its 2x2 footprint.
		Pcntr.mas_cvetok_pole[num-1].transform.position = new Vector3((Pcntr.Xpos_kletka[pos])+(Pcntr.Sdvig/2),(Pcntr.Ypos_kletka[pos])-(Pcntr.Sdvig/2),184);
		// Stores the 12 cells of the ring around the 2x2 block, which is the 4x4 square minus the
		// footprint; for pos = 279 they are 278, 244, 245, 246, 247, 281, 315, 349, 348, 346, 347
		// and 312.
		Pcntr.buf_cvetok_board[num-1,0] = pos-1;
		Pcntr.buf_cvetok_board[num-1,1] = pos-1-delta;
		Pcntr.buf_cvetok_board[num-1,2] = pos-delta;
		Pcntr.buf_cvetok_board[num-1,3] = pos-delta+1;
		Pcntr.buf_cvetok_board[num-1,4] = pos-delta+2;
		Pcntr.buf_cvetok_board[num-1,5] = pos+2;
		Pcntr.buf_cvetok_board[num-1,6] = pos+2+delta;
		Pcntr.buf_cvetok_board[num-1,7] = pos+2+(2*delta);
		Pcntr.buf_cvetok_board[num-1,8] = pos+1+(2*delta);
		Pcntr.buf_cvetok_board[num-1,9] = pos-1+(2*delta);
		Pcntr.buf_cvetok_board[num-1,10] = pos+(2*delta);
		Pcntr.buf_cvetok_board[num-1,11] = pos-1+delta;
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
	// Mode 0 gives every flower a timer of 0; any other mode uses the fixed per-flower values
	// below.
	if (ManagerGlobaLFunc.PStrCurThrowScenes.game_mode==0) 
		{
 	    for(int num=0;num<=9;num++)
 			{
 				Pcntr.buf_cvetok_time[num] = 0;
 			}
		}
		else
		{
  		Pcntr.buf_cvetok_time[0] = (10*3);
  		Pcntr.buf_cvetok_time[1] = (10*5);
  		Pcntr.buf_cvetok_time[2] = (10*5);
  		Pcntr.buf_cvetok_time[3] = (10*4);
  		Pcntr.buf_cvetok_time[4] = (10*3);
  		Pcntr.buf_cvetok_time[5] = (10*4);
  		Pcntr.buf_cvetok_time[6] = (10*4);
  		Pcntr.buf_cvetok_time[7] = (10*3);
  		Pcntr.buf_cvetok_time[8] = (10*2);
  		Pcntr.buf_cvetok_time[9] = (10*2);
		}
	 // Marks a 4-wide, 3-tall block starting at cell 375 with 93 for the chest: cells 375-378,
	 // 409-412 and 443-446.
	 pos = 375;
 	 Pcntr.Buf_Index[pos] = 93;
 	 Pcntr.Buf_Index[pos+1] = 93;
 	 Pcntr.Buf_Index[pos+2] = 93;
 	 Pcntr.Buf_Index[pos+3] = 93;
 	 Pcntr.Buf_Index[pos+delta] = 93;
 	 Pcntr.Buf_Index[pos+delta+1] = 93;
 	 Pcntr.Buf_Index[pos+delta+2] = 93;
 	 Pcntr.Buf_Index[pos+delta+3] = 93;
 	 Pcntr.Buf_Index[pos+(2*delta)] = 93;
 	 Pcntr.Buf_Index[pos+(2*delta)+1] = 93;
 	 Pcntr.Buf_Index[pos+(2*delta)+2] = 93;
 	 Pcntr.Buf_Index[pos+(2*delta)+3] = 93;
 	 //действия для сундука
 	 pos = pos+delta;
	 // pos is now 409, the middle row, so the chest takes its Y from that row and its X from cell
	 // 410, the block's second column, shifted by Sdvig/2.
	 Pcntr.sunduk.transform.position = new Vector3((Pcntr.Xpos_kletka[pos+1])+(Pcntr.Sdvig/2),Pcntr.Ypos_kletka[pos],184);
	}
	/// <summary>
	/// Sets up a 51-wide grid where everything starts at 92 with tile value 60, then areas are
	/// opened to 0 and set back in layers, so a later loop wins over an earlier one for the same
	/// cell.
	/// </summary>
	public void sc01_init_level_03()
	{
	 Pcntr.num_screens_x = 3;
	 Pcntr.num_screens_y = 3;
	 Pcntr.num_random_colors = 7;
	 // Start cells 52 and 53 are row 1, columns 1 and 2.
	 Pcntr.start_1 = 52;
	 Pcntr.start_2 = Pcntr.start_1+1;
	 Pcntr.nachalo_direction = 2;
	 delta = 51;
	// 1682 = 33*51 - 1, the last cell of 33 rows, and the same value is stored in max_index at the
	// end.
	for(i=0;i<=1682;i++)
 		{
 			Pcntr.Buf_Index[i] = 92;
 			Pcntr.Buf_Index_plitka[i] = 60;
 		}
	// Steps one row at a time down column 1, rows 1 to 9 (52, 103, ..., 460); the next loop does
	// column 2.
	for(i=52;i<=460;i+=delta)
		{
		Pcntr.Buf_Index_plitka[i] = 0;
		}
	for(i=53;i<=461;i+=delta)
		{
		Pcntr.Buf_Index_plitka[i] = 0;
		}
 	//первый квадрант с землей
	for(y=1;y<=31;y++)
		{
		// Opens rows 1-31, columns 1-49, so row 0, row 32 and columns 0 and 50 keep 92 as a
		// border.
		for(x=1;x<=49;x++)
			{
			i = (y*delta)+x;
			Pcntr.Buf_Index[i] = 0;
			}
		}
	// Rows 1-11, columns 33-49 are set back to 92.
	for(y=1;y<=11;y++)
		{
		for(x=33;x<=49;x++)
			{
			i = (y*delta)+x;
			Pcntr.Buf_Index[i] = 92;
			}
		}
	// Single cells set back to 92 after the opening pass; for example, 467 and 468 are row 9,
	// columns 8 and 9.
	Pcntr.Buf_Index[467] = 92;
	Pcntr.Buf_Index[468] = 92;
	Pcntr.Buf_Index[361] = 92;
	Pcntr.Buf_Index[362] = 92;
	Pcntr.Buf_Index[369] = 92;
	Pcntr.Buf_Index[370] = 92;
	Pcntr.Buf_Index[314] = 92;
	Pcntr.Buf_Index[315] = 92;
	Pcntr.Buf_Index[208] = 92;
	Pcntr.Buf_Index[209] = 92;
	Pcntr.Buf_Index[216] = 92;
	Pcntr.Buf_Index[217] = 92;
	Pcntr.Buf_Index[161] = 92;
	Pcntr.Buf_Index[162] = 92;
	Pcntr.Buf_Index[55] = 92;
	Pcntr.Buf_Index[56] = 92;
	Pcntr.Buf_Index[63] = 92;
	Pcntr.Buf_Index[64] = 92;
	Pcntr.Buf_Index[171] = 92;
	Pcntr.Buf_Index[222] = 92;
	for(y=5;y<=9;y++)
		{
		for(x=17;x<=19;x++)
			{
			i = (y*delta)+x;
			Pcntr.Buf_Index[i] = 92;
			}
		}
	for(i=511;i<=534;i++)
		{
		Pcntr.Buf_Index[i] = 92;
		}
	for(i=562;i<=576;i++)
		{
		Pcntr.Buf_Index[i] = 92;
		}
	for(i=177;i<=185;i++)
		{
		Pcntr.Buf_Index[i] = 92;
		}
	for(i=228;i<=236;i++)
		{
		Pcntr.Buf_Index[i] = 92;
		}
	for(i=384;i<=389;i++)
		{
		Pcntr.Buf_Index[i] = 92;
		}
	for(i=540;i<=542;i++)
		{
		Pcntr.Buf_Index[i] = 92;
		}
	for(i=591;i<=593;i++)
		{
		Pcntr.Buf_Index[i] = 92;
		}
	// A step of delta-1 = 50 moves one row down and one column left, so each of these five loops
	// draws a diagonal; 642, 692, ..., 892 runs from row 12, column 30 to row 17, column 25.
	for(i=642;i<=892;i+=(delta-1))
		{
		Pcntr.Buf_Index[i] = 92;
		}
	for(i=643;i<=893;i+=(delta-1))
		{
		Pcntr.Buf_Index[i] = 92;
		}
	for(i=644;i<=894;i+=(delta-1))
		{
		Pcntr.Buf_Index[i] = 92;
		}
	for(i=645;i<=795;i+=(delta-1))
		{
		Pcntr.Buf_Index[i] = 92;
		}
	for(i=646;i<=796;i+=(delta-1))
		{
		Pcntr.Buf_Index[i] = 92;
		}
	Pcntr.Buf_Index[751] = 92;
	Pcntr.Buf_Index[957] = 92;
	for(i=801;i<=804;i++)
		{
		Pcntr.Buf_Index[i] = 92;
		}
	for(i=851;i<=855;i++)
		{
		Pcntr.Buf_Index[i] = 92;
		}
	for(i=902;i<=907;i++)
		{
		Pcntr.Buf_Index[i] = 92;
		}
	for(i=873;i<=882;i++)
		{
		Pcntr.Buf_Index[i] = 92;
		}
	for(i=925;i<=933;i++)
		{
		Pcntr.Buf_Index[i] = 92;
		}
	for(i=977;i<=984;i++)
		{
		Pcntr.Buf_Index[i] = 92;
		}
	for(i=1029;i<=1035;i++)
		{
		Pcntr.Buf_Index[i] = 92;
		}
	for(i=1080;i<=1116;i++)
		{
		Pcntr.Buf_Index[i] = 92;
		}
	for(i=1132;i<=1167;i++)
		{
		Pcntr.Buf_Index[i] = 92;
		}
	// A step of 51 draws vertical lines: column 16 from 577 and column 17 from 578, rows 11 to 20.
	for(i=577;i<=1036;i+=delta)
		{
		Pcntr.Buf_Index[i] = 92;
		}
	for(i=578;i<=1037;i+=delta)
		{
		Pcntr.Buf_Index[i] = 92;
		}
	for(y=24;y<=31;y++)
		{
		for(x=1;x<=5;x++)
			{
			i = (y*delta)+x;
			Pcntr.Buf_Index[i] = 92;
			}
		}
	for(i=1590;i<=1596;i++)
		{
		Pcntr.Buf_Index[i] = 92;
		}
	for(i=1540;i<=1545;i++)
		{
		Pcntr.Buf_Index[i] = 92;
		}
	for(i=1490;i<=1494;i++)
		{
		Pcntr.Buf_Index[i] = 92;
		}
	for(i=1291;i<=1597;i+=delta)
		{
		Pcntr.Buf_Index[i] = 92;
		}
	for(i=1193;i<=1499;i+=delta)
		{
		Pcntr.Buf_Index[i] = 92;
		}
	for(i=1299;i<=1605;i+=delta)
		{
		Pcntr.Buf_Index[i] = 92;
		}
	Pcntr.Buf_Index[1560] = 92;
	Pcntr.Buf_Index[1617] = 92;
	Pcntr.Buf_Index[1574] = 92;
	Pcntr.Buf_Index[1462] = 92;
	Pcntr.Buf_Index[1467] = 92;
	Pcntr.Buf_Index[1475] = 92;
	Pcntr.Buf_Index[1419] = 92;
	Pcntr.Buf_Index[1357] = 92;
	Pcntr.Buf_Index[1320] = 92;
	Pcntr.Buf_Index[1263] = 92;
	Pcntr.Buf_Index[1259] = 92;
	Pcntr.Buf_Index[1252] = 92;
	// Column 19, rows 23-31 (1192 to 1600), gets 69 instead of 92; the next two loops do rows 21
	// and 22, columns 46-49.
	for(i=1192;i<=1600;i+=delta)
		{
		Pcntr.Buf_Index[i] = 69;
		}
	for(i=1117;i<=1120;i++)
		{
		Pcntr.Buf_Index[i] = 69;
		}
	for(i=1168;i<=1171;i++)
		{
		Pcntr.Buf_Index[i] = 69;
		}
	// Tile areas: 61 in three rectangles, 62 in rows 12-20, columns 18-24, and 0 in rows 12-14,
	// columns 1-15; where rectangles overlap, the one written later wins.
	for(y=1;y<=9;y++)
		{
		for(x=14;x<=16;x++)
			{
			i = (y*delta)+x;
			Pcntr.Buf_Index_plitka[i] = 61;
			}
		}
	for(y=18;y<=31;y++)
		{
		for(x=1;x<=8;x++)
			{
			i = (y*delta)+x;
			Pcntr.Buf_Index_plitka[i] = 61;
			}
		}
	for(y=23;y<=31;y++)
		{
		for(x=25;x<=38;x++)
			{
			i = (y*delta)+x;
			Pcntr.Buf_Index_plitka[i] = 61;
			}
		}
	for(y=12;y<=20;y++)
		{
		for(x=18;x<=24;x++)
			{
			i = (y*delta)+x;
			Pcntr.Buf_Index_plitka[i] = 62;
			}
		}
	for(y=12;y<=14;y++)
		{
		for(x=1;x<=15;x++)
			{
			i = (y*delta)+x;
			Pcntr.Buf_Index_plitka[i] = 0;
			}
		}
	//выход и его открытие
 	if (Pcntr.f_match3==1)
 		{
 		// With f_match3 equal to 1, these cells and rows 26-31, columns 1-5 are set to 0.
 		Pcntr.Buf_Index[171] = 0;
 		Pcntr.Buf_Index[751] = 0;
 		Pcntr.Buf_Index[957] = 0;
 		Pcntr.Buf_Index[803] = 0;
 		Pcntr.Buf_Index[804] = 0;
 		Pcntr.Buf_Index[903] = 0;
 		Pcntr.Buf_Index[904] = 0;
 		Pcntr.Buf_Index[905] = 0;
 		Pcntr.Buf_Index[96] = 0;
 		Pcntr.Buf_Index[113] = 0;
 		Pcntr.Buf_Index[130] = 0;
 		Pcntr.Buf_Index[147] = 0;
 		Pcntr.Buf_Index[607] = 0;
 		Pcntr.Buf_Index[624] = 0;
 		Pcntr.Buf_Index[743] = 0;
 		Pcntr.Buf_Index[735] = 0;
 		Pcntr.Buf_Index[752] = 0;
 		Pcntr.Buf_Index[770] = 0;
 		Pcntr.Buf_Index[1291] = 0;
 		Pcntr.Buf_Index[1299] = 0;
 		Pcntr.Buf_Index[1499] = 0;
 		Pcntr.Buf_Index[1342] = 0;
		for(y=26;y<=31;y++)
			{
			for(x=1;x<=5;x++)
				{
				i = (y*delta)+x;
				Pcntr.Buf_Index[i] = 0;
				}
			}
 		}
	// Rows 26-31, columns 1-5 are cleared in both grids whatever f_match3 is, so of the block set
	// to 92 earlier only rows 24 and 25 keep 92 in Buf_Index.
	for(y=26;y<=31;y++)
		{
		for(x=1;x<=5;x++)
		 	{
			i = (y*delta)+x;
		 	Pcntr.Buf_Index[i] = 0;
		 	}
		}
	for(y=26;y<=31;y++)
		{
		for(x=1;x<=5;x++)
		 	{
			i = (y*delta)+x;
		 	Pcntr.Buf_Index_plitka[i] = 0;
		 	}
		}
 	// Five mas_atribut objects go to fixed world coordinates that are not derived from grid cells.
 	Pcntr.mas_atribut[58].transform.position = new Vector3(12.19f,0.29f,182);
 	Pcntr.mas_atribut[70].transform.position = new Vector3(13.84f,-4.33f,182);
 	Pcntr.mas_atribut[39].transform.position = new Vector3(6.14f,-2.04f,182);
 	Pcntr.mas_atribut[80].transform.position = new Vector3(1.82f,-16.29f,182);
 	Pcntr.mas_atribut[48].transform.position = new Vector3(3.04f,-9.41f,182);
	// camera_direction entries 1-102 get a direction code per range; index 0 is not written, and
	// 102 is also stored as max_sub_level.
	for(i=1;i<=18;i++)
 		{
 			camera_direction[i] = 2;
 		}
	for(i=19;i<=29;i++)
 		{
 			camera_direction[i] = 3;
 		}
	for(i=30;i<=46;i++)
 		{
 			camera_direction[i] = 2;
 		}
	for(i=47;i<=57;i++)
 		{
 			camera_direction[i] = 3;
 		}
	for(i=58;i<=91;i++)
 		{
 			camera_direction[i] = 4;
 		}
	for(i=92;i<=102;i++)
 		{
 			camera_direction[i] = 1;
 		}
	Pcntr.max_sub_level = 102;
	// Fixed chest position; sc01_init_cvetok_03 also moves sunduk, so whichever of the two runs
	// last decides where it ends up.
	Pcntr.sunduk.transform.position = new Vector3(7.04f,-13.7f,170);
	// 511 and 512 are row 10, columns 1 and 2.
	Pcntr.index_trava_1 = 511;
	Pcntr.index_trava_2 = 512;
	Pcntr.max_index = 1682;
	}


	/// <summary>
	/// Same steps as sc01_init_cvetok_02 but on the 51-wide grid, and in a non-zero game mode the
	/// timers also depend on f_match3.
	/// </summary>
	public void sc01_init_cvetok_03()
	{
	 pos1 = 12;
	 pos2 = 428;
	 pos3 = 990;
	 pos4 = 805;
	 pos5 = 1575;
	 pos6 = 1159;
	 pos7 = 1605;
	 pos8 = 1493;
	 pos9 = 926;
	 pos10 = 1228;
	 delta = 51;
	for(int num=1;num<=10;num++)
		{
		switch (num) 
			{
			case 1 :
				{
				 pos = pos1;
				}
				break;
			case 2:
				{
				 pos = pos2;
				}
				break;
			case 3:
				{
				 pos = pos3;
				}
				break;
			case 4:
				{
				 pos = pos4;
				}
				break;
			case 5:
				{
				 pos = pos5;
				}
				break;
			case 6:
				{
				 pos = pos6;
				}
				break;
			case 7:
				{
				 pos = pos7;
				}
				break;
			case 8:
				{
				 pos = pos8;
				}
				break;
			case 9:
				{
				 pos = pos9;
				}
				break;
			case 10:
				{
				 pos = pos10;
				}
				break;
			}
		// For pos2 = 428 (row 8, column 20) the footprint is 428, 429, 479 and 480.
		Pcntr.Buf_Index[pos] = 93;
		Pcntr.Buf_Index[pos+1] = 93;
		Pcntr.Buf_Index[pos+delta] = 93;
		Pcntr.Buf_Index[pos+delta+1] = 93;
		Pcntr.mas_cvetok_pole[num-1].transform.position = new Vector3((Pcntr.Xpos_kletka[pos])+(Pcntr.Sdvig/2),(Pcntr.Ypos_kletka[pos])-(Pcntr.Sdvig/2),184);
		Pcntr.buf_cvetok_board[num-1,0] = pos-1;
		Pcntr.buf_cvetok_board[num-1,1] = pos-1-delta;
		Pcntr.buf_cvetok_board[num-1,2] = pos-delta;
		Pcntr.buf_cvetok_board[num-1,3] = pos-delta+1;
		Pcntr.buf_cvetok_board[num-1,4] = pos-delta+2;
		Pcntr.buf_cvetok_board[num-1,5] = pos+2;
		Pcntr.buf_cvetok_board[num-1,6] = pos+2+delta;
		Pcntr.buf_cvetok_board[num-1,7] = pos+2+(2*delta);
		Pcntr.buf_cvetok_board[num-1,8] = pos+1+(2*delta);
		Pcntr.buf_cvetok_board[num-1,9] = pos-1+(2*delta);
		Pcntr.buf_cvetok_board[num-1,10] = pos+(2*delta);
		Pcntr.buf_cvetok_board[num-1,11] = pos-1+delta;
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
	if (ManagerGlobaLFunc.PStrCurThrowScenes.game_mode==0) 
		{
	    for(int num=0;num<=9;num++)
 			{
 				Pcntr.buf_cvetok_time[num] = 0;
 			}
		}
		else
		{
	  		// An f_match3 of 0 selects the shorter timer set, and any other value the longer one.
	  		if (Pcntr.f_match3==0) 
	  			 {
	  				Pcntr.buf_cvetok_time[0] = (10*3);
	  				Pcntr.buf_cvetok_time[1] = (10*3);
	  				Pcntr.buf_cvetok_time[2] = (10*4);
	  				Pcntr.buf_cvetok_time[3] = (10*3);
	  				Pcntr.buf_cvetok_time[4] = (10*4);
	  				Pcntr.buf_cvetok_time[5] = 25;
	  				Pcntr.buf_cvetok_time[6] = 25;
	  				Pcntr.buf_cvetok_time[7] = (10*3);
	  				Pcntr.buf_cvetok_time[8] = (10*3);
	  				Pcntr.buf_cvetok_time[9] = (10*3);
	  			 }
	  			 else
	  			 {
	  				Pcntr.buf_cvetok_time[0] = (10*5);
	  				Pcntr.buf_cvetok_time[1] = (10*7);
	  				Pcntr.buf_cvetok_time[2] = (10*8);
	  				Pcntr.buf_cvetok_time[3] = (10*5);
	  				Pcntr.buf_cvetok_time[4] = (10*6);
	  				Pcntr.buf_cvetok_time[5] = (10*6);
	  				Pcntr.buf_cvetok_time[6] = 45;
	  				Pcntr.buf_cvetok_time[7] = (10*6);
	  				Pcntr.buf_cvetok_time[8] = (10*6);
	  				Pcntr.buf_cvetok_time[9] = (10*6);
	  			 }
		}
	 // 573 is row 11, column 12, so the chest block covers rows 11-13, columns 12-15.
	 pos = 573;
 	 Pcntr.Buf_Index[pos] = 93;
 	 Pcntr.Buf_Index[pos+1] = 93;
 	 Pcntr.Buf_Index[pos+2] = 93;
 	 Pcntr.Buf_Index[pos+3] = 93;
 	 Pcntr.Buf_Index[pos+delta] = 93;
 	 Pcntr.Buf_Index[pos+delta+1] = 93;
 	 Pcntr.Buf_Index[pos+delta+2] = 93;
 	 Pcntr.Buf_Index[pos+delta+3] = 93;
 	 Pcntr.Buf_Index[pos+(2*delta)] = 93;
 	 Pcntr.Buf_Index[pos+(2*delta)+1] = 93;
 	 Pcntr.Buf_Index[pos+(2*delta)+2] = 93;
 	 Pcntr.Buf_Index[pos+(2*delta)+3] = 93;
 	 //действия для сундука
 	 pos = pos+delta;
	 // pos is 624 here, so X comes from cell 625 and Y from row 12.
	 Pcntr.sunduk.transform.position = new Vector3((Pcntr.Xpos_kletka[pos+1])+(Pcntr.Sdvig/2),Pcntr.Ypos_kletka[pos],184);
	}
}
