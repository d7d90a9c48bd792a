/*
 * Builds the board for level 32 by writing cell values into the flat arrays Pcntr.Buf_Index and
 * Pcntr.Buf_Index_plitka, where cell (x, y) is stored at y*delta+x with delta = 68. It first
 * resets entries 0–3739 to 92 and 60. It then paints runs, rectangles, columns and diagonals with
 * 0, 92 and 69, in a fixed order where each later write overwrites earlier ones. Pcntr.f_match3
 * picks extra edits: at 0 it fills tile ranges with 61 or 62, and at 1 it resets many Buf_Index
 * cells to 0. Last, it places scene objects, fills camera_direction for indices 1–276 and stores
 * limits such as max_sub_level and max_index.
 */
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.SceneManagement;
using System.Runtime;
using UnityEngine.Rendering;
using UnityEngine.Scripting;

public partial class sc01_init_class : MonoBehaviour
{	
    public void sc01_init_level_32()
    {
		Pcntr.num_screens_x =4;
		Pcntr.num_screens_y =5;
		Pcntr.num_random_colors =7;		 
		// Under the 68-wide stride, 69 is row 1, column 1 (1*68+1) and 70 is row 1, column 2; the
		// loops below clear both arrays at these cells.
		Pcntr.start_1=69;
		Pcntr.start_2=70;
		Pcntr.nachalo_direction =2;	
		// delta is the row stride for every y*delta+x and every step of delta, delta±1 or delta*2
		// below, so it must be set before the first loop. 3740 entries / 68 gives 55 rows,
		// numbered 0–54. i, x, y and delta are not declared in this method, so they keep their
		// last values after it returns.
		delta=68;
		
		//очистка
		for(i=0;i<=3739;i++)		
		{
	      // Both arrays need at least 3740 entries, or this loop throws IndexOutOfRangeException;
	      // 3739 matches the max_index stored at the end.
	      Pcntr.Buf_Index[i]=92;
	      Pcntr.Buf_Index_plitka[i]=60;		
		}	   
		for(i=69;i<=70	;i++)		
		{
	     Pcntr.Buf_Index_plitka[i]=0;		
		}			
		for(i=69;i<=613;i=i+delta)		
		{
	     // A step of delta walks straight down one column: 69, 137, … 613 is rows 1–9 of column 1.
	     // The next loop does the same for column 2.
	     Pcntr.Buf_Index[i]=0;	
		}
		for(i=70;i<=614;i=i+delta)		
		{
	     Pcntr.Buf_Index[i]=0;	
		}			
		
	   for(y=4;y<=6;y++)
	   for(x=5;x<=49;x++)
	   {	   
		  // Example: y = 4, x = 5 gives 4*68+5 = 277, the first cell of this rows 4–6, columns
		  // 5–49 block.
		  i= y*delta+x;
	      Pcntr.Buf_Index[i]=0;      
		}	
		
		//верх		
		
		Pcntr.Buf_Index[483]=0;
		Pcntr.Buf_Index[484]=0;

		Pcntr.Buf_Index[551]=0;
		Pcntr.Buf_Index[552]=0;

		Pcntr.Buf_Index[619]=0;
		Pcntr.Buf_Index[620]=0;
		
		// линия низ

		Pcntr.Buf_Index[216]=0;
		Pcntr.Buf_Index[217]=0;

		Pcntr.Buf_Index[148]=0;
		Pcntr.Buf_Index[149]=0;

		Pcntr.Buf_Index[80]=0;
		Pcntr.Buf_Index[81]=0;
		
		
		// линия лево

		for(i=92;i<=628;i=i+delta-1)		
		{
	     Pcntr.Buf_Index[i]=0;	
		}
		for(i=93;i<=629;i=i+delta-1)		
		{
	     Pcntr.Buf_Index[i]=0;	
		}
		for(i=94;i<=630;i=i+delta-1)		
		{
	     Pcntr.Buf_Index[i]=0;	
		}		
		
        //линия право
		
		Pcntr.Buf_Index[301]=92;
		Pcntr.Buf_Index[437]=92;
		
		//третий уровень линия касательная к квадратам
		
		Pcntr.Buf_Index[644]=0;
		// 644, 646 and 648 are row 9, columns 32, 34 and 36: every other cell. The groups below
		// repeat that spacing in other rows.
		Pcntr.Buf_Index[646]=0;
		Pcntr.Buf_Index[648]=0;

		Pcntr.Buf_Index[576]=0;
		Pcntr.Buf_Index[578]=0;
		Pcntr.Buf_Index[580]=0;
		
		Pcntr.Buf_Index[508]=0;
		Pcntr.Buf_Index[510]=0;
		Pcntr.Buf_Index[512]=0;

		Pcntr.Buf_Index[242]=0;
		Pcntr.Buf_Index[244]=0;
		Pcntr.Buf_Index[246]=0;

		Pcntr.Buf_Index[174]=0;
		Pcntr.Buf_Index[176]=0;
		Pcntr.Buf_Index[178]=0;

		Pcntr.Buf_Index[106]=0;
		Pcntr.Buf_Index[108]=0;
		Pcntr.Buf_Index[110]=0;

		Pcntr.Buf_Index[551]=0;
		Pcntr.Buf_Index[552]=0;
		Pcntr.Buf_Index[553]=0;
		
		Pcntr.Buf_Index[590]=0;
		
		Pcntr.Buf_Index[657]=0;
		Pcntr.Buf_Index[658]=0;
		Pcntr.Buf_Index[659]=0;		
		
		// 859 is row 12, column 43, running down to 1403 at row 20. The loops that follow clear
		// shorter columns beside it.
		for(i=859;i<=1403;i=i+delta)		
		{
	     Pcntr.Buf_Index[i]=0;	
		}
		for(i=860;i<=1336;i=i+delta)		
		{
	     Pcntr.Buf_Index[i]=0;	
		}	
		
		for(i=657;i<=1269;i=i+delta)		
		{
	     Pcntr.Buf_Index[i]=0;	
		}
		for(i=658;i<=1202;i=i+delta)		
		{
	     Pcntr.Buf_Index[i]=0;	
		}	
		for(i=659;i<=1135;i=i+delta)		
		{
	     Pcntr.Buf_Index[i]=0;	
		}		
		for(i=728;i<=1068;i=i+delta)		
		{
	     Pcntr.Buf_Index[i]=0;	
		}	
		for(i=729;i<=1001;i=i+delta)		
		{
	     Pcntr.Buf_Index[i]=0;	
		}	
		for(i=1266;i<=1402;i=i+delta)		
		{
	     Pcntr.Buf_Index[i]=0;	
		}	
		
		// A step of delta+1 = 69 moves one row down and one column right: 852 (row 12, col 36),
		// 921 (row 13, col 37), … 1197 (row 17, col 41).
		for(i=852;i<=1197;i=i+delta+1)		
		{
	     Pcntr.Buf_Index[i]=0;	
		}
		for(i=851;i<=1265;i=i+delta+1)		
		{
	     Pcntr.Buf_Index[i]=0;	
		}		
		for(i=850;i<=1333;i=i+delta+1)		
		{
	     Pcntr.Buf_Index[i]=0;	
		}		
		for(i=849;i<=1401;i=i+delta+1)		
		{
	     Pcntr.Buf_Index[i]=0;	
		}	

		Pcntr.Buf_Index[986]=0;		
		// These four loops run down-left with step 67. For example 848 (row 12, col 32) reaches
		// 1384 (row 20, col 24), crossing the down-right diagonals above.
		for(i=848;i<=1384;i=i+delta-1)		
		{
	     Pcntr.Buf_Index[i]=0;	
		}
		for(i=849;i<=1385;i=i+delta-1)		
		{
	     Pcntr.Buf_Index[i]=0;	
		}
		for(i=850;i<=1386;i=i+delta-1)		
		{
	     Pcntr.Buf_Index[i]=0;	
		}
		for(i=851;i<=1387;i=i+delta-1)		
		{
	     Pcntr.Buf_Index[i]=0;	
		}		
		
		Pcntr.Buf_Index[1316]=0;
		Pcntr.Buf_Index[1248]=0;
		Pcntr.Buf_Index[1249]=0;
		Pcntr.Buf_Index[1366]=0;		
		
		
		// Rows 12–20, columns 7–23 are zeroed. This wipes any earlier value in the block, so cell
		// edits meant to survive there must come after it, as the 92 runs below do.
		for(y=12;y<=20;y++)
	    for(x=7;x<=23;x++)
	   {	   
		  i= y*delta+x;
	      Pcntr.Buf_Index[i]=0;      
		}		



		// 827 is row 12, column 11, running down to 1303 at row 19. The next loops draw 92 columns
		// at columns 16, 23 and 22.
		for(i=827;i<=1303;i=i+delta)		
		{
	     Pcntr.Buf_Index[i]=92;	
		}	
		for(i=832;i<=1308;i=i+delta)		
		{
	     Pcntr.Buf_Index[i]=92;	
		}			

		for(i=839;i<=1111;i=i+delta)		
		{
	     Pcntr.Buf_Index[i]=92;	
		}	
		
		for(i=838;i<=1042;i=i+delta)		
		{
	     Pcntr.Buf_Index[i]=92;	
		}
		Pcntr.Buf_Index[973]=92;
		Pcntr.Buf_Index[904]=92;
		Pcntr.Buf_Index[905]=92;
		
		Pcntr.Buf_Index[835]=92;
		Pcntr.Buf_Index[836]=92;
		Pcntr.Buf_Index[837]=92;		
		
		// Column 5, rows 16–20 (1093 = 16*68+5). The same cells are rewritten to 69 further down.
		for(i=1093;i<=1365;i=i+delta)		
		{
	     Pcntr.Buf_Index[i]=0;	
		}		

		for(y=16;y<=22;y++)
	    for(x=1;x<=4;x++)
	   {	   
		  i= y*delta+x;
	      Pcntr.Buf_Index[i]=0;      
		}
		

		// Clears the full width from column 1 to column 49 for rows 23–31.
		for(y=23;y<=31;y++)
	    for(x=1;x<=49;x++)
	   {	   
		  i= y*delta+x;
	      Pcntr.Buf_Index[i]=0;      
		}
		


		// 1702 is row 25, column 2, down to 2110 at row 31. Each loop in this run starts at its
		// own column and row, giving 92 columns of different heights.
		for(i=1702;i<=2110;i=i+delta)		
		{
	     Pcntr.Buf_Index[i]=92;	
		}	
		
		for(i=1772;i<=2112;i=i+delta)		
		{
	     Pcntr.Buf_Index[i]=92;	
		}	
		
		for(i=1910;i<=2114;i=i+delta)		
		{
	     Pcntr.Buf_Index[i]=92;	
		}		
		
		for(i=1980;i<=2116;i=i+delta)		
		{
	     Pcntr.Buf_Index[i]=92;	
		}			
		
		for(i=1573;i<=1709;i=i+delta)		
		{
	     Pcntr.Buf_Index[i]=92;	
		}			
		for(i=1575;i<=1779;i=i+delta)		
		{
	     Pcntr.Buf_Index[i]=92;	
		}			
		
		for(i=1577;i<=1849;i=i+delta)		
		{
	     Pcntr.Buf_Index[i]=92;	
		}			


		
		for(i=1579;i<=1919;i=i+delta)		
		{
	     Pcntr.Buf_Index[i]=92;	
		}			
		

		for(i=1855;i<=2127;i=i+delta)		
		{
	     Pcntr.Buf_Index[i]=92;	
		}		
		
		for(i=1587;i<=1859;i=i+delta)		
		{
	     Pcntr.Buf_Index[i]=92;	
		}		
		   		

		for(i=1863;i<=2135;i=i+delta)		
		{
	     Pcntr.Buf_Index[i]=92;	
		}		
		
		for(i=1595;i<=1867;i=i+delta)		
		{
	     Pcntr.Buf_Index[i]=92;	
		}		
	   		

		for(i=1949;i<=2153;i=i+delta)		
		{
	     Pcntr.Buf_Index[i]=92;	
		}		
		
		
		for(i=1600;i<=1736;i=i+delta)		
		{
	     Pcntr.Buf_Index[i]=92;	
		}	


		for(i=1601;i<=1805;i=i+delta)		
		{
	     Pcntr.Buf_Index[i]=92;	
		}		
		
		for(i=1602;i<=1874;i=i+delta)		
		{
	     Pcntr.Buf_Index[i]=92;	
		}		

		
		for(i=1603;i<=1943;i=i+delta)		
		{
	     Pcntr.Buf_Index[i]=92;	
		}		

		
		for(i=1604;i<=2012;i=i+delta)		
		{
	     Pcntr.Buf_Index[i]=92;	
		}	

		
		for(i=1605;i<=2081;i=i+delta)		
		{
	     Pcntr.Buf_Index[i]=92;	
		}
		
		
		
		
		Pcntr.Buf_Index[1571]=92;
		Pcntr.Buf_Index[1639]=92;
		
		Pcntr.Buf_Index[2059]=92;
		Pcntr.Buf_Index[2118]=92;
		Pcntr.Buf_Index[2120]=92;
		
		Pcntr.Buf_Index[1599]=92;
		Pcntr.Buf_Index[1667]=92;
		
		
		// Rows 33–42, columns 44–49.
		for(y=33;y<=42;y++)
	    for(x=44;x<=49;x++)
	   {	   
		  i= y*delta+x;
	      Pcntr.Buf_Index[i]=0;      
		}	
		 
		
		
		
		Pcntr.Buf_Index[2220]=92;
		Pcntr.Buf_Index[2221]=92;
		
		Pcntr.Buf_Index[2288]=92;
		Pcntr.Buf_Index[2289]=92;

		Pcntr.Buf_Index[2356]=92;


		// A step of delta*2 = 136 marks every other row: 1680 (row 24, col 48), 1816, … 2768 (row
		// 40, col 48), nine cells in all. The next loop does the same for column 49.
		for(i=1680;i<=2768;i=i+delta*2)		
		{
	     Pcntr.Buf_Index[i]=92;	
		}	
		
		for(i=1681;i<=2769;i=i+delta*2)		
		{
	     Pcntr.Buf_Index[i]=92;	
		}			


	
			
		// Rows 34–38, columns 22–43 are cleared before single 92 cells are placed in rows 34, 36
		// and 38.
		for(y=34;y<=38;y++)
	    for(x=22;x<=43;x++)
	   {	   
		  i= y*delta+x;
	      Pcntr.Buf_Index[i]=0;      
		}	

		
	    // Row 34 at columns 23, 28, 33, 38 and 44 (2335 = 34*68+23). The next two groups use the
	    // same pattern in rows 36 and 38 with shifted columns.
	    Pcntr.Buf_Index[2335]=92;
		Pcntr.Buf_Index[2340]=92;
		Pcntr.Buf_Index[2345]=92;
		Pcntr.Buf_Index[2350]=92;
		Pcntr.Buf_Index[2356]=92;

	    Pcntr.Buf_Index[2474]=92;
		Pcntr.Buf_Index[2479]=92;
		Pcntr.Buf_Index[2484]=92;
		Pcntr.Buf_Index[2490]=92;

	    Pcntr.Buf_Index[2608]=92;
		Pcntr.Buf_Index[2613]=92;
		Pcntr.Buf_Index[2618]=92;
		Pcntr.Buf_Index[2624]=92;



		// Rows 34–42, columns 5–21.
		for(y=34;y<=42;y++)
	    for(x=5;x<=21;x++)
	   {	   
		  i= y*delta+x;
	      Pcntr.Buf_Index[i]=0;      
		}	
		
		
		// 2330 is row 34, column 18, stepping down-left by 67 to 2531 at row 37, column 15.
		for(i=2330;i<=2531;i=i+delta-1)		
		{
	     Pcntr.Buf_Index[i]=92;	
		}	

		for(i=2331;i<=2733;i=i+delta-1)		
		{
	     Pcntr.Buf_Index[i]=92;	
		}	

		for(i=2332;i<=2667;i=i+delta-1)		
		{
	     Pcntr.Buf_Index[i]=92;	
		}	
		
		
		for(i=2526;i<=2866;i=i+delta)		
		{
	     Pcntr.Buf_Index[i]=92;	
		}	
	
	   Pcntr.Buf_Index[2524]=92;
	   Pcntr.Buf_Index[2592]=92;
	   Pcntr.Buf_Index[2593]=92;
	   
	   Pcntr.Buf_Index[2527]=92;
	   Pcntr.Buf_Index[2459]=92;
	   Pcntr.Buf_Index[2460]=92;
	  
       // 2721–2724 are row 40, columns 1–4; 2789–2792 are row 41, columns 1–4.
       for(i=2721;i<=2724;i++)
	   {
		      Pcntr.Buf_Index[i]=0;      
	   }


       for(i=2789;i<=2792;i++)
	   {
		      Pcntr.Buf_Index[i]=0;      
	   }
       // This range is contiguous in index, so it runs from row 40, column 37 (2757) past the ends
       // of rows to row 42, column 4 (2860).
       for(i=2757;i<=2860;i++)
	   {
		      Pcntr.Buf_Index[i]=0;      
	   }
	   
	   // 2925 and 2926 are row 43, columns 1–2; 2993 and 2994 are the same columns in row 44.
	   Pcntr.Buf_Index[2925]=0;
	   Pcntr.Buf_Index[2926]=0;
	   Pcntr.Buf_Index[2993]=0;
	   Pcntr.Buf_Index[2994]=0;
	   
		// Rows 45–53, columns 1–58.
		for(y=45;y<=53;y++)
	    for(x=1;x<=58;x++)
	   {	   
		  i= y*delta+x;
	      Pcntr.Buf_Index[i]=0;      
		}      
	  
		// Column 59, rows 46–52 (3187 = 46*68+59). The next loops clear column 60, rows 47–51, and
		// column 61, rows 48–50. 3394 is row 49, column 62, so the shape narrows step by step.
		for(i=3187;i<=3595;i=i+delta)		
		{
	     Pcntr.Buf_Index[i]=0;	
		}	
		
		for(i=3256;i<=3528;i=i+delta)		
		{
	     Pcntr.Buf_Index[i]=0;	
		}			
		
		for(i=3325;i<=3461;i=i+delta)		
		{
	     Pcntr.Buf_Index[i]=0;	
		}	
	
		Pcntr.Buf_Index[3394]=0;
	   

	   // 3134–3136 are row 46, columns 6–8; the next two loops cover columns 5–9 in row 47 and 6–8
	   // in row 48, giving a 3–5–3 shape. The groups below repeat it lower down and 10 columns
	   // further right.
	   for(i=3134;i<=3136;i++)
	   {
		      Pcntr.Buf_Index[i]=92;      
	   }
	   
	   for(i=3201;i<=3205;i++)
	   {
		      Pcntr.Buf_Index[i]=92;      
	   }
	   for(i=3270;i<=3272;i++)
	   {
		      Pcntr.Buf_Index[i]=92;      
	   }
	   
	   for(i=3411;i<=3413;i++)
	   {
		      Pcntr.Buf_Index[i]=92;      
	   }	   
	   
	   for(i=3478;i<=3482;i++)
	   {
		      Pcntr.Buf_Index[i]=92;      
	   }
	   
	   for(i=3547;i<=3549;i++)
	   {
		      Pcntr.Buf_Index[i]=92;      
	   }	   
	   

	   for(i=3144;i<=3146;i++)
	   {
		      Pcntr.Buf_Index[i]=92;      
	   }
	   
	   for(i=3211;i<=3215;i++)
	   {
		      Pcntr.Buf_Index[i]=92;      
	   }
	   for(i=3280;i<=3282;i++)
	   {
		      Pcntr.Buf_Index[i]=92;      
	   }
	   
	   for(i=3421;i<=3423;i++)
	   {
		      Pcntr.Buf_Index[i]=92;      
	   }	   
	   
	   for(i=3488;i<=3492;i++)
	   {
		      Pcntr.Buf_Index[i]=92;      
	   }
	   
	   for(i=3557;i<=3559;i++)
	   {
		      Pcntr.Buf_Index[i]=92;      
	   }	   
	   

	   for(i=3154;i<=3156;i++)
	   {
		      Pcntr.Buf_Index[i]=92;      
	   }
	   
	   for(i=3221;i<=3225;i++)
	   {
		      Pcntr.Buf_Index[i]=92;      
	   }
	   for(i=3290;i<=3292;i++)
	   {
		      Pcntr.Buf_Index[i]=92;      
	   }
	   
	   for(i=3431;i<=3433;i++)
	   {
		      Pcntr.Buf_Index[i]=92;      
	   }	   
	   
	   for(i=3498;i<=3502;i++)
	   {
		      Pcntr.Buf_Index[i]=92;      
	   }
	   
	   for(i=3567;i<=3569;i++)
	   {
		      Pcntr.Buf_Index[i]=92;      
	   }	   



	   // 3067, 3077 and 3087 are row 45, columns 7, 17 and 27; 3616–3636 are row 53, columns 12,
	   // 22 and 32.
	   Pcntr.Buf_Index[3067]=92;
	   Pcntr.Buf_Index[3077]=92;	   
	   Pcntr.Buf_Index[3087]=92;
	   
	   Pcntr.Buf_Index[3616]=92;
	   Pcntr.Buf_Index[3626]=92;	   
	   Pcntr.Buf_Index[3636]=92;	   
	   

	   // Row 45, columns 35–56. The next rows run 35–55, 36–54, 36–49, 37–45, 37–41 and 38–40, so
	   // the 92 band narrows going down.
	   for(i=3095;i<=3116;i++)
	   {
		      Pcntr.Buf_Index[i]=92;      
	   }
	   
	   for(i=3163;i<=3183;i++)
	   {
		      Pcntr.Buf_Index[i]=92;      
	   }	  
	   
	   for(i=3232;i<=3250;i++)
	   {
		      Pcntr.Buf_Index[i]=92;      
	   }	  
	   
		
	   for(i=3300;i<=3313;i++)
	   {
		      Pcntr.Buf_Index[i]=92;      
	   }		   

	   for(i=3369;i<=3377;i++)
	   {
		      Pcntr.Buf_Index[i]=92;      
	   }	   

	   for(i=3437;i<=3441;i++)
	   {
		      Pcntr.Buf_Index[i]=92;      
	   }	   

	   for(i=3506;i<=3508;i++)
	   {
		      Pcntr.Buf_Index[i]=92;      
	   }	   



	   Pcntr.Buf_Index[3575]=92;
	   
	   Pcntr.Buf_Index[3445]=92;
	   Pcntr.Buf_Index[3381]=92;
	   
	   Pcntr.Buf_Index[3651]=92;
	   Pcntr.Buf_Index[3587]=92;
	   
	   Pcntr.Buf_Index[3655]=92;
	   Pcntr.Buf_Index[3317]=92;
	   Pcntr.Buf_Index[3525]=92;
	   
	   Pcntr.Buf_Index[3693]=92;
	   Pcntr.Buf_Index[3661]=92;



		// Rows 1–44, columns 52–66 are all cleared, then single 92 cells are placed inside that
		// area.
		for(y=1;y<=44;y++)
	    for(x=52;x<=66;x++)
	   {	   
		  i= y*delta+x;
	      Pcntr.Buf_Index[i]=0;      
		}	

	   Pcntr.Buf_Index[2909]=92;
	   Pcntr.Buf_Index[2913]=92;	   
	   Pcntr.Buf_Index[2919]=92;
	   
	   Pcntr.Buf_Index[2985]=92;

	   
	   Pcntr.Buf_Index[2843]=92;
	   Pcntr.Buf_Index[2779]=92;

	   Pcntr.Buf_Index[2785]=92;
	   
	   Pcntr.Buf_Index[2705]=92;
	   Pcntr.Buf_Index[2714]=92;
	   
	   Pcntr.Buf_Index[2641]=92;
	   Pcntr.Buf_Index[2576]=92;

	   Pcntr.Buf_Index[2580]=92;
	   
	   Pcntr.Buf_Index[2500]=92;
	   Pcntr.Buf_Index[2503]=92;
	   
	   Pcntr.Buf_Index[2442]=92;
	   Pcntr.Buf_Index[2366]=92;
	   Pcntr.Buf_Index[2370]=92;
	   Pcntr.Buf_Index[2377]=92;
	   
	   Pcntr.Buf_Index[2305]=92;
	   Pcntr.Buf_Index[2228]=92;
	   Pcntr.Buf_Index[2232]=92;
	   Pcntr.Buf_Index[2239]=92;
	   
	   Pcntr.Buf_Index[2166]=92;
	   Pcntr.Buf_Index[2168]=92;

	   Pcntr.Buf_Index[2102]=92;
	   Pcntr.Buf_Index[2105]=92;
	   
	   Pcntr.Buf_Index[2026]=92;
	   Pcntr.Buf_Index[1956]=92;
	   Pcntr.Buf_Index[1960]=92;
	   Pcntr.Buf_Index[1963]=92;
	   Pcntr.Buf_Index[1967]=92;
	   Pcntr.Buf_Index[1901]=92;
	   Pcntr.Buf_Index[1822]=92;
	   Pcntr.Buf_Index[1825]=92;
	   Pcntr.Buf_Index[1829]=92;


       //проемы

       Pcntr.Buf_Index[1414]=92;
       Pcntr.Buf_Index[1415]=92;

       Pcntr.Buf_Index[1418]=92;
       Pcntr.Buf_Index[1419]=92;

       Pcntr.Buf_Index[1422]=92;
       Pcntr.Buf_Index[1423]=92;
	   
       Pcntr.Buf_Index[1482]=92;
       Pcntr.Buf_Index[1483]=92;

       Pcntr.Buf_Index[1486]=92;
       Pcntr.Buf_Index[1487]=92;

       Pcntr.Buf_Index[1490]=92;
       Pcntr.Buf_Index[1491]=92;

	   
       Pcntr.Buf_Index[1550]=92;
       Pcntr.Buf_Index[1551]=92;

       Pcntr.Buf_Index[1554]=92;
       Pcntr.Buf_Index[1555]=92;

       Pcntr.Buf_Index[1558]=92;
       Pcntr.Buf_Index[1559]=92;



       Pcntr.Buf_Index[1210]=92;
       Pcntr.Buf_Index[1211]=92;

       Pcntr.Buf_Index[1214]=92;
       Pcntr.Buf_Index[1215]=92;

       Pcntr.Buf_Index[1218]=92;
       Pcntr.Buf_Index[1219]=92;
	   
       Pcntr.Buf_Index[1142]=92;
       Pcntr.Buf_Index[1143]=92;

       Pcntr.Buf_Index[1146]=92;
       Pcntr.Buf_Index[1147]=92;

       Pcntr.Buf_Index[1150]=92;
       Pcntr.Buf_Index[1151]=92;

	   
       Pcntr.Buf_Index[1074]=92;
       Pcntr.Buf_Index[1075]=92;

       Pcntr.Buf_Index[1078]=92;
       Pcntr.Buf_Index[1079]=92;

       Pcntr.Buf_Index[1082]=92;
       Pcntr.Buf_Index[1083]=92;

       // 1086, 1154 and 1222 are column 66 in rows 15–17; 1426, 1494 and 1562 are column 66 in
       // rows 20–22.
       Pcntr.Buf_Index[1086]=92;

       Pcntr.Buf_Index[1154]=92;

       Pcntr.Buf_Index[1222]=92;


       Pcntr.Buf_Index[1426]=92;

       Pcntr.Buf_Index[1494]=92;

       Pcntr.Buf_Index[1562]=92;


       // 871 is row 12, column 55; 879 is row 12, column 63.
       Pcntr.Buf_Index[871]=92;
       Pcntr.Buf_Index[879]=92;

       // Row 9, columns 52–58 and 60–66. Rows 10 and 11 repeat this with narrower runs (53–57 and
       // 61–65, then 54–56 and 62–64).
       for(i=664;i<=670;i++)					  
	   {
		      Pcntr.Buf_Index[i]=92;      
	   }
       for(i=672;i<=678;i++)					  
	   {
		      Pcntr.Buf_Index[i]=92;      
	   }

       for(i=733;i<=737;i++)					  
	   {
		      Pcntr.Buf_Index[i]=92;      
	   }
       for(i=741;i<=745;i++)					  
	   {
		      Pcntr.Buf_Index[i]=92;      
	   }

       for(i=802;i<=804;i++)					  
	   {
		      Pcntr.Buf_Index[i]=92;      
	   }
       for(i=810;i<=812;i++)					  
	   {
		      Pcntr.Buf_Index[i]=92;      
	   }





	   // Rewrites the middle strand of the earlier three-wide down-left band (start 93) with 69;
	   // the two outer strands stay 0.
	   for(i=93;i<=629;i=i+delta-1)
	   {
		      Pcntr.Buf_Index[i]=69;
	   }		
	
      // 286, 354 and 422 are column 14 in rows 4–6; 369 is row 5, column 29.
      Pcntr.Buf_Index[286]=69;		
      Pcntr.Buf_Index[354]=69;		
      Pcntr.Buf_Index[422]=69;		
						

      Pcntr.Buf_Index[369]=69;		

	    // Sets column 5, rows 16–20 (zeroed earlier) to 69. The next two loops do column 10 and
	    // column 15 over rows 12–20.
	    for(i=1093;i<=1365;i=i+delta)		
		{
	      Pcntr.Buf_Index[i]=69;	
		}	
 	    for(i=826;i<=1370;i=i+delta)		
		{
	      Pcntr.Buf_Index[i]=69;	
		}	
 	    for(i=831;i<=1375;i=i+delta)		
		{
	      Pcntr.Buf_Index[i]=69;	
		}	
		


    // A 3-by-4 block: columns 18–20, rows 23–26. The three loops below add more blocks of the same
    // size.
    for(y=23;y<=26;y++)
    for(x=18;x<=20;x++)
   {	   
	  i= y*delta+x;
      Pcntr.Buf_Index[i]=69;	
	}



    for(y=23;y<=26;y++)
    for(x=26;x<=28;x++)
   {	   
	  i= y*delta+x;
      Pcntr.Buf_Index[i]=69;	
	}
	
    for(y=28;y<=31;y++)
    for(x=22;x<=24;x++)
   {	   
	  i= y*delta+x;
      Pcntr.Buf_Index[i]=69;	
	}		
	

    for(y=28;y<=31;y++)
    for(x=30;x<=32;x++)
   {	   
	  i= y*delta+x;
      Pcntr.Buf_Index[i]=69;	
	}		


// Runs only when f_match3 is 0. Otherwise Buf_Index_plitka keeps 60 everywhere except cells 69, 70
// and the rows 1–3 block cleared near the end.
if (Pcntr.f_match3 == 0)	
{
    for(y=4;y<=6;y++)
    for(x=30;x<=49;x++)
   {	   
	  i= y*delta+x;
      Pcntr.Buf_Index_plitka[i]=61;	
	}	
   
    for(y=23;y<=31;y++)
    for(x=1;x<=34;x++)
   {	   
	  i= y*delta+x;
      Pcntr.Buf_Index_plitka[i]=61;	
	} 

    for(y=23;y<=31;y++)
    for(x=42;x<=44;x++)
   {	   
	  i= y*delta+x;
      Pcntr.Buf_Index_plitka[i]=62;	
	} 	

    // Covers columns 1–37, so it writes 61 again over the columns 1–34 block above and adds
    // columns 35–37. The columns 42–44 strip of 62 is outside it.
    for(y=23;y<=31;y++)
    for(x=1;x<=37;x++)
   {	   
	  i= y*delta+x;
      Pcntr.Buf_Index_plitka[i]=61;	
	} 	
    // Rows 47–53, columns 52–63.
    for(y=47;y<=53;y++)
    for(x=52;x<=63;x++)
   {	   
	  i= y*delta+x;
      Pcntr.Buf_Index_plitka[i]=62;	
	} 	
}		 

		
//удалить ненужное	
      Pcntr.Buf_Index[521]=0;
      // 521–523 are row 7, columns 45–47; 2222–2223 are row 32, columns 46–47.
      Pcntr.Buf_Index[522]=0;
      Pcntr.Buf_Index[523]=0;
      
      Pcntr.Buf_Index[2222]=0;
      Pcntr.Buf_Index[2223]=0;
       
       
       
       // 2798 is row 41, column 10; 2788 and 2856 are column 0 of rows 41 and 42.
       Pcntr.Buf_Index[2798]=92;       
       Pcntr.Buf_Index[2788]=92;
       
       Pcntr.Buf_Index[2856]=92;
       
       
      // Rows 39–42, columns 22–43 go back to 92. This covers part of the 2757–2860 range cleared
      // earlier.
      for(y=39;y<=42;y++)
      for(x=22;x<=43;x++)
      {	   
	   i= y*delta+x;
       Pcntr.Buf_Index[i]=92;      
	  }	

	    // Columns 50, 51 and 67 over rows 39–43. 2719 is 39*68+67, the last column of the 68-wide
	    // row.
	    for(i=2702;i<=2974;i=i+delta)		
		{
	      Pcntr.Buf_Index[i]=92;	
		}	
 	    for(i=2703;i<=2975;i=i+delta)		
		{
	      Pcntr.Buf_Index[i]=92;	
		}	
 	    for(i=2719;i<=2991;i=i+delta)		
		{
	      Pcntr.Buf_Index[i]=92;	
		}	
      

	    for(i=2702;i<=2974;i=i+delta)		
		{
	      Pcntr.Buf_Index[i]=92;	
		}	

 
	   
	   
	    // Column 3, rows 2–8 (139 to 547), and then column 4, rows 3–7.
	    for(i=139;i<=547;i=i+delta)		
		{
	      Pcntr.Buf_Index[i]=0;	
		}	   
	   
	   
 	    for(i=208;i<=480;i=i+delta)		
		{
	      Pcntr.Buf_Index[i]=0;	
		}	   
	   
	   
 //match3
if ( Pcntr.f_match3 ==  1)	
{	   
	   
	    // Runs only when f_match3 is 1. Any other value skips both f_match3 blocks. This block
	    // resets cells painted 92 earlier, so it has to stay after that painting. 209–253 is row
	    // 3, columns 5–49.
	    for(i=209;i<=253;i=i+1)		
		{
	      Pcntr.Buf_Index[i]=0;	
		}	      
	   
	      // Row 4, column 29, which was set to 92 near the top.
	      Pcntr.Buf_Index[301]=0;
	   
	      Pcntr.Buf_Index[591]=0;
     	  Pcntr.Buf_Index[2222]=0;

	
    // A down-right diagonal with step 69, from 853 (row 12, col 37) to 1198 (row 17, col 42).
    for(i=853;i<=1198;i=i+delta+1)
   {
	      Pcntr.Buf_Index[i]=0;
   }			

    // A down-left diagonal with step 67, from 847 (row 12, col 31) to 1182 (row 17, col 26).
    for(i=847;i<=1182;i=i+delta-1)
   {
	      Pcntr.Buf_Index[i]=0;
   }			  

      Pcntr.Buf_Index[1180]=0;

      Pcntr.Buf_Index[1298]=0;
      Pcntr.Buf_Index[1303]=0;
      Pcntr.Buf_Index[1308]=0;

      Pcntr.Buf_Index[1702]=0;
      Pcntr.Buf_Index[1770]=0;
      Pcntr.Buf_Index[1772]=0;
      Pcntr.Buf_Index[1840]=0;

      Pcntr.Buf_Index[1910]=0;
      Pcntr.Buf_Index[1978]=0;
      Pcntr.Buf_Index[1980]=0;
      Pcntr.Buf_Index[2048]=0;
      Pcntr.Buf_Index[2050]=0;

      Pcntr.Buf_Index[2120]=0;
      Pcntr.Buf_Index[1919]=0;
      Pcntr.Buf_Index[1855]=0;
      Pcntr.Buf_Index[1863]=0;
      Pcntr.Buf_Index[2012]=0;
      Pcntr.Buf_Index[2081]=0;
      Pcntr.Buf_Index[1949]=0;
      Pcntr.Buf_Index[2017]=0;
 
  // Resets the nine column-48 cells set with step delta*2 earlier; the column-49 cells keep 92.
  for(i=1680;i<=2768;i=i+delta*2)
   {
	      Pcntr.Buf_Index[i]=0;
   }		  

      Pcntr.Buf_Index[2490]=0;
      Pcntr.Buf_Index[2479]=0;
      Pcntr.Buf_Index[2474]=0;
      
      Pcntr.Buf_Index[2733]=0;
      Pcntr.Buf_Index[2666]=0;

      Pcntr.Buf_Index[2459]=0;
      Pcntr.Buf_Index[2460]=0;
      
      Pcntr.Buf_Index[2524]=0;
      Pcntr.Buf_Index[2592]=0;

      Pcntr.Buf_Index[2927]=0; 
      Pcntr.Buf_Index[2928]=0;
      Pcntr.Buf_Index[2995]=0;
      Pcntr.Buf_Index[2996]=0;

      Pcntr.Buf_Index[3205]=0;  
      Pcntr.Buf_Index[3211]=0;
      Pcntr.Buf_Index[3215]=0;
      Pcntr.Buf_Index[3221]=0;
      Pcntr.Buf_Index[3225]=0;

      Pcntr.Buf_Index[3478]=0;
      Pcntr.Buf_Index[3482]=0;
      Pcntr.Buf_Index[3488]=0;
      Pcntr.Buf_Index[3492]=0;
      Pcntr.Buf_Index[3498]=0;
      Pcntr.Buf_Index[3502]=0;
      Pcntr.Buf_Index[3437]=0;
      Pcntr.Buf_Index[3441]=0;
      Pcntr.Buf_Index[3506]=0;
      Pcntr.Buf_Index[3508]=0;



      Pcntr.Buf_Index[3575]=0;
      Pcntr.Buf_Index[3651]=0;
      Pcntr.Buf_Index[3317]=0;
  
  
      Pcntr.Buf_Index[1554]=0;

      Pcntr.Buf_Index[1418]=0;
      
      Pcntr.Buf_Index[1211]=0;
      Pcntr.Buf_Index[1214]=0;
      Pcntr.Buf_Index[1075]=0;
      Pcntr.Buf_Index[1078]=0;


      Pcntr.Buf_Index[3369]=0;
      Pcntr.Buf_Index[3370]=0;			
      Pcntr.Buf_Index[3372]=0;
      Pcntr.Buf_Index[3373]=0;			

      Pcntr.Buf_Index[3438]=0;

      Pcntr.Buf_Index[3440]=0;
      Pcntr.Buf_Index[3381]=0;

      Pcntr.Buf_Index[3587]=0;

      Pcntr.Buf_Index[589]=0;
   
    // 481–520 is row 7, columns 5–44.
    for(i=481;i<=520;i++)
    {
	      Pcntr.Buf_Index[i]=0;
   } 
}
       
       
	   // Runs whatever the value of f_match3: it zeroes tile values in rows 1–3, columns 52–66.
	   for(y=1;y<=3;y++)
	   for(x=52;x<=66;x++)
	   {	 
	   i= y*delta+x;
       Pcntr.Buf_Index_plitka[i]=0;      
	   }




		
		// These use fixed world positions. Entries 36, 65, 66, 68 and 72 of mas_atribut must refer
		// to existing objects, or the transform access throws.
		Pcntr.mas_atribut[36].transform.position=new Vector3(0.09f,1.82f,182);

		Pcntr.mas_atribut[68].transform.position=new Vector3(20.39f,-2.83f,182);
		Pcntr.mas_atribut[65].transform.position=new Vector3(10.38f,-5.78f,182);
		Pcntr.mas_atribut[72].transform.position=new Vector3(18.07f,-12.36f,182);
		Pcntr.mas_atribut[66].transform.position=new Vector3(19.08f,-25.46f,182);
		
		

	    // Indices 1–276 each get one value from consecutive ranges: 1–35→2, 36–46→3, 47–80→4,
	    // 81–91→3, 92–125→2, 126–136→3, 137–170→4, 171–181→3, 182–232→2, 233–276→1. Index 0 is not
	    // written here.
	    for(i=1;i<=35;i++)
	    {
		     camera_direction[i]=2;
        }		
		
	    for(i=36;i<=46;i++)
	    {
		     camera_direction[i]=3;
        }			
 	    for(i=47;i<=80;i++)
	    {
		     camera_direction[i]=4;
        }	
		
	    for(i=81;i<=91;i++)
	    {
		     camera_direction[i]=3;
        }			

        for(i=92;i<=125;i++)
	    {
		     camera_direction[i]=2;
        }		
        for(i=126;i<=136;i++)
	    {
		     camera_direction[i]=3;
        }		
        for(i=137;i<=170;i++)
	    {
		     camera_direction[i]=4;
        }		
        for(i=171;i<=181;i++)
	    {
		     camera_direction[i]=3;
        }		
        for(i=182;i<=232;i++)
	    {
		     camera_direction[i]=2;
        }	
	    for(i=233;i<=276;i++)
	    {
		     camera_direction[i]=1;
        }				

		
		// 276 equals the last camera_direction index filled above.
		Pcntr.max_sub_level = 276;    
		
		Pcntr.sunduk.transform.position=new Vector3(30.46f,-28.49f,170);
		
		
		Pcntr.index_trava_1 = 137;
		Pcntr.index_trava_2 = 138;
		

		// 3739 equals the upper bound of the reset loop at the top.
		Pcntr.max_index =3739 ;				
    }
}
