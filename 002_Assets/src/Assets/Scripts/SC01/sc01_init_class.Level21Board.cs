/*
 * Builds one level's board by writing integer codes into Pcntr's flat cell buffers, treating
 * Buf_Index and Buf_Index_plitka as a 68-column grid where cell (x, y) sits at index y*68 + x.
 * Every cell from 0 to 3739 first gets a default, then rectangles, row runs, columns and diagonals
 * are set to 0, 92 or 69. Later writes overwrite earlier ones, so the order of the steps is part
 * of the layout. When Pcntr.f_match3 is 1, a further batch of cells is cleared. Finally it places
 * scene objects, fills camera_direction for sub-levels 1 to 270 and records the board limits in
 * Pcntr.
 */
using UnityEngine;

public partial class sc01_init_class : MonoBehaviour {
	/// <summary>
	/// i, x, y and delta are not declared here, so they are members of the partial class; after the
	/// call they keep this method's last values, with delta left at 68.
	/// </summary>
	public void sc01_init_level_21(){
		Pcntr.num_screens_x = 4;
		Pcntr.num_screens_y = 5;
		Pcntr.num_random_colors = 7;
		// Under the y*68 + x layout, 69 is cell (1, 1) and 70 is cell (2, 1); the tile buffer is
		// set to 0 at exactly these two cells a few steps below.
		Pcntr.start_1 = 69; Pcntr.start_2 = 70;
		Pcntr.nachalo_direction = 3;
		// Row stride of the grid. 3740 cells divided by 68 gives 55 rows (0 to 54), each with
		// columns 0 to 67.
		delta = 68;
		// Default fill: every cell gets 92 and tile code 60 before anything else is written. The
		// bound 3739 is the same value stored in max_index at the end.
		for(i = 0; i <= 3739; i++){Pcntr.Buf_Index[i] = 92;Pcntr.Buf_Index_plitka[i] = 60;}
		for(i = 69; i<= 70; i++){Pcntr.Buf_Index_plitka[i] = 0;}
		// Example: y = 1, x = 1 gives 69, the start_1 cell, so the start lies inside this
		// rectangle. Every rectangle loop in this method stays within rows 1 to 53 and columns 1
		// to 66.
		for(y = 1; y <= 26; y++){for(x = 1; x<= 15; x++){i = y*delta + x;Pcntr.Buf_Index[i] = 0;}}//Terrasa
		// Must follow the rectangle above: it sets rows 5 to 13, columns 12 to 15 back to 92
		// inside the area just set to 0.
		for(y = 5; y <= 13; y++){for(x = 12; x <= 15; x++){i = y*delta + x;Pcntr.Buf_Index[i] = 92;}}//Perehodka na Terrasu
		for(i = 273; i <= 279; i++){Pcntr.Buf_Index[i] = 92;}//Stupenki 
		for(i = 341; i <= 346; i++){Pcntr.Buf_Index[i] = 92;}//Stupenka 
		for(i = 409; i <= 413; i++){Pcntr.Buf_Index[i] = 92;}//Stupenki 
		for(i = 478; i <= 480; i++){Pcntr.Buf_Index[i] = 92;}//Stupenki 
		for(i = 484; i <= 486; i++){Pcntr.Buf_Index[i] = 92;}//Stupenki 
		for(i = 551; i <= 555; i++){Pcntr.Buf_Index[i] = 92;}//Stupenki 
		for(i = 755; i <= 759; i++){Pcntr.Buf_Index[i] = 92;}//Stupenki 
		for(i = 824; i <= 826; i++){Pcntr.Buf_Index[i] = 92;}//Stupenki 
		for(i = 818; i <= 820; i++){Pcntr.Buf_Index[i] = 92;}//Stupenki 
		for(i = 885; i <= 889; i++){Pcntr.Buf_Index[i] = 92;}//Stupenki 
		Pcntr.Buf_Index[547] = 92;
		Pcntr.Buf_Index[417] = 92;
		Pcntr.Buf_Index[751] = 92;
		Pcntr.Buf_Index[893] = 92;
		Pcntr.Buf_Index[1096] = 92;
		Pcntr.Buf_Index[1164] = 92;
		Pcntr.Buf_Index[1436] = 92;
		Pcntr.Buf_Index[1504] = 92;
		Pcntr.Buf_Index[1572] = 92;
		for(i = 1295; i <= 1305; i++){Pcntr.Buf_Index[i] = 92;}//Stupenki 
		// Stepping by delta + 1 moves one row down and one column right. From 1093, cell (5, 16),
		// eight steps of 69 reach 1645, cell (13, 24).
		for(i = 1093; i <= 1645; i+=delta+1){Pcntr.Buf_Index[i] = 92;}//Stupenki
		// Stepping by delta - 1 moves one row down and one column left, from 1099 at (11, 16) to
		// 1635 at (3, 24). The two diagonals meet at 1300, cell (8, 19), which the row run 1295 to
		// 1305 already covers.
		for(i = 1099; i <= 1635; i+=delta-1){Pcntr.Buf_Index[i] = 92;}//Stupenki
		// These runs write 0 instead of 92. For example, 1785 to 1790 is row 26, columns 17 to 22.
		for(i = 1785; i <= 1790; i++){Pcntr.Buf_Index[i] = 0;}//Stupenki nagorodi
		for(i = 1845; i <= 1857; i++){Pcntr.Buf_Index[i] = 0;}//Stupenki nagorodi
		for(i = 1913; i <= 1924; i++){Pcntr.Buf_Index[i] = 0;}//Stupenki nagorodi
		for(i = 1981; i <= 1991; i++){Pcntr.Buf_Index[i] = 0;}//Stupenki nagorodi
		for(i = 2049; i <= 2058; i++){Pcntr.Buf_Index[i] = 0;}//Stupenki nagorodi
		for(i = 2117; i <= 2125; i++){Pcntr.Buf_Index[i] = 0;}//Stupenki nagorodi
		// Restores single cells to 92 inside the runs just set to 0. For example, 1984 and 1985
		// are (12, 29) and (13, 29), inside the 1981 to 1991 run.
		Pcntr.Buf_Index[1984] = 92;
		Pcntr.Buf_Index[1985] = 92;
		Pcntr.Buf_Index[1917] = 92;
		Pcntr.Buf_Index[1918] = 92;
		Pcntr.Buf_Index[1850] = 92;
		Pcntr.Buf_Index[1851] = 92;
		Pcntr.Buf_Index[1783] = 92;
		Pcntr.Buf_Index[1784] = 92;
		Pcntr.Buf_Index[1718] = 0;
		Pcntr.Buf_Index[1719] = 0;
		Pcntr.Buf_Index[1651] = 0;
		for(y = 1; y <= 25; y++){for(x = 20; x<= 24; x++){i = y*delta + x;Pcntr.Buf_Index[i] = 0;}}
		// A step of delta*4 keeps the column and skips four rows. From 292, cell (20, 4), it
		// writes column 20 at rows 4, 8, 12, 16 and 20, inside the strip the previous loop set to
		// 0.
		for(i = 292; i <= 1380; i+=delta*4){Pcntr.Buf_Index[i] = 92;}//Stena sverhu
		for(i = 158; i <= 1518; i+=delta*4){Pcntr.Buf_Index[i] = 92;}//Stena sverhu
		for(i = 296; i <= 1384; i+=delta*4){Pcntr.Buf_Index[i] = 92;}//Stena sverhu
	
		for(y = 2; y <= 6; y++){for(x = 25; x<= 44; x++){i = y*delta + x;Pcntr.Buf_Index[i] = 0;}}
		for(i = 162; i <= 178; i+=4){Pcntr.Buf_Index[i] = 92;}//Stena sverhu
		for(i = 300; i <= 316; i+=4){Pcntr.Buf_Index[i] = 92;}//Stena sverhu
		for(i = 434; i <= 450; i+=4){Pcntr.Buf_Index[i] = 92;}//Stena sverhu
		
		for(y = 1; y <= 9; y++){for(x = 45; x<= 66; x++){i = y*delta + x;Pcntr.Buf_Index[i] = 0;}}
		// A step of delta walks down one column, from 116 at (48, 1) to 592 at (48, 8).
		for(i = 116; i <= 592; i+=delta){Pcntr.Buf_Index[i] = 92;}//Stena sverhu
		for(i = 121; i <= 597; i+=delta){Pcntr.Buf_Index[i] = 92;}//Stena sverhu
		for(i = 126; i <= 602; i+=delta){Pcntr.Buf_Index[i] = 92;}//Stena sverhu
		for(i = 129; i <= 134; i++){Pcntr.Buf_Index[i] = 92;}//Stena sverhu
		for(i = 198; i <= 202; i++){Pcntr.Buf_Index[i] = 92;}//Stena sverhu
		for(i = 267; i <= 270; i++){Pcntr.Buf_Index[i] = 92;}//Stena sverhu
		for(i = 336; i <= 338; i++){Pcntr.Buf_Index[i] = 92;}//Stena sverhu
		Pcntr.Buf_Index[405] = 92;
		Pcntr.Buf_Index[406] = 92;
		Pcntr.Buf_Index[474] = 92;
		// These four cells are set to 0 here, but 69 is written over them further down, so 69 is
		// their final value.
		Pcntr.Buf_Index[742] = 0;
		Pcntr.Buf_Index[743] = 0;
		Pcntr.Buf_Index[810] = 0;
		Pcntr.Buf_Index[811] = 0;
		
		for(y = 12; y <= 20; y++){for(x = 35; x<= 66; x++){i = y*delta + x;Pcntr.Buf_Index[i] = 0;}}
		for(i = 928; i <= 1336; i+=delta*2){Pcntr.Buf_Index[i] = 92;}//Stena sverhu
		for(i = 929; i <= 1337; i+=delta*2){Pcntr.Buf_Index[i] = 92;}//Stena sverhu
		for(i = 935; i <= 1343; i+=delta*2){Pcntr.Buf_Index[i] = 92;}//Stena sverhu
		for(i = 936; i <= 1344; i+=delta*2){Pcntr.Buf_Index[i] = 92;}//Stena sverhu
		for(i = 942; i <= 1350; i+=delta*2){Pcntr.Buf_Index[i] = 92;}//Stena sverhu
		for(i = 943; i <= 1351; i+=delta*2){Pcntr.Buf_Index[i] = 92;}//Stena sverhu
		for(i = 1016; i <= 1018; i++){Pcntr.Buf_Index[i] = 92;}//Stena sverhu
		for(i = 1084; i <= 1086; i++){Pcntr.Buf_Index[i] = 92;}//Stena sverhu
		for(i = 1288; i <= 1290; i++){Pcntr.Buf_Index[i] = 92;}//Stena sverhu
		for(i = 1356; i <= 1358; i++){Pcntr.Buf_Index[i] = 92;}//Stena sverhu
		Pcntr.Buf_Index[1136] = 92;
		Pcntr.Buf_Index[1143] = 92;
		Pcntr.Buf_Index[1193] = 92;
		Pcntr.Buf_Index[1194] = 92;
		Pcntr.Buf_Index[1262] = 92;
		Pcntr.Buf_Index[1263] = 92;
		Pcntr.Buf_Index[1331] = 92;
		Pcntr.Buf_Index[1332] = 92;
		Pcntr.Buf_Index[1400] = 92;
		Pcntr.Buf_Index[1401] = 92;
		for(y = 21; y<= 31; y++){for(x = 35; x<= 39; x++){i = y*delta + x;Pcntr.Buf_Index[i] = 0;}}//Terrasa
		for(y = 23; y<= 31; y++){for(x = 40; x<= 59; x++){i = y*delta + x;Pcntr.Buf_Index[i] = 0;}}//Terrasa
		Pcntr.Buf_Index[1604] = 92;
		Pcntr.Buf_Index[1605] = 92;
		Pcntr.Buf_Index[1671] = 92;
		Pcntr.Buf_Index[1672] = 92;
		Pcntr.Buf_Index[1738] = 92;
		Pcntr.Buf_Index[1739] = 92;
		Pcntr.Buf_Index[1805] = 92;
		Pcntr.Buf_Index[1806] = 92;
		// Places 92 blocks inside the areas the loops above set to 0; placed before those loops,
		// these blocks would be erased.
		for(y = 28; y <= 31; y++){for(x = 43; x<= 45; x++){i = y*delta + x;Pcntr.Buf_Index[i] = 92;}}
		for(y = 23; y <= 27; y++){for(x = 47; x<= 49; x++){i = y*delta + x;Pcntr.Buf_Index[i] = 92;}}//Stupenka
		for(y = 28; y<= 31; y++){for(x = 51 ; x <= 53; x++){i = y*delta + x;Pcntr.Buf_Index[i] = 92;}}//Vrata
		for(y = 23; y <= 27; y++){for(x = 55; x<= 59; x++){i = y*delta + x;Pcntr.Buf_Index[i] = 92;}}//Stupenka
		for(y = 32; y<= 43; y++){for(x = 52; x<= 66; x++){i = y*delta + x;Pcntr.Buf_Index[i] = 0;}}//Terrasa
		// Overlaps row 32 of the area set to 0 by the previous loop, so it must follow that loop
		// to leave columns 60 to 66 of row 32 at 92.
		for(y = 23; y<= 32; y++){for(x = 60; x<= 66; x++){i = y*delta + x;Pcntr.Buf_Index[i] = 92;}}//Glavnaja Stupenka
	
		for(i = 2500; i<= 2514; i++){Pcntr.Buf_Index[i] = 92;}//Stupenki Nagorodi
		for(i = 2772; i<= 2786; i++){Pcntr.Buf_Index[i] = 92;}//Stupenki Nagorodi
		// 2509 to 2511 are later overwritten with 69.
		Pcntr.Buf_Index[2509] = 0;//Stupenki nagorodi
		Pcntr.Buf_Index[2510] = 0;//Stupenki nagorodi
		Pcntr.Buf_Index[2511] = 0;//Stupenki nagorodi
		Pcntr.Buf_Index[2773] = 0;//Stupenki nagorodi
		Pcntr.Buf_Index[2778] = 0;//Stupenki nagorodi
		// Five diagonal strokes with step delta - 1 set a band of cells to 0; 3053 is (61, 44) and
		// 3656 is (52, 53). The last two start one and two rows lower and end sooner.
		for(i = 3053; i <= 3656; i+=delta-1){Pcntr.Buf_Index[i] = 0;}
		for(i = 3054; i <= 3657; i+=delta-1){Pcntr.Buf_Index[i] = 0;}
		for(i = 3055; i <= 3658; i+=delta-1){Pcntr.Buf_Index[i] = 0;}
		for(i = 3123; i <= 3659; i+=delta-1){Pcntr.Buf_Index[i] = 0;}
		for(i = 3191; i <= 3660; i+=delta-1){Pcntr.Buf_Index[i] = 0;}
		
		for(y = 45; y <= 53; y++){for(x = 1; x<= 51; x++){i = y*delta + x;Pcntr.Buf_Index[i] = 0;}}//Terrasa
		Pcntr.Buf_Index[3583] = 92;
		Pcntr.Buf_Index[3584] = 92;
		Pcntr.Buf_Index[3585] = 92;
		
		Pcntr.Buf_Index[3377] = 92;
		Pcntr.Buf_Index[3378] = 92;
		Pcntr.Buf_Index[3379] = 92;
		
		Pcntr.Buf_Index[3171] = 92;
		Pcntr.Buf_Index[3172] = 92;
		Pcntr.Buf_Index[3173] = 92;
		
		Pcntr.Buf_Index[3233] = 92;
		Pcntr.Buf_Index[3234] = 92;
		Pcntr.Buf_Index[3235] = 92;
		
		Pcntr.Buf_Index[3439] = 92;
		Pcntr.Buf_Index[3440] = 92;
		Pcntr.Buf_Index[3441] = 92;
	
		Pcntr.Buf_Index[3296] = 92;
		Pcntr.Buf_Index[3297] = 92;
		Pcntr.Buf_Index[3298] = 92;
		
		Pcntr.Buf_Index[3502] = 92;
		Pcntr.Buf_Index[3503] = 92;
		Pcntr.Buf_Index[3504] = 92;
		
		Pcntr.Buf_Index[3645] = 92;
		Pcntr.Buf_Index[3646] = 92;
		Pcntr.Buf_Index[3647] = 92;
		
		Pcntr.Buf_Index[3565] = 92;
		Pcntr.Buf_Index[3566] = 92;
		Pcntr.Buf_Index[3567] = 92;
		
		Pcntr.Buf_Index[3359] = 92;
		Pcntr.Buf_Index[3360] = 92;
		Pcntr.Buf_Index[3361] = 92;
		
		Pcntr.Buf_Index[3153] = 92;
		Pcntr.Buf_Index[3154] = 92;
		Pcntr.Buf_Index[3155] = 92;
		
		for(i = 3288; i <= 3560; i+=delta){Pcntr.Buf_Index[i] = 92;}
		for(i = 3147; i <= 3487; i+=delta){Pcntr.Buf_Index[i] = 92;}
		
		for(i = 3212; i <= 3552; i+=delta){Pcntr.Buf_Index[i] = 92;}
		for(i = 3343; i <= 3615; i+=delta){Pcntr.Buf_Index[i] = 92;}
		for(i = 3136; i <= 3476; i+=delta){Pcntr.Buf_Index[i] = 92;}
	
		for(i = 3130; i <= 3402; i+=delta){Pcntr.Buf_Index[i] = 92;}
		Pcntr.Buf_Index[3403] = 92;
		Pcntr.Buf_Index[3404] = 92;
		Pcntr.Buf_Index[3405] = 92;
		
		Pcntr.Buf_Index[3133] = 92;
		Pcntr.Buf_Index[3134] = 92;
		Pcntr.Buf_Index[3135] = 92;
		Pcntr.Buf_Index[3344] = 92;
		Pcntr.Buf_Index[3345] = 92;
		Pcntr.Buf_Index[3550] = 92;
		Pcntr.Buf_Index[3551] = 92;
		Pcntr.Buf_Index[3488] = 92;
		Pcntr.Buf_Index[3489] = 92;
		Pcntr.Buf_Index[3286] = 92;
		Pcntr.Buf_Index[3287] = 92;

		for(i = 2925; i <= 2928; i++){Pcntr.Buf_Index[i] = 0;}//Stupenki nagorodi
		for(i = 2993; i <= 2996; i++){Pcntr.Buf_Index[i] = 0;}//Stupenki nagorodi

		for(y = 34; y<= 42; y++){for(x = 1; x<= 28; x++){i = y*delta + x;Pcntr.Buf_Index[i] = 0;}}//Terrasa
	
		for(i = 2450; i <= 2790; i+=delta){Pcntr.Buf_Index[i] = 92;}
		for(i = 2569; i <= 2863; i+=delta){Pcntr.Buf_Index[i] = 92;}
		
		for(i = 2389; i <= 2661; i+=delta){Pcntr.Buf_Index[i] = 92;}
		
		for(i = 2325; i <= 2665; i+=delta){Pcntr.Buf_Index[i] = 92;}
		for(i = 2667; i <= 2803; i+=delta){Pcntr.Buf_Index[i] = 92;}
		
		for(i = 2398; i <= 2602; i+=delta){Pcntr.Buf_Index[i] = 92;}
		for(i = 2604; i <= 2876; i+=delta){Pcntr.Buf_Index[i] = 92;}
		for(i = 2608; i <= 2812; i+=delta){Pcntr.Buf_Index[i] = 92;}
		for(i = 2337; i <= 2609; i+=delta){Pcntr.Buf_Index[i] = 92;}
		Pcntr.Buf_Index[2451] = 92;
		Pcntr.Buf_Index[2452] = 92;
		Pcntr.Buf_Index[2453] = 92;
		Pcntr.Buf_Index[2660] = 92;
		Pcntr.Buf_Index[2666] = 92;
		Pcntr.Buf_Index[2603] = 92;
		Pcntr.Buf_Index[2340] = 92;

		// Sets short column segments to 0 after the 92 writes above; for example, 2477 is (29,
		// 36).
		for(i = 2477; i <= 2681; i+=delta){Pcntr.Buf_Index[i] = 0;}
		for(i = 2546; i <= 2682; i+=delta){Pcntr.Buf_Index[i] = 0;}
		for(i = 2550; i <= 2686; i+=delta){Pcntr.Buf_Index[i] = 0;}
		for(i = 2483; i <= 2687; i+=delta){Pcntr.Buf_Index[i] = 0;}
		for(i = 2416; i <= 2892; i+=delta){Pcntr.Buf_Index[i] = 0;}
		Pcntr.Buf_Index[2615] = 0;
		Pcntr.Buf_Index[2683] = 0;
		Pcntr.Buf_Index[2684] = 0;
		Pcntr.Buf_Index[2685] = 0;
		Pcntr.Buf_Index[2614] = 0;
		
		// Sets rows 34 to 42, columns 37 to 49 to 0. The 92 columns that follow (2489 is (41, 36))
		// must come after this loop, or it would erase them.
		for(y = 34; y<= 42; y++){for(x = 37; x<= 49; x++){i = y*delta + x;Pcntr.Buf_Index[i] = 0;}}//Terrasa
		for(i = 2489; i <= 2897; i+=delta){Pcntr.Buf_Index[i] = 92;}
		for(i = 2556; i <= 2828; i+=delta){Pcntr.Buf_Index[i] = 92;}
		for(i = 2623; i <= 2759; i+=delta){Pcntr.Buf_Index[i] = 92;}
		Pcntr.Buf_Index[2690] = 92;
	
		for(i = 2226; i <= 3042; i+=delta){Pcntr.Buf_Index[i] = 92;}
		for(i = 2227; i <= 3043; i+=delta){Pcntr.Buf_Index[i] = 92;}
		
		for(i = 2216; i <= 2225; i++){Pcntr.Buf_Index[i] = 92;}
		for(i = 2284; i <= 2293; i++){Pcntr.Buf_Index[i] = 92;}
		for(i = 2964; i <= 2973; i++){Pcntr.Buf_Index[i] = 92;}
		
		for(i = 2313; i <= 2789; i+=delta){Pcntr.Buf_Index[i] = 92;}
		for(i = 2519; i <= 2723; i+=delta){Pcntr.Buf_Index[i] = 92;}

		for(i = 2314; i <= 2317; i++){Pcntr.Buf_Index[i] = 92;}
		for(i = 2382; i <= 2385; i++){Pcntr.Buf_Index[i] = 92;}
		// Writes 69 in columns 49, 54 and 59 for rows 1 to 9, each one column right of the 92
		// columns at 48, 53 and 58 written earlier.
		for(i = 117; i <= 661; i+=delta){Pcntr.Buf_Index[i] = 69;}
		for(i = 122; i <= 666; i+=delta){Pcntr.Buf_Index[i] = 69;}
		for(i = 127; i <= 671; i+=delta){Pcntr.Buf_Index[i] = 69;}
		// These overwrite the 0s written earlier to 742, 743, 810, 811, 2509 to 2511 and 3053 to
		// 3055.
		Pcntr.Buf_Index[742] = 69;
		Pcntr.Buf_Index[743] = 69;
		Pcntr.Buf_Index[810] = 69;
		Pcntr.Buf_Index[811] = 69;
		Pcntr.Buf_Index[2509] = 69;
		Pcntr.Buf_Index[2510] = 69;
		Pcntr.Buf_Index[2511] = 69;
		Pcntr.Buf_Index[3053] = 69;
		Pcntr.Buf_Index[3054] = 69;
		Pcntr.Buf_Index[3055] = 69;
		// These cells lie on the 3055 diagonal written earlier, two rows and two columns apart:
		// 3323 = 3055 + 4*67.
		Pcntr.Buf_Index[3323] = 69;
		Pcntr.Buf_Index[3457] = 69;
		Pcntr.Buf_Index[3591] = 69;

		// Tile codes 61 and 62 replace the default 60 inside rectangles; here 61 covers rows 25 to
		// 32, columns 1 to 24.
		for(y = 25; y <=32; y++){ for(x = 1; x <= 24; x++){i = y*delta + x; Pcntr.Buf_Index_plitka[i] = 61;}}
		for(y = 12; y <=20; y++){ for(x = 47; x <= 49; x++){i = y*delta + x; Pcntr.Buf_Index_plitka[i] = 62;}}//Stupenki
		for(y = 12; y <=20; y++){ for(x = 54; x <= 56; x++){i = y*delta + x; Pcntr.Buf_Index_plitka[i] = 62;}}//Stupenki
		for(y = 23; y <=27; y++){ for(x = 42; x <= 54; x++){i = y*delta + x; Pcntr.Buf_Index_plitka[i] = 61;}}//Stupenki
		for(y = 37; y <=39; y++){ for(x = 52; x <= 66; x++){i = y*delta + x; Pcntr.Buf_Index_plitka[i] = 61;}}//Stupenki
		for(y = 45; y <=53; y++){ for(x = 25; x <= 50; x++){i = y*delta + x; Pcntr.Buf_Index_plitka[i] = 61;}}//Stupenki
		// Row 26, columns 1 to 14 lie inside the 61 rectangle above; because this loop runs after
		// it, these tiles end at 0.
		for(i = 1769; i <= 1782; i++){Pcntr.Buf_Index_plitka[i] = 0;}//Stupenki nagorodi
		// Writes Buf_Index, not the tile buffer: it sets rows 21 to 25, columns 25 to 27 to 0.
		for(y = 21; y <=25; y++){ for(x = 25; x <= 27; x++){i = y*delta + x; Pcntr.Buf_Index[i] = 0;}}//Stupenki nagorodi
	
		// Only the exact value 1 takes this branch. It runs after every other Buf_Index write, so
		// each cell it lists ends at 0 whatever was written there before.
		if(Pcntr.f_match3 == 1){
			// In this mode only 273 and 274 of the 273 to 279 run stay 92; these are the same
			// numbers later stored in index_trava_1 and index_trava_2.
			Pcntr.Buf_Index[275] = 0;Pcntr.Buf_Index[276] = 0;Pcntr.Buf_Index[277] = 0;Pcntr.Buf_Index[278] = 0;Pcntr.Buf_Index[279] = 0;
			
			Pcntr.Buf_Index[417] = 0;Pcntr.Buf_Index[484] = 0;Pcntr.Buf_Index[551] = 0;
			
			Pcntr.Buf_Index[755] = 0;Pcntr.Buf_Index[824] = 0;Pcntr.Buf_Index[893] = 0;
			
			Pcntr.Buf_Index[296] = 0;Pcntr.Buf_Index[300] = 0;Pcntr.Buf_Index[304] = 0;Pcntr.Buf_Index[308] = 0;Pcntr.Buf_Index[312] = 0;Pcntr.Buf_Index[316] = 0;
			
			Pcntr.Buf_Index[592] = 0;Pcntr.Buf_Index[597] = 0;Pcntr.Buf_Index[602] = 0;
			
			Pcntr.Buf_Index[744] = 0;Pcntr.Buf_Index[812] = 0;
			
			// 1984 and 1985 were set back to 92 earlier and are set to 0 again here.
			Pcntr.Buf_Index[1984] = 0;Pcntr.Buf_Index[1985] = 0;Pcntr.Buf_Index[1079] = 0;Pcntr.Buf_Index[1214] = 0;Pcntr.Buf_Index[1072] = 0;Pcntr.Buf_Index[1065] = 0;Pcntr.Buf_Index[1207] = 0;

			Pcntr.Buf_Index[1200] = 0;Pcntr.Buf_Index[1193] = 0;Pcntr.Buf_Index[1805] = 0;Pcntr.Buf_Index[1949] = 0;Pcntr.Buf_Index[1883] = 0;
			Pcntr.Buf_Index[1955] = 0;Pcntr.Buf_Index[2023] = 0;Pcntr.Buf_Index[1957] = 0;Pcntr.Buf_Index[1891] = 0;

			Pcntr.Buf_Index[2779] = 0;Pcntr.Buf_Index[2780] = 0;

			Pcntr.Buf_Index[3520] = 0;Pcntr.Buf_Index[3588] = 0;Pcntr.Buf_Index[3153] = 0;Pcntr.Buf_Index[3154] = 0;Pcntr.Buf_Index[3489] = 0;
			Pcntr.Buf_Index[3550] = 0;Pcntr.Buf_Index[3345] = 0;Pcntr.Buf_Index[3405] = 0;Pcntr.Buf_Index[3133] = 0;

			Pcntr.Buf_Index[2452] = 0;Pcntr.Buf_Index[2453] = 0;Pcntr.Buf_Index[2389] = 0;Pcntr.Buf_Index[2803] = 0;Pcntr.Buf_Index[2398] = 0;
			Pcntr.Buf_Index[2812] = 0;Pcntr.Buf_Index[2478] = 0;Pcntr.Buf_Index[2482] = 0;Pcntr.Buf_Index[2547] = 0;Pcntr.Buf_Index[2549] = 0;
			Pcntr.Buf_Index[2616] = 0;Pcntr.Buf_Index[1246] = 0;Pcntr.Buf_Index[2457] = 0;Pcntr.Buf_Index[2665] = 0;Pcntr.Buf_Index[2466] = 0;
			Pcntr.Buf_Index[2602] = 0;Pcntr.Buf_Index[2604] = 0;Pcntr.Buf_Index[2608] = 0;Pcntr.Buf_Index[2744] = 0;Pcntr.Buf_Index[2614] = 0;
			Pcntr.Buf_Index[2479] = 0;Pcntr.Buf_Index[2481] = 0;

			Pcntr.Buf_Index[3452] = 0;Pcntr.Buf_Index[3521] = 0;

			Pcntr.Buf_Index[1518] = 0;Pcntr.Buf_Index[702] = 0;Pcntr.Buf_Index[974] = 0;Pcntr.Buf_Index[430] = 0;Pcntr.Buf_Index[158] = 0;
		}

		// Runs after the branch and writes only the tile buffer, so f_match3 has no effect on it.
		for(y = 34; y <=42; y++){ for(x = 42; x <= 49; x++){i = y*delta + x; Pcntr.Buf_Index_plitka[i] = 0;}}//Stupenki

		// Places five mas_atribut entries at fixed world positions, all at z = 182. Indices 22,
		// 60, 72, 76 and 85 must already hold objects, since each entry's transform is
		// dereferenced.
		Pcntr.mas_atribut[76].transform.position = new Vector3(3.33f, -2.14f, 182);
		Pcntr.mas_atribut[72].transform.position = new Vector3(-0.8f, -15.18f, 182);
		Pcntr.mas_atribut[22].transform.position = new Vector3(20.24f, -2.39f, 182);
		Pcntr.mas_atribut[85].transform.position = new Vector3(28.1f, -25.5f, 182);
		Pcntr.mas_atribut[60].transform.position = new Vector3(13.86f, -22.29f, 182);
		// The twelve ranges cover sub-levels 1 to 270 with no gap or overlap, giving each one a
		// value from 1 to 4; index 0 is not written.
		for(i = 1; i <= 23; i++){camera_direction[i] = 3;}
		for(i = 24; i <= 40; i++){camera_direction[i] = 2;}
		for(i = 41; i <= 62; i++){camera_direction[i] = 1;}
		for(i = 63; i <= 96; i++){camera_direction[i] = 2;}
		for(i = 97; i <= 107; i++){camera_direction[i] = 3;}
		for(i = 108; i <= 124; i++){camera_direction[i] = 4;}
		for(i = 125; i <= 135; i++){camera_direction[i] = 3;}
		for(i = 136; i <= 152; i++){camera_direction[i] = 2;}
		for(i = 153; i <= 174; i++){camera_direction[i] = 3;}
		for(i = 175; i <= 225; i++){camera_direction[i] = 4;}
		for(i = 226; i <= 236; i++){camera_direction[i] = 1;}
		for(i = 237; i <= 270; i++){camera_direction[i] = 2;}
		// Equals the last camera_direction index filled above.
		Pcntr.max_sub_level = 270;
		Pcntr.sunduk.transform.position = new Vector3(30.46f, -28.49f, 170.0f);
		Pcntr.index_trava_1 = 273;
		Pcntr.index_trava_2 = 274;
		// The highest cell index, the same bound used by the default fill.
		Pcntr.max_index = 3739;
	}
}
