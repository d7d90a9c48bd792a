/*
 * Builds the cell grid for level 27 by writing values into Pcntr's shared buffers, then places
 * scene objects and fills a per-step camera_direction table. The grid is 68 cells wide, set by
 * delta, and cell (x, y) sits at index y * delta + x. The method first fills every cell with 92,
 * then overlays rectangles, runs, vertical lines (step delta), diagonals (step delta ± 1) and
 * single cells of 0, 92 or 69. Later writes overwrite earlier ones, so the order of the steps
 * shapes the final layout. The loop variables i, x, y and the stride delta are class-level fields,
 * so this method overwrites whatever values they held before.
 */
using UnityEngine;

public partial class sc01_init_class : MonoBehaviour {

    /// <summary>
    /// Has no parameters and no return value, and works only through side effects on Pcntr,
    /// camera_direction and the class fields i, x, y and delta; all values written are hard-coded
    /// constants for this one level.
    /// </summary>
    public void sc01_init_level_27()
    {
                // Sets the screen layout to 4 by 5 screens and the random-colour count to 7 before
                // any cell is written.
                Pcntr.num_screens_x = 4;
                Pcntr.num_screens_y = 5;
								Pcntr.num_random_colors = 7;
									
		

		      // The two start cells are row 1, columns 1 and 2, since 69 = 1 * 68 + 1 and 70 = 1 *
		      // 68 + 2.
		      Pcntr.start_1 = 69;  Pcntr.start_2 = 70; Pcntr.nachalo_direction = 2;

			    // Row stride for the whole method: every index below decodes as row = i / 68 and
			    // column = i % 68, so the fill up to 3739 covers 55 rows.
			    delta = 68;



			     // Resets all 3740 cells of both buffers, so any layout left from an earlier level
			     // is wiped; both arrays must hold at least 3740 entries. Everything after this
			     // overlays the 92 / 60 base.
			     for (i = 0; i <= 3739; i++) {Pcntr.Buf_Index[i] = 92; Pcntr.Buf_Index_plitka[i] = 60;}


		       // Clears the second buffer only at the two start cells set above.
		       for(i = 69; i <= 70; i++){ Pcntr.Buf_Index_plitka[i] = 0; }

		       // These runs all begin at column 1 and shrink or grow by row, e.g. 613 = 9 * 68 + 1
		       // gives row 9 columns 1 to 3 and 341 = 5 * 68 + 1 gives row 5 columns 1 to 13.
		       for(i = 613; i <= 615; i++){ Pcntr.Buf_Index[i] = 0; }
		
		      for(i = 545; i <= 549; i++){ Pcntr.Buf_Index[i] = 0; }

		      for(i = 477; i <= 483; i++){ Pcntr.Buf_Index[i] = 0; }

		     for(i = 409; i <= 417; i++){ Pcntr.Buf_Index[i] = 0; }

		     for(i = 341; i <= 353; i++){ Pcntr.Buf_Index[i] = 0; }

		     for(i = 273; i <= 281; i++){ Pcntr.Buf_Index[i] = 0; }

		     for(i = 205; i <= 211; i++){ Pcntr.Buf_Index[i] = 0; }

		     for(i = 137; i <= 141; i++){ Pcntr.Buf_Index[i] = 0; }

		     for(i = 69; i <= 71; i++){ Pcntr.Buf_Index[i] = 0; }

				// These cells are set to 0 here but rewritten as 69 further down, so their final
				// value comes from the later block.
				Pcntr.Buf_Index[150] = 0;
				Pcntr.Buf_Index[562] = 0;
				Pcntr.Buf_Index[630] = 0;

				Pcntr.Buf_Index[82] = 0;


						// Rectangle fill: rows 1 to 4 and columns 11 to 13; for y = 1, x = 11 the
						// index is 1 * 68 + 11 = 79.
						for (y = 1; y <= 4; y++) {
						for (x = 11; x <= 13; x++) {

		    			i = (y) * delta + x;

		 			    Pcntr.Buf_Index[i] = 0;}
						}

					    for (y = 1; y <= 9; y++) {
						for (x = 15; x <= 17; x++) {

		    			i = (y) * delta + x;

		 			    Pcntr.Buf_Index[i] = 0;}
						}

						for (y = 5; y <= 9; y++) {
						for (x = 19; x <= 21; x++) {
		    			i = (y) * delta + x;

		 			    Pcntr.Buf_Index[i] = 0;}
						}



		       for(i = 229; i <= 232; i++){ Pcntr.Buf_Index[i] = 0; }

		       for(i = 295; i <= 300; i++){ Pcntr.Buf_Index[i] = 0; }

		       for(i = 359; i <= 367; i++){ Pcntr.Buf_Index[i] = 0; }

		       for(i = 431; i <= 436; i++){ Pcntr.Buf_Index[i] = 0; }

		       for(i = 501; i <= 504; i++){ Pcntr.Buf_Index[i] = 0; }
					 Pcntr.Buf_Index[571] = 0;
					 Pcntr.Buf_Index[572] = 0;
					 Pcntr.Buf_Index[163] = 0;
					 Pcntr.Buf_Index[164] = 0;

					     for (y = 1; y <= 9; y++) {
						for (x = 29; x <= 51; x++) {
		    			i = (y) * delta + x;

		 			    Pcntr.Buf_Index[i] = 0;}
						}


		     // Stepping by delta draws a vertical line: 236 = 3 * 68 + 32 to 508 = 7 * 68 + 32 is
		     // column 32, rows 3 to 7.
		     for(i = 236; i <= 508; i=i+delta){ Pcntr.Buf_Index[i] = 92; }

		   for(i = 104; i <= 648; i=i+delta){ Pcntr.Buf_Index[i] = 92; }

		   for(i = 110; i <= 586; i=i+delta){ Pcntr.Buf_Index[i] = 92; }

		     for(i = 182; i <= 658; i=i+delta){ Pcntr.Buf_Index[i] = 92; }

				Pcntr.Buf_Index[368] = 92;
				Pcntr.Buf_Index[369] = 92;
					Pcntr.Buf_Index[370] = 92;
					Pcntr.Buf_Index[371] = 92;

				Pcntr.Buf_Index[379] = 92;
				Pcntr.Buf_Index[380] = 92;
				Pcntr.Buf_Index[381] = 92;

			Pcntr.Buf_Index[251] = 92;
			Pcntr.Buf_Index[252] = 92;
			Pcntr.Buf_Index[455] = 92;
			Pcntr.Buf_Index[456] = 92;
		  Pcntr.Buf_Index[659] = 92;
			Pcntr.Buf_Index[660] = 92;

		  Pcntr.Buf_Index[240] = 0;
			Pcntr.Buf_Index[376] = 0;
			Pcntr.Buf_Index[512] = 0;
			Pcntr.Buf_Index[178] = 0;
			Pcntr.Buf_Index[450] = 0;
			Pcntr.Buf_Index[318] = 0;
			Pcntr.Buf_Index[590] = 0;


							// This clears rows 1 to 17 of columns 52 to 66; the next loop then
							// puts 92 back over rows 1 to 4 of columns 60 to 66, so swapping the
							// two loops would lose that block.
							for (y = 1; y <= 17; y++) {
						for (x = 52; x <= 66; x++) {
		    			i = (y) * delta + x;

		 			    Pcntr.Buf_Index[i] = 0;}
						}


							for (y = 1; y <= 4; y++) {
						for (x = 60; x <= 66; x++) {
		    			i = (y) * delta + x;

		 			    Pcntr.Buf_Index[i] = 92;}
						}



 // Vertical line in column 52 from row 6 to row 13 (460 = 6 * 68 + 52).
 for(i = 460; i <= 939; i=i+delta){ Pcntr.Buf_Index[i] = 92; }

 for(i = 400; i <= 740; i=i+delta){ Pcntr.Buf_Index[i] = 92; }

 for(i = 607; i <= 947; i=i+delta){ Pcntr.Buf_Index[i] = 92; }

 for(i = 1009; i <= 1015; i++){ Pcntr.Buf_Index[i] = 92; }
 for(i = 936; i <= 941; i++){ Pcntr.Buf_Index[i] = 92; }
 for(i = 667; i <= 671; i++){ Pcntr.Buf_Index[i] = 92; }

 for(i = 326; i <= 328; i++){ Pcntr.Buf_Index[i] = 92; }
 for(i = 394; i <= 396; i++){ Pcntr.Buf_Index[i] = 92; }


	// Every nested rectangle loop in this method stays inside columns 1 to 66 and rows 1 to 53.
	for (y = 18; y <= 21; y++) {
						for (x = 52; x <= 62; x++) {
		    			i = (y) * delta + x;

		 			    Pcntr.Buf_Index[i] = 0;}
						}

		Pcntr.Buf_Index[1282] = 92;
		Pcntr.Buf_Index[1283] = 92;
		Pcntr.Buf_Index[1284] = 92;
		Pcntr.Buf_Index[1279] = 92;

		Pcntr.Buf_Index[1347] = 92;
		Pcntr.Buf_Index[1415] = 92;
		Pcntr.Buf_Index[1483] = 92;
		 for(i = 1548; i <= 1550; i++){ Pcntr.Buf_Index[i] = 0; }

		   for(i = 1616; i <= 1619; i++){ Pcntr.Buf_Index[i] = 0; }

		   for(i = 1684; i <= 1688; i++){ Pcntr.Buf_Index[i] = 0; }

		   for(i = 1752; i <= 1757; i++){ Pcntr.Buf_Index[i] = 0; }

		   for(i = 1818; i <= 1826; i++){ Pcntr.Buf_Index[i] = 0; }

		   for(i = 1886; i <= 1895; i++){ Pcntr.Buf_Index[i] = 0; }

		   for(i = 1954; i <= 1964; i++){ Pcntr.Buf_Index[i] = 0; }

		   for (y = 29; y <= 31; y++) {
						for (x = 52; x <= 60; x++) {
		    			i = (y) * delta + x;

		 			    Pcntr.Buf_Index[i] = 0;}
						}

		   for (y = 26; y <= 30; y++) {
						for (x = 39; x <= 49; x++) {
		    			i = (y) * delta + x;

		 			    Pcntr.Buf_Index[i] = 0;}
						}

           Pcntr.Buf_Index[1809] = 92;
           Pcntr.Buf_Index[1813] = 92;
           Pcntr.Buf_Index[1877] = 92;
           Pcntr.Buf_Index[1881] = 92;
           Pcntr.Buf_Index[1945] = 92;
           Pcntr.Buf_Index[1949] = 92;

           Pcntr.Buf_Index[1742] = 0;
					 Pcntr.Buf_Index[1743] = 0;
					 Pcntr.Buf_Index[1744] = 0;





    for (y = 12; y <= 24; y++) {
						for (x = 35; x <= 49; x++) {
		    			i = (y) * delta + x;

		 			    Pcntr.Buf_Index[i] = 0;}
						}


    for (y = 12; y <= 20; y++) {
						for (x = 6; x <= 34; x++) {
		    			i = (y) * delta + x;

		 			    Pcntr.Buf_Index[i] = 0;}
						}



		 for(i = 1532; i <= 1545; i++){ Pcntr.Buf_Index[i] = 92; }

		 for(i = 1326; i <= 1341; i++){ Pcntr.Buf_Index[i] = 92; }

		 for(i = 1122; i <= 1137; i++){ Pcntr.Buf_Index[i] = 92; }

		 for(i = 918; i <= 933; i++){ Pcntr.Buf_Index[i] = 92; }

		 for(i = 847; i <= 1391; i=i+delta){ Pcntr.Buf_Index[i] = 92; }



Pcntr.Buf_Index[1534] = 0;
Pcntr.Buf_Index[1537] = 0;
Pcntr.Buf_Index[1540] = 0;
Pcntr.Buf_Index[1543] = 0;

Pcntr.Buf_Index[1328] = 0;
Pcntr.Buf_Index[1331] = 0;
Pcntr.Buf_Index[1334] = 0;
Pcntr.Buf_Index[1337] = 0;
Pcntr.Buf_Index[1340] = 0;

Pcntr.Buf_Index[1123] = 0;
Pcntr.Buf_Index[1126] = 0;
Pcntr.Buf_Index[1129] = 0;
Pcntr.Buf_Index[1132] = 0;
Pcntr.Buf_Index[1135] = 0;
Pcntr.Buf_Index[1255] = 0;

Pcntr.Buf_Index[932] = 0;
Pcntr.Buf_Index[929] = 0;
Pcntr.Buf_Index[926] = 0;
Pcntr.Buf_Index[923] = 0;
Pcntr.Buf_Index[920] = 0;
Pcntr.Buf_Index[983] = 0;

 for(i = 843; i <= 1319; i=i+delta){ Pcntr.Buf_Index[i] = 92; }

 for(i = 910; i <= 1250; i=i+delta){ Pcntr.Buf_Index[i] = 92; }

 for(i = 977; i <= 1181; i=i+delta){ Pcntr.Buf_Index[i] = 92; }

 for(i = 1039; i <= 1243; i=i+delta){ Pcntr.Buf_Index[i] = 92; }

 for(i = 970; i <= 1310; i=i+delta){ Pcntr.Buf_Index[i] = 92; }

 for(i = 901; i <= 1377; i=i+delta){ Pcntr.Buf_Index[i] = 92; }

Pcntr.Buf_Index[1108] = 92;
Pcntr.Buf_Index[1176] = 92;
Pcntr.Buf_Index[1044] = 92;
Pcntr.Buf_Index[1112] = 92;


 for(i = 825; i <= 1029; i=i+delta){ Pcntr.Buf_Index[i] = 92; }

 for(i = 829; i <= 1033; i=i+delta){ Pcntr.Buf_Index[i] = 92; }

 for(i = 1298; i <= 1308; i++){ Pcntr.Buf_Index[i] = 92; }

 for(i = 1366; i <= 1376; i++){ Pcntr.Buf_Index[i] = 92; }



 for (y = 17; y <= 20; y++) {
						for (x = 1; x <= 5; x++) {
		    			i = (y) * delta + x;

		 			    Pcntr.Buf_Index[i] = 0;}
						}

 for (y = 21; y <= 45; y++) {
						for (x = 1; x <= 15; x++) {
		    			i = (y) * delta + x;

		 			    Pcntr.Buf_Index[i] = 0;}
						}

 for(i = 1633; i <= 1644; i++){ Pcntr.Buf_Index[i] = 92; }

 for(i = 2662; i <= 2667; i++){ Pcntr.Buf_Index[i] = 92; }

 for (y = 45; y <= 53; y++) {
						for (x = 4; x <= 51; x++) {
		    			i = (y) * delta + x;

		 			    Pcntr.Buf_Index[i] = 0;}
						}

 // A step of delta + 1 moves one row down and one column right: 1769 (row 26, column 1) to 2390
 // (row 35, column 10). Running the same diagonal again from 1770 makes it two cells wide.
 for(i = 1769; i <= 2390; i=i+delta+1){ Pcntr.Buf_Index[i] = 92; }

  for(i = 1770; i <= 2391; i=i+delta+1){ Pcntr.Buf_Index[i] = 92; }

   for(i = 2453; i <= 2660; i=i+delta+1){ Pcntr.Buf_Index[i] = 92; }

    for(i = 2454; i <= 2661; i=i+delta+1){ Pcntr.Buf_Index[i] = 92; }

 for(i = 2585; i <= 2930; i=i+delta+1){ Pcntr.Buf_Index[i] = 92; }
  for(i = 2586; i <= 2931; i=i+delta+1){ Pcntr.Buf_Index[i] = 92; }
   Pcntr.Buf_Index[2932] = 92;


         // A step of delta - 1 moves down and to the left: 1918 (row 28, column 14) to 2119 (row
         // 31, column 11), four cells.
         for(i = 1918; i <= 2119; i=i+delta-1){ Pcntr.Buf_Index[i] = 92; }
						for(i = 1919; i <= 2120; i=i+delta-1){ Pcntr.Buf_Index[i] = 92; }


		 for(i = 2735; i <= 3271; i=i+delta-1){ Pcntr.Buf_Index[i] = 92; }
		 for(i = 2803; i <= 3272; i=i+delta-1){ Pcntr.Buf_Index[i] = 92; }

		 for(i = 3213; i <= 3548; i=i+delta-1){ Pcntr.Buf_Index[i] = 92; }
		 for(i = 3214; i <= 3549; i=i+delta-1){ Pcntr.Buf_Index[i] = 92; }




														for(i = 3081; i <= 3489; i=i+delta){ Pcntr.Buf_Index[i] = 92; }
														for(i = 3082; i <= 3490; i=i+delta){ Pcntr.Buf_Index[i] = 92; }



		 for(i = 3221; i <= 3497; i=i+delta+1){ Pcntr.Buf_Index[i] = 92; }

		 for(i = 3222; i <= 3498; i=i+delta+1){ Pcntr.Buf_Index[i] = 92; }



		 for(i = 3161; i <= 3637; i=i+delta){ Pcntr.Buf_Index[i] = 92; }



		    for (y = 36; y <= 53; y++) {
						for (x = 51; x <= 66; x++) {
		    			i = (y) * delta + x;

		 			    Pcntr.Buf_Index[i] = 0;}
						}



		      // Step 3 marks every third cell of a row: from 3096 (row 45, column 36) the loop
		      // writes 3096, 3099 up to 3114, because 3117 would pass the bound of 3115.
		      for(i = 3096; i <= 3115; i=i+3){ Pcntr.Buf_Index[i] = 92; }
		      for(i = 3232; i <= 3254; i=i+3){ Pcntr.Buf_Index[i] = 92; }
		      for(i = 3369; i <= 3387; i=i+3){ Pcntr.Buf_Index[i] = 92; }
		      for(i = 3504; i <= 3526; i=i+3){ Pcntr.Buf_Index[i] = 92; }
		      for(i = 3641; i <= 3659; i=i+3){ Pcntr.Buf_Index[i] = 92; }

		      for(i = 3529; i <= 3534; i++){ Pcntr.Buf_Index[i] = 92; }
		      for(i = 3461; i <= 3466; i++){ Pcntr.Buf_Index[i] = 92; }
		      for(i = 3189; i <= 3194; i++){ Pcntr.Buf_Index[i] = 92; }
		      for(i = 3257; i <= 3262; i++){ Pcntr.Buf_Index[i] = 92; }

		      for(i = 2917; i <= 2922; i++){ Pcntr.Buf_Index[i] = 92; }
		      for(i = 2985; i <= 2990; i++){ Pcntr.Buf_Index[i] = 92; }


		      for(i = 2645; i <= 2650; i++){ Pcntr.Buf_Index[i] = 92; }
		      for(i = 2713; i <= 2718; i++){ Pcntr.Buf_Index[i] = 92; }

		      for(i = 2975; i <= 2979; i++){ Pcntr.Buf_Index[i] = 92; }

		      for(i = 2499; i <= 2504; i++){ Pcntr.Buf_Index[i] = 92; }


		      for(i = 2369; i <= 2372; i++){ Pcntr.Buf_Index[i] = 0; }
		      for(i = 2437; i <= 2440; i++){ Pcntr.Buf_Index[i] = 0; }
		      // The loop above just cleared 2437 to 2440, and this puts 92 back on one cell inside
		      // that run.
		      Pcntr.Buf_Index[2438] = 92;

		      Pcntr.Buf_Index[2838] = 0;
		      Pcntr.Buf_Index[2906] = 0;



 for (y = 34; y <= 42; y++) {
		 for (x = 33; x <= 49; x++) {	i = (y) * delta + x;	     Pcntr.Buf_Index[i] = 0;}}


 for (y = 23; y <= 42; y++) {
		 for (x = 18; x <= 32; x++) {	i = (y) * delta + x;	     Pcntr.Buf_Index[i] = 0;}}

 for (y = 31; y <= 42; y++) {
		 for (x = 18; x <= 22; x++) {	i = (y) * delta + x;	     Pcntr.Buf_Index[i] = 92;}}


		     for (y = 31; y <= 37; y++) {
						for (x = 28; x <= 32; x++) {
		    			i = (y) * delta + x;

		 			    Pcntr.Buf_Index[i] = 92;}
						}


		 for(i = 2356; i <= 2764; i=i+delta){ Pcntr.Buf_Index[i] = 92; }
		 for(i = 2351; i <= 2759; i=i+delta){ Pcntr.Buf_Index[i] = 92; }
		 for(i = 2346; i <= 2754; i=i+delta){ Pcntr.Buf_Index[i] = 92; }

		 Pcntr.Buf_Index[2816] = 92;
     Pcntr.Buf_Index[2812] = 92;
	   Pcntr.Buf_Index[2678] = 92;
     Pcntr.Buf_Index[2682] = 92;

     Pcntr.Buf_Index[2472] = 92;
     Pcntr.Buf_Index[2338] = 92;
     Pcntr.Buf_Index[2132] = 92;



// The value 69 is written after all the 0 and 92 passes, so these cells end as 69 whatever was
// written there earlier.
Pcntr.Buf_Index[82] = 69;
Pcntr.Buf_Index[150] = 69;
Pcntr.Buf_Index[562] = 69;
Pcntr.Buf_Index[630] = 69;


Pcntr.Buf_Index[880] = 69;
Pcntr.Buf_Index[881] = 69;
Pcntr.Buf_Index[882] = 69;

Pcntr.Buf_Index[948] = 69;
Pcntr.Buf_Index[949] = 69;
Pcntr.Buf_Index[950] = 69;

Pcntr.Buf_Index[1016] = 69;
Pcntr.Buf_Index[1017] = 69;
Pcntr.Buf_Index[1018] = 69;

Pcntr.Buf_Index[1819] = 69;
Pcntr.Buf_Index[1887] = 69;
Pcntr.Buf_Index[1955] = 69;

Pcntr.Buf_Index[1742] = 69;
Pcntr.Buf_Index[1743] = 69;
Pcntr.Buf_Index[1744] = 69;

Pcntr.Buf_Index[1645] = 69;
Pcntr.Buf_Index[1646] = 69;
Pcntr.Buf_Index[1647] = 69;

		 // Vertical run of 69 in column 23, rows 45 to 53 (3083 = 45 * 68 + 23 to 3627 = 53 * 68 +
		 // 23).
		 for(i = 3083; i <= 3627; i=i+delta){ Pcntr.Buf_Index[i]  = 69; }

		 for(i = 2345; i <= 2889; i=i+delta){ Pcntr.Buf_Index[i]  = 69; }

		 for(i = 2350; i <= 2894; i=i+delta){ Pcntr.Buf_Index[i]  = 69; }

		 for(i = 2355; i <= 2899; i=i+delta){ Pcntr.Buf_Index[i]  = 69; }

		 for(i = 2361; i <= 2905; i=i+delta){ Pcntr.Buf_Index[i]  = 69; }
		 
		 

  // From here the second buffer is marked with 61 or 62 over rectangles; these loops do not touch
  // Buf_Index.
  for (y = 1; y <= 9; y++) {
						for (x = 15; x <= 17; x++) {
		    			i = (y) * delta + x;

		 			    Pcntr.Buf_Index_plitka[i] = 61;}
						}

		   for (y = 1; y <= 9; y++) {
						for (x = 29; x <= 35; x++) {
		    			i = (y) * delta + x;

		 			    Pcntr.Buf_Index_plitka[i] = 61;}
						}


		     for (y = 15; y <= 31; y++) {
						for (x = 52; x <= 66; x++) {
		    			i = (y) * delta + x;

		 			    Pcntr.Buf_Index_plitka[i] = 62;}
						}


		    for (y = 37; y <= 53; y++) {
						for (x = 51; x <= 60; x++) {
		    			i = (y) * delta + x;

		 			    Pcntr.Buf_Index_plitka[i] = 61;}
						}


// Runs whether or not f_match3 is set; the two loops clear rows 39 and 40 at columns 18 to 22.
Pcntr.Buf_Index[607] = 0;
		   for(i = 2670; i <= 2674; i++){ Pcntr.Buf_Index[i] = 0; }
		   for(i = 2738; i <= 2742; i++){ Pcntr.Buf_Index[i] = 0; }




// Only when f_match3 is 1, more single cells and two short runs are cleared to 0, on top of the
// finished layout. Because this comes after the 69 and 92 passes, it overrides them for these
// cells.
if (Pcntr.f_match3 == 1) {

Pcntr.Buf_Index[282] = 0;
Pcntr.Buf_Index[218] = 0;
Pcntr.Buf_Index[286] = 0;

Pcntr.Buf_Index[494] = 0;
Pcntr.Buf_Index[430] = 0;
Pcntr.Buf_Index[498] = 0;
Pcntr.Buf_Index[500] = 0;

Pcntr.Buf_Index[236] = 0;
Pcntr.Buf_Index[508] = 0;

Pcntr.Buf_Index[308] = 0;
Pcntr.Buf_Index[182] = 0;
Pcntr.Buf_Index[522] = 0;

Pcntr.Buf_Index[326] = 0;
Pcntr.Buf_Index[327] = 0;
Pcntr.Buf_Index[328] = 0;

Pcntr.Buf_Index[667] = 0;
Pcntr.Buf_Index[668] = 0;
Pcntr.Buf_Index[740] = 0;

Pcntr.Buf_Index[607] = 0;
Pcntr.Buf_Index[675] = 0;

Pcntr.Buf_Index[1051] = 0;
Pcntr.Buf_Index[1187] = 0;
Pcntr.Buf_Index[1319] = 0;

Pcntr.Buf_Index[1037] = 0;
Pcntr.Buf_Index[1033] = 0;
Pcntr.Buf_Index[965] = 0;

Pcntr.Buf_Index[901] = 0;
Pcntr.Buf_Index[969] = 0;

for(i = 1366; i <= 1370; i++){ Pcntr.Buf_Index[i] = 0; }

Pcntr.Buf_Index[2453] = 0;
Pcntr.Buf_Index[2932] = 0;
Pcntr.Buf_Index[3271] = 0;
Pcntr.Buf_Index[3214] = 0;
Pcntr.Buf_Index[3161] = 0;
Pcntr.Buf_Index[3229] = 0;

Pcntr.Buf_Index[1250] = 0;
Pcntr.Buf_Index[1181] = 0;

Pcntr.Buf_Index[3369] = 0;
Pcntr.Buf_Index[3641] = 0;

Pcntr.Buf_Index[3644] = 0;
Pcntr.Buf_Index[3375] = 0;
Pcntr.Buf_Index[3650] = 0;

Pcntr.Buf_Index[3244] = 0;
Pcntr.Buf_Index[3519] = 0;
Pcntr.Buf_Index[3112] = 0;

Pcntr.Buf_Index[246] = 0;
Pcntr.Buf_Index[518] = 0;

for(i = 2534; i <= 2538; i++){ Pcntr.Buf_Index[i] = 0; }
for(i = 2602; i <= 2606; i++){ Pcntr.Buf_Index[i] = 0; }

}


		 

   // Clears the second buffer over rows 23 to 26 and columns 18 to 32; it runs last among the
   // buffer writes, so it wins over any earlier value there.
   for (y = 23; y <= 26; y++) {
     for (x = 18; x <= 32; x++) {   i = (y) * delta + x;

		 Pcntr.Buf_Index_plitka[i] = 0;}}



		// Moves five existing objects from mas_atribut to fixed world positions, all at z = 182;
		// the array must already hold objects at indices 15, 20, 50, 56 and 59.
		Pcntr.mas_atribut [59].transform.position = new Vector3 (1.72f , -2.43f  , 182f);
	  Pcntr.mas_atribut [56].transform.position = new Vector3 (8.61f , 1.66f  , 182f);
		Pcntr.mas_atribut [20].transform.position = new Vector3 (32.84f  , -12.42f , 182f);
		Pcntr.mas_atribut [15].transform.position = new Vector3 (7.25f  , -18.46f  , 182f );
		Pcntr.mas_atribut [50].transform.position = new Vector3 (-3.84f , -27.76f , 182f);



		    // Fills camera_direction[1..276] with values 1 to 4 in back-to-back ranges with no
		    // gaps; index 0 is not written here.
		    for(i = 1; i <= 52; i++){ camera_direction[i] = 2; }
			for(i = 53; i <= 74; i++){ camera_direction[i] = 3; }
			for(i = 75; i <= 91; i++){ camera_direction[i] = 4; }
			for(i = 92; i <= 102; i++){ camera_direction[i] = 1; }

			for(i = 103; i <= 136; i++){ camera_direction[i] = 4; }
			for(i = 137; i <= 169; i++){ camera_direction[i] = 3; }
			for(i = 170; i <= 220; i++){ camera_direction[i] = 2; }
			for(i = 221; i <= 231; i++){ camera_direction[i] = 1; }

			for(i = 232; i <= 265; i++){ camera_direction[i] = 4; }
			for(i = 266; i <= 276; i++){ camera_direction[i] = 1; }


	    // Equals the last index written into camera_direction above, so the two must change
	    // together.
	    Pcntr.max_sub_level = 276;


		      // Places the sunduk object at a fixed world point with z = 170.
		      Pcntr.sunduk.transform.position= new Vector3(30.46f, -28.49f , 0  + 170f);

		      // 137 and 138 are row 2, columns 1 and 2 under the same y * 68 + x scheme.
		      Pcntr.index_trava_1 = 137;  Pcntr.index_trava_2 = 138;



			// Matches the top bound of the initial fill loop, the last cell index of the 68-by-55
			// grid.
			Pcntr.max_index = 3739;

	}

}
