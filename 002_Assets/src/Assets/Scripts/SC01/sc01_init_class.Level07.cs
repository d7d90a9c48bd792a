/*
 * Builds the layout of level 7 on a grid 51 cells wide and 44 rows tall, held in flat arrays where
 * row y, column x lives at index y*51+x (0 to 2243). sc01_init_level_07 first resets every cell of
 * Buf_Index to 0 and of Buf_Index_plitka to 60. It then stamps walls, blocks and tile regions in
 * sequence, so a later write overrides an earlier one on the same cell. Last, it places scene
 * objects and fills camera_direction. sc01_init_cvetok_07 writes value 93 over the same grid, so
 * it has to follow the level reset or that reset would wipe its cells. Both methods use the shared
 * fields i, x, y, pos and delta, not locals.
 */
using UnityEngine;
using UnityEngine.UI;
public partial class sc01_init_class : MonoBehaviour {
	
	public void sc01_init_level_07(){
		Pcntr.num_screens_x=3;
		Pcntr.num_screens_y=4;
		
		Pcntr.num_random_colors=7;
		
		// 52 and 53 are row 1, columns 1 and 2.
		Pcntr.start_1=52;
		Pcntr.start_2=53;
		
		Pcntr.nachalo_direction=3;
		
		delta=51;
		
		// Resets all 2244 cells (51*44). Every stamp below relies on this zeroed base layer and
		// the plitka value 60.
		for(i=0;i<=2243;i++){
			Pcntr.Buf_Index[i]=0;
			Pcntr.Buf_Index_plitka[i]=60;
		}
		
		// Row 1, columns 1 to 4, gets plitka 0. This covers the two start cells and the two cells
		// to their right.
		for(i=52;i<=55;i++){
			Pcntr.Buf_Index_plitka[i]=0;
		}
		
		// Frame rows: row 0 (0..50) and row 43 (2193..2243).
		for(i=0;i<=50;i++) Pcntr.Buf_Index[i]=92;
		for(i=2193;i<=2243;i++) Pcntr.Buf_Index[i]=92;
		
		// Stepping by delta walks down one column. This loop covers column 0 (0, 51, ..., 2193),
		// and the next covers column 50 (50, 101, ..., 2243).
		for(i=0;i<=2193;i+=delta){
			Pcntr.Buf_Index[i]=92;
		}
		for(i=50;i<=2243;i+=delta){
			Pcntr.Buf_Index[i]=92;
		}
		
		
		// 207=4*51+3, so this group marks row 4, columns 3-5, 8-10 and 14-15. From 258 the same
		// columns repeat on row 5.
		Pcntr.Buf_Index[207]=92;
		Pcntr.Buf_Index[208]=92;
		Pcntr.Buf_Index[209]=92;
		Pcntr.Buf_Index[212]=92;
		Pcntr.Buf_Index[213]=92;
		Pcntr.Buf_Index[214]=92;
		Pcntr.Buf_Index[218]=92;
		Pcntr.Buf_Index[219]=92;
		
		Pcntr.Buf_Index[258]=92;
		Pcntr.Buf_Index[259]=92;
		Pcntr.Buf_Index[260]=92;
		Pcntr.Buf_Index[263]=92;
		Pcntr.Buf_Index[264]=92;
		Pcntr.Buf_Index[265]=92;
		Pcntr.Buf_Index[269]=92;
		Pcntr.Buf_Index[270]=92;
		
		Pcntr.Buf_Index[978]=92;
		Pcntr.Buf_Index[985]=92;
		Pcntr.Buf_Index[1029]=92;
		Pcntr.Buf_Index[1036]=92;
		
		// 511=10*51+1 gives rows 10 and 11, columns 1-12. Then 771=15*51+6 gives rows 15 and 16,
		// columns 6-15.
		for(i=511;i<=522;i++) Pcntr.Buf_Index[i]=92;
		for(i=562;i<=573;i++) Pcntr.Buf_Index[i]=92;
		for(i=771;i<=780;i++) Pcntr.Buf_Index[i]=92;
		for(i=822;i<=831;i++) Pcntr.Buf_Index[i]=92;
		
		for(i=69;i<=78;i++) Pcntr.Buf_Index[i]=92;
		for(i=120;i<=129;i++) Pcntr.Buf_Index[i]=92;
		for(i=171;i<=180;i++) Pcntr.Buf_Index[i]=92;
		
		// A step of 2 marks every other cell. 376=7*51+19, so row 7 gets columns 19, 21, ..., 31.
		// Rows 11 and 15 follow the same pattern.
		for(i=376;i<=388;i+=2) Pcntr.Buf_Index[i]=92;
		for(i=580;i<=592;i+=2) Pcntr.Buf_Index[i]=92;
		for(i=784;i<=796;i+=2) Pcntr.Buf_Index[i]=92;
		
		// Columns 16 and 17, from row 1 down to row 16 (832=16*51+16).
		for(i=67;i<=832;i+=delta) Pcntr.Buf_Index[i]=92;
		for(i=68;i<=833;i+=delta) Pcntr.Buf_Index[i]=92;
		
		//Внутренние блоки
		for(y=1;y<=5;y++){
			for(x=45;x<=49;x++){
				i=y*delta+x;
				Pcntr.Buf_Index[i]=92;
			}
		}
		for(y=15;y<=17;y++){
			for(x=45;x<=49;x++){
				i=y*delta+x;
				Pcntr.Buf_Index[i]=92;
			}
		}
		
		// Columns 33 and 34, from row 4 down to row 28 (1461=28*51+33).
		for(i=237;i<=1461;i+=delta) Pcntr.Buf_Index[i]=92;
		for(i=238;i<=1462;i+=delta) Pcntr.Buf_Index[i]=92;
		
		// A staircase anchored at column 35. Row 4 spans three cells, and each row below grows by
		// one, until row 11 reaches column 44.
		for(i=239;i<=241;i++) Pcntr.Buf_Index[i]=92;
		for(i=290;i<=293;i++) Pcntr.Buf_Index[i]=92;
		for(i=341;i<=345;i++) Pcntr.Buf_Index[i]=92;
		for(i=392;i<=397;i++) Pcntr.Buf_Index[i]=92;
		for(i=443;i<=449;i++) Pcntr.Buf_Index[i]=92;
		for(i=494;i<=501;i++) Pcntr.Buf_Index[i]=92;
		for(i=545;i<=553;i++) Pcntr.Buf_Index[i]=92;
		for(i=596;i<=605;i++) Pcntr.Buf_Index[i]=92;
		
		for(i=854;i<=857;i++) Pcntr.Buf_Index[i]=92;
		for(i=1164;i<=1167;i++) Pcntr.Buf_Index[i]=92;
		for(i=1363;i<=1366;i++) Pcntr.Buf_Index[i]=92;
		for(i=1422;i<=1425;i++) Pcntr.Buf_Index[i]=92;
		Pcntr.Buf_Index[1415]=92;
		Pcntr.Buf_Index[1416]=92;
		Pcntr.Buf_Index[1474]=92;
		Pcntr.Buf_Index[1475]=92;
		Pcntr.Buf_Index[1313]=92;
		Pcntr.Buf_Index[1314]=92;
		Pcntr.Buf_Index[1372]=92;
		Pcntr.Buf_Index[1373]=92;
		
		Pcntr.Buf_Index[1114]=92;
		Pcntr.Buf_Index[1115]=92;
		Pcntr.Buf_Index[1216]=92;
		Pcntr.Buf_Index[1217]=92;
		
		Pcntr.Buf_Index[906]=92;
		Pcntr.Buf_Index[907]=92;
		Pcntr.Buf_Index[804]=92;
		Pcntr.Buf_Index[805]=92;
		
		// Rows 21 and 22, columns 1-32. Below them, a staircase starts at column 5 on row 23 and
		// shrinks by one cell per row, down to row 29.
		for(i=1072;i<=1103;i++) Pcntr.Buf_Index[i]=92;
		for(i=1123;i<=1154;i++) Pcntr.Buf_Index[i]=92;
		for(i=1178;i<=1184;i++) Pcntr.Buf_Index[i]=92;
		for(i=1229;i<=1234;i++) Pcntr.Buf_Index[i]=92;
		for(i=1280;i<=1284;i++) Pcntr.Buf_Index[i]=92;
		for(i=1331;i<=1334;i++) Pcntr.Buf_Index[i]=92;
		for(i=1382;i<=1384;i++) Pcntr.Buf_Index[i]=92;
		Pcntr.Buf_Index[1433]=92;
		Pcntr.Buf_Index[1434]=92;
		Pcntr.Buf_Index[1484]=92;
		
		// Row 32, columns 10-49, and row 33, columns 9-49.
		for(i=1642;i<=1681;i++) Pcntr.Buf_Index[i]=92;
		for(i=1692;i<=1732;i++) Pcntr.Buf_Index[i]=92;
		
		for(y=23;y<=42;y++){
			for(x=1;x<=4;x++){
				i=y*delta+x;
				Pcntr.Buf_Index[i]=92;
			}
		}
		
		for(i=2049;i<=2054;i++) Pcntr.Buf_Index[i]=92;
		for(i=1999;i<=2003;i++) Pcntr.Buf_Index[i]=92;
		for(i=1949;i<=1952;i++) Pcntr.Buf_Index[i]=92;
		for(i=1899;i<=1901;i++) Pcntr.Buf_Index[i]=92;
		for(i=1854;i<=1859;i++) Pcntr.Buf_Index[i]=92;
		
		for(i=1905;i<=1909;i++) Pcntr.Buf_Index[i]=92;
		for(i=1956;i<=1959;i++) Pcntr.Buf_Index[i]=92;
		for(i=2007;i<=2009;i++) Pcntr.Buf_Index[i]=92;
		
		for(i=1975;i<=1978;i++) Pcntr.Buf_Index[i]=92;
		for(i=1925;i<=1927;i++) Pcntr.Buf_Index[i]=92;
		for(i=2027;i<=2029;i++) Pcntr.Buf_Index[i]=92;
		
		// A step of delta-1 moves one row down and one column left. 1815 is row 35, column 30, and
		// 1865 is row 36, column 29. The run ends at 2115, row 41, column 24. The second diagonal
		// starts at row 35, column 36.
		for(i=1815;i<=2115;i+=(delta-1)) Pcntr.Buf_Index[i]=92;
		for(i=1821;i<=2121;i+=(delta-1)) Pcntr.Buf_Index[i]=92;
		
		Pcntr.Buf_Index[1799]=92;
		Pcntr.Buf_Index[1849]=92;
		Pcntr.Buf_Index[1850]=92;
		Pcntr.Buf_Index[2109]=92;
		Pcntr.Buf_Index[2058]=92;
		Pcntr.Buf_Index[2059]=92;
		
		Pcntr.Buf_Index[1825]=92;
		Pcntr.Buf_Index[1875]=92;
		Pcntr.Buf_Index[1876]=92;
		Pcntr.Buf_Index[2079]=92;
		Pcntr.Buf_Index[2080]=92;
		Pcntr.Buf_Index[2131]=92;
		
		//Блоки на обеих половинах
		Pcntr.Buf_Index[189]=69;
		Pcntr.Buf_Index[190]=69;
		Pcntr.Buf_Index[138]=69;
		Pcntr.Buf_Index[139]=69;
		Pcntr.Buf_Index[87]=69;
		Pcntr.Buf_Index[88]=69;
		
		// Column 20, rows 23-31, gets 69. The next loop sets column 21, rows 23-30, to 92.
		for(i=1193;i<=1601;i+=delta) Pcntr.Buf_Index[i]=69;
		for(i=1194;i<=1551;i+=delta) Pcntr.Buf_Index[i]=92;
		
		// Columns 33 and 34, rows 29-31, get 68, directly below their 92 run that ended at row 28.
		for(i=1513;i<=1615;i+=delta) Pcntr.Buf_Index[i]=68;
		for(i=1512;i<=1614;i+=delta) Pcntr.Buf_Index[i]=68;
		
		for(i=1253;i<=1610;i+=delta) Pcntr.Buf_Index[i]=92;
		for(i=1351;i<=1453;i+=delta) Pcntr.Buf_Index[i]=92;
		// Column 18, rows 24-31 (1242=24*51+18). The match3 branch below clears these cells again.
		for(i=1242;i<=1599;i+=delta) Pcntr.Buf_Index[i]=92;
		
		//Трава между ветками
		for(i=1190;i<=1292;i+=delta) Pcntr.Buf_Index[i]=0;
		
		//Плитки в середине:
		for(y=4;y<=6;y++){
			// Only the plitka layer changes here: rows 4-6, columns 18-25, become 0. The following
			// block walls rows 8-10, columns 23-31, in the base layer.
			for(x=18;x<=25;x++){
				i=y*delta+x;
				Pcntr.Buf_Index_plitka[i]=0;
			}
		}
		for(y=8;y<=10;y++){
			for(x=23;x<=31;x++){
				i=y*delta+x;
				Pcntr.Buf_Index[i]=92;
			}
		}
		
		//Плитка цвет - время!!!
		if(Pcntr.f_match3==0){
			// Only when f_match3 is 0 do these plitka regions get 61 or 62. In match3 mode the
			// plitka layer keeps the 60 and 0 values written earlier.
			for(y=17;y<=20;y++){
				for(x=10;x<=15;x++){
					i=y*delta+x;
					Pcntr.Buf_Index_plitka[i]=61;
				}
			}
			for(y=6;y<=20;y++){
				for(x=18;x<=32;x++){
					i=y*delta+x;
					Pcntr.Buf_Index_plitka[i]=61;
				}
			}
			for(y=6;y<=14;y++){
				for(x=45;x<=49;x++){
					i=y*delta+x;
					Pcntr.Buf_Index_plitka[i]=62;
				}
			}
			for(y=23;y<=31;y++){
				for(x=30;x<=32;x++){
					i=y*delta+x;
					Pcntr.Buf_Index_plitka[i]=61;
				}
			}
			for(y=30;y<=42;y++){
				for(x=5;x<=8;x++){
					i=y*delta+x;
					Pcntr.Buf_Index_plitka[i]=62;
				}
			}
		}
		
		//Land
		for(i=771;i<=774;i++) Pcntr.Buf_Index[i]=0;
		// Together with the previous loop, these zeros follow all wall stamping so they win. They
		// open row 15 and 16, columns 6-9, and rows 30-32, columns 1-4, inside the earlier wall
		// runs.
		for(i=822;i<=825;i++) Pcntr.Buf_Index[i]=0;
		for(i=1531;i<=1534;i++) Pcntr.Buf_Index[i]=0;
		for(i=1582;i<=1585;i++) Pcntr.Buf_Index[i]=0;
		for(i=1633;i<=1636;i++) Pcntr.Buf_Index[i]=0;
		
		//Удалим пороги для файла-редактора и полупроходимые места для match3:
		if(Pcntr.f_match3==1){
			// Match3 only. These zeros undo selected cells stamped 92 earlier, so this block has
			// to stay after them. For example, clearing the even indices 378-388 leaves only
			// column 19 of the row 7 dotted line.
			Pcntr.Buf_Index[978]=0;
			Pcntr.Buf_Index[985]=0;
			
			Pcntr.Buf_Index[378]=0;
			Pcntr.Buf_Index[380]=0;
			Pcntr.Buf_Index[382]=0;
			Pcntr.Buf_Index[384]=0;
			Pcntr.Buf_Index[386]=0;
			Pcntr.Buf_Index[388]=0;
			
			Pcntr.Buf_Index[582]=0;
			
			Pcntr.Buf_Index[501]=0;
			Pcntr.Buf_Index[553]=0;
			Pcntr.Buf_Index[604]=0;
			Pcntr.Buf_Index[605]=0;
			
			Pcntr.Buf_Index[1253]=0;
			Pcntr.Buf_Index[1304]=0;
			
			Pcntr.Buf_Index[1500]=0;
			Pcntr.Buf_Index[1551]=0;
			
			Pcntr.Buf_Index[1799]=0;
			Pcntr.Buf_Index[2109]=0;
			
			Pcntr.Buf_Index[2115]=0;
			
			Pcntr.Buf_Index[1815]=0;
			Pcntr.Buf_Index[2121]=0;
			
			Pcntr.Buf_Index[1821]=0;
			
			Pcntr.Buf_Index[1825]=0;
			Pcntr.Buf_Index[2131]=0;
			
			Pcntr.Buf_Index[1854]=0;
			Pcntr.Buf_Index[1905]=0;
			Pcntr.Buf_Index[1956]=0;
			Pcntr.Buf_Index[2007]=0;
			Pcntr.Buf_Index[2058]=0;
			
			Pcntr.Buf_Index[1865]=0;
			Pcntr.Buf_Index[2071]=0;
			
			for(i=1242;i<=1599;i+=delta) Pcntr.Buf_Index[i]=0;
			
			for(i=1429;i<=1434;i++) Pcntr.Buf_Index[i]=0;
			for(i=1480;i<=1485;i++) Pcntr.Buf_Index[i]=0;
			
			for(i=237;i<=241;i++) Pcntr.Buf_Index[i]=0;
		}
		
		
		
		//Плитки в конце уровня/вертикальная дорожка
		for(y=34;y<=42;y++){
			// Sets plitka to 0 on rows 34-42, columns 42-49.
			for(x=42;x<=49;x++){
				i=y*delta+x;
				Pcntr.Buf_Index_plitka[i]=0;
			}
		}
		
		
		// Scene objects chosen by index in mas_atribut get fixed world positions, all at z 182.
		Pcntr.mas_atribut[58].transform.position= new Vector3(-2.41f,-0.27f,182f);
		Pcntr.mas_atribut[82].transform.position= new Vector3(11.52f,-2.87f,182f);
		Pcntr.mas_atribut[41].transform.position= new Vector3(17.52f,-2.22f,182f);
		
		Pcntr.mas_atribut[31].transform.position= new Vector3(-3.15f,-12.39f,182f);
		Pcntr.mas_atribut[52].transform.position= new Vector3(-3.22f,-20.25f,182f);
		Pcntr.mas_atribut[86].transform.position= new Vector3(7.46f,-19.65f,182f);
		Pcntr.mas_atribut[81].transform.position= new Vector3(18.49f,-20.38f,182f);
		
		// Consecutive runs assign one of the values 1-4 to each index from 1 to 158, matching
		// max_sub_level.
		for(i=1;i<=12;i++) camera_direction[i]=3;
		for(i=13;i<=29;i++) camera_direction[i]=2;
		for(i=30;i<=40;i++) camera_direction[i]=1;
		for(i=41;i<=57;i++) camera_direction[i]=2;
		for(i=58;i<=79;i++) camera_direction[i]=3;
		for(i=80;i<=113;i++) camera_direction[i]=4;
		for(i=114;i<=124;i++) camera_direction[i]=3;
		for(i=125;i<=158;i++) camera_direction[i]=2;
		
		Pcntr.max_sub_level=158;//158
		
		// Sets z to 170 here. sc01_init_cvetok_07 also moves the sunduk, so whichever method runs
		// later decides its position.
		Pcntr.sunduk.transform.position= new Vector3(23.73f,-21.73f,170f);
		// 207 and 208 are row 4, columns 3 and 4, both stamped 92 above.
		Pcntr.index_trava_1=207;
		Pcntr.index_trava_2=208;
		
		// Last valid index of the 51*44 grid.
		Pcntr.max_index=2243;
	} //sc01_init_level_07
	
	/// <summary>
	/// Marks ten 2x2 cvetok spots and a 3x4 sunduk area with 93, overwriting what the level layout
	/// put there. It also records, for each spot, its surrounding cells and timer.
	/// </summary>
	public void sc01_init_cvetok_07(){
		// Each value is the top-left cell of a spot. For example, 1106=21*51+35 is row 21, column
		// 35.
		pos1=613;
		pos2=729;
		pos3=644;
		pos4=27;
		pos5=251;
		pos6=1106;
		pos7=1195;
		pos8=1332;
		pos9=2002;
		pos10=2176;
		
		delta=51;
		
		// The switch copies posN into pos so one loop body serves all ten spots. counter-1 is the
		// zero-based slot in the Pcntr tables.
		for(int counter=1;counter<=10;counter++){
			switch(counter){
				case 1: pos=pos1;break;
				case 2: pos=pos2;break;
				case 3: pos=pos3;break;
				case 4: pos=pos4;break;
				case 5: pos=pos5;break;
				case 6: pos=pos6;break;
				case 7: pos=pos7;break;
				case 8: pos=pos8;break;
				case 9: pos=pos9;break;
				case 10: pos=pos10;break;
			}
			
			Pcntr.Buf_Index[pos]=93;
			Pcntr.Buf_Index[pos+1]=93;
			Pcntr.Buf_Index[pos+delta]=93;
			Pcntr.Buf_Index[pos+delta+1]=93;
			
			// Position comes from the cell coordinates of the top-left cell, offset by +Sdvig/2 in
			// x and -Sdvig/2 in y, at z 184.
			Pcntr.mas_cvetok_pole[counter-1].transform.position= new Vector3(Pcntr.Xpos_kletka[pos]+Pcntr.Sdvig/2f,Pcntr.Ypos_kletka[pos]-Pcntr.Sdvig/2f,184f);
			
			// The twelve entries list the ring of cells around the 2x2 block. They start left of
			// the top-left cell and go clockwise, except that slot 9 takes the bottom-left corner
			// before slot 10 takes the cell below pos. For pos=1106 the ring is 1105, 1054, 1055,
			// 1056, 1057, 1108, 1159, 1210, 1209, 1207, 1208, 1156.
			Pcntr.buf_cvetok_board[counter-1,0]=pos-1;
			Pcntr.buf_cvetok_board[counter-1,1]=pos-1-delta;
			Pcntr.buf_cvetok_board[counter-1,2]=pos-delta;
			Pcntr.buf_cvetok_board[counter-1,3]=pos-delta+1;
			Pcntr.buf_cvetok_board[counter-1,4]=pos-delta+2;
			Pcntr.buf_cvetok_board[counter-1,5]=pos+2;
			Pcntr.buf_cvetok_board[counter-1,6]=pos+2+delta;
			Pcntr.buf_cvetok_board[counter-1,7]=pos+2+2*delta;
			Pcntr.buf_cvetok_board[counter-1,8]=pos+1+2*delta;
			Pcntr.buf_cvetok_board[counter-1,9]=pos-1+2*delta;
			Pcntr.buf_cvetok_board[counter-1,10]=pos+2*delta;
			Pcntr.buf_cvetok_board[counter-1,11]=pos-1+delta;
		}
		
		// Stores the same top-left indices in slot order 0-9.
		Pcntr.buf_cvetok_place[0]=pos1;
		Pcntr.buf_cvetok_place[1]=pos2;
		Pcntr.buf_cvetok_place[2]=pos3;
		Pcntr.buf_cvetok_place[3]=pos4;
		Pcntr.buf_cvetok_place[4]=pos5;
		Pcntr.buf_cvetok_place[5]=pos6;
		Pcntr.buf_cvetok_place[6]=pos7;
		Pcntr.buf_cvetok_place[7]=pos8;
		Pcntr.buf_cvetok_place[8]=pos9;
		Pcntr.buf_cvetok_place[9]=pos10;
		
		// game_mode 0 is tested first, so it zeroes every timer whatever f_match3 holds. Otherwise
		// match3 mode gets larger values; slot 0, for example, is 40 normally and 80 in match3.
		if(ManagerGlobaLFunc.PStrCurThrowScenes.game_mode==0){
			for(int counter=0;counter<=9;counter++){
				Pcntr.buf_cvetok_time[counter]=0;
			}
		}
		else if(Pcntr.f_match3==0){
			Pcntr.buf_cvetok_time[0]=40;
			Pcntr.buf_cvetok_time[1]=20;
			Pcntr.buf_cvetok_time[2]=40;
			Pcntr.buf_cvetok_time[3]=20;
			Pcntr.buf_cvetok_time[4]=60;
			Pcntr.buf_cvetok_time[5]=30;
			Pcntr.buf_cvetok_time[6]=30;
			Pcntr.buf_cvetok_time[7]=30;
			Pcntr.buf_cvetok_time[8]=40;
			Pcntr.buf_cvetok_time[9]=40;
		}
		else{//Match 3
			Pcntr.buf_cvetok_time[0]=80;
			Pcntr.buf_cvetok_time[1]=40;
			Pcntr.buf_cvetok_time[2]=80;
			Pcntr.buf_cvetok_time[3]=40;
			Pcntr.buf_cvetok_time[4]=100;
			Pcntr.buf_cvetok_time[5]=50;
			Pcntr.buf_cvetok_time[6]=50;
			Pcntr.buf_cvetok_time[7]=50;
			Pcntr.buf_cvetok_time[8]=80;
			Pcntr.buf_cvetok_time[9]=80;
		}
		
		
		// 2086=40*51+46, so rows 40-42, columns 46-49, become 93.
		pos=2086;
		Pcntr.Buf_Index[pos]=93;
		Pcntr.Buf_Index[pos+1]=93;
		Pcntr.Buf_Index[pos+2]=93;
		Pcntr.Buf_Index[pos+3]=93;
		
		Pcntr.Buf_Index[pos+delta]=93;
		Pcntr.Buf_Index[pos+delta+1]=93;
		Pcntr.Buf_Index[pos+delta+2]=93;
		Pcntr.Buf_Index[pos+delta+3]=93;
		
		Pcntr.Buf_Index[pos+2*delta]=93;
		Pcntr.Buf_Index[pos+2*delta+1]=93;
		Pcntr.Buf_Index[pos+2*delta+2]=93;
		Pcntr.Buf_Index[pos+2*delta+3]=93;
		
		// After this step pos is 2137, row 41, the middle row of the area. x is taken from column
		// 47 plus Sdvig/2, at z 184.
		pos=pos+delta;
		
		Pcntr.sunduk.transform.position= new Vector3(Pcntr.Xpos_kletka[pos+1]+Pcntr.Sdvig/2f,Pcntr.Ypos_kletka[pos],184f);
		
	} //sc01_init_cvetok_07
}
