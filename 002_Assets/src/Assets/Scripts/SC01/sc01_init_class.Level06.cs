/*
 * Builds level 6 of a tile board held in flat arrays on Pcntr, where the cell at row y, column x
 * has index y*51+x, so 51 is the row stride and indices 0–2243 cover 44 rows. sc01_init_level_06
 * first fills every Buf_Index cell with a box and every Buf_Index_plitka cell with PUSTO_01. It
 * then carves and repaints regions in sequence, so a later write to a cell replaces an earlier
 * one, and some regions depend on Pcntr.f_match3. It then places attribute objects, gives each of
 * 134 sub-levels a camera direction and sets the sunduk position. sc01_init_cvetok_06 marks ten
 * 2x2 cvetok blocks and one 4x3 block on Buf_Index, records each 2x2 block's twelve border cells
 * and timers, and moves the sunduk again.
 */
using UnityEngine;
using UnityEngine.SceneManagement;

public partial class sc01_init_class : MonoBehaviour
{
	/// <summary>
	/// Expects Pcntr's buffers to hold at least 2244 entries and camera_direction at least 135. i,
	/// x, y and delta are class fields, not locals, so their last values stay visible to the rest
	/// of the partial class after this returns.
	/// </summary>
	public void sc01_init_level_06()
	{
		Pcntr.num_screens_x=3;
		Pcntr.num_screens_y=4;
		Pcntr.num_random_colors=7;
		Pcntr.start_1=52;
		Pcntr.start_2=53;
		Pcntr.nachalo_direction=3;
		

		// Row stride: one row down adds 51, e.g. row 2, column 1 is 2*51+1 = 103.
		delta=51 ;
		
		// Resets all 2244 cells, so any cell the later steps never touch stays a box over PUSTO_01
		// tiles.
		for (i=0;i<=2243;i=i+1)
		{
			Pcntr.Buf_Index_plitka[i]=(int)ManagerGlobaLFunc.enum_plitka.PUSTO_01;
			Pcntr.Buf_Index[i]=(int)ManagerGlobaLFunc.enum_board.KND_BOX_RIGHT_01;
		}
				
	{
		// Opens rows 1–26, columns 1–15 (value 0). The steps below then put boxes back inside this
		// area.
		for ( y=1 ; y <=26 ; y=y+1)
		{
			for ( x=1 ; x <= 15 ; x=x+1)
			{
				i=y*delta+x ;
				Pcntr.Buf_Index[i]=0 ;				
			}
		}
	}

	 {
		// 52 and 103 are column 1 of rows 1 and 2, so this clears tile values in a 4x2 patch at
		// columns 1–4 that holds start_1 and start_2.
		for(i=52;i<=55;i=i+1)
		{
			Pcntr.Buf_Index_plitka[i]=0;
		}
		for(i=103;i<=106;i=i+1)
		{
			Pcntr.Buf_Index_plitka[i]=0;
		}
	 }
		
	  {
		// Rows 1–8, columns 5–7 go back to boxes.
		for ( y=1 ; y <=8 ; y=y+1)
		{
			for ( x=5 ; x <= 7 ; x=x+1)
			{
				i=y*delta+x ;
				Pcntr.Buf_Index[i]=(int)ManagerGlobaLFunc.enum_board.KND_BOX_RIGHT_01 ;				
			}
		}
		
		// Each while loop steps by delta, so it fills one column downward: 266 is row 5, column
		// 11, and the loop ends at 674, row 13. The 267 loop does the same for column 12.
		i=266 ;
		{
			while ( i <= 674)
			{
				Pcntr.Buf_Index[i]=(int)ManagerGlobaLFunc.enum_board.KND_BOX_RIGHT_01 ;	
				i=i+delta;				
			}
		}
		
		i=267 ;
		{
			while ( i <= 675)
			{
				Pcntr.Buf_Index[i]=(int)ManagerGlobaLFunc.enum_board.KND_BOX_RIGHT_01 ;	
				i=i+delta;				
			}
		}
		// 1024 is row 20, column 4, running to row 23. Paired with 1025 it forms a two-column
		// wall, as do 1131/1132 for rows 22–26 at columns 9–10.
		i=1024 ;
		{
			while ( i <= 1177)
			{
				Pcntr.Buf_Index[i]=(int)ManagerGlobaLFunc.enum_board.KND_BOX_RIGHT_01 ;	
				i=i+delta;				
			}
		}
		i=1025 ;
		{
			while ( i <= 1178)
			{
				Pcntr.Buf_Index[i]=(int)ManagerGlobaLFunc.enum_board.KND_BOX_RIGHT_01 ;	
				i=i+delta;				
			}
		}
		
		i=1131 ;
		{
			while ( i <= 1335)
			{
				Pcntr.Buf_Index[i]=(int)ManagerGlobaLFunc.enum_board.KND_BOX_RIGHT_01 ;	
				i=i+delta;				
			}
		}
		
		i=1132 ;
		{
			while ( i <= 1336)
			{
				Pcntr.Buf_Index[i]=(int)ManagerGlobaLFunc.enum_board.KND_BOX_RIGHT_01 ;	
				i=i+delta;				
			}
		}
		
		// Horizontal runs: 613–622 is row 12, columns 1–10, and 664–673 is the row below. 922–933
		// and 973–984 are rows 18 and 19, columns 4–15.
		for(i=613;i<=622;i=i+1)
		{Pcntr.Buf_Index[i]=(int)ManagerGlobaLFunc.enum_board.KND_BOX_RIGHT_01 ;}
		for(i=664;i<=673;i=i+1)
		{Pcntr.Buf_Index[i]=(int)ManagerGlobaLFunc.enum_board.KND_BOX_RIGHT_01 ;}
		for(i=922;i<=933;i=i+1)
		{Pcntr.Buf_Index[i]=(int)ManagerGlobaLFunc.enum_board.KND_BOX_RIGHT_01 ;}
		for(i=973;i<=984;i=i+1)
		{Pcntr.Buf_Index[i]=(int)ManagerGlobaLFunc.enum_board.KND_BOX_RIGHT_01 ;}

		// Single boxes at row 22, column 13 and at row 24, column 4.
		Pcntr.Buf_Index[1135]=(int)ManagerGlobaLFunc.enum_board.KND_BOX_RIGHT_01 ;
		Pcntr.Buf_Index[1228]=(int)ManagerGlobaLFunc.enum_board.KND_BOX_RIGHT_01 ;

	  }
		
	{
		// Opens rows 27–30, columns 11–15.
		for ( y=27 ; y <=30 ; y=y+1)
		{
			for ( x=11 ; x <= 15 ; x=x+1)
			{
				i=y*delta+x ;
				Pcntr.Buf_Index[i]=0 ;				
			}
		}
	}
		
		// Row 28, column 13.
		Pcntr.Buf_Index[1441]=(int)ManagerGlobaLFunc.enum_board.KND_BOX_RIGHT_01 ;
		{
			// Stepping by delta-1 (50) moves one row down and one column left, so these five loops
			// open a diagonal band. 1591 is row 31, column 10, the next cell 1641 is row 32,
			// column 9, and the five starts 1591–1595 cover columns 10–14 of row 31.
			i=1591 ;
			while ( i < 1895)
			{
				Pcntr.Buf_Index[i]=0 ;
				i=i+delta-1 ;
			}
		}
		{
			i=1592 ;
			while ( i <= 1892)
			{
				Pcntr.Buf_Index[i]=0 ;
				i=i+delta-1 ;
			}
		}
		{
			i=1593 ;
			while ( i <= 1893)
			{
				Pcntr.Buf_Index[i]=0 ;
				i=i+delta-1 ;
			}
		}
		{
			i=1594 ;
			while ( i <= 1894)
			{
				Pcntr.Buf_Index[i]=0 ;
				i=i+delta-1 ;
			}
		}
		{
			i=1595 ;
			while ( i <= 1895)
			{
				Pcntr.Buf_Index[i]=0 ;
				i=i+delta-1 ;
			}
		}
		{
		// Opens rows 38–42, columns 1–32.
		for ( y=38 ; y <=42 ; y=y+1)
		{
			for ( x=1 ; x <= 32 ; x=x+1)
			{
				i=y*delta+x ;
				Pcntr.Buf_Index[i]=0 ;				
			}
		}
		}

		Pcntr.Buf_Index[2056]=(int)ManagerGlobaLFunc.enum_board.KND_BOX_RIGHT_01 ;
		Pcntr.Buf_Index[2057]=(int)ManagerGlobaLFunc.enum_board.KND_BOX_RIGHT_01 ;
		Pcntr.Buf_Index[2107]=(int)ManagerGlobaLFunc.enum_board.KND_BOX_RIGHT_01 ;
		Pcntr.Buf_Index[2108]=(int)ManagerGlobaLFunc.enum_board.KND_BOX_RIGHT_01 ;
		Pcntr.Buf_Index[2158]=(int)ManagerGlobaLFunc.enum_board.KND_BOX_RIGHT_01 ;
		Pcntr.Buf_Index[2159]=(int)ManagerGlobaLFunc.enum_board.KND_BOX_RIGHT_01 ;

		// 1912/1913 is row 37, columns 25–26. 1504/1505 (row 29) get PUSTO here, but the SNEG
		// written further down replaces it.
		Pcntr.Buf_Index[1912]=(int)ManagerGlobaLFunc.enum_board.PUSTO ;
		Pcntr.Buf_Index[1913]=(int)ManagerGlobaLFunc.enum_board.PUSTO ;
		
		Pcntr.Buf_Index[1504]=(int)ManagerGlobaLFunc.enum_board.PUSTO ;
		Pcntr.Buf_Index[1505]=(int)ManagerGlobaLFunc.enum_board.PUSTO ;
		
		Pcntr.Buf_Index[1147]=(int)ManagerGlobaLFunc.enum_board.PUSTO ;

		{
			// PUSTO runs on rows 23–36 around column 25, e.g. 1752–1766 is row 34, columns 18–32,
			// and 1197–1199 is row 23, columns 24–26.
			for(i=1860;i<=1863;i=i+1)
			{Pcntr.Buf_Index[i]=(int)ManagerGlobaLFunc.enum_board.PUSTO ;}

			for(i=1808;i<=1813;i=i+1)
			{Pcntr.Buf_Index[i]=(int)ManagerGlobaLFunc.enum_board.PUSTO ;}		

			for(i=1752;i<=1766;i=i+1)
			{Pcntr.Buf_Index[i]=(int)ManagerGlobaLFunc.enum_board.PUSTO ;}	

			for(i=1701;i<=1715;i=i+1)
			{Pcntr.Buf_Index[i]=(int)ManagerGlobaLFunc.enum_board.PUSTO ;}	
	
			for(i=1650;i<=1664;i=i+1)
			{Pcntr.Buf_Index[i]=(int)ManagerGlobaLFunc.enum_board.PUSTO ;}	
		
			for(i=1604;i<=1609;i=i+1)
			{Pcntr.Buf_Index[i]=(int)ManagerGlobaLFunc.enum_board.PUSTO ;}	

			for(i=1554;i<=1557;i=i+1)
			{Pcntr.Buf_Index[i]=(int)ManagerGlobaLFunc.enum_board.PUSTO ;}	

			for(i=1447;i<=1459;i=i+1)
			{Pcntr.Buf_Index[i]=(int)ManagerGlobaLFunc.enum_board.PUSTO ;}	

			for(i=1397;i<=1407;i=i+1)
			{Pcntr.Buf_Index[i]=(int)ManagerGlobaLFunc.enum_board.PUSTO ;}	

			for(i=1347;i<=1355;i=i+1)
			{Pcntr.Buf_Index[i]=(int)ManagerGlobaLFunc.enum_board.PUSTO ;}	

			for(i=1297;i<=1303;i=i+1)
			{Pcntr.Buf_Index[i]=(int)ManagerGlobaLFunc.enum_board.PUSTO ;}	

			for(i=1247;i<=1251;i=i+1)
			{Pcntr.Buf_Index[i]=(int)ManagerGlobaLFunc.enum_board.PUSTO ;}	

			for(i=1197;i<=1199;i=i+1)
			{Pcntr.Buf_Index[i]=(int)ManagerGlobaLFunc.enum_board.PUSTO ;}			
		}
		
		{
		// Rows 1–21, columns 22–32 become PUSTO. The next loop does the same for rows 6–12,
		// columns 18–21.
		for ( y=1 ; y <=21 ; y=y+1)
		{
			for ( x=22 ; x <= 32 ; x=x+1)
			{
				i=y*delta+x ;
				Pcntr.Buf_Index[i]=(int)ManagerGlobaLFunc.enum_board.PUSTO ;				
			}
		}
		}
		{
		for ( y=6 ; y <=12 ; y=y+1)
		{
			for ( x=18 ; x <= 21 ; x=x+1)
			{
				i=y*delta+x ;
				Pcntr.Buf_Index[i]=(int)ManagerGlobaLFunc.enum_board.PUSTO ;				
			}
		}
		}
		
		{
			// 73 is row 1, column 22, so this puts a box column in rows 1–5 on the left edge of
			// the PUSTO area. The loops and runs after it add more box columns and rows inside
			// that area, e.g. 479–490 is row 9, columns 20–31.
			i=73 ;
			while ( i <= 277)
			{
				Pcntr.Buf_Index[i]=(int)ManagerGlobaLFunc.enum_board.KND_BOX_RIGHT_01 ;	
				i=i+delta;				
			}
			
			i=940 ;
			while ( i <= 1093)
			{
				Pcntr.Buf_Index[i]=(int)ManagerGlobaLFunc.enum_board.KND_BOX_RIGHT_01 ;	
				i=i+delta;				
			}
			
			i=941 ;
			while ( i <= 1094)
			{
				Pcntr.Buf_Index[i]=(int)ManagerGlobaLFunc.enum_board.KND_BOX_RIGHT_01 ;	
				i=i+delta;				
			}
			
			i=743 ;
			while ( i <= 947)
			{
				Pcntr.Buf_Index[i]=(int)ManagerGlobaLFunc.enum_board.KND_BOX_RIGHT_01 ;	
				i=i+delta;				
			}
			
			i=484 ;
			while ( i <= 790)
			{
				Pcntr.Buf_Index[i]=(int)ManagerGlobaLFunc.enum_board.KND_BOX_RIGHT_01 ;	
				i=i+delta;				
			}
			
			i=281 ;
			while ( i <= 587)
			{
				Pcntr.Buf_Index[i]=(int)ManagerGlobaLFunc.enum_board.KND_BOX_RIGHT_01 ;	
				i=i+delta;				
			}
			
			i=285 ;
			while ( i <= 591)
			{
				Pcntr.Buf_Index[i]=(int)ManagerGlobaLFunc.enum_board.KND_BOX_RIGHT_01 ;	
				i=i+delta;				
			}
			
			for(i=479;i<=490;i=i+1)
			{Pcntr.Buf_Index[i]=(int)ManagerGlobaLFunc.enum_board.KND_BOX_RIGHT_01 ;}
			for(i=535;i<=542;i=i+1)
			{Pcntr.Buf_Index[i]=(int)ManagerGlobaLFunc.enum_board.KND_BOX_RIGHT_01 ;}	
			for(i=586;i<=593;i=i+1)
			{Pcntr.Buf_Index[i]=(int)ManagerGlobaLFunc.enum_board.KND_BOX_RIGHT_01 ;}
			for(i=942;i<=947;i=i+1)
			{Pcntr.Buf_Index[i]=(int)ManagerGlobaLFunc.enum_board.KND_BOX_RIGHT_01 ;}
		}
		
		
	{
		// Opens the right-hand area, rows 1–42, columns 35–49. The pairs below sit at columns
		// 33–34 (237 is row 4, column 33) and open rows 1–4 between this area and the PUSTO area.
		for ( y=1 ; y <=42 ; y=y+1)
		{
			for ( x=35 ; x <= 49 ; x=x+1)
			{
				i=y*delta+x ;
				Pcntr.Buf_Index[i]=0 ;				
			}
		}
			
		Pcntr.Buf_Index[237]=0 ;
		Pcntr.Buf_Index[238]=0 ;
			
		Pcntr.Buf_Index[186]=0 ;
		Pcntr.Buf_Index[187]=0 ;
			
		Pcntr.Buf_Index[135]=0 ;
		Pcntr.Buf_Index[136]=0 ;
			
		Pcntr.Buf_Index[84]=0 ;
		Pcntr.Buf_Index[85]=0 ;
				
		// Box blocks at columns 35–40 on rows 11–14 and 18–21, and at columns 44–49 on rows 15–17
		// between them.
		for ( y=11 ; y <=14 ; y=y+1)
		{
			for ( x=35 ; x <= 40 ; x=x+1)
			{
				i=y*delta+x ;
				Pcntr.Buf_Index[i]=(int)ManagerGlobaLFunc.enum_board.KND_BOX_RIGHT_01 ;				
			}
		}
							
		for ( y=15 ; y <=17 ; y=y+1)
		{
			for ( x=44 ; x <= 49 ; x=x+1)
			{
				i=y*delta+x ;
				Pcntr.Buf_Index[i]=(int)ManagerGlobaLFunc.enum_board.KND_BOX_RIGHT_01 ;				
			}
		}
						
		for ( y=18 ; y <=21 ; y=y+1)
		{
			for ( x=35 ; x <= 40 ; x=x+1)
			{
				i=y*delta+x ;
				Pcntr.Buf_Index[i]=(int)ManagerGlobaLFunc.enum_board.KND_BOX_RIGHT_01 ;				
			}
		}
		
	}
	
	
		// 1313–1321 is row 25, columns 38–46, narrowing to columns 40–44 and then 41–43 on the
		// next two rows. 1769–1783 and 1820–1834 are full rows 34 and 35 across columns 35–49.
		for(i=1313;i<=1321;i=i+1)
		{Pcntr.Buf_Index[i]=(int)ManagerGlobaLFunc.enum_board.KND_BOX_RIGHT_01 ;}
		for(i=1366;i<=1370;i=i+1)
		{Pcntr.Buf_Index[i]=(int)ManagerGlobaLFunc.enum_board.KND_BOX_RIGHT_01 ;}
		for(i=1418;i<=1420;i=i+1)
		{Pcntr.Buf_Index[i]=(int)ManagerGlobaLFunc.enum_board.KND_BOX_RIGHT_01 ;}
		for(i=1769;i<=1783;i=i+1)
		{Pcntr.Buf_Index[i]=(int)ManagerGlobaLFunc.enum_board.KND_BOX_RIGHT_01 ;}
		for(i=1820;i<=1834;i=i+1)
		{Pcntr.Buf_Index[i]=(int)ManagerGlobaLFunc.enum_board.KND_BOX_RIGHT_01 ;}
	

		// These overwrite the PUSTO set earlier on the same two cells.
		Pcntr.Buf_Index[1504]=(int)ManagerGlobaLFunc.enum_board.SNEG ;
		Pcntr.Buf_Index[1505]=(int)ManagerGlobaLFunc.enum_board.SNEG ;

		// SNEG block at rows 13–19, columns 41–43, filling the gap between the box blocks above.
		for ( y=13 ; y <=19 ; y=y+1)
		{
			for ( x=41 ; x <= 43 ; x=x+1)
			{
				i=y*delta+x ;
				Pcntr.Buf_Index[i]=(int)ManagerGlobaLFunc.enum_board.SNEG ;				
			}
		}

		// 1775–1778 is row 34, columns 41–44, so four cells of each box row just set become
		// KND_BOX_TRANSPARENT.
		for(i=1775;i<=1778;i=i+1)
		{Pcntr.Buf_Index[i]=(int)ManagerGlobaLFunc.enum_board.KND_BOX_TRANSPARENT ;}
		for(i=1826;i<=1829;i=i+1)
		{Pcntr.Buf_Index[i]=(int)ManagerGlobaLFunc.enum_board.KND_BOX_TRANSPARENT ;}


		// Step 2 paints every other cell: 137 is row 2, column 35, giving columns 35, 37, …, 49 on
		// rows 2, 4, 6 and 8.
		for(i=137;i<=151;i=i+2)
		{Pcntr.Buf_Index[i]=(int)ManagerGlobaLFunc.enum_board.SNEG ;}
		for(i=239;i<=253;i=i+2)
		{Pcntr.Buf_Index[i]=(int)ManagerGlobaLFunc.enum_board.SNEG ;}
		for(i=341;i<=355;i=i+2)
		{Pcntr.Buf_Index[i]=(int)ManagerGlobaLFunc.enum_board.SNEG ;}
		for(i=443;i<=457;i=i+2)
		{Pcntr.Buf_Index[i]=(int)ManagerGlobaLFunc.enum_board.SNEG ;}		
		

	// Tile types are set here only when f_match3 is 0. Otherwise these cells keep the PUSTO_01 or
	// 0 written above.
	if (Pcntr.f_match3==0)
	{
		for ( y=1 ; y <=11 ; y=y+1)
		{
			for ( x=8 ; x <= 15 ; x=x+1)
			{
				i=y*delta+x ;
				Pcntr.Buf_Index_plitka[i]=(int)ManagerGlobaLFunc.enum_plitka.TYPE_S_03;				
			}
		}
		
		for ( y=1 ; y <=8 ; y=y+1)
		{
			for ( x=27 ; x <= 29 ; x=x+1)
			{
				i=y*delta+x ;
				Pcntr.Buf_Index_plitka[i]=(int)ManagerGlobaLFunc.enum_plitka.TYPE_S_03 ;				
			}
		}
		
		for ( y=14 ; y <=17 ; y=y+1)
		{
			for ( x=4 ; x <= 12 ; x=x+1)
			{
				i=y*delta+x ;
				Pcntr.Buf_Index_plitka[i]=(int)ManagerGlobaLFunc.enum_plitka.TYPE_SV_04 ;				
			}
		}
						

		for ( y=38 ; y <=42 ; y=y+1)
		{
			for ( x=1 ; x <= 15 ; x=x+1)
			{
				i=y*delta+x ;
				Pcntr.Buf_Index_plitka[i]=(int)ManagerGlobaLFunc.enum_plitka.TYPE_SV_04 ;				
			}
		}
		
		for ( y=38 ; y <=42 ; y=y+1)
		{
			for ( x=18 ; x <= 32 ; x=x+1)
			{
				i=y*delta+x ;
				Pcntr.Buf_Index_plitka[i]=(int)ManagerGlobaLFunc.enum_plitka.TYPE_S_03 ;				
			}
		}		
		
		for ( y=22 ; y <=24 ; y=y+1)
		{
			for ( x=35 ; x <= 49 ; x=x+1)
			{
				i=y*delta+x ;
				Pcntr.Buf_Index_plitka[i]=(int)ManagerGlobaLFunc.enum_plitka.TYPE_S_03 ;				
			}
		}
		
	}	

						
		// Runs after the column loops at 266/267, so rows 5–7 of columns 11–12 end up PUSTO rather
		// than boxes.
		Pcntr.Buf_Index[266]=(int)ManagerGlobaLFunc.enum_board.PUSTO ;
		Pcntr.Buf_Index[267]=(int)ManagerGlobaLFunc.enum_board.PUSTO ;
		
		Pcntr.Buf_Index[317]=(int)ManagerGlobaLFunc.enum_board.PUSTO ;
		Pcntr.Buf_Index[318]=(int)ManagerGlobaLFunc.enum_board.PUSTO ;
		
		Pcntr.Buf_Index[368]=(int)ManagerGlobaLFunc.enum_board.PUSTO ;
		Pcntr.Buf_Index[369]=(int)ManagerGlobaLFunc.enum_board.PUSTO ;
		
		
		
	// With f_match3 equal to 1, reopens or clears cells set above. Examples are 1131/1132 at the
	// top of the columns-9–10 wall, 1503/1506 beside the SNEG pair and 1146/1148 beside 1147. It
	// also gives rows 1–10 of the right area TYPE_SV_04 tiles.
	if (Pcntr.f_match3==1)
	{	
		Pcntr.Buf_Index[1131]=0 ;
		Pcntr.Buf_Index[1132]=0 ;
		
		Pcntr.Buf_Index[1503]=0 ;
		Pcntr.Buf_Index[1506]=0 ;
		
		Pcntr.Buf_Index[1146]=0 ;
		Pcntr.Buf_Index[1148]=0 ;
		
		Pcntr.Buf_Index[743]=(int)ManagerGlobaLFunc.enum_board.PUSTO ;
		Pcntr.Buf_Index[794]=(int)ManagerGlobaLFunc.enum_board.PUSTO ;
		
		Pcntr.Buf_Index[479]=(int)ManagerGlobaLFunc.enum_board.PUSTO ;
		
		Pcntr.Buf_Index[419]=(int)ManagerGlobaLFunc.enum_board.PUSTO ;
		Pcntr.Buf_Index[420]=(int)ManagerGlobaLFunc.enum_board.PUSTO ;
		Pcntr.Buf_Index[470]=(int)ManagerGlobaLFunc.enum_board.PUSTO ;
		Pcntr.Buf_Index[471]=(int)ManagerGlobaLFunc.enum_board.PUSTO ;
		
		// Steps by 51 from row 18 to row 24 at column 4.
		for(i=922;i<=1228;i=i+51)
		{Pcntr.Buf_Index[i]=(int)ManagerGlobaLFunc.enum_board.PUSTO ;}
		
		for(i=1149;i<=1152;i=i+1)
		{Pcntr.Buf_Index[i]=(int)ManagerGlobaLFunc.enum_board.PUSTO ;}	
		
		for(i=681;i<=684;i=i+1)
		{Pcntr.Buf_Index[i]=(int)ManagerGlobaLFunc.enum_board.PUSTO ;}	
		
		for ( y=1 ; y <=10 ; y=y+1)
		{
			for ( x=35 ; x <= 49 ; x=x+1)
			{
				i=y*delta+x ;
				Pcntr.Buf_Index_plitka[i]=(int)ManagerGlobaLFunc.enum_plitka.TYPE_SV_04;				
			}
		}
		
	}	

	 {
		// Clears tiles in rows 39–42, columns 35–49 in both modes, after the TYPE_S_03 loops above
		// have run.
		for ( y=39 ; y <=42 ; y=y+1)
		{
			for ( x=35 ; x <= 49 ; x=x+1)
			{
				i=y*delta+x ;
				Pcntr.Buf_Index_plitka[i]=0 ;				
			}
		}
	 }
		

		// Fixed world positions for attribute objects. The z value is PLOSKOST_ATRIBUT passed
		// through an int cast.
		Pcntr.mas_atribut[(int)ManagerGlobaLFunc.ENUM_ATTS.KRYSHKA].transform.position = new Vector3(-1.21f, 0.98f, (int)ManagerGlobaLFunc.PLOSKOST_ATRIBUT);
		Pcntr.mas_atribut[(int)ManagerGlobaLFunc.ENUM_ATTS.VTK_ATR_03_HMURKA].transform.position = new Vector3(-1.58f, -15.28f, (int)ManagerGlobaLFunc.PLOSKOST_ATRIBUT);
		Pcntr.mas_atribut[(int)ManagerGlobaLFunc.ENUM_ATTS.VTK_ATR_02_LICO_PRAV].transform.position = new Vector3(2.9f, -18.96f, (int)ManagerGlobaLFunc.PLOSKOST_ATRIBUT);
		Pcntr.mas_atribut[(int)ManagerGlobaLFunc.ENUM_ATTS.VTK_ATR_04_NOGI_PRAV].transform.position = new Vector3(6.86f, -19.2f, (int)ManagerGlobaLFunc.PLOSKOST_ATRIBUT);
		Pcntr.mas_atribut[(int)ManagerGlobaLFunc.ENUM_ATTS.VTK_ATR_01_ZAHVAT_LEV].transform.position = new Vector3(13.3f, -15.59f, (int)ManagerGlobaLFunc.PLOSKOST_ATRIBUT);
		Pcntr.mas_atribut[(int)ManagerGlobaLFunc.ENUM_ATTS.RUKA_LEV_VNIZ_01].transform.position = new Vector3(7.81f, -10.89f, (int)ManagerGlobaLFunc.PLOSKOST_ATRIBUT);
		Pcntr.mas_atribut[(int)ManagerGlobaLFunc.ENUM_ATTS.RUKA_LEV_VNIZ_02].transform.position = new Vector3(12.95f, -3.53f, (int)ManagerGlobaLFunc.PLOSKOST_ATRIBUT);
		Pcntr.mas_atribut[(int)ManagerGlobaLFunc.ENUM_ATTS.RUKA_LEV_VNIZ_03].transform.position = new Vector3(17.64f, -5.1f, (int)ManagerGlobaLFunc.PLOSKOST_ATRIBUT);
		Pcntr.mas_atribut[(int)ManagerGlobaLFunc.ENUM_ATTS.RUKA_LEV_VPERED_01].transform.position = new Vector3(23.28f, -7.17f, (int)ManagerGlobaLFunc.PLOSKOST_ATRIBUT);
	
	
		
		// Sub-levels 1–134 get a direction in runs of 34, 17, 33, 17 and 33 entries, which add up
		// to max_sub_level. Index 0 is not written.
		for(i=1;i<=34;i++)
		{camera_direction[i]=(int)ManagerGlobaLFunc.enum_camera.DIREK_BOTTOM ;}

		for(i=35;i<=51;i++)
		{camera_direction[i]=(int)ManagerGlobaLFunc.enum_camera.DIREK_LEFT ;}
	
		for(i=52;i<=84;i++)
		{camera_direction[i]=(int)ManagerGlobaLFunc.enum_camera.DIREK_TOP ;}
	
		for(i=85;i<=101;i++)
		{camera_direction[i]=(int)ManagerGlobaLFunc.enum_camera.DIREK_LEFT ;}
	
		for(i=102;i<=134;i++)
		{camera_direction[i]=(int)ManagerGlobaLFunc.enum_camera.DIREK_BOTTOM ;}
		
		Pcntr.max_sub_level=134 ;
		
		// sc01_init_cvetok_06 also sets the sunduk position, so whichever of the two runs last
		// decides it.
		Pcntr.sunduk.transform.position = new Vector3(23.38f, -21.6f, 170.0f);
		
		// 613 and 614 are row 12, columns 1–2.
		Pcntr.index_trava_1=613 ;
		Pcntr.index_trava_2=614 ;
		
		// Highest buffer index, matching the 0–2243 reset loop.
		Pcntr.max_index=2243 ;
	 
	 }
	 
	 
	/// <summary>
	/// Each of the ten positions is the top-left cell of a 2x2 block. The loop marks the block
	/// CVETOK_FREE, places mas_cvetok_pole[k-1] and stores the border cells, and places and timers
	/// are then stored by index 0–9.
	/// </summary>
	public void sc01_init_cvetok_06()
	{
		pos1=312 ;
		pos2=831 ;
		pos3=1326 ;
		pos4=1788 ;
		pos5=1714 ;
		pos6=1153 ;
		pos7=836 ;
		pos8=84 ;
		pos9=955 ;
		pos10=1369 ;
		
		// Set again here, so the offsets below do not rely on sc01_init_level_06 having set delta.
		delta=51;
		
		for ( int k=1 ; k<=10 ;k++)
		{
			switch (k)
			{
				case 1: 
				{pos=pos1 ; break;}
				case 2: 
				{pos=pos2 ; break;}
				case 3: 
				{pos=pos3 ; break;}
				case 4: 
				{pos=pos4 ; break;}
				case 5: 
				{pos=pos5 ; break;}
				case 6: 
				{pos=pos6 ; break;}
				case 7: 
				{pos=pos7 ; break;}
				case 8: 
				{pos=pos8 ; break;}
				case 9: 
				{pos=pos9 ; break;}
				case 10: 
				{pos=pos10 ; break;}
			}
			
			// Marks the 2x2 block: pos and pos+1, then the same two columns one row down.
			Pcntr.Buf_Index[pos]=(int)ManagerGlobaLFunc.enum_board.CVETOK_FREE ;
			Pcntr.Buf_Index[pos+1]=(int)ManagerGlobaLFunc.enum_board.CVETOK_FREE ;
			
			Pcntr.Buf_Index[pos+delta]=(int)ManagerGlobaLFunc.enum_board.CVETOK_FREE ;
			Pcntr.Buf_Index[pos+delta+1]=(int)ManagerGlobaLFunc.enum_board.CVETOK_FREE ;
			
			// Half of Sdvig is added to the X and taken from the Y of the top-left cell.
			Pcntr.mas_cvetok_pole[k-1].transform.position = new Vector3 (Pcntr.Xpos_kletka[pos]+Pcntr.Sdvig/2,Pcntr.Ypos_kletka[pos]-Pcntr.Sdvig/2,(int)ManagerGlobaLFunc.Z_BOARD_PEREDNIY-2.0f) ;
			
			// Twelve cells bordering the 2x2 block, corners included. For pos 312 they are 311,
			// 260, 261, 262, 263, 314, 365, 416, 415, 413, 414, 362.
			Pcntr.buf_cvetok_board[k-1,0]=pos-1 ;
			Pcntr.buf_cvetok_board[k-1,1]=pos-1-delta;
			Pcntr.buf_cvetok_board[k-1,2]=pos-delta;
			Pcntr.buf_cvetok_board[k-1,3]=pos-delta+1;
			Pcntr.buf_cvetok_board[k-1,4]=pos-delta+2;
			Pcntr.buf_cvetok_board[k-1,5]=pos+2;
			Pcntr.buf_cvetok_board[k-1,6]=pos+2+delta;			
			Pcntr.buf_cvetok_board[k-1,7]=pos+2+2*delta;				
			Pcntr.buf_cvetok_board[k-1,8]=pos+1+2*delta;			
			Pcntr.buf_cvetok_board[k-1,9]=pos-1+2*delta;	
			Pcntr.buf_cvetok_board[k-1,10]=pos+2*delta;				
			Pcntr.buf_cvetok_board[k-1,11]=pos-1+delta;			
		}
		
		Pcntr.buf_cvetok_place[0]=pos1 ;
		Pcntr.buf_cvetok_place[1]=pos2 ;
		Pcntr.buf_cvetok_place[2]=pos3 ;
		Pcntr.buf_cvetok_place[3]=pos4 ;
		Pcntr.buf_cvetok_place[4]=pos5 ;
		Pcntr.buf_cvetok_place[5]=pos6 ;
		Pcntr.buf_cvetok_place[6]=pos7 ;
		Pcntr.buf_cvetok_place[7]=pos8 ;
		Pcntr.buf_cvetok_place[8]=pos9 ;
		Pcntr.buf_cvetok_place[9]=pos10 ;
		
		// game_mode 0 sets all ten timers to zero. Otherwise f_match3 0 picks the first set of
		// times, and any other value picks the second.
		if (ManagerGlobaLFunc.PStrCurThrowScenes.game_mode == 0)
		{
			for (int m=0;m<=9;m++)
			{
				Pcntr.buf_cvetok_time[m]=0 ;
			}
		}else 
		if (Pcntr.f_match3==0)
		{
			Pcntr.buf_cvetok_time[0]=50;
			Pcntr.buf_cvetok_time[1]=40;
			Pcntr.buf_cvetok_time[2]=30;
			Pcntr.buf_cvetok_time[3]=40;
			Pcntr.buf_cvetok_time[4]=41;
			Pcntr.buf_cvetok_time[5]=30;
			Pcntr.buf_cvetok_time[6]=30;
			Pcntr.buf_cvetok_time[7]=20;
			Pcntr.buf_cvetok_time[8]=50;
			Pcntr.buf_cvetok_time[9]=50;
		}else
		{
			{
				Pcntr.buf_cvetok_time[0]=100;
				Pcntr.buf_cvetok_time[1]=80;
				Pcntr.buf_cvetok_time[2]=50;
				Pcntr.buf_cvetok_time[3]=60;
				
				Pcntr.buf_cvetok_time[4]=60;
				Pcntr.buf_cvetok_time[5]=60;
				Pcntr.buf_cvetok_time[6]=90;
				Pcntr.buf_cvetok_time[7]=50;
				Pcntr.buf_cvetok_time[8]=50;
				Pcntr.buf_cvetok_time[9]=60;
				
			}			
		}
			
		// 2086 is row 40, column 46, so this marks a block 4 wide and 3 high over rows 40–42,
		// columns 46–49.
		pos=2086 ;	
			
		Pcntr.Buf_Index[pos]=(int)ManagerGlobaLFunc.enum_board.CVETOK_FREE ;
		Pcntr.Buf_Index[pos+1]=(int)ManagerGlobaLFunc.enum_board.CVETOK_FREE ;
		Pcntr.Buf_Index[pos+2]=(int)ManagerGlobaLFunc.enum_board.CVETOK_FREE ;
		Pcntr.Buf_Index[pos+3]=(int)ManagerGlobaLFunc.enum_board.CVETOK_FREE ;
		
		Pcntr.Buf_Index[pos+delta]=(int)ManagerGlobaLFunc.enum_board.CVETOK_FREE ;
		Pcntr.Buf_Index[pos+delta+1]=(int)ManagerGlobaLFunc.enum_board.CVETOK_FREE ;
		Pcntr.Buf_Index[pos+delta+2]=(int)ManagerGlobaLFunc.enum_board.CVETOK_FREE ;
		Pcntr.Buf_Index[pos+delta+3]=(int)ManagerGlobaLFunc.enum_board.CVETOK_FREE ;
		
		Pcntr.Buf_Index[pos+2*delta]=(int)ManagerGlobaLFunc.enum_board.CVETOK_FREE ;
		Pcntr.Buf_Index[pos+2*delta+1]=(int)ManagerGlobaLFunc.enum_board.CVETOK_FREE ;
		Pcntr.Buf_Index[pos+2*delta+2]=(int)ManagerGlobaLFunc.enum_board.CVETOK_FREE ;
		Pcntr.Buf_Index[pos+2*delta+3]=(int)ManagerGlobaLFunc.enum_board.CVETOK_FREE ;	
		
		// Moves to row 41. The sunduk then takes column 47's X plus half of Sdvig, and row 41's Y
		// unshifted.
		pos=pos+delta;
		Pcntr.sunduk.transform.position = new Vector3 (Pcntr.Xpos_kletka[pos+1]+Pcntr.Sdvig/2,Pcntr.Ypos_kletka[pos],(int)ManagerGlobaLFunc.Z_BOARD_PEREDNIY-2.0f) ;		
	}
}
