/*
 * Builds level 31 by filling the shared Pcntr tile buffers and the settings around them. Buf_Index
 * and Buf_Index_plitka are read as a grid 68 cells wide (delta), where cell i = y*delta + x, so
 * indices 0..3739 make 55 rows. Buf_Index starts at 92 and Buf_Index_plitka at 60 everywhere, then
 * loops and single writes clear regions to 0 or put 92 back. Later writes override earlier ones,
 * so the order of the steps decides the final map. Pcntr.f_match3 selects a variant: 0 adds plitka
 * values, 1 clears extra Buf_Index cells. The method ends by placing scene objects, filling
 * camera_direction for indices 1..246 and setting the limits kept in Pcntr.
 */
using UnityEngine;
using UnityEngine.UI;

public partial class sc01_init_class : MonoBehaviour
{
	// ==================================================================================================================================
	public void sc01_init_level_31()
	{
		// The grid code below does not read these counts; its geometry comes only from delta and
		// the 3739 bound.
		Pcntr.num_screens_x = 4;
		Pcntr.num_screens_y = 5;
		Pcntr.num_random_colors = 7;
		// 69 and 70 are the same indices whose plitka value is cleared just below; by the grid
		// formula they are row 1, columns 1 and 2.
		Pcntr.start_1 = 69;
		Pcntr.start_2 = 70;
		Pcntr.nachalo_direction = 2;
		// delta is the row stride in every i = y*delta + x. A step of delta keeps the column,
		// delta-1 (67) goes one row down and one column left, delta+1 (69) goes one row down and
		// one right, and delta*2-3 (133) goes two rows down and three left. Changing it moves
		// every cell.
		delta = 68;

		// Runs first, so any cell no later step touches keeps 92 and plitka 60; the inclusive
		// bound matches max_index, so both buffers need at least 3740 entries.
		for (i=0; i <= 3739	; i++) // generalization
		{
			Pcntr.Buf_Index[i] = 92;
			Pcntr.Buf_Index_plitka[i] = 60;
		} // end for 

		for (i=69; i<=70; i++) 
		{
			Pcntr.Buf_Index_plitka[i] = 0;
		}

		// The rectangle loops keep y within 1..53 and x within 1..66, so they never reach row 0,
		// row 54, column 0 or column 67. Example: y=1, x=1 gives 68+1 = 69.
		for (y=1; y<=9; y++)
		{
			for (x=1; x<=28; x++) // main ground
			{
			   i = y*delta + x;
			   Pcntr.Buf_Index[i] = 0; 
			} // end x
		} // end y

		// Trace: 80 is row 1, column 12; each step of 67 goes down and left, and 80 + 8*67 = 616
		// is row 9, column 4, so nine cells of the ground just cleared go back to 92.
		for (i=80; i<=616; i+= delta-1) // left diagonal center
		{
		Pcntr.Buf_Index[i] = 92; 
		}

		for (i=80; i<=632; i+= delta+1) // right diagonal center
		{
		Pcntr.Buf_Index[i] = 92; 
		}

		for (i=96; i<=632; i+= delta-1) // left diagonal right
		{
		Pcntr.Buf_Index[i] = 92; 
		}

		// These cells are reopened after the diagonals are drawn; if they were moved before the
		// diagonals, the diagonals would set them back to 92.
		Pcntr.Buf_Index[482] = 0; 
		Pcntr.Buf_Index[287] = 0; 
		Pcntr.Buf_Index[431] = 0; 

		// Each line sets three neighbouring columns, and lines whose first index differs by 68
		// stack on consecutive rows: 623, 555 and 487 are rows 9, 8 and 7 at columns 11 to 13.
		Pcntr.Buf_Index[623] = 92; 		Pcntr.Buf_Index[624] = 92; 		Pcntr.Buf_Index[625] = 92; 
		Pcntr.Buf_Index[555] = 92; 		Pcntr.Buf_Index[556] = 92; 		Pcntr.Buf_Index[557] = 92; 
		Pcntr.Buf_Index[487] = 92; 		Pcntr.Buf_Index[488] = 92; 		Pcntr.Buf_Index[489] = 92; 
		Pcntr.Buf_Index[223] = 92; 		Pcntr.Buf_Index[224] = 92; 		Pcntr.Buf_Index[225] = 92; 
		Pcntr.Buf_Index[155] = 92; 		Pcntr.Buf_Index[156] = 92; 		Pcntr.Buf_Index[157] = 92; 
		Pcntr.Buf_Index[208] = 92; 		Pcntr.Buf_Index[209] = 92;
		Pcntr.Buf_Index[140] = 92; 		Pcntr.Buf_Index[141] = 92; 
		Pcntr.Buf_Index[72] = 92; 		Pcntr.Buf_Index[73] = 92;   
		Pcntr.Buf_Index[87] = 92; 		Pcntr.Buf_Index[88] = 92; 		Pcntr.Buf_Index[89] = 92; 
		Pcntr.Buf_Index[570] = 92; 		Pcntr.Buf_Index[571] = 92; 		Pcntr.Buf_Index[572] = 92; 
		Pcntr.Buf_Index[638] = 92; 		Pcntr.Buf_Index[639] = 92; 		Pcntr.Buf_Index[640] = 92; 

		// 701..705 is row 10, columns 21 to 25, and 769..773 is the row below; both runs are set
		// to 0 again further down, and that later write gives their final value.
		for (i=701; i<=705; i++)
		{
			Pcntr.Buf_Index[i] = 92;
		}
		for (i=769; i<=773; i++)
		{
			Pcntr.Buf_Index[i] = 92;
		}

		for (y=12; y<=20; y++)// rear part
		{
			for (x=18; x<=34; x++)
			{
				i = y*delta + x;
				Pcntr.Buf_Index[i] = 0; 
			} // end x
		} // end y

		for (y=1; y<=20; y++)// right rear part
		{
			for (x=35; x<=66; x++)
			{
				i = y*delta + x;
				Pcntr.Buf_Index[i] = 0; 
			} // end x
		} // end y

		// 1178 is row 17, columns 22 to 24 (17*68 = 1156); the triples at 1044 and 976 sit two
		// columns further right, at 24 to 26.
		Pcntr.Buf_Index[1178]=92; 		Pcntr.Buf_Index[1179]=92; 		Pcntr.Buf_Index[1180]=92;
		Pcntr.Buf_Index[1110]=92; 		Pcntr.Buf_Index[1111]=92; 		Pcntr.Buf_Index[1112]=92;
		Pcntr.Buf_Index[1044]=92; 		Pcntr.Buf_Index[1045]=92; 		Pcntr.Buf_Index[1046]=92;
		Pcntr.Buf_Index[976]=92; 		Pcntr.Buf_Index[977]=92; 		Pcntr.Buf_Index[978]=92;
		Pcntr.Buf_Index[910]=92; 
		Pcntr.Buf_Index[842]=92;	
		Pcntr.Buf_Index[849]=92; 		Pcntr.Buf_Index[850]=92; 

		// 845 is row 12, column 29, and the loop stops at 1185 on row 17; the next loop goes on at
		// column 32 from row 17 (1188) to row 20 (1392).
		for (i=845; i<=1185; i+=delta) // middle stolbik column
		{
			Pcntr.Buf_Index[i]=92;
		}

		for (i=1188; i<=1392; i+=delta) // middle stolbik column
		{
			Pcntr.Buf_Index[i]=92;
		}

		// Pairs 68 apart, such as 106 and 174, mark the same column on rows 1 and 2.
		Pcntr.Buf_Index[106]=92; 		Pcntr.Buf_Index[174]=92; 		Pcntr.Buf_Index[117]=92; 		Pcntr.Buf_Index[185]=92;
		Pcntr.Buf_Index[128]=92; 		Pcntr.Buf_Index[196]=92; 		Pcntr.Buf_Index[1333]=92; 		Pcntr.Buf_Index[1401]=92;
		Pcntr.Buf_Index[1344]=92; 		Pcntr.Buf_Index[1412]=92; 		Pcntr.Buf_Index[1354]=92; 		Pcntr.Buf_Index[1422]=92;

		// Each step of 133 moves two rows down and three columns left: 114 is row 1, column 46,
		// and 247 is row 3, column 43. Each loop has a twin starting 68 later that covers the rows
		// in between, so together the pair draws every row of the slant.
		for (i=114; i<=513; i+=delta*2-3) // left left diagonal down
		{
			Pcntr.Buf_Index[i]=92;
		}

		for (i=182; i<=581; i+=delta*2-3) // left left diagonal down
		{
			Pcntr.Buf_Index[i]=92;
		}

		for (i=117; i<=649; i+=delta*2-3) // right left diagonal down
		{
			Pcntr.Buf_Index[i]=92;
		}

		for (i=185; i<=717; i+=delta*2-3) // right left diagonal down
		{
			Pcntr.Buf_Index[i]=92;
		}

		// 125 is row 1, column 57; seven steps of 133 reach 1056, row 15, column 36, exactly on
		// the bound.
		for (i=125; i<=1056; i+=delta*2-3) // left stolbik column down
		{
			Pcntr.Buf_Index[i]=92;
		}

		for (i=193; i<=1124; i+=delta*2-3) // left stolbik column down
		{
			Pcntr.Buf_Index[i]=92;
		}

		for (i=128; i<=1192; i+=delta*2-3) // right stolbik column down
		{
			Pcntr.Buf_Index[i]=92;
		}

		for (i=196; i<=1260; i+=delta*2-3) // right stolbik column down
		{
			Pcntr.Buf_Index[i]=92;
		}

		for (i=269; i<=1333; i+=delta*2-3) // right right diagonal down
		{
			Pcntr.Buf_Index[i]=92;
		}

		for (i=337; i<=1401; i+=delta*2-3) // right right diagonal down
		{
			Pcntr.Buf_Index[i]=92;
		}

		for (i=405; i<=1336; i+=delta*2-3) // low right diagonal down
		{
			Pcntr.Buf_Index[i]=92;
		}

		for (i=473; i<=1404; i+=delta*2-3) // low right diagonal down
		{
			Pcntr.Buf_Index[i]=92;
		}

		for (i=812; i<=1344; i+=delta*2-3) // right right right diagonal down
		{
			Pcntr.Buf_Index[i]=92;
		}

		for (i=880; i<=1412; i+=delta*2-3) // right right right diagonal down
		{
			Pcntr.Buf_Index[i]=92;
		}

		for (i=948; i<=1347; i+=delta*2-3) // right right right low diagonal down
		{
			Pcntr.Buf_Index[i]=92;
		}

		for (i=1016; i<=1415; i+=delta*2-3) // right right right low diagonal down
		{
			Pcntr.Buf_Index[i]=92;
		}

		Pcntr.Buf_Index[1221]=92; 		Pcntr.Buf_Index[1289]=92; 		Pcntr.Buf_Index[1357]=92; 		Pcntr.Buf_Index[1425]=92; 

		// Two neighbouring columns: 662 is row 9, column 50, and 391 is row 5, column 51; they end
		// on row 20 at 1410 and 1411.
		for (i=662; i<=1410; i+=delta)// main stolbik column
		{
			Pcntr.Buf_Index[i]=92;
		}

		for (i=391; i<=1411; i+=delta)// right main stolbik column
		{
			Pcntr.Buf_Index[i]=92;
		}

		// 1480..1494 is row 21, columns 52 to 66, and 1548..1562 is row 22 at the same columns.
		for (i=1480; i<=1494; i++) 
		{
			Pcntr.Buf_Index[i] = 0; 
		}

		for (i=1548; i<=1562; i++) 
		{
			Pcntr.Buf_Index[i] = 0; 
		}

		Pcntr.Buf_Index[1629] = 0;      Pcntr.Buf_Index[1630] = 0;      
		Pcntr.Buf_Index[1696] = 0;      Pcntr.Buf_Index[1697] = 0;      Pcntr.Buf_Index[1698] = 0;  
		Pcntr.Buf_Index[1764] = 0;      Pcntr.Buf_Index[1765] = 0;      Pcntr.Buf_Index[1766] = 0;  
		Pcntr.Buf_Index[2028] = 0; 
		Pcntr.Buf_Index[2096] = 0; 
		
		for (y=24; y<=30; y++)// big ground big ground with 7 columns
		{
			for (x=57; x<= 63; x++)  
			{
				i = y*delta + x;
				Pcntr.Buf_Index[i] = 0; 
			} // end x
		} // end y

		// The four loops start at 2164..2167, row 31, columns 56 to 59, and step 69 down and
		// right, clearing a band four cells wide. The last loop stops one row earlier because its
		// bound is 2650. The four start cells are overwritten with 68 later.
		for (i=2164; i<=2716; i+=delta+1) // left up diagonal
		{
			Pcntr.Buf_Index[i] = 0; 
		}

		for (i=2165; i<=2717; i+=delta+1) // left up diagonal
		{
			Pcntr.Buf_Index[i] = 0; 
		}

		for (i=2166; i<=2718; i+=delta+1) // left down diagonal
		{
			Pcntr.Buf_Index[i] = 0; 
		}

		for (i=2167; i<=2650; i+=delta+1) // right down diagonal
		{
			Pcntr.Buf_Index[i] = 0; 
		}

		Pcntr.Buf_Index[2784] = 0;      Pcntr.Buf_Index[2785] = 0;      Pcntr.Buf_Index[2786] = 0;      
		Pcntr.Buf_Index[2852] = 0;      Pcntr.Buf_Index[2853] = 0;      Pcntr.Buf_Index[2854] = 0;     

		// Columns 63, 61, 59, 57, 55 and 53 all start on row 40, and each ends two rows lower than
		// the one to its right (43, 45 ... 53). Columns 60, 58, 56 and 54 cover only the last
		// three rows of the column to their right. Column 62 matches 63, and column 52 matches 53,
		// giving a stepped shape.
		for (i=2783; i<=2987; i+=delta) // right left column
		{
			Pcntr.Buf_Index[i] = 0; 
		}

		for (i=2782; i<=2986; i+=delta) // left left column
		{
			Pcntr.Buf_Index[i] = 0; 
		}

		for (i=2781; i<=3121; i+=delta) // right left column
		{
			Pcntr.Buf_Index[i] = 0; 
		}

		for (i=2984; i<=3120; i+=delta) // left left column
		{
			Pcntr.Buf_Index[i] = 0; 
		}

		for (i=2779; i<=3255; i+=delta) // right left column
		{
			Pcntr.Buf_Index[i] = 0; 
		}

		for (i=3118; i<=3254; i+=delta) // left left column
		{
			Pcntr.Buf_Index[i] = 0; 
		}

		for (i=2777; i<=3389; i+=delta) // right left column
		{
			Pcntr.Buf_Index[i] = 0; 
		}

		for (i=3252; i<=3388; i+=delta) // left left column
		{
			Pcntr.Buf_Index[i] = 0; 
		}

		for (i=2775; i<=3523; i+=delta) // right left column
		{
			Pcntr.Buf_Index[i] = 0; 
		}

		for (i=3386; i<=3522; i+=delta) // left left column
		{
			Pcntr.Buf_Index[i] = 0; 
		}

		for (i=2773; i<=3657; i+=delta) // right left column
		{
			Pcntr.Buf_Index[i] = 0; 
		}

		for (i=2772; i<=3656; i+=delta) // left left column
		{
			Pcntr.Buf_Index[i] = 0; 
		}

		Pcntr.Buf_Index[3586] = 0;      Pcntr.Buf_Index[3587] = 0;     
		Pcntr.Buf_Index[3654] = 0;      Pcntr.Buf_Index[3655] = 0;   

		// This clear also covers rows 23..28, columns 44..49, which a later loop sets back to 92.
		for (y=23; y<=53; y++)// big ground with 5 columns down
		{
			for (x=35; x<= 49; x++)  
			{
				i = y*delta + x;
				Pcntr.Buf_Index[i] = 0; 
			} // end x
		} // end y

		// 3445 and 3446 are columns 45 and 46 on rows 50 to 53. 3163, 3164 and 3169 are columns
		// 35, 36 and 41 on rows 46 to 49, and 3170..3177 continues row 46 across columns 42 to 49.
		for (i=3445; i<=3649; i+=delta)
		{
			Pcntr.Buf_Index[i] = 92; 
		}

		for (i=3446; i<=3650; i+=delta)
		{
			Pcntr.Buf_Index[i] = 92; 
		}

		for (i=3169; i<=3373; i+=delta)
		{
			Pcntr.Buf_Index[i] = 92; 
		}

		for (i=3163; i<=3367; i+=delta)
		{
			Pcntr.Buf_Index[i] = 92; 
		}

		for (i=3164; i<=3368; i+=delta)
		{
			Pcntr.Buf_Index[i] = 92; 
		}

		for (i=3170; i<=3177; i++)
		{
			Pcntr.Buf_Index[i] = 92; 
		}

		Pcntr.Buf_Index[3244] = 92; 		Pcntr.Buf_Index[3245] = 92; 		Pcntr.Buf_Index[3313] = 92; 		
		Pcntr.Buf_Index[3238] = 92;			Pcntr.Buf_Index[3239] = 92; 		Pcntr.Buf_Index[3306] = 92; 		

		// 2755 and 2823 are rows 40 and 41, columns 35 to 46; 2282 and 2350 are rows 33 and 34,
		// columns 38 to 49; 1939 is row 28, columns 35 to 39.
		for (i=2823; i<=2834; i++)
		{
			Pcntr.Buf_Index[i] = 92; 
		}

		for (i=2755; i<=2766; i++)
		{
			Pcntr.Buf_Index[i] = 92; 
		}

		for (i=2350; i<=2361; i++)
		{
			Pcntr.Buf_Index[i] = 92; 
		}

		for (i=2282; i<=2293; i++)
		{
			Pcntr.Buf_Index[i] = 92; 
		}

		for (i=1939; i<=1943; i++)
		{
			Pcntr.Buf_Index[i] = 92; 
		}

		// A step of 2 marks every other cell: 2892 is row 42, column 36, so columns 36, 38 ... 46
		// become 92 and the cells between keep their earlier value. In match3 mode some of these
		// are cleared again.
		for (i=2892; i<=2902; i+=2)
		{
			Pcntr.Buf_Index[i] = 92; 
		}

		for (i=2688; i<=2698; i+=2)
		{
			Pcntr.Buf_Index[i] = 92; 
		}

		for (i=2419; i<=2429; i+=2)
		{
			Pcntr.Buf_Index[i] = 92; 
		}

		for (i=2215; i<=2225; i+=2)
		{
		Pcntr.Buf_Index[i] = 92; 
		}

		Pcntr.Buf_Index[1803] = 92;       Pcntr.Buf_Index[1871] = 92;      

		Pcntr.Buf_Index[1667] = 92;       Pcntr.Buf_Index[1599] = 92;    
		
		// Puts 92 back over part of the area opened above; the three loops after it open short
		// runs on rows 24 to 26 at columns 29 to 34.
		for (y=23; y<=28; y++)
		{
			for (x=44; x<=49; x++)
			{
				i = y*delta + x;
				Pcntr.Buf_Index[i] = 92; 
			} // end x
		} // end y

		for (i=1662; i<=1666; i++) 
		{
			Pcntr.Buf_Index[i] = 0; 
		}

		for (i=1729; i<=1731; i++) 
		{
			Pcntr.Buf_Index[i] = 0; 
		}

		for (i=1798; i<=1802; i++) 
		{
			Pcntr.Buf_Index[i] = 0; 
		}
		
		for (y=23; y<=27; y++)
		{
			for (x=26; x<=28; x++)// left top cornet ground
			{
			i = y*delta + x;
			Pcntr.Buf_Index[i] = 0; 
			} // end x
		} // end y

		for (y=28; y<=53; y++)
		{
			for (x=18; x<=32; x++) // left low ground
			{
				i = y*delta + x;
				Pcntr.Buf_Index[i] = 0; 
			} // end x
		} // end y

		// These blocks are written after the left low ground is cleared, so they stay 92 inside
		// it.
		for (y=32; y<=38; y++)
		{
			for (x=30; x<=32; x++) // right railka
			{
				i = y*delta + x;
				Pcntr.Buf_Index[i] = 92; 
			} // end x
		} // end y

		for (y=35; y<=42; y++)
		{
			for (x=18; x<=20; x++) // left railka
			{
			i = y*delta + x;
			Pcntr.Buf_Index[i] = 92; 
			} // end x
		} // end y

		for (y=47; y<=53; y++)
		{
			for (x=27; x<=31; x++) // low road
			{
			i = y*delta + x;
			Pcntr.Buf_Index[i] = 92; 
			} // end x
		} // end y

		// 2129 is row 31, columns 21 to 32, and 2398 is row 35, columns 18 to 26; the next runs
		// are row 39 (columns 24 to 31) and row 43 (columns 18 to 28).
		for (i=2129; i<=2140; i++) // big top ground
		{
			Pcntr.Buf_Index[i] = 92; 
		}

		for (i=2398; i<=2406; i++) //  big top ground
		{
			Pcntr.Buf_Index[i] = 92; 	
		}

		for (i=2676; i<=2683; i++) 
		{
			Pcntr.Buf_Index[i] = 92; 
		}

		for (i=2942; i<=2952; i++) 
		{
			Pcntr.Buf_Index[i] = 92; 
		}

		// Rows 50 to 53 all end at column 26, and each starts one column further left than the row
		// above (24, 23, 22, 21).
		for (i=3424; i<=3426; i++) 
		{
			Pcntr.Buf_Index[i] = 92; 
		}

		for (i=3491; i<=3494; i++) 
		{
			Pcntr.Buf_Index[i] = 92; 
		}

		for (i=3558; i<=3562; i++) 
		{
			Pcntr.Buf_Index[i] = 92; 
		}

		for (i=3625; i<=3630; i++) 
		{
			Pcntr.Buf_Index[i] = 92; 
		}

		Pcntr.Buf_Index[3290] = 92;      

		Pcntr.Buf_Index[3216] = 92; 		Pcntr.Buf_Index[3217] = 92; 		Pcntr.Buf_Index[3218] = 92; 
		Pcntr.Buf_Index[3284] = 92; 		Pcntr.Buf_Index[3285] = 92; 		Pcntr.Buf_Index[3286] = 92; 

		// Cleared here, but 3483 and 3551 get 69 at the end of the start-position part, which runs
		// later.
		Pcntr.Buf_Index[3483] = 0; 		Pcntr.Buf_Index[3484] = 0; 
		Pcntr.Buf_Index[3416] = 0; 	    Pcntr.Buf_Index[3551] = 0; 		Pcntr.Buf_Index[3552] = 0;
		Pcntr.Buf_Index[3519] = 0; 		Pcntr.Buf_Index[3520] = 0;             

		// Start position

		for (y=12; y<=53; y++)
		{
			// Clears rows 12..53, columns 1..15, after all the steps above. Rows 43..53, columns
			// 1..6 are filled again right after, and rows 44..46, columns 1..7 are opened once
			// more near the end of the method.
			for (x=1; x<=15; x++)
			{
				i = y*delta + x;
				Pcntr.Buf_Index[i] = 0; 
			} // end x
		} // end y

		for (y=43; y<=53; y++)
		{
			for (x=1; x<=6; x++)
			{
				i = y*delta + x;
				Pcntr.Buf_Index[i] = 92; 
			} // end x
		} // end y

		// 3349 is row 49, column 17, and the loop runs to row 53; 3203..3206 and 3475..3478 are
		// rows 47 and 51 at columns 7 to 10.
		for (i=3349; i<=3621; i+=delta) // pustoi pod most
		{
			Pcntr.Buf_Index[i] = 0; 
		}

		for (i=3475; i<=3478; i++)// pod most left
		{
			Pcntr.Buf_Index[i] = 92; 
		}

		for (i=3203; i<=3206; i++)// pod most right
		{
			Pcntr.Buf_Index[i] = 92; 
		}

		i=2803; 
		// Column 15 from row 41 (2803 = 41*68 + 15) down to row 50 (3415); rows 51 to 53 of the
		// same column get 69 afterwards.
		while (i<=3415) // left stolikchik
		{
			Pcntr.Buf_Index[i] = 92; 
			i+=delta;
		}
		Pcntr.Buf_Index[2800] = 92; Pcntr.Buf_Index[2801] = 92; Pcntr.Buf_Index[2802] = 92;
		Pcntr.Buf_Index[2869] = 92; Pcntr.Buf_Index[2870] = 92; Pcntr.Buf_Index[2938] = 92;
		Pcntr.Buf_Index[2999] = 92; Pcntr.Buf_Index[2931] = 92; Pcntr.Buf_Index[2932] = 92; Pcntr.Buf_Index[2865] = 92; Pcntr.Buf_Index[2798] = 92;

		Pcntr.Buf_Index[2653] = 92; Pcntr.Buf_Index[2654] = 92; Pcntr.Buf_Index[2655] = 92; Pcntr.Buf_Index[2659] = 92;
		Pcntr.Buf_Index[2591] = 92; Pcntr.Buf_Index[2592] = 92; 

		Pcntr.Buf_Index[2381] = 92; Pcntr.Buf_Index[2387] = 92;

		Pcntr.Buf_Index[2313] = 92; Pcntr.Buf_Index[2314] = 92; Pcntr.Buf_Index[2318] = 92; 
		Pcntr.Buf_Index[2245] = 92; 	Pcntr.Buf_Index[2246] = 92; 	Pcntr.Buf_Index[2247] = 92; 	Pcntr.Buf_Index[2249] = 92; 	Pcntr.Buf_Index[2253] = 92; 

		Pcntr.Buf_Index[2185] = 92;
		Pcntr.Buf_Index[2116] = 92; Pcntr.Buf_Index[2117] = 92; 		Pcntr.Buf_Index[2121] = 92; Pcntr.Buf_Index[2122] = 92; Pcntr.Buf_Index[2123] = 92;
		Pcntr.Buf_Index[2047] = 92; Pcntr.Buf_Index[2048] = 92; Pcntr.Buf_Index[2049] = 92;
		Pcntr.Buf_Index[1919] = 92;
		Pcntr.Buf_Index[1850] = 92; Pcntr.Buf_Index[1851] = 92;
		Pcntr.Buf_Index[1781] = 92; Pcntr.Buf_Index[1782] = 92; Pcntr.Buf_Index[1783] = 92;

		for (i=2455; i<=2463; i++)// pravaya stena
		{
			Pcntr.Buf_Index[i] = 92; 
		}

		for (i=2523; i<=2531; i++)// pravaya stena
		{
			Pcntr.Buf_Index[i] = 92; 
		}

		for (i=1973; i<=1981; i++)// pravaya stena
		{
			Pcntr.Buf_Index[i] = 92; 
		}

		for (i=1905; i<=1913; i++)// pravaya stena
		{
			Pcntr.Buf_Index[i] = 92; 
		}

		for (i=1837; i<=1846; i++)// pravaya stena
		{
			Pcntr.Buf_Index[i] = 92; 
		}

		for (i=1769; i<=1779; i++)// pravaya stena
		{
			Pcntr.Buf_Index[i] = 92; 
		}

		// These rows come after the start area is cleared. 1361 is row 20, column 1, so rows 20
		// and 21 fill columns 1 to 15, except the cells set to 0. Those leave gaps at columns 4
		// and 11 on row 20 and at columns 3..5 and 10..12 on row 21.
		Pcntr.Buf_Index[1361] = 92; Pcntr.Buf_Index[1362] = 92; Pcntr.Buf_Index[1363] = 92; Pcntr.Buf_Index[1364] = 0;Pcntr.Buf_Index[1365] = 92; 
		Pcntr.Buf_Index[1366] = 92; Pcntr.Buf_Index[1367] = 92; Pcntr.Buf_Index[1368] = 92; Pcntr.Buf_Index[1369] = 92; Pcntr.Buf_Index[1370] = 92;
		Pcntr.Buf_Index[1371] = 0; Pcntr.Buf_Index[1372] = 92; Pcntr.Buf_Index[1373] = 92; Pcntr.Buf_Index[1374] = 92; Pcntr.Buf_Index[1375] = 92;

		Pcntr.Buf_Index[1429] = 92; Pcntr.Buf_Index[1430] = 92; Pcntr.Buf_Index[1431] = 0; Pcntr.Buf_Index[1432] = 0;Pcntr.Buf_Index[1433] = 0; 
		Pcntr.Buf_Index[1434] = 92; Pcntr.Buf_Index[1435] = 92; Pcntr.Buf_Index[1436] = 92; Pcntr.Buf_Index[1437] = 92; Pcntr.Buf_Index[1438] = 0;
		Pcntr.Buf_Index[1439] = 0; Pcntr.Buf_Index[1440] = 0; Pcntr.Buf_Index[1441] = 92; Pcntr.Buf_Index[1442] = 92; Pcntr.Buf_Index[1443] = 92;

		Pcntr.Buf_Index[1497] = 92;
		Pcntr.Buf_Index[1503] = 92; Pcntr.Buf_Index[1504] = 92;
		Pcntr.Buf_Index[1510] = 92; Pcntr.Buf_Index[1511] = 92;

		// These cells get 69, and one run gets 68, instead of 0 or 92. 1106..1109 and 1174..1177
		// are rows 16 and 17 at columns 18 to 21. 2164..2167 overwrites the start of the diagonal
		// band cleared earlier. 3301..3304 is row 48, columns 37 to 40.
		for (i=1106; i<=1109; i++)// start1 32
		{
			Pcntr.Buf_Index[i] = 69; 
		}

		for (i=1174; i<=1177; i++)// start1 31 
		{
			Pcntr.Buf_Index[i] = 69; 
		}
					
		for (i=2164; i<=2167; i++)// start1 30
		{
			Pcntr.Buf_Index[i] = 68; 
		}

		for (i=3301; i<=3304; i++)// pod most right
		{
			Pcntr.Buf_Index[i] = 69; 
		}

		// 2699 and 2767 are rows 39 and 40 at columns 47 to 49; 2279 and 2347 are rows 33 and 34
		// at columns 35 to 37.
		Pcntr.Buf_Index[2767] = 69; 		Pcntr.Buf_Index[2768] = 69; 		Pcntr.Buf_Index[2769] = 69; //  start 1 3rd
		Pcntr.Buf_Index[2699] = 69; 		Pcntr.Buf_Index[2700] = 69; 		Pcntr.Buf_Index[2701] = 69; //  start 1 2nd
		Pcntr.Buf_Index[2347] = 69; 		Pcntr.Buf_Index[2348] = 69; 		Pcntr.Buf_Index[2349] = 69; //  start 1 5.1
		Pcntr.Buf_Index[2279] = 69; 		Pcntr.Buf_Index[2280] = 69; 		Pcntr.Buf_Index[2281] = 69; //  start 1 5.2

		// 3483, 3551 and 3619 are column 15 on rows 51 to 53, directly below the column of 92
		// drawn from 2803.
		Pcntr.Buf_Index[3483] = 69; //  find ptah start1
		Pcntr.Buf_Index[3551] = 69; //  find ptah start1
		Pcntr.Buf_Index[3619] = 69; //  find ptah start1

		// end od Start position

		if (Pcntr.f_match3 == 0)
		{
			// Runs only when f_match3 is 0; with any other value the plitka layer keeps 60 except
			// the cells cleared to 0.
			for (y=12; y<=14; y++) // plitka levogo starta
			{
				for (x=1; x<=15; x++)
				{
					i = y*delta + x;
					Pcntr.Buf_Index_plitka[i] = 62;
				} // end x
			} // end y

			for (y=1; y<=20; y++)// plitka pravogo verhnego starta
			{
				for (x=35; x<=66; x++)
				{
					i = y*delta + x;
					Pcntr.Buf_Index_plitka[i] = 61;
				} // end x
			} // end y

			for (y=50; y<=53; y++)// plitka pravogo nizhnego starta
			{
				for (x=35; x<=44; x++)
				{
					i = y*delta + x;
					Pcntr.Buf_Index_plitka[i] = 61;
				} // end x
			} // end y

			for (y=28; y<=53; y++)
			{
				for (x=18; x<=32; x++)
				{
					i = y*delta + x;
					Pcntr.Buf_Index_plitka[i] = 61;
				} // end x
			} // end y

			for (y=18; y<=20; y++)
			{
				for (x=18; x<=31; x++)
				{
					i = y*delta + x;
					Pcntr.Buf_Index_plitka[i] = 62;
				} // end x
			} // end y
		} //f_match3 == 0

		// Runs after both earlier writes to 701..705 and 769..773, so these rows end at 0 whatever
		// f_match3 holds.
		for (i=701; i<=705; i++) // obrn elochki
		{
			Pcntr.Buf_Index[i] = 0; 
		}

		for (i=769; i<=773; i++) // obrn elochki
		{
			Pcntr.Buf_Index[i] = 0; 
		}

		// for match3
		Pcntr.Buf_Index[1732] = 0; Pcntr.Buf_Index[1733] = 0; Pcntr.Buf_Index[1734] = 0;

		// From 2684 (row 39, column 32) the steps of delta reach 3568 on row 52; the next step,
		// 3636, is past 3633, so row 53 is not written.
		for (i=2684; i<=3633; i+=delta) // stolbik dne
		{
			Pcntr.Buf_Index[i] = 92; 
		}

		// Reopens rows 44..46, columns 1..7 inside the block refilled with 92 in the start area.
		for (y=44; y<=46; y++)
		{
			for (x=1; x<=7; x++) // sunduk
			{
				i = y*delta + x;
				Pcntr.Buf_Index[i] = 0; 
			} // end x
		} // end y

		// Refills rows 1 to 7, columns 35 to 43, inside the right-hand area cleared earlier.
		for (y=1; y<=7; y++)
		{
			for (x=35; x<=43; x++) // pyct verh
			{
				i = y*delta + x;
				Pcntr.Buf_Index[i] = 92;
			} // end x
		} // end y

		// Runs only when f_match3 is exactly 1. It clears cells that earlier steps set to 92, so
		// it has to stay after them.
		if (Pcntr.f_match3 == 1) // match3
		{
			// 2168 is row 31, column 60, and six steps of 69 reach 2582, row 37, column 66. The
			// two loops after it step 67 instead, going down and left from column 60 on rows 41
			// and 42.
			i=2168;
			while (i<=2582) // left left diagonal center match 3 swap
			{
			Pcntr.Buf_Index[i] = 0; 
			i+=delta+1;
			} 

			i=2848;
			while (i<=3250) //  left low diagonal match 3 swap
			{
			Pcntr.Buf_Index[i] = 0; 
			i+=delta-1;
			} 

			i=2916;
			while (i<=3318) //  left low diagonal match 3 swap
			{
			Pcntr.Buf_Index[i] = 0; 
			i+=delta-1;
			} 

			Pcntr.Buf_Index[415] = 0; 			Pcntr.Buf_Index[356] = 0; 			Pcntr.Buf_Index[364] = 0;
			Pcntr.Buf_Index[524] = 0; 			Pcntr.Buf_Index[592] = 0; 			Pcntr.Buf_Index[391] = 0; 
			Pcntr.Buf_Index[459] = 0; 			Pcntr.Buf_Index[1178] = 0; 		  	Pcntr.Buf_Index[1179] = 0; 	 	   	Pcntr.Buf_Index[1180] = 0;  
			Pcntr.Buf_Index[1185] = 0; 			Pcntr.Buf_Index[1188] = 0; 			Pcntr.Buf_Index[1626] = 0; 		  	Pcntr.Buf_Index[1627] = 0;     	
			Pcntr.Buf_Index[1628] = 0; 		    Pcntr.Buf_Index[2715] = 0;	 		Pcntr.Buf_Index[3518] = 0;	    	Pcntr.Buf_Index[3519] = 0; 
			Pcntr.Buf_Index[3445] = 0; 			Pcntr.Buf_Index[3446] = 0; 		  	Pcntr.Buf_Index[3513] = 0; 		 	Pcntr.Buf_Index[3514] = 0 ;     
			Pcntr.Buf_Index[2898] = 0; 			Pcntr.Buf_Index[2900] = 0; 			Pcntr.Buf_Index[2690] = 0; 			Pcntr.Buf_Index[2421] = 0; 	   
			Pcntr.Buf_Index[2423] = 0; 			Pcntr.Buf_Index[2425] = 0; 			Pcntr.Buf_Index[2215] = 0; 			Pcntr.Buf_Index[2217] = 0; 		       
			Pcntr.Buf_Index[1803] = 0;           Pcntr.Buf_Index[1667] = 0;            Pcntr.Buf_Index[1797] = 0;          Pcntr.Buf_Index[1661] = 0; 
	  
			for (i=1594; i<=1598; i++) 
			{
				Pcntr.Buf_Index[i] = 0; 
			}

			for (i=1854; i<=1861; i++) 
			{
				Pcntr.Buf_Index[i] = 0; 
			}

			Pcntr.Buf_Index[2129] = 0; 			Pcntr.Buf_Index[2130] = 0; 	        Pcntr.Buf_Index[2405] = 0;
			Pcntr.Buf_Index[2406] = 0; 			Pcntr.Buf_Index[2676] = 0;	    	Pcntr.Buf_Index[2950] = 0;	 	 	Pcntr.Buf_Index[2951] = 0;		
			Pcntr.Buf_Index[2952] = 0; 			Pcntr.Buf_Index[3218] = 0;			Pcntr.Buf_Index[3285] = 0; 		  	Pcntr.Buf_Index[3286] = 0;  
			Pcntr.Buf_Index[2798] = 0; 			Pcntr.Buf_Index[2800] = 0;    		Pcntr.Buf_Index[2659] = 0;		    Pcntr.Buf_Index[2655] = 0;      
			Pcntr.Buf_Index[2247] = 0; 			Pcntr.Buf_Index[2249] = 0; 	    	Pcntr.Buf_Index[2318] = 0;			Pcntr.Buf_Index[2047] = 0;     
			Pcntr.Buf_Index[2116] = 0; 			Pcntr.Buf_Index[2185] = 0; 			Pcntr.Buf_Index[2253] = 0;			Pcntr.Buf_Index[2121] = 0; 		
			Pcntr.Buf_Index[2122] = 0;          Pcntr.Buf_Index[1779] = 0;          Pcntr.Buf_Index[1781] = 0;          Pcntr.Buf_Index[3315] = 0; 
			Pcntr.Buf_Index[3383] = 0; 			Pcntr.Buf_Index[3451] = 0;          Pcntr.Buf_Index[3582] = 0;          Pcntr.Buf_Index[3650] = 0; 
	  
			for (i=3197; i<=3206; i++) 
			{
				Pcntr.Buf_Index[i] = 0; 
			}

		} // match3

		// Runs for every f_match3 value after the plitka branch, so rows 12 to 14, columns 1 to 15
		// end with plitka 0 even where that branch wrote 62.
		for (y=12; y<=14; y++)
		{
			for (x=1; x<=15; x++)
			{
				i = y*delta + x;
				Pcntr.Buf_Index_plitka[i] = 0; 
			} // end x
		} // end y

		// World positions for five mas_atribut entries, all at z 182; Pcntr.sunduk below uses z
		// 170.
		Pcntr.mas_atribut[27].transform.position = new Vector3(11.45f, -3.63f, 182.0f); // schastie
		Pcntr.mas_atribut[62].transform.position = new Vector3(29.95f, -19.73f, 182.0f); // schastie
		Pcntr.mas_atribut[58].transform.position = new Vector3(20.91f, -21.93f, 182.0f); // schastie
		Pcntr.mas_atribut[24].transform.position = new Vector3(-2.2f, -27.12f, 182.0f); // schastie
		Pcntr.mas_atribut[3].transform.position = new Vector3(-2.36f, -13.9f, 182.0f); // schastie
        
		// ------------------------------------------------------- camera
		for (i=1; i<=17; i++)
		{
			// camera_direction gets values 1 to 4 for indices 1 to 246 in runs with no gaps, for
			// example 1..17 set to 2 and 18..28 set to 3. Index 0 is not written here.
			camera_direction[i] = 2;
		}
		for (i=18; i<=28; i++)
		{
			camera_direction[i] = 3;
		}
		for (i=29; i<=46; i++)
		{
			camera_direction[i] = 2;
		}
		for (i=47; i<=57; i++)
		{
			camera_direction[i] = 1;
		}

		for (i=58; i<=74; i++)
		{
			camera_direction[i] = 2;
		}
		for (i=75; i<=118; i++)
		{
			camera_direction[i] = 3;
		}
		for (i=119; i<=135; i++)
		{
			camera_direction[i] = 4;
		}

		for (i=136; i<=157; i++)
		{
			camera_direction[i] = 1;
		}
		for (i=158; i<=174; i++)
		{
			camera_direction[i] = 4;
		}
		for (i=175; i<=196; i++)
		{
			camera_direction[i] = 3;
		}
		for (i=197; i<=213; i++)
		{
			camera_direction[i] = 4;
		}
		for (i=214; i<=246; i++)
		{
			camera_direction[i] = 1;
		}
 	
		// Matches the last camera_direction index written above.
		Pcntr.max_sub_level=246;

		Pcntr.sunduk.transform.position = new Vector3(30.46f, -28.49f, 170.0f);

		Pcntr.index_trava_1 = 137;
		Pcntr.index_trava_2 = 138;
		// Matches the inclusive upper bound of the first fill loop.
		Pcntr.max_index = 3739;
	}
}
