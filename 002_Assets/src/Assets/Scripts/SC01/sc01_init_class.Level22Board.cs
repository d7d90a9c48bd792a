/*
 * Builds the level 22 board in the shared sc01_control_class buffers. The board is a grid 51
 * columns wide and 66 rows high, stored row by row, so cell (x, y) sits at index y*51 + x. The
 * method first fills Buf_Index with 92 and Buf_Index_plitka with 60 everywhere. It then opens
 * rectangles with nested x/y loops and draws the maze as horizontal, vertical and diagonal runs of
 * 92; later writes overwrite earlier ones, so the order of the blocks decides the final layout. It
 * ends by placing the switch attributes and the chest, filling camera_direction per sub-level, and
 * setting the limits that sc01_new_level reads next.
 */
using UnityEngine;

public partial class sc01_init_class : MonoBehaviour
{

 // для каждого нового уровня значения num_screens_x и num_screens_y должны быть меньше или равны соответствующим параметрам в файле sc01_control_class

 public void sc01_init_level_22()
 {

  Pcntr.num_screens_x = 3;
  Pcntr.num_screens_y = 6;
  Pcntr.num_random_colors = 7;
  // 52 = 1*51 + 1 and 53 = 1*51 + 2, so the two start cells are row 1, columns 1 and 2, the first
  // cells inside the frame; their plitka value is cleared just below.
  Pcntr.start_1 = 52;
  Pcntr.start_2 = 53;
  Pcntr.nachalo_direction = 2;
  // delta is the row stride in every index formula below. Adding delta moves one row down in the
  // same column, delta - 1 moves one row down and one column left, and delta + 1 moves one row
  // down and one column right.
  delta = 51;

  // Covers indices 0..3365, all 66 rows of 51 cells. Both buffers must hold at least 3366 entries,
  // or this loop throws IndexOutOfRangeException. Any cell that no later step touches keeps 92 and
  // 60.
  for (i = 0; i <= 3365; i++)
  {
   Pcntr.Buf_Index[i] = 92;
   Pcntr.Buf_Index_plitka[i] = 60;
  }

  // Overrides the 60 written by the loop above, so only the two start cells carry plitka 0 at this
  // point.
  Pcntr.Buf_Index_plitka[52] = 0;
  Pcntr.Buf_Index_plitka[53] = 0;

  // Opens rows 1-9, columns 1-49. Columns 0 and 50 stay 92 and form the left and right frame of
  // these rows.
  for (y = 1; y <= 9; y++)
  {
   for (x = 1; x <= 49; x++)  // 51 рабочее поле нового уровня
   {
    i = y * delta + x;
    Pcntr.Buf_Index[i] = 0;
   }
  }


  // новый лабиринт

  for (i = 162; i <= 362; i = i + (delta - 1))
  {
   // Step delta - 1 (50) walks down and left: 162 is row 3, column 9, then 212, 262, 312 and 362
   // (row 7, column 5), five cells in all.
   Pcntr.Buf_Index[i] = 92;
  }

  for (i = 213; i <= 413; i = i + (delta - 1))
  {
   Pcntr.Buf_Index[i] = 92;
  }

  for (i = 113; i <= 321; i = i + (delta + 1))
  {
   // Step delta + 1 (52) walks down and right: 113 is row 2, column 11, and 321 = 6*51 + 15 is row
   // 6, column 15.
   Pcntr.Buf_Index[i] = 92;
  }

  for (i = 164; i <= 372; i = i + (delta + 1))
  {
   Pcntr.Buf_Index[i] = 92;
  }

  // Short horizontal runs of two or three cells on rows 2-8; for example, 118-120 is row 2,
  // columns 16-18.
  Pcntr.Buf_Index[118] = 92;
  Pcntr.Buf_Index[119] = 92;
  Pcntr.Buf_Index[120] = 92;

  Pcntr.Buf_Index[123] = 92;
  Pcntr.Buf_Index[124] = 92;
  Pcntr.Buf_Index[125] = 92;

  Pcntr.Buf_Index[129] = 92;
  Pcntr.Buf_Index[130] = 92;
  Pcntr.Buf_Index[131] = 92;

  Pcntr.Buf_Index[170] = 92;
  Pcntr.Buf_Index[171] = 92;

  Pcntr.Buf_Index[175] = 92;
  Pcntr.Buf_Index[176] = 92;

  Pcntr.Buf_Index[181] = 92;
  Pcntr.Buf_Index[182] = 92;

  Pcntr.Buf_Index[222] = 92;

  Pcntr.Buf_Index[227] = 92;

  Pcntr.Buf_Index[233] = 92;

  Pcntr.Buf_Index[326] = 92;

  Pcntr.Buf_Index[332] = 92;

  Pcntr.Buf_Index[338] = 92;

  Pcntr.Buf_Index[376] = 92;
  Pcntr.Buf_Index[377] = 92;

  Pcntr.Buf_Index[382] = 92;
  Pcntr.Buf_Index[383] = 92;

  Pcntr.Buf_Index[388] = 92;
  Pcntr.Buf_Index[389] = 92;

  Pcntr.Buf_Index[426] = 92;
  Pcntr.Buf_Index[427] = 92;
  Pcntr.Buf_Index[428] = 92;

  Pcntr.Buf_Index[432] = 92;
  Pcntr.Buf_Index[433] = 92;
  Pcntr.Buf_Index[434] = 92;

  Pcntr.Buf_Index[438] = 92;
  Pcntr.Buf_Index[439] = 92;
  Pcntr.Buf_Index[440] = 92;

  for (i = 86; i <= 494; i = i + delta)
  {
   // Step delta keeps the column, so 86..494 is column 35, rows 1-9 (86 = 51 + 35, 494 = 9*51 +
   // 35). The next loops draw columns 38, 41, 44 and 47 the same way.
   Pcntr.Buf_Index[i] = 92;
  }

  for (i = 89; i <= 497; i = i + delta)
  {
   Pcntr.Buf_Index[i] = 92;
  }

  for (i = 92; i <= 500; i = i + delta)
  {
   Pcntr.Buf_Index[i] = 92;
  }

  for (i = 95; i <= 350; i = i + delta)
  {
   // This column stops earlier than the others: 350 = 6*51 + 44, so column 44 covers only rows
   // 1-6.
   Pcntr.Buf_Index[i] = 92;
  }

  for (i = 98; i <= 506; i = i + delta)
  {
   Pcntr.Buf_Index[i] = 92;
  }

  // These run after the vertical walls, so they reopen single cells inside them: 290 is row 5 of
  // column 35, 293 of column 38, 296 of column 41 and 302 of column 47.
  Pcntr.Buf_Index[290] = 0;
  Pcntr.Buf_Index[293] = 0;
  Pcntr.Buf_Index[296] = 0;
  Pcntr.Buf_Index[302] = 0;

  // 553-555 (row 10, columns 43-45) and 605 (row 11, column 44) open a passage through rows 10-11.
  // Those rows are not carved otherwise and lie between the block at rows 1-9 and the block at
  // rows 12-20.
  Pcntr.Buf_Index[553] = 0;
  Pcntr.Buf_Index[554] = 0;
  Pcntr.Buf_Index[555] = 0;

  Pcntr.Buf_Index[605] = 0;

  // Opens rows 12-20 starting at column 2, so column 1 of these rows stays 92 here.
  for (y = 12; y <= 20; y++)
  {
   for (x = 2; x <= 49; x++)  // 51 рабочее поле нового уровня
   {
    i = y * delta + x;
    Pcntr.Buf_Index[i] = 0;
   }
  }


  // 659 and 710 are column 47 of rows 12 and 13; 652 and 703 are column 40 of the same rows.
  Pcntr.Buf_Index[659] = 92;
  Pcntr.Buf_Index[710] = 92;

  Pcntr.Buf_Index[652] = 92;
  Pcntr.Buf_Index[703] = 92;

  for (i = 761; i <= 1011; i = i + (delta - 1))
  {
   Pcntr.Buf_Index[i] = 92;
  }

  for (i = 754; i <= 1004; i = i + (delta - 1))
  {
   Pcntr.Buf_Index[i] = 92;
  }

  Pcntr.Buf_Index[909] = 92;
  Pcntr.Buf_Index[960] = 92;

  Pcntr.Buf_Index[953] = 92;

  // 797-800 is row 15, columns 32-35.
  Pcntr.Buf_Index[797] = 92;
  Pcntr.Buf_Index[798] = 92;
  Pcntr.Buf_Index[799] = 92;
  Pcntr.Buf_Index[800] = 92;

  // Column 31 from row 15 (796) down to row 20 (1051 = 20*51 + 31).
  for (i = 796; i <= 1051; i = i + delta)
  {
   Pcntr.Buf_Index[i] = 92;
  }

  for (i = 689; i <= 897; i = i + (delta + 1))
  {
   Pcntr.Buf_Index[i] = 92;
  }

  for (i = 740; i <= 896; i = i + (delta + 1))
  {
   Pcntr.Buf_Index[i] = 92;
  }

  for (i = 837; i <= 1045; i = i + (delta + 1))
  {
   Pcntr.Buf_Index[i] = 92;
  }

  for (i = 838; i <= 1046; i = i + (delta + 1))
  {
   Pcntr.Buf_Index[i] = 92;
  }

  Pcntr.Buf_Index[787] = 92;
  Pcntr.Buf_Index[788] = 92;
  Pcntr.Buf_Index[737] = 92;

  Pcntr.Buf_Index[881] = 92;
  Pcntr.Buf_Index[882] = 92;
  Pcntr.Buf_Index[933] = 92;
  Pcntr.Buf_Index[934] = 92;
  Pcntr.Buf_Index[985] = 92;

  for (i = 827; i <= 1027; i = i + (delta - 1))
  {
   Pcntr.Buf_Index[i] = 92;
  }

  for (i = 828; i <= 1028; i = i + (delta - 1))
  {
   Pcntr.Buf_Index[i] = 92;
  }

  // Three adjacent down-left diagonals start at row 12, columns 18-20, giving a wall three cells
  // thick.
  for (i = 630; i <= 830; i = i + (delta - 1))
  {
   Pcntr.Buf_Index[i] = 92;
  }

  for (i = 631; i <= 831; i = i + (delta - 1))
  {
   Pcntr.Buf_Index[i] = 92;
  }

  for (i = 632; i <= 832; i = i + (delta - 1))
  {
   Pcntr.Buf_Index[i] = 92;
  }

  // A stepped block. Each following run starts one row lower (plus 51) and is one cell shorter on
  // the right. It goes from 614-620 (row 12, columns 2-8) down to the single cell 920 (row 18,
  // column 2).
  for (i = 614; i <= 620; i++)
  {
   Pcntr.Buf_Index[i] = 92;
  }

  for (i = 665; i <= 670; i++)
  {
   Pcntr.Buf_Index[i] = 92;
  }

  for (i = 716; i <= 720; i++)
  {
   Pcntr.Buf_Index[i] = 92;
  }

  for (i = 767; i <= 770; i++)
  {
   Pcntr.Buf_Index[i] = 92;
  }

  for (i = 818; i <= 820; i++)
  {
   Pcntr.Buf_Index[i] = 92;
  }

  Pcntr.Buf_Index[869] = 92;
  Pcntr.Buf_Index[870] = 92;

  Pcntr.Buf_Index[920] = 92;

  // 1072-1076 and 1123-1127 are rows 21 and 22, columns 1-5, a five-cell-wide passage through the
  // rows between the carved blocks. Further down these same cells are rewritten with 69.
  for (i = 1072; i <= 1076; i++)
  {
   Pcntr.Buf_Index[i] = 0;
  }


  for (i = 1123; i <= 1127; i++)
  {
   Pcntr.Buf_Index[i] = 0;
  }

  // Rows 23-31, columns 1-34.
  for (y = 23; y <= 31; y++)
  {
   for (x = 1; x <= 34; x++)  // 51 рабочее поле нового уровня
   {
    i = y * delta + x;
    Pcntr.Buf_Index[i] = 0;
   }
  }

  // Columns 35-49 stay open from row 23 all the way to row 64, forming one tall shaft on the right
  // side of the board.
  for (y = 23; y <= 64; y++)
  {
   for (x = 35; x <= 49; x++)  // 51 рабочее поле нового уровня
   {
    i = y * delta + x;
    Pcntr.Buf_Index[i] = 0;
   }
  }


  	// Pairs of cells that step one row down per pair: 1227 is row 24, column 3, and 1278 is row
  	// 25, column 3.
  	Pcntr.Buf_Index[1227] = 92;
  	Pcntr.Buf_Index[1228] = 92;
  	
    Pcntr.Buf_Index[1278] = 92;
  	Pcntr.Buf_Index[1279] = 92;
  	
    Pcntr.Buf_Index[1329] = 92;
  	Pcntr.Buf_Index[1330] = 92;
    Pcntr.Buf_Index[1332] = 92;
  	Pcntr.Buf_Index[1333] = 92;
  	
    Pcntr.Buf_Index[1383] = 92;
  	Pcntr.Buf_Index[1384] = 92;
  	
    Pcntr.Buf_Index[1434] = 92;
  	Pcntr.Buf_Index[1435] = 92;
    Pcntr.Buf_Index[1437] = 92;
  	Pcntr.Buf_Index[1438] = 92;
  	
    Pcntr.Buf_Index[1488] = 92;
  	Pcntr.Buf_Index[1489] = 92;
  	
    Pcntr.Buf_Index[1539] = 92;
  	Pcntr.Buf_Index[1540] = 92;
    	
  	
    Pcntr.Buf_Index[1338] = 92;
  	Pcntr.Buf_Index[1339] = 92;
  	
    Pcntr.Buf_Index[1389] = 92;
  	Pcntr.Buf_Index[1390] = 92;
  	
    Pcntr.Buf_Index[1440] = 92;
  	Pcntr.Buf_Index[1441] = 92;
    	
  	
    Pcntr.Buf_Index[1239] = 92;
  	Pcntr.Buf_Index[1240] = 92;
  	
    Pcntr.Buf_Index[1290] = 92;
  	Pcntr.Buf_Index[1291] = 92;
  	
    Pcntr.Buf_Index[1341] = 92;
  	Pcntr.Buf_Index[1342] = 92;
    Pcntr.Buf_Index[1344] = 92;
  	Pcntr.Buf_Index[1345] = 92;
  	
    Pcntr.Buf_Index[1395] = 92;
  	Pcntr.Buf_Index[1396] = 92;
  	
    Pcntr.Buf_Index[1446] = 92;
  	Pcntr.Buf_Index[1447] = 92;
    Pcntr.Buf_Index[1449] = 92;
  	Pcntr.Buf_Index[1450] = 92;
  	
    Pcntr.Buf_Index[1500] = 92;
  	Pcntr.Buf_Index[1501] = 92;
  	
    Pcntr.Buf_Index[1551] = 92;
  	Pcntr.Buf_Index[1552] = 92;
  	
  
    Pcntr.Buf_Index[1350] = 92;
  	Pcntr.Buf_Index[1351] = 92;
  	
    Pcntr.Buf_Index[1401] = 92;
  	Pcntr.Buf_Index[1402] = 92;
  	
    Pcntr.Buf_Index[1452] = 92;
  	Pcntr.Buf_Index[1453] = 92;
  	
  
    Pcntr.Buf_Index[1251] = 92;
  	Pcntr.Buf_Index[1252] = 92;
  	
    Pcntr.Buf_Index[1302] = 92;
  	Pcntr.Buf_Index[1303] = 92;
  	
    Pcntr.Buf_Index[1353] = 92;
  	Pcntr.Buf_Index[1354] = 92;
    Pcntr.Buf_Index[1356] = 92;
  	Pcntr.Buf_Index[1357] = 92;
  	
    Pcntr.Buf_Index[1407] = 92;
  	Pcntr.Buf_Index[1408] = 92;
  	
    Pcntr.Buf_Index[1458] = 92;
  	Pcntr.Buf_Index[1459] = 92;
    Pcntr.Buf_Index[1461] = 92;
  	Pcntr.Buf_Index[1462] = 92;
  	
    Pcntr.Buf_Index[1512] = 92;
  	Pcntr.Buf_Index[1513] = 92;
  	
    Pcntr.Buf_Index[1563] = 92;
  	Pcntr.Buf_Index[1564] = 92;
    Pcntr.Buf_Index[1566] = 92;
  	Pcntr.Buf_Index[1567] = 92;
  	
    Pcntr.Buf_Index[1617] = 92;
  	Pcntr.Buf_Index[1618] = 92;
  	
    Pcntr.Buf_Index[1668] = 92;
  	Pcntr.Buf_Index[1669] = 92;
    Pcntr.Buf_Index[1671] = 92;
  	Pcntr.Buf_Index[1672] = 92;
  	
    Pcntr.Buf_Index[1722] = 92;
  	Pcntr.Buf_Index[1723] = 92;
  	
    Pcntr.Buf_Index[1773] = 92;
  	Pcntr.Buf_Index[1774] = 92;
    Pcntr.Buf_Index[1776] = 92;
  	Pcntr.Buf_Index[1777] = 92;
  	
    Pcntr.Buf_Index[1827] = 92;
  	Pcntr.Buf_Index[1828] = 92;
  	
    Pcntr.Buf_Index[1878] = 92;
  	Pcntr.Buf_Index[1879] = 92;
    	
  		
  		// Paired rows 23 through 32 get runs that end at column 49 and start further right as the
  		// rows go down. They go from 1207-1222 (row 23, columns 34-49) to 1678-1681 (row 32,
  		// columns 46-49).
  		for (i = 1207; i <= 1222; i++)
  	 {
    	Pcntr.Buf_Index[i] = 92;
  	 } 	
  		
  		for (i = 1258; i <= 1273; i++)
  	 {
    	Pcntr.Buf_Index[i] = 92;
  	 } 	
  	
  
  		for (i = 1312; i <= 1324; i++)
  	 {
    	Pcntr.Buf_Index[i] = 92;
  	 } 	
  		
  		for (i = 1363; i <= 1375; i++)
  	 {
    	Pcntr.Buf_Index[i] = 92;
  	 } 	
  	
  
  		for (i = 1417; i <= 1426; i++)
  	 {
    	Pcntr.Buf_Index[i] = 92;
  	 } 	
  		
  		for (i = 1468; i <= 1477; i++)
  	 {
    	Pcntr.Buf_Index[i] = 92;
  	 } 	
  	
  
  		for (i = 1522; i <= 1528; i++)
  	 {
    	Pcntr.Buf_Index[i] = 92;
  	 } 	
  		
  		for (i = 1573; i <= 1579; i++)
  	 {
    	Pcntr.Buf_Index[i] = 92;
  	 } 	
  	
  
  		for (i = 1627; i <= 1630; i++)
  	 {
    	Pcntr.Buf_Index[i] = 92;
  	 } 	
  		
  		for (i = 1678; i <= 1681; i++)
  	 {
    	Pcntr.Buf_Index[i] = 92;
  	 } 	
  	

 	   // 2030 is row 39, column 41. The paired loop starting at 2031 runs alongside it and makes
 	   // the diagonal two cells wide.
 	   for (i = 2030; i <= 2230; i = i + (delta - 1))
  	 {
    	Pcntr.Buf_Index[i] = 92;
  	 }

   for (i = 2031; i <= 2231; i = i + (delta - 1))
  	 {
    	Pcntr.Buf_Index[i] = 92;
  	 }


 	   for (i = 2384; i <= 2534; i = i + (delta - 1))
  	 {
    	Pcntr.Buf_Index[i] = 92;
  	 }

   for (i = 2385; i <= 2535; i = i + (delta - 1))
  	 {
    	Pcntr.Buf_Index[i] = 92;
  	 }


 	   for (i = 2591; i <= 2791; i = i + (delta - 1))
  	 {
    	Pcntr.Buf_Index[i] = 92;
  	 }

   for (i = 2592; i <= 2792; i = i + (delta - 1))
  	 {
    	Pcntr.Buf_Index[i] = 92;
  	 }


 	   for (i = 2945; i <= 3095; i = i + (delta - 1))
  	 {
    	Pcntr.Buf_Index[i] = 92;
  	 }

   for (i = 2946; i <= 3146; i = i + (delta - 1))
  	 {
    	Pcntr.Buf_Index[i] = 92;
  	 }


   // 2032 (row 39, column 43) and 2083 (row 40, column 43) start right beside the down-left pair
   // at 2030/2031, so the two diagonals spread apart going down.
   for (i = 2032; i <= 2240; i = i + (delta + 1))
  	 {
    	Pcntr.Buf_Index[i] = 92;
  	 }

   for (i = 2083; i <= 2239; i = i + (delta + 1))
  	 {
    	Pcntr.Buf_Index[i] = 92;
  	 }



   for (i = 2392; i <= 2548; i = i + (delta + 1))
  	 {
    	Pcntr.Buf_Index[i] = 92;
  	 }

   for (i = 2391; i <= 2547; i = i + (delta + 1))
  	 {
    	Pcntr.Buf_Index[i] = 92;
  	 }



   for (i = 2593; i <= 2801; i = i + (delta + 1))
  	 {
    	Pcntr.Buf_Index[i] = 92;
  	 }

   for (i = 2592; i <= 2800; i = i + (delta + 1))
  	 {
    	Pcntr.Buf_Index[i] = 92;
  	 }

 
   for (i = 2952; i <= 3108; i = i + (delta + 1))
  	 {
    	Pcntr.Buf_Index[i] = 92;
  	 }
  	 


  Pcntr.Buf_Index[2796] = 92;
  Pcntr.Buf_Index[2235] = 92;

  // 3246/3247 and 3297/3298 are rows 63-64, columns 33-34. They join the left area (columns 1-32)
  // to the right shaft (columns 35-49).
  Pcntr.Buf_Index[3246] = 0;
  Pcntr.Buf_Index[3247] = 0;

  Pcntr.Buf_Index[3297] = 0;
  Pcntr.Buf_Index[3298] = 0;

  // Rows 56-64, columns 1-32.
  for (y = 56; y <= 64; y++)
  {
   for (x = 1; x <= 32; x++)  // 51 рабочее поле нового уровня
   {
    i = y * delta + x;
    Pcntr.Buf_Index[i] = 0;
   }
  }

 


		// Column 22 from row 56 (2878) to row 63 (3235); the next loop is column 18, rows 57-64.
		for (i = 2878; i <= 3235; i = i + delta)
  	 {
    	Pcntr.Buf_Index[i] = 92;
  	 }
  	 
		for (i = 2925; i <= 3282; i = i + delta)
  	 {
    	Pcntr.Buf_Index[i] = 92;
  	 }


// пространсво для трав 511 - 646

 for (i = 3038; i <= 3188; i = i + (delta - 1))
 {
  Pcntr.Buf_Index[i] = 92;
 }

 for (i = 3039; i <= 3189; i = i + (delta - 1))
 {
  Pcntr.Buf_Index[i] = 92;
 }

 Pcntr.Buf_Index[3240] = 92;
 Pcntr.Buf_Index[3241] = 92;


 Pcntr.Buf_Index[3292] = 92;
 Pcntr.Buf_Index[3293] = 92;

 for (i = 3067; i <= 3073; i++)
 {
  Pcntr.Buf_Index[i] = 92;
 }

// пространсво для груза 647 - 783

 Pcntr.Buf_Index[3169] = 92;

 Pcntr.Buf_Index[3118] = 92;
 Pcntr.Buf_Index[3119] = 92;
 Pcntr.Buf_Index[3123] = 92;
 Pcntr.Buf_Index[3124] = 92;

 Pcntr.Buf_Index[3175] = 92;

 Pcntr.Buf_Index[3021] = 92;
 Pcntr.Buf_Index[3022] = 92;

 Pcntr.Buf_Index[2971] = 92;
 Pcntr.Buf_Index[2965] = 92;

 Pcntr.Buf_Index[3016] = 92;
 Pcntr.Buf_Index[3017] = 92;

 // Rows 44-46 here and rows 50-52 in the next loop, columns 1-15 in both.
 for (y = 44; y <= 46; y++)
 {
  for (x = 1; x <= 15; x++)  // 51 рабочее поле нового уровня
  {
   i = y * delta + x;
   Pcntr.Buf_Index[i] = 0;
  }
 }


 for (y = 50; y <= 52; y++)
 {
  for (x = 1; x <= 15; x++)  // 51 рабочее поле нового уровня
  {
   i = y * delta + x;
   Pcntr.Buf_Index[i] = 0;
  }
 }

 // Runs after the 92 run over the same cells 3067-3073 (row 60, columns 7-13), so these cells end
 // as 0.
 for (i = 3067; i <= 3073; i++)
 {
  Pcntr.Buf_Index[i] = 0;
 }


 // 2510-2512 is row 49, columns 11-13. These three cells and 2199-2201 are opened here and then
 // rewritten with 69 further down.
 Pcntr.Buf_Index[2510] = 0;
 Pcntr.Buf_Index[2511] = 0;
 Pcntr.Buf_Index[2512] = 0;

 Pcntr.Buf_Index[2460] = 0;
 Pcntr.Buf_Index[2461] = 0;
 Pcntr.Buf_Index[2462] = 0;


 Pcntr.Buf_Index[2410] = 0;
 Pcntr.Buf_Index[2411] = 0;
 Pcntr.Buf_Index[2412] = 0;


 Pcntr.Buf_Index[2199] = 0;
 Pcntr.Buf_Index[2200] = 0;
 Pcntr.Buf_Index[2201] = 0;


 // Rows 34-42, columns 8-32.
 for (y = 34; y <= 42; y++)
 {
  for (x = 8; x <= 32; x++)  // 51 рабочее поле нового уровня
  {
   i = y * delta + x;
   Pcntr.Buf_Index[i] = 0;
  }
 }


 // Every run in this staircase ends at column 17, and each row upward starts one column further
 // right. It goes from row 42 (2152-2159, columns 10-17) up to row 37 (1902-1904, columns 15-17).
 for (i = 2152; i <= 2159; i++)
 {
  Pcntr.Buf_Index[i] = 92;
 }

 for (i = 2102; i <= 2108; i++)
 {
  Pcntr.Buf_Index[i] = 92;
 }

 for (i = 2052; i <= 2057; i++)
 {
  Pcntr.Buf_Index[i] = 92;
 }

 for (i = 2002; i <= 2006; i++)
 {
  Pcntr.Buf_Index[i] = 92;
 }

 for (i = 1952; i <= 1955; i++)
 {
  Pcntr.Buf_Index[i] = 92;
 }

 for (i = 1902; i <= 1904; i++)
 {
  Pcntr.Buf_Index[i] = 92;
 }


 Pcntr.Buf_Index[1802] = 92;
 Pcntr.Buf_Index[1852] = 92;
 Pcntr.Buf_Index[1853] = 92;

 for (i = 1754; i <= 1856; i = i + delta)
 {
  Pcntr.Buf_Index[i] = 92;
 }

 for (i = 1755; i <= 1959; i = i + delta)
 {
  Pcntr.Buf_Index[i] = 92;
 }

 for (i = 1756; i <= 2011; i = i + delta)
 {
  Pcntr.Buf_Index[i] = 92;
 }


 for (i = 1757; i <= 2063; i = i + delta)
 {
  Pcntr.Buf_Index[i] = 92;
 }




 // 69 is written after the openings, so these cells keep 69 in the default mode. When f_match3 is
 // 1, sc01_new_level turns every 68 or 69 into 0 after this method returns.
 for (i = 1072; i <= 1076; i++)
 {
  Pcntr.Buf_Index[i] = 69;
 }


 for (i = 1123; i <= 1127; i++)
 {
  Pcntr.Buf_Index[i] = 69;
 }


		// Column 21, rows 56-64, right beside the column 22 run drawn earlier.
		for (i = 2877; i <= 3285; i = i + delta)
  	 {
    	Pcntr.Buf_Index[i] = 69;
  	 }


  // 2808-2810 is row 55, columns 3-5.
  Pcntr.Buf_Index[2808] = 69;
  Pcntr.Buf_Index[2809] = 69;
  Pcntr.Buf_Index[2810] = 69;


  Pcntr.Buf_Index[2510] = 69;
  Pcntr.Buf_Index[2511] = 69;
  Pcntr.Buf_Index[2512] = 69;


  Pcntr.Buf_Index[2199] = 69;
  Pcntr.Buf_Index[2200] = 69;
  Pcntr.Buf_Index[2201] = 69;


// зона формирования на поле плиток


 if (Pcntr.f_match3 == 0)
 {
  // Only when f_match3 is 0: plitka 61 on rows 1-9 (columns 16-33), on rows 23-31 (columns 1-32)
  // and on rows 56-64 (columns 1-17), and plitka 62 on rows 56-64 (columns 35-49).
  for (y = 1; y <= 9; y++)
  {
   for (x = 16; x <= 33; x++)  // 51 рабочее поле нового уровня
   {
    i = y * delta + x;
    Pcntr.Buf_Index_plitka[i] = 61;
   }
  }


  for (y = 23; y <= 31; y++)
  {
   for (x = 1; x <= 32; x++)  // 51 рабочее поле нового уровня
   {
    i = y * delta + x;
    Pcntr.Buf_Index_plitka[i] = 61;
   }
  }


  for (y = 56; y <= 64; y++)
  {
   for (x = 35; x <= 49; x++)  // 51 рабочее поле нового уровня
   {
    i = y * delta + x;
    Pcntr.Buf_Index_plitka[i] = 62;
   }
  }

  for (y = 56; y <= 64; y++)
  {
   for (x = 1; x <= 17; x++)  // 51 рабочее поле нового уровня
   {
    i = y * delta + x;
    Pcntr.Buf_Index_plitka[i] = 61;
   }
  }
 }




	// These writes and the plitka clears below run in both modes; 2704-2706 and 2756-2758 lie on
	// rows 53 and 54.
	Pcntr.Buf_Index[2756] = 0;
  Pcntr.Buf_Index[2757] = 0;
  Pcntr.Buf_Index[2758] = 0;

  Pcntr.Buf_Index[2704] = 0;
  Pcntr.Buf_Index[2705] = 0;
  Pcntr.Buf_Index[2706] = 0;
  
  // Plitka 0 on column 10, rows 56-64, and on row 64, columns 1-10, inside the 61 zone laid above
  // when f_match3 is 0.
  for (i = 2866; i <= 3274; i = i + delta)
 {
  Pcntr.Buf_Index_plitka[i] = 0;
 }
  
   for (i = 3265; i <= 3274; i++)
 {
  Pcntr.Buf_Index_plitka[i] = 0;
 }
 

 if (Pcntr.f_match3 == 1)
 {
  // Only in match-3 mode: this reopens single wall cells, for example 162 and 164 (row 3, columns
  // 9 and 11) at the tops of earlier diagonals. It then lays plitka 61 on rows 27-31, columns
  // 40-47.
  Pcntr.Buf_Index[162] = 0;
  Pcntr.Buf_Index[164] = 0;
  Pcntr.Buf_Index[216] = 0;
  Pcntr.Buf_Index[222] = 0;
  Pcntr.Buf_Index[326] = 0;

  Pcntr.Buf_Index[227] = 0;
  Pcntr.Buf_Index[233] = 0;
  Pcntr.Buf_Index[332] = 0;
  Pcntr.Buf_Index[338] = 0;

  Pcntr.Buf_Index[239] = 0;
  Pcntr.Buf_Index[242] = 0;
  Pcntr.Buf_Index[245] = 0;
  Pcntr.Buf_Index[248] = 0;
  Pcntr.Buf_Index[299] = 0;

  Pcntr.Buf_Index[344] = 0;
  Pcntr.Buf_Index[347] = 0;
  Pcntr.Buf_Index[350] = 0;

  Pcntr.Buf_Index[909] = 0;
  Pcntr.Buf_Index[953] = 0;
  Pcntr.Buf_Index[799] = 0;
  Pcntr.Buf_Index[800] = 0;
  Pcntr.Buf_Index[741] = 0;

  Pcntr.Buf_Index[689] = 0;
  Pcntr.Buf_Index[737] = 0;

  Pcntr.Buf_Index[787] = 0;
  Pcntr.Buf_Index[788] = 0;
  Pcntr.Buf_Index[933] = 0;
  Pcntr.Buf_Index[934] = 0;
  Pcntr.Buf_Index[985] = 0;
  
  Pcntr.Buf_Index[828] = 0;
  Pcntr.Buf_Index[1004] = 0;

  Pcntr.Buf_Index[1332] = 0;
  Pcntr.Buf_Index[1329] = 0;
  Pcntr.Buf_Index[1278] = 0;
  Pcntr.Buf_Index[1437] = 0;
  Pcntr.Buf_Index[1440] = 0;
  Pcntr.Buf_Index[1344] = 0;
  Pcntr.Buf_Index[1449] = 0;
  Pcntr.Buf_Index[1452] = 0;
  Pcntr.Buf_Index[1353] = 0;
  Pcntr.Buf_Index[1356] = 0;
  Pcntr.Buf_Index[1671] = 0;
  Pcntr.Buf_Index[1776] = 0;

  Pcntr.Buf_Index[2231] = 0;
  Pcntr.Buf_Index[2235] = 0;
  Pcntr.Buf_Index[2239] = 0;

  Pcntr.Buf_Index[2792] = 0;
  Pcntr.Buf_Index[2796] = 0;
  Pcntr.Buf_Index[2800] = 0;

  Pcntr.Buf_Index[3146] = 0;
  Pcntr.Buf_Index[3195] = 0;
  Pcntr.Buf_Index[3196] = 0;
  Pcntr.Buf_Index[3039] = 0;
  Pcntr.Buf_Index[3184] = 0;
  Pcntr.Buf_Index[3235] = 0;

  Pcntr.Buf_Index[2925] = 0;
  Pcntr.Buf_Index[2976] = 0;
  Pcntr.Buf_Index[3027] = 0;
  Pcntr.Buf_Index[3069] = 0;
  Pcntr.Buf_Index[3070] = 0;
  Pcntr.Buf_Index[3071] = 0;

  Pcntr.Buf_Index[2806] = 0;
  Pcntr.Buf_Index[2807] = 0;
  Pcntr.Buf_Index[2755] = 0;
  Pcntr.Buf_Index[2513] = 0;
  Pcntr.Buf_Index[2514] = 0;
  Pcntr.Buf_Index[2463] = 0;
  Pcntr.Buf_Index[2098] = 0;
  Pcntr.Buf_Index[2047] = 0;
  Pcntr.Buf_Index[1996] = 0;
  Pcntr.Buf_Index[1852] = 0;
  Pcntr.Buf_Index[1853] = 0;
  Pcntr.Buf_Index[1802] = 0;
  
  Pcntr.Buf_Index[2011] = 0;
  Pcntr.Buf_Index[2063] = 0;
  
  Pcntr.Buf_Index[1395] = 0;
  Pcntr.Buf_Index[1500] = 0;
  Pcntr.Buf_Index[1401] = 0;
  
  Pcntr.Buf_Index[1302] = 0;
  Pcntr.Buf_Index[1407] = 0;
  Pcntr.Buf_Index[2230] = 0;
  Pcntr.Buf_Index[2240] = 0;
  Pcntr.Buf_Index[2791] = 0;
  Pcntr.Buf_Index[2801] = 0;
  Pcntr.Buf_Index[3078] = 0;
  Pcntr.Buf_Index[2965] = 0;
  
 
  Pcntr.Buf_Index[1239] = 0;
  Pcntr.Buf_Index[1339] = 0;
  Pcntr.Buf_Index[1341] = 0;
  Pcntr.Buf_Index[1461] = 0;
    
  Pcntr.Buf_Index[1669] = 0;
  Pcntr.Buf_Index[113] = 0;
    
  Pcntr.Buf_Index[372] = 0;
  Pcntr.Buf_Index[426] = 0;
  Pcntr.Buf_Index[320] = 0;
  Pcntr.Buf_Index[827] = 0;
  Pcntr.Buf_Index[878] = 0;
   
	   for (i = 2202; i <= 2208; i++)
  	 {
    	Pcntr.Buf_Index[i] = 0;
  	 }
  	   
     for (i = 2500; i <= 2509; i++)
  	 {
    	Pcntr.Buf_Index[i] = 0;
  	 }


  for (y = 27; y <= 31; y++)
  {
   for (x = 40; x <= 47; x++)  // 51 рабочее поле нового уровня
   {
    i = y * delta + x;
    Pcntr.Buf_Index_plitka[i] = 61;
   }
  }
 }

 // Runs in both modes after the match-3 block, so it resets rows 28-31 of that 61 zone back to 60;
 // only row 27, columns 40-47, keeps 61. It also opens rows 28-32, columns 40-49.
 for (y = 28; y <= 32; y++)
 {
  for (x = 40; x <= 49; x++)  // 51 рабочее поле нового уровня
  {
   i = y * delta + x;
   Pcntr.Buf_Index[i] = 0;
   Pcntr.Buf_Index_plitka[i] = 60;
  }
 }


 // Plitka 0 on rows 34-42, columns 25-32, within the area opened at rows 34-42.
 for (y = 34; y <= 42; y++)
 {
  for (x = 25; x <= 32; x++)  // 51 рабочее поле нового уровня
  {
   i = y * delta + x;
   Pcntr.Buf_Index_plitka[i] = 0;
  }
 }



// раскладка атрибутов - переключателей  1 - 122

 Pcntr.mas_atribut[78].transform.position = new Vector3(-2.63f, -5.16f, 182.0f);


 // Attributes are placed by world coordinates, not by cell index, so moving walls in the grid does
 // not move them.
 Pcntr.mas_atribut[48].transform.position = new Vector3(21.49f, -12.95f, 182.0f);


 Pcntr.mas_atribut[84].transform.position = new Vector3(1.32f, -30.00f, 182.0f);

 Pcntr.mas_atribut[46].transform.position = new Vector3(-2.28f, -19.54f, 182.0f);


 Pcntr.mas_atribut[70].transform.position = new Vector3(7.96f, -18.58f, 182.0f);

// привязка уровня 22 к камере

 for (i = 1; i <= 35; i++)
 {
  // Fills camera_direction entries 1-231 in sub-level groups. Start allocates the array with 320
  // entries, so any index above 319 would throw.
  camera_direction[i] = 2; // вверх
 }

 for (i = 36; i <= 46; i++)
 {
  camera_direction[i] = 3; // вправо
 }

 for (i = 47; i <= 80; i++)
 {
  camera_direction[i] = 4; // вниз
 }

 for (i = 81; i <= 91; i++)
 {
  camera_direction[i] = 3; // вправо
 }

 for (i = 92; i <= 125; i++)
 {
  camera_direction[i] = 2; // вверх
 }

 for (i = 126; i <= 158; i++)
 {
  camera_direction[i] = 3; // вправо
 }

 for (i = 159; i <= 192; i++)
 {
  camera_direction[i] = 4; // вниз
 }

 for (i = 193; i <= 214; i++)
 {
  camera_direction[i] = 1; // _влево
 }

 for (i = 215; i <= 231; i++)
 {
  camera_direction[i] = 2; // вверх
 }


 Pcntr.max_sub_level = 230;

// координаты сундука

 Pcntr.sunduk.transform.position = new Vector3(31.17f, 1.50f, 170.0f);

 // 511 and 512 are row 10, columns 1 and 2.
 Pcntr.index_trava_1 = 511;
 Pcntr.index_trava_2 = 512;


 // sc01_new_level scans Buf_Index from 0 up to this value for 68 and 69, so the value has to reach
 // the last cell of the grid.
 Pcntr.max_index = 3365; // 51*66

 // z-кординаты атрибутов: 182 - обычновенный атрибут
 }
}
