/*
 * Builds the level 12 map. sc01_init_level_12 fills two flat grids that are 51 cells wide,
 * Pcntr.Buf_Index and Pcntr.Buf_Index_plitka, where cell (x, y) is at index y*delta + x. It also
 * sets screen counts, start cells, object positions and a camera_direction entry for each
 * sub-level. sc01_init_cvetok_12 then stamps ten 2x2 blocks and one 4x3 block with 93 into the
 * same grid and stores each block's neighbours and time. Every write replaces what earlier steps
 * put in that cell, so the order of the fills decides the final map. Both methods share the class
 * fields delta, i, x, y and pos, and both move Pcntr.sunduk, so whichever runs last decides its
 * position.
 */
using UnityEngine;

public partial class sc01_init_class : MonoBehaviour
{
	//-------------------------------------------------------------
	public void sc01_init_level_12()
	{
		Pcntr.num_screens_x = 3;
		Pcntr.num_screens_y = 6;
		Pcntr.num_random_colors = 7;
		
		// Both start cells lie in row 1 (58 = 1*51 + 7, 59 = 1*51 + 8), inside the cells cleared
		// to 0 just below.
		Pcntr.start_1 = 58;
		Pcntr.start_2 = 59;
		Pcntr.nachalo_direction = 3;
		
		// Row stride of both grids: 1642, for example, is 32*51 + 10, so row 32, column 10.
		delta = 51;
		
		// Covers indices 0 to 3365, which is 66 rows of 51 (66*51 = 3366), giving Buf_Index a base
		// of 92 and Buf_Index_plitka a base of 60; max_index below is set to the same last index.
		for (i=0; i<=3365; i++) 
		{
			Pcntr.Buf_Index[i] = 92;
			Pcntr.Buf_Index_plitka[i] = 60;
		}
		
		
		for (i=58; i<=60;i++) {Pcntr.Buf_Index_plitka[i] = 0;}
		
		for (i=58; i<=60;i++) {Pcntr.Buf_Index[i] = 0;}	
		
		// Together with the lines around it, rows 2 to 8 open a band centred on column 8 that
		// widens each row: row 2 spans columns 6-10 (108 = 2*51 + 6), row 3 spans 5-11, out to
		// columns 1-15 in rows 7 and 8.
		for (i=108; i<=112;i++) {Pcntr.Buf_Index[i] = 0;}
		for (i=158; i<=164;i++) {Pcntr.Buf_Index[i] = 0;}	
		for (i=208; i<=216;i++) {Pcntr.Buf_Index[i] = 0;}
		
		for (i=258; i<=268;i++) {Pcntr.Buf_Index[i] = 0;}
		

		for (i=308; i<=320;i++) {Pcntr.Buf_Index[i] = 0;}
		
		
		for (i=358; i<=372;i++) {Pcntr.Buf_Index[i] = 0;}
		
		
		for (i=409; i<=423;i++) {Pcntr.Buf_Index[i] = 0;}
		
		// Clears columns 5-11 in every row from 9 to 35.
		for (y=9; y<=35;y++) 
			for (x=5; x<=11;x++) 
		{
			i = y*delta + x;
			Pcntr.Buf_Index[i] = 0;
		}

		// With a step of 2*delta = 102, only i = 409 (row 8, column 1) is within the bound, so
		// this puts back that one cell to 92.
		for (i=409; i<=423;i=i+2*delta) {Pcntr.Buf_Index[i] = 92;}

		// Single cells set back to 92 after the clearing above; 1642 and 1643 are row 32, columns
		// 10 and 11.
		Pcntr.Buf_Index[1642] = 92; Pcntr.Buf_Index[1643] = 92;
		Pcntr.Buf_Index[1433] = 92;
		Pcntr.Buf_Index[1331] = 92;
		Pcntr.Buf_Index[1387] = 92;Pcntr.Buf_Index[1388] = 92;
		Pcntr.Buf_Index[1336] = 92; Pcntr.Buf_Index[1337] = 92;
		Pcntr.Buf_Index[1285] = 92;Pcntr.Buf_Index[1286] = 92;

		Pcntr.Buf_Index[1184] = 92;Pcntr.Buf_Index[1082] = 92; Pcntr.Buf_Index[1127] = 92;Pcntr.Buf_Index[1128] = 92;
		Pcntr.Buf_Index[1076] = 92;Pcntr.Buf_Index[1077] = 92;Pcntr.Buf_Index[1025] = 92;Pcntr.Buf_Index[1026] = 92;

		Pcntr.Buf_Index[974] = 92;Pcntr.Buf_Index[975] = 92; Pcntr.Buf_Index[929] = 92;Pcntr.Buf_Index[827] = 92;Pcntr.Buf_Index[668] = 92;Pcntr.Buf_Index[566] = 92;


		// Both loops step one row at a time from 520 = 10*51 + 10, so together they clear columns
		// 10 and 11 of rows 10 to 14.
		for (i=520; i<=724;i=i+delta) {Pcntr.Buf_Index[i] = 0;}
		
		for (i=521; i<=725;i=i+delta) {Pcntr.Buf_Index[i] = 0;}


		// 1531 = 30*51 + 1 and 1582 = 31*51 + 1, so these clear columns 1-15 of rows 30 and 31.
		for (i=1531; i<=1545;i++) {Pcntr.Buf_Index[i] = 0;}


		for (i=1582; i<=1596;i++) {Pcntr.Buf_Index[i] = 0;}

		//новый входной экран


		for (y=33; y<=38;y++) 
			for (x=9; x<=15;x++) 
		{
			i = y*delta + x;
			Pcntr.Buf_Index[i] = 0;
		}
		
		
		// With the block of rows 33-38, columns 9-15 above, these clear rows 39-42 from column 13
		// to 32 and the large area of rows 12-42, columns 18-49.
		for (y=39; y<=42;y++) 
			for (x=13; x<=32;x++) 
		{
			i = y*delta + x;
			Pcntr.Buf_Index[i] = 0;
		}
		
		
		for (y=12; y<=42;y++) 
			for (x=18; x<=49;x++) 
		{
			i = y*delta + x;
			Pcntr.Buf_Index[i] = 0;
		}


//верхняя стрелка основного экрана!!!!!!
		for (i=1104; i<=2175;i=i+delta) {Pcntr.Buf_Index[i] = 92;}

		// With the loop before it, this raises a two-cell wall of 92 in columns 33 and 34 from row
		// 21 (1104 = 21*51 + 33) to row 42 (2175 = 42*51 + 33); 2177 adds column 35 of row 42.
		for (i=1105; i<=2176;i=i+delta) {Pcntr.Buf_Index[i] = 92;}

		Pcntr.Buf_Index[2177] = 92;

		// Horizontal walls of 92 every fourth row across columns 18-32: rows 38 (1956 = 38*51 +
		// 18), 34, 30 and 26, then row 22 from column 24 (1146 = 22*51 + 24).
		for (i=1956; i<=1970;i++) {Pcntr.Buf_Index[i] = 92;}

		for (i=1752; i<=1766;i++) {Pcntr.Buf_Index[i] = 92;}

		for (i=1548; i<=1562;i++) {Pcntr.Buf_Index[i] = 92;}

		for (i=1344; i<=1358;i++) {Pcntr.Buf_Index[i] = 92;}

		for (i=1146; i<=1154;i++) {Pcntr.Buf_Index[i] = 92;}

		// Each group of five runs of 3, 5, 7, 5 and 3 cells in consecutive rows draws a diamond of
		// 92. The four diamonds are centred at column 38 of rows 27 and 35 and at column 46 of
		// rows 30 and 38; 1312 = 25*51 + 37 starts the first.
		for (i=1312; i<=1314;i++) {Pcntr.Buf_Index[i] = 92;}//верхняя стрелка

		for (i=1362; i<=1366;i++) {Pcntr.Buf_Index[i] = 92;}

		for (i=1412; i<=1418;i++) {Pcntr.Buf_Index[i] = 92;}

		for (i=1464; i<=1468;i++) {Pcntr.Buf_Index[i] = 92;}

		for (i=1516; i<=1518;i++) {Pcntr.Buf_Index[i] = 92;}

		for (i=1473; i<=1475;i++) {Pcntr.Buf_Index[i] = 92;}

		for (i=1523; i<=1527;i++) {Pcntr.Buf_Index[i] = 92;}

		for (i=1573; i<=1579;i++) {Pcntr.Buf_Index[i] = 92;}

		for (i=1625; i<=1629;i++) {Pcntr.Buf_Index[i] = 92;}

		for (i=1677; i<=1679;i++) {Pcntr.Buf_Index[i] = 92;}

		for (i=1720; i<=1722;i++) {Pcntr.Buf_Index[i] = 92;}//левая стрелка

		for (i=1770; i<=1774;i++) {Pcntr.Buf_Index[i] = 92;}

		for (i=1820; i<=1826;i++) {Pcntr.Buf_Index[i] = 92;}

		for (i=1872; i<=1876;i++) {Pcntr.Buf_Index[i] = 92;}

		for (i=1924; i<=1926;i++) {Pcntr.Buf_Index[i] = 92;}

		for (i=1881; i<=1883;i++) {Pcntr.Buf_Index[i] = 92;}

		for (i=1931; i<=1935;i++) {Pcntr.Buf_Index[i] = 92;}

		for (i=1981; i<=1987;i++) {Pcntr.Buf_Index[i] = 92;}

		for (i=2033; i<=2037;i++) {Pcntr.Buf_Index[i] = 92;}

		for (i=2085; i<=2087;i++) {Pcntr.Buf_Index[i] = 92;}

		Pcntr.Buf_Index[2137] = 92;

		Pcntr.Buf_Index[1976] = 92; Pcntr.Buf_Index[1831] = 92;
		Pcntr.Buf_Index[1670] = 92;Pcntr.Buf_Index[1729] = 92;
		Pcntr.Buf_Index[1568] = 92;Pcntr.Buf_Index[1423] = 92;

		Pcntr.Buf_Index[1262] = 92;Pcntr.Buf_Index[1045] = 92;Pcntr.Buf_Index[1047] = 92;Pcntr.Buf_Index[1057] = 92;
		Pcntr.Buf_Index[1059] = 92;Pcntr.Buf_Index[1066] = 92;Pcntr.Buf_Index[1068] = 92;Pcntr.Buf_Index[1016] = 92;
		Pcntr.Buf_Index[1007] = 92;Pcntr.Buf_Index[995] = 92;

		Pcntr.Buf_Index[943] = 92;Pcntr.Buf_Index[945] = 92;Pcntr.Buf_Index[955] = 92;Pcntr.Buf_Index[957] = 92;
		Pcntr.Buf_Index[964] = 92;Pcntr.Buf_Index[966] = 92;Pcntr.Buf_Index[886] = 92;Pcntr.Buf_Index[888] = 92;
		Pcntr.Buf_Index[897] = 92;Pcntr.Buf_Index[899] = 92;Pcntr.Buf_Index[836] = 92;Pcntr.Buf_Index[847] = 92;
		Pcntr.Buf_Index[858] = 92;Pcntr.Buf_Index[860] = 92;Pcntr.Buf_Index[784] = 92;Pcntr.Buf_Index[786] = 92;
		Pcntr.Buf_Index[790] = 92;Pcntr.Buf_Index[792] = 92;Pcntr.Buf_Index[795] = 92;Pcntr.Buf_Index[797] = 92;
		Pcntr.Buf_Index[800] = 92;Pcntr.Buf_Index[802] = 92;Pcntr.Buf_Index[808] = 92;Pcntr.Buf_Index[812] = 92;
		Pcntr.Buf_Index[814] = 92;Pcntr.Buf_Index[740] = 92;Pcntr.Buf_Index[750] = 92;Pcntr.Buf_Index[756] = 92;
		Pcntr.Buf_Index[758] = 92;Pcntr.Buf_Index[762] = 92;Pcntr.Buf_Index[688] = 92;Pcntr.Buf_Index[690] = 92;
		Pcntr.Buf_Index[698] = 92;Pcntr.Buf_Index[700] = 92;Pcntr.Buf_Index[710] = 92;Pcntr.Buf_Index[712] = 92;

		//оставлен только для возможности разставлять песочные часики
		for (i=2230; i<=2242;i++) {Pcntr.Buf_Index[i] = 0;}

		// With the run before it, cells are cleared in rows 43 to 52; the single cell 2693 = 52*51
		// + 41 ends the shape.
		for (i=2282; i<=2287;i++) {Pcntr.Buf_Index[i] = 0;}

		for (i=2334; i<=2337;i++) {Pcntr.Buf_Index[i] = 0;}

		for (i=2386; i<=2387;i++) {Pcntr.Buf_Index[i] = 0;}

		for (i=2436; i<=2439;i++) {Pcntr.Buf_Index[i] = 0;}

		for (i=2486; i<=2491;i++) {Pcntr.Buf_Index[i] = 0;}

		for (i=2537; i<=2543;i++) {Pcntr.Buf_Index[i] = 0;}

		for (i=2589; i<=2595;i++) {Pcntr.Buf_Index[i] = 0;}

		for (i=2641; i<=2647;i++) {Pcntr.Buf_Index[i] = 0;}
		
		for (i=2693; i<=2693;i++) {Pcntr.Buf_Index[i] = 0;}

		//шкафчик
		for (y=52; y<=64;y++) 
			for (x=42; x<=49;x++) 
		{
			i = y*delta + x;
			Pcntr.Buf_Index[i] = 0;
		}
		
		// Extends the cleared area of rows 52-64, columns 42-49 leftward by columns 38-41 for rows
		// 60 to 64.
		for (y=60; y<=64;y++) 
			for (x=38; x<=41;x++) 
		{
			i = y*delta + x;
			Pcntr.Buf_Index[i] = 0;
		}
		
		
		//правая стрелка
		for (i=2892; i<=3300;i=i+delta) {Pcntr.Buf_Index[i] = 0;}

		// Each group of four loops clears one column per loop, each one row shorter at both ends:
		// column 36 over rows 56-64 (2892 = 56*51 + 36), column 35 over 57-63, column 34 over
		// 58-62 and column 33 over 59-61. The next two groups repeat this at columns 31-28 and
		// 26-23. Row 60 then gets four single cells at columns 22, 27, 32 and 37 (3082 = 60*51 +
		// 22).
		for (i=2942; i<=3248;i=i+delta) {Pcntr.Buf_Index[i] = 0;}
		
		for (i=2992; i<=3196;i=i+delta) {Pcntr.Buf_Index[i] = 0;}
		
		for (i=3042; i<=3144;i=i+delta) {Pcntr.Buf_Index[i] = 0;}
		
		
		

		for (i=2887; i<=3295;i=i+delta) {Pcntr.Buf_Index[i] = 0;}

		for (i=2937; i<=3243;i=i+delta) {Pcntr.Buf_Index[i] = 0;}
		
		for (i=2987; i<=3191;i=i+delta) {Pcntr.Buf_Index[i] = 0;}
		
		for (i=3037; i<=3139;i=i+delta) {Pcntr.Buf_Index[i] = 0;}

		for (i=2882; i<=3290;i=i+delta) {Pcntr.Buf_Index[i] = 0;}

		for (i=2932; i<=3238;i=i+delta) {Pcntr.Buf_Index[i] = 0;}
		
		for (i=2982; i<=3186;i=i+delta) {Pcntr.Buf_Index[i] = 0;}
		
		for (i=3032; i<=3134;i=i+delta) {Pcntr.Buf_Index[i] = 0;}

		Pcntr.Buf_Index[3082] = 0; Pcntr.Buf_Index[3087] = 0; Pcntr.Buf_Index[3092] = 0; Pcntr.Buf_Index[3097] = 0;
		
		//обрезка
		for (y=56; y<=64;y++) 
			for (x=1; x<=21;x++) 
		{
			i = y*delta + x;
			Pcntr.Buf_Index[i] = 0;
		}

		// After rows 56-64, columns 1-21 were cleared, these put 92 back on row 58 (columns 10-13
		// and 16-19, with 2968 = 58*51 + 10) and on row 61 (columns 9-10 and 13-16); the last loop
		// writes the same row-58 cells again.
		for (i=2968; i<=2971;i++) {Pcntr.Buf_Index[i] = 92;}

		for (i=2974; i<=2977;i++) {Pcntr.Buf_Index[i] = 92;}

		for (i=3120; i<=3121;i++) {Pcntr.Buf_Index[i] = 92;}

		for (i=3124; i<=3127;i++) {Pcntr.Buf_Index[i] = 92;}

		for (i=2974; i<=2977;i++) {Pcntr.Buf_Index[i] = 92;}
		//песочные часки
		Pcntr.Buf_Index[1762] = 69; Pcntr.Buf_Index[1763] = 69;
		// These 69 values overwrite 92 wall cells such as 1762 (row 34) and 1355 (row 26), as well
		// as cleared cells such as 2386-2387 (row 46, columns 40-41).
		Pcntr.Buf_Index[1355] = 69; Pcntr.Buf_Index[1356] = 69;
		Pcntr.Buf_Index[1419] = 69;Pcntr.Buf_Index[1420] = 69;Pcntr.Buf_Index[1421] = 69;Pcntr.Buf_Index[1422] = 69;
		Pcntr.Buf_Index[2386] = 69; Pcntr.Buf_Index[2387] = 69; 

		// Both loops write 69 down columns 38 and 39 of rows 60 to 64 (3098 = 60*51 + 38), on
		// cells cleared just before.
		for (i=3098; i<=3302;i=i+delta) {Pcntr.Buf_Index[i] = 69;}

		for (i=3099;i<=3303;i=i+delta) {Pcntr.Buf_Index[i] = 69;}
		
		//новая плитка
		for (y=30; y<=40;y++) 
			for (x=1; x<=15;x++) 
		{
			i = y*delta + x;
			Pcntr.Buf_Index_plitka[i] = 61;
		}
		// Buf_Index_plitka, with its base of 60, gets 61 over rows 30-40, columns 1-15, and 62
		// over several bands ending at column 32 and over rows 52-64, columns 42-49; two areas are
		// reset to 0 further down.
		for (y=39; y<=42;y++) 
			for (x=16; x<=32;x++) 
		{
			i = y*delta + x;
			Pcntr.Buf_Index_plitka[i] = 62;
		}
		
		for (y=31; y<=33;y++) 
			for (x=18; x<=32;x++) 
		{
			i = y*delta + x;
			Pcntr.Buf_Index_plitka[i] = 62;
		}
		
		for (y=27; y<=29;y++) 
			for (x=18; x<=32;x++) 
		{
			i = y*delta + x;
			Pcntr.Buf_Index_plitka[i] = 62;
		}
		
		
		for (y=52; y<=64;y++) 
			for (x=42; x<=49;x++) 
		{
			i = y*delta + x;
			Pcntr.Buf_Index_plitka[i] = 62;
		}


		// Stepping by 2*delta = 102 puts 92 in column 8 of every second row from row 9 (467 = 9*51
		// + 8) to row 29, eleven cells in all.
		for (i=467; i<=1487;i=i+delta*2) {Pcntr.Buf_Index[i] = 92;}//входная стрелка
		
		
		

		// Rows 5 and 6, columns 6-10 (261 = 5*51 + 6); index_trava_1 and index_trava_2 below point
		// at 261 and 262.
		for (i=261; i<=265;i++) {Pcntr.Buf_Index[i] = 92;}

		for (i=312; i<=316;i++) {Pcntr.Buf_Index[i] = 92;}

		// Opens gaps in two walls: 1960-1962 are columns 22-24 of row 38, and 1550-1551 are
		// columns 20-21 of row 30.
		Pcntr.Buf_Index[1960] = 0; Pcntr.Buf_Index[1961] = 0; Pcntr.Buf_Index[1962] = 0;

		Pcntr.Buf_Index[1550] = 0; Pcntr.Buf_Index[1551] = 0;

		for (y=12; y<=14;y++) 
			for (x=18; x<=24;x++) 
		{
			i = y*delta + x;
			Pcntr.Buf_Index_plitka[i] = 0;
		}


		for (y=56; y<=64;y++) 
			for (x=1; x<=8;x++) 
		{
			i = y*delta + x;
			Pcntr.Buf_Index_plitka[i] = 0;
		}
		
		
		
		
		// Runs after all the fills so that its 0 writes take effect. When f_match3 is 1, it clears
		// single cells that earlier steps had set to 92, such as 261 and 265 from the rows 5-6
		// run, 1760-1761 in the row-34 wall, 2971 on row 58 and 3127 on row 61.
		if (Pcntr.f_match3 == 1) {//три в ряд
			
			//горизонтальные стрелки 1 экран
			Pcntr.Buf_Index[261] = 0; Pcntr.Buf_Index[265] = 0;


			Pcntr.Buf_Index[312] = 0; Pcntr.Buf_Index[316] = 0;
			
			
			//по нижнему краю
			Pcntr.Buf_Index[566] = 0; Pcntr.Buf_Index[668] = 0; Pcntr.Buf_Index[773] = 0; Pcntr.Buf_Index[875] = 0;//стрелки
			Pcntr.Buf_Index[827] = 0; Pcntr.Buf_Index[929] = 0;
			
			
			//по правому краю
			Pcntr.Buf_Index[1082] = 0; Pcntr.Buf_Index[1181] = 0; Pcntr.Buf_Index[1235] = 0; Pcntr.Buf_Index[1331] = 0; 
			Pcntr.Buf_Index[1433] = 0;//стрелки
			
			
			//остальные стрелки
			Pcntr.Buf_Index[1760] = 0; Pcntr.Buf_Index[1761] = 0;
			
			Pcntr.Buf_Index[1552] = 0; Pcntr.Buf_Index[1553] = 0; Pcntr.Buf_Index[1554] = 0;
			
			Pcntr.Buf_Index[1352] = 0; Pcntr.Buf_Index[1353] = 0; Pcntr.Buf_Index[1354] = 0;
			
			Pcntr.Buf_Index[1418] = 0;Pcntr.Buf_Index[1573] = 0;
			
			Pcntr.Buf_Index[1826] = 0; Pcntr.Buf_Index[1981] = 0; Pcntr.Buf_Index[2385] = 0; Pcntr.Buf_Index[2388] = 0;
			
			//правая
			Pcntr.Buf_Index[3148] = 0;
			Pcntr.Buf_Index[3041] = 0; Pcntr.Buf_Index[3143] = 0;
			Pcntr.Buf_Index[3036] = 0; Pcntr.Buf_Index[3138] = 0;
			Pcntr.Buf_Index[3031] = 0; Pcntr.Buf_Index[3133] = 0; Pcntr.Buf_Index[3127] = 0;
			
			//чтобы первый песочек не открывался
			Pcntr.Buf_Index[3277] = 0;
			//чтобы открывался белый песочек с ключом
			Pcntr.Buf_Index[2971] = 0; 
			//открываю экран мини-игры
			Pcntr.Buf_Index[3274] = 0;
		}
		
		
		
		// Ten mas_atribut objects are placed at fixed world coordinates at depth 182, not computed
		// from grid cells.
		Pcntr.mas_atribut[39].transform.position = 
			new  Vector3(-3.66f, 1.14f, 182);
		Pcntr.mas_atribut[54].transform.position = 
			new  Vector3(3.72f, 0.8f, 182);
		Pcntr.mas_atribut[47].transform.position = 
			new  Vector3(-2.73f, -10.08f, 182);
		Pcntr.mas_atribut[11].transform.position = 
			new  Vector3(3.18f, -12.22f, 182);
		Pcntr.mas_atribut[61].transform.position = 
			new  Vector3(-1.21f, -21.24f, 182);
		Pcntr.mas_atribut[81].transform.position = 
			new  Vector3(18.03f, -13.76f, 182);
		Pcntr.mas_atribut[74].transform.position = 
			new  Vector3(17.83f, -18.61f, 182);
		Pcntr.mas_atribut[38].transform.position = 
			new  Vector3(22.62f, -20.53f, 182);
		Pcntr.mas_atribut[35].transform.position = 
			new  Vector3(23.41f, -25.28f, 182);
		Pcntr.mas_atribut[24].transform.position = 
			new  Vector3(18.27f, -32.12f, 182);






		//----------------------------------------- по экранам -----------------------------
		for (i=1; i<=34; i++) {camera_direction[i] = 3;}
		// With the loop above, assigns camera_direction for every sub-level from 1 to 168 in six
		// contiguous runs (34, 17, 22, 17, 44 and 34 entries), matching max_sub_level; index 0 is
		// not written.
		for (i=35; i<=51; i++) {camera_direction[i] = 2;}
		for (i=52; i<=73; i++) {camera_direction[i] = 1;}
		for (i=74; i<=90; i++) {camera_direction[i] = 2;}
		for (i=91; i<=134; i++) {camera_direction[i] = 3;}
		for (i=135; i<=168; i++) {camera_direction[i] = 4;}
		
		Pcntr.max_sub_level = 168; //max значения уровней
		
		//------------ фоновый объект - шкафчик в финале --------------
		Pcntr.sunduk.transform.position = new Vector3(-0.3f, -35.03f, 170f);
		
		
		Pcntr.index_trava_1 = 261;
		Pcntr.index_trava_2 = 262;
		
		// Equal to the last index covered by the first fill loop.
		Pcntr.max_index = 3365; //максимальное значения счетчика
		
		
	}//------------------------- окончание init level_12 ---------------------------
	
	
	/// <summary>
	/// Marks ten 2x2 blocks with 93 in Buf_Index and places a mas_cvetok_pole object at each one.
	/// It stores each block's ring of twelve neighbours in buf_cvetok_board and its top-left cell
	/// in buf_cvetok_place, and sets buf_cvetok_time by mode. It then marks a 4x3 block and moves
	/// sunduk onto it.
	/// </summary>
	public void sc01_init_cvetok_12()
	{
		//----------------------------------------------------------------------
		pos1 = 872; pos2 = 1438; pos3 = 1737; pos4 = 2000; pos5 = 1855; pos6 = 1344; pos7 = 1011; pos8 = 1626;
		// Top-left cells of the ten blocks; pos1 = 872 is row 17, column 5.
		pos9 = 2545; pos10 = 3283;
		// Set here as well, so the offsets below use a 51-cell row even if this method runs before
		// sc01_init_level_12.
		delta = 51;

		for (int cvetok=1; cvetok<=10; cvetok++) 
		{
			if (cvetok == 1) {pos = pos1;}	
			if (cvetok == 2) {pos = pos2;}	
			if (cvetok == 3) {pos = pos3;}	
			if (cvetok == 4) {pos = pos4;}	
			if (cvetok == 5) {pos = pos5;}	
			if (cvetok == 6) {pos = pos6;}	
			if (cvetok == 7) {pos = pos7;}	
			if (cvetok == 8) {pos = pos8;}	
			if (cvetok == 9) {pos = pos9;}	
			if (cvetok == 10) {pos = pos10;}	
			
			// The block is pos, pos+1 and the same two cells one row down; for 872 that gives 872,
			// 873, 923 and 924.
			Pcntr.Buf_Index[pos] = 93;
			Pcntr.Buf_Index[pos+1] = 93;
			Pcntr.Buf_Index[pos+delta] = 93;
			Pcntr.Buf_Index[pos+delta+1] = 93;


			// Takes the X of the block's top-left cell plus half of Sdvig and the Y minus half of
			// it, at depth 184.
			Pcntr.mas_cvetok_pole[cvetok-1].transform.position = new Vector3
				(Pcntr.Xpos_kletka[pos]+Pcntr.Sdvig/2f,Pcntr.Ypos_kletka[pos]-Pcntr.Sdvig/2f,184f);
			
			
			//заполняю буфер-доску цветка - начиная с точки вверху налево 
			Pcntr.buf_cvetok_board[cvetok-1,0] = pos-1; Pcntr.buf_cvetok_board[cvetok-1,1] = pos-1-delta;
			// With the line above, twelve cells around the 2x2 block are stored in this order. For
			// pos = 872 they are 871, 820, 821, 822, 823, 874, 925, 976, 975, 973, 974 and 922.
			Pcntr.buf_cvetok_board[cvetok-1,2] = pos-delta; Pcntr.buf_cvetok_board[cvetok-1,3] = pos-delta+1;
			Pcntr.buf_cvetok_board[cvetok-1,4] = pos-delta+2; Pcntr.buf_cvetok_board[cvetok-1,5] = pos+2;
			Pcntr.buf_cvetok_board[cvetok-1,6] = pos+2+delta; Pcntr.buf_cvetok_board[cvetok-1,7] = pos+2+2*delta;
			Pcntr.buf_cvetok_board[cvetok-1,8] = pos+1+2*delta; Pcntr.buf_cvetok_board[cvetok-1,9] = pos-1+2*delta;
			Pcntr.buf_cvetok_board[cvetok-1,10] = pos+2*delta; Pcntr.buf_cvetok_board[cvetok-1,11] = pos-1+delta;
			
			
		}//--------- окончание заполнения масива расположения цветков-------------
		
		

		// The loop leaves pos at pos10, but only pos1 to pos10 are stored here; pos is reassigned
		// at 517.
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

		
		//заполняю буфер времени для цветков
		if (ManagerGlobaLFunc.PStrCurThrowScenes.game_mode == 0) 
		{
			// game_mode 0 gives every block a time of 0. Otherwise f_match3 picks between two
			// sets, and the f_match3 = 1 set is higher for every block (for example, 30 instead of
			// 15 for the first).
			for (int cvetok=0; cvetok <= 9; cvetok++)
			{Pcntr.buf_cvetok_time[cvetok] = 0;}
		}
		else
			if (Pcntr.f_match3 == 0)
			{
				Pcntr.buf_cvetok_time[0] = 15; Pcntr.buf_cvetok_time[1] = 15; 
				Pcntr.buf_cvetok_time[2] = 20; Pcntr.buf_cvetok_time[3] = 25;
				Pcntr.buf_cvetok_time[4] = 55; Pcntr.buf_cvetok_time[5] = 50;
				Pcntr.buf_cvetok_time[6] = 40; Pcntr.buf_cvetok_time[7] = 40; Pcntr.buf_cvetok_time[8] = 40; Pcntr.buf_cvetok_time[9] = 40;
			}
			else
			{

				Pcntr.buf_cvetok_time[0] = 30; Pcntr.buf_cvetok_time[1] = 30; 
				Pcntr.buf_cvetok_time[2] = 40; Pcntr.buf_cvetok_time[3] = 45;
				Pcntr.buf_cvetok_time[4] = 95; Pcntr.buf_cvetok_time[5] = 95;
				Pcntr.buf_cvetok_time[6] = 70; Pcntr.buf_cvetok_time[7] = 80; Pcntr.buf_cvetok_time[8] = 80; Pcntr.buf_cvetok_time[9] = 70;
			}
		

		// 3163 is row 62, column 1; the twelve writes below mark columns 1-4 of rows 62 to 64 with
		// 93.
		pos = 3163;
		
		Pcntr.Buf_Index[pos] = 93;
		Pcntr.Buf_Index[pos+1] = 93;
		Pcntr.Buf_Index[pos+2] = 93;
		Pcntr.Buf_Index[pos+3] = 93;
		Pcntr.Buf_Index[pos+delta] = 93;
		Pcntr.Buf_Index[pos+delta+1] = 93;
		Pcntr.Buf_Index[pos+delta+2] = 93;
		Pcntr.Buf_Index[pos+delta+3] = 93;
		Pcntr.Buf_Index[pos+2*delta] = 93;
		Pcntr.Buf_Index[pos+2*delta+1] = 93;
		Pcntr.Buf_Index[pos+2*delta+2] = 93;
		Pcntr.Buf_Index[pos+2*delta+3] = 93;
		
		// Moves pos to row 63, so sunduk takes its X from column 2 of that row plus half of Sdvig
		// and its Y from column 1; this replaces the position set in sc01_init_level_12 if that
		// method ran first.
		pos = pos+delta;
		Pcntr.sunduk.transform.position = new Vector3(Pcntr.Xpos_kletka[pos+1]+Pcntr.Sdvig/2f,Pcntr.Ypos_kletka[pos],184);

		
	}// окончание инициализации цветков level_12
}
