/*
 * Builds board 37 in the shared Pcntr buffers and then places its flowers and chest. The board is
 * a flat array read as rows of delta = 68 cells, with index = row*68 + column; 92 marks the cells
 * the comments call walls, 0 marks open cells, start_1 and 68 are the start and end codes, and
 * Buf_Index_plitka is a separate tile layer. sc01_init_level_37 builds the layout by overwriting
 * in sequence, so a later write to an index replaces an earlier one. sc01_init_cvetok_37 stamps
 * blocks of 93 over that layout and fills the flower and timer tables, so it must run after the
 * level, whose base fill rewrites every index from 0 to 2991.
 */
using UnityEngine;

public partial class sc01_init_class : MonoBehaviour {

/// <summary>
/// The layout is built in a fixed order: base fill, then open areas, then walls put back, then
/// start and end codes, then mode-dependent tiles and clears. Moving a block changes which value
/// survives at cells that several blocks touch.
/// </summary>
public void sc01_init_level_37()//---------------- 
{
	Pcntr.num_screens_x=4;
	Pcntr.num_screens_y=4;
	Pcntr.num_random_colors=7;
	Pcntr.start_1=69;
	Pcntr.start_2=70;
	Pcntr.nachalo_direction=2;
	// delta is the row stride, so x=1, y=1 gives 69. Adding delta moves down one row, delta+1
	// moves down-right and delta-1 moves down-left.
	delta=68;

	// Covers 44 full rows of 68, indices 0..2991, which is the same bound stored in max_index at
	// the end.
	for (i=0;i<=2991;i++)
	{
		Pcntr.Buf_Index[i]=92; //стены
		Pcntr.Buf_Index_plitka[i]=60;   //стены для плиток
	}

	// Cells 69 and 70 are row 1, columns 1 and 2; their tile entries go from the 60 just written
	// to 0.
	Pcntr.Buf_Index_plitka[69]=00; //ОБЯЗАТЕЛЬНО!!
	Pcntr.Buf_Index_plitka[70]=00; //ОБЯЗАТЕЛЬНО!!

// -------------- Игровое поле

	for (y=1;y<=9;y++)
	{
		// Opens rows 1..9, columns 1..66, leaving row 0, column 0 and column 67 as border; for
		// example, y=9, x=66 gives 678.
		for (x=1;x<=66;x++)
		{
			i=y*delta+x;
			Pcntr.Buf_Index[i]=00;
		}
	}
		
		
	// Single walls set back into the open field. Read an index as row = i/68 and column = i%68;
	// for example, 208 is row 3, column 4.
	Pcntr.Buf_Index[208]=92; //лентяйка
	Pcntr.Buf_Index[209]=92; //лентяйка
	Pcntr.Buf_Index[216]=92; //лентяйка
	Pcntr.Buf_Index[217]=92; //лентяйка
	
	Pcntr.Buf_Index[278]=92; //лентяйка
	Pcntr.Buf_Index[279]=92; //лентяйка
	Pcntr.Buf_Index[282]=92; //лентяйка	
	Pcntr.Buf_Index[283]=92; //лентяйка

		
	Pcntr.Buf_Index[414]=92; //лентяйка
	Pcntr.Buf_Index[415]=92; //лентяйка
	Pcntr.Buf_Index[418]=92; //лентяйка
	Pcntr.Buf_Index[419]=92; //лентяйка
		
	Pcntr.Buf_Index[480]=92; //лентяйка
	Pcntr.Buf_Index[481]=92; //лентяйка
	Pcntr.Buf_Index[488]=92; //лентяйка
	Pcntr.Buf_Index[489]=92; //лентяйка
		

		Pcntr.Buf_Index[221]=92;//лентяйка
		Pcntr.Buf_Index[223]=92;//лентяйка

		Pcntr.Buf_Index[289]=92;//лентяйка
		Pcntr.Buf_Index[291]=92;//лентяйка

		Pcntr.Buf_Index[358]=92;//лентяйка

		Pcntr.Buf_Index[425]=92;//лентяйка
		Pcntr.Buf_Index[427]=92;//лентяйка

		Pcntr.Buf_Index[493]=92;//лентяйка
		Pcntr.Buf_Index[495]=92;//лентяйка

		Pcntr.Buf_Index[362]=92;//лентяйка
		Pcntr.Buf_Index[364]=92;//лентяйка

		Pcntr.Buf_Index[294]=92;//лентяйка
		Pcntr.Buf_Index[296]=92;//лентяйка

		Pcntr.Buf_Index[227]=92;//лентяйка
		
		Pcntr.Buf_Index[158]=92;//лентяйка
		Pcntr.Buf_Index[160]=92;//лентяйка

		Pcntr.Buf_Index[90]=92;//лентяйка
		Pcntr.Buf_Index[92]=92;//лентяйка

		Pcntr.Buf_Index[367]=92;//лентяйка
		Pcntr.Buf_Index[369]=92;//лентяйка

		Pcntr.Buf_Index[435]=92;//лентяйка
		Pcntr.Buf_Index[437]=92;//лентяйка

		Pcntr.Buf_Index[504]=92;//лентяйка

		Pcntr.Buf_Index[571]=92;//лентяйка
		Pcntr.Buf_Index[573]=92;//лентяйка

		Pcntr.Buf_Index[639]=92;//лентяйка
		Pcntr.Buf_Index[641]=92;//лентяйка

		Pcntr.Buf_Index[168]=92;//лентяйка

		Pcntr.Buf_Index[236]=92;//лентяйка

		Pcntr.Buf_Index[304]=92;//лентяйка

		Pcntr.Buf_Index[508]=92;//лентяйка
		Pcntr.Buf_Index[576]=92;//лентяйка
		Pcntr.Buf_Index[644]=92;//лентяйка

		Pcntr.Buf_Index[237]=92;//лентяйка
		Pcntr.Buf_Index[577]=92;//лентяйка

		Pcntr.Buf_Index[172]=92;//лентяйка

		Pcntr.Buf_Index[512]=92;//лентяйка

		Pcntr.Buf_Index[105]=92;//лентяйка

		Pcntr.Buf_Index[173]=92;//лентяйка

		Pcntr.Buf_Index[241]=92;//лентяйка
		Pcntr.Buf_Index[445]=92;//лентяйка

		Pcntr.Buf_Index[513]=92;//лентяйка
		Pcntr.Buf_Index[581]=92;//лентяйка

		Pcntr.Buf_Index[176]=92;//лентяйка

		Pcntr.Buf_Index[244]=92;//лентяйка
		Pcntr.Buf_Index[245]=92;//лентяйка

		Pcntr.Buf_Index[312]=92;//лентяйка
		Pcntr.Buf_Index[516]=92;//лентяйка

		Pcntr.Buf_Index[584]=92;//лентяйка
		Pcntr.Buf_Index[585]=92;//лентяйка

		Pcntr.Buf_Index[652]=92;//лентяйка

		Pcntr.Buf_Index[180]=92;//лентяйка

		Pcntr.Buf_Index[520]=92;//лентяйка

		Pcntr.Buf_Index[113]=92;//лентяйка

		Pcntr.Buf_Index[181]=92;//лентяйка

		Pcntr.Buf_Index[249]=92;//лентяйка
		Pcntr.Buf_Index[453]=92;//лентяйка

		Pcntr.Buf_Index[520]=92;//лентяйка
		Pcntr.Buf_Index[521]=92;//лентяйка
		Pcntr.Buf_Index[589]=92;//лентяйка

		Pcntr.Buf_Index[524]=92;//лентяйка
		Pcntr.Buf_Index[525]=92;//лентяйка
		Pcntr.Buf_Index[593]=92;//лентяйка

		Pcntr.Buf_Index[594]=92;//лентяйка
		Pcntr.Buf_Index[662]=92;//лентяйка

		Pcntr.Buf_Index[663]=92;//лентяйка

		Pcntr.Buf_Index[539]=92;//лентяйка
		Pcntr.Buf_Index[540]=92;//лентяйка

		Pcntr.Buf_Index[606]=92;//лентяйка
		Pcntr.Buf_Index[607]=92;//лентяйка

		Pcntr.Buf_Index[673]=92;//лентяйка
		Pcntr.Buf_Index[674]=92;//лентяйка

		// Steps by delta+1 down-right through 116 (row 1, col 48), 185, 254, 323, 392 and 461 (row
		// 6, col 53). The next loop repeats this one column over, making the line two cells thick.
		for (i=116;i<=461;i=i+delta+1)
		{
			Pcntr.Buf_Index[i]=92;
		}

		for (i=117;i<=462;i=i+delta+1)
		{
			Pcntr.Buf_Index[i]=92;
		}

		// Steps by delta-1 down-left from row 1, col 63 to 466 (row 6, col 58); with the next loop
		// it mirrors the down-right pair.
		for (i=131;i<=466;i=i+delta-1)
		{
			Pcntr.Buf_Index[i]=92;
		}


		for (i=132;i<=467;i=i+delta-1)
		{
			Pcntr.Buf_Index[i]=92;
		}


			// Rows 10 and 11, columns 58 and 59, link the top field to the area below; later they
			// receive start_1.
			Pcntr.Buf_Index[738]=00;
			Pcntr.Buf_Index[739]=00;

			Pcntr.Buf_Index[806]=00;
			Pcntr.Buf_Index[807]=00;

//--------------- стрелочки

		for (y=12;y<=29;y++)
		{
			// Opens rows 12..29, columns 52..66.
			for (x=52;x<=66;x++)
			{
				i=y*delta+x;
				Pcntr.Buf_Index[i]=00;
			}
		}


		// Step 3 puts walls at columns 54, 57, 60, 63 and 66 of row 14. The next two loops repeat
		// this on rows 15 and 16, and the later groups do columns 52..64 of rows 19..21 and
		// columns 54..66 of rows 24..26.
		for (i=1006;i<=1018;i=i+3)
		{
			Pcntr.Buf_Index[i]=92;
		}


		for (i=1074;i<=1086;i=i+3)
		{
			Pcntr.Buf_Index[i]=92;
		}

		for (i=1142;i<=1154;i=i+3)
		{
			Pcntr.Buf_Index[i]=92;
		}

		for (i=1344;i<=1356;i=i+3)
		{
			Pcntr.Buf_Index[i]=92;
		}

		for (i=1412;i<=1424;i=i+3)
		{
			Pcntr.Buf_Index[i]=92;
		}

		for (i=1480;i<=1492;i=i+3)
		{
			Pcntr.Buf_Index[i]=92;
		}

		for (i=1686;i<=1698;i=i+3)
		{
			Pcntr.Buf_Index[i]=92;
		}

		for (i=1754;i<=1766;i=i+3)
		{
			Pcntr.Buf_Index[i]=92;
		}

		for (i=1822;i<=1834;i=i+3)
		{
			Pcntr.Buf_Index[i]=92;
		}

///---------------
		for (i=2099;i<=2563;i=i+delta-1) //2099  2563  Откуда и куда Х
		{
			// Runs down-left from row 30, col 59. 2563 is not on the 67-step, so this loop stops
			// at 2501 (row 36, col 53) after seven cells. The four loops after it end exactly on
			// their bounds, nine cells each.
			Pcntr.Buf_Index[i]=00; //Синяя стрелочка Х
		}



		for (i=2100;i<=2636;i=i+delta-1) //Откуда и куда Х
		{
			Pcntr.Buf_Index[i]=00; //Синяя стрелочка 
		}

		for (i=2101;i<=2637;i=i+delta-1) //Откуда и куда
		{
			Pcntr.Buf_Index[i]=00; //Синяя стрелочка 
		}

		for (i=2102;i<=2638;i=i+delta-1) //Откуда и куда
		{
			Pcntr.Buf_Index[i]=00; //Синяя стрелочка 
		}

		for (i=2103;i<=2639;i=i+delta-1) //Откуда и куда
		{
			Pcntr.Buf_Index[i]=00; //Синяя стрелочка 
		}



		// Row 32, columns 53..56; the next two loops open row 35, columns 59..64, and row 36,
		// columns 58..64.
		for (i=2229;i<=2232;i++) //Откуда и куда
		{
			Pcntr.Buf_Index[i]=00; //Синяя стрелочка 
		}


		for (i=2439;i<=2444;i++) //Откуда и куда
		{
			Pcntr.Buf_Index[i]=00; //Синяя стрелочка 
		}

		for (i=2506;i<=2512;i++) //Откуда и куда
		{
			Pcntr.Buf_Index[i]=00; //Синяя стрелочка 
		}

		// Rows 34..38 at columns 48..50, then rows 39..42 at columns 36..55.
		for (y=34;y<=38;y++)
		{
			for (x=48;x<=50;x++)
			{
				i=y*delta+x;
				Pcntr.Buf_Index[i]=00;

			}
		}

		for (y=39;y<=42;y++)
		{
			for (x=36;x<=55;x++)
			{
				i=y*delta+x;
				Pcntr.Buf_Index[i]=00;
			}
		}

		// Walls inside the open rows: row 39, columns 38..40 and 43..45, with row 40, columns 39
		// and 44, below them.
		Pcntr.Buf_Index[2690]=92; //Лесенка короткая
		Pcntr.Buf_Index[2691]=92; //Лесенка короткая
		Pcntr.Buf_Index[2692]=92; //Лесенка короткая

		Pcntr.Buf_Index[2695]=92; //Лесенка короткая
		Pcntr.Buf_Index[2696]=92; //Лесенка короткая
		Pcntr.Buf_Index[2697]=92; //Лесенка короткая

		Pcntr.Buf_Index[2759]=92; //Лесенка ДЛИННАЯ
		Pcntr.Buf_Index[2764]=92; //Лесенка ДЛИННАЯ

		// Rows 34..37, columns 18..36.
		for (y=34;y<=37;y++)
		{
			for (x=18;x<=36;x++)
			{
				i=y*delta+x;
				Pcntr.Buf_Index[i]=00;

			}
		}





		// Opens row 38 at columns 33..35, row 39 at 34..35 and row 40 at 35, a step shape aligned
		// on column 35.
		Pcntr.Buf_Index[2617]=00; //фили
		Pcntr.Buf_Index[2618]=00; //фили
		Pcntr.Buf_Index[2619]=00; //фили

		Pcntr.Buf_Index[2686]=00; //фили
		Pcntr.Buf_Index[2687]=00; //фили

		Pcntr.Buf_Index[2755]=00; //фили

		// Row 37 at columns 24..26 and 29..31, plus row 36 at columns 25 and 30: the same wall
		// shape as at rows 39..40.
		Pcntr.Buf_Index[2540]=92; //лентяйка
		Pcntr.Buf_Index[2541]=92; //лентяйка
		Pcntr.Buf_Index[2542]=92; //лентяйка

		Pcntr.Buf_Index[2545]=92; //лентяйка
		Pcntr.Buf_Index[2546]=92; //лентяйка
		Pcntr.Buf_Index[2547]=92; //лентяйка

		Pcntr.Buf_Index[2473]=92; //лентяйка
		Pcntr.Buf_Index[2478]=92; //лентяйка

		// Opens rows 38..42 from column 18 or 16 out to column 22 or 21.
		for (i=2602;i<=2606;i++)
		{
			Pcntr.Buf_Index[i]=00; //фили
		}

		for (i=2670;i<=2673;i++)
		{
			Pcntr.Buf_Index[i]=00; //фили
		}

		for (i=2736;i<=2741;i++)
		{
			Pcntr.Buf_Index[i]=00; //фили ВЕРХНЯЯ/
		}

		for (i=2804;i<=2809;i++)
		{
			Pcntr.Buf_Index[i]=00; //фили
		}

		for (i=2872;i<=2877;i++)
		{
			Pcntr.Buf_Index[i]=00; //фили НИЖНЯЯ
		}


		// Rows 23..42, columns 1..15.
		for (y=23;y<=42;y++)
		{
			for (x=1;x<=15;x++)
			{
				i=y*delta+x;
				Pcntr.Buf_Index[i]=00;

			}
		}

		// Row 33, columns 1..15, becomes wall again across the area just opened; column 13 of it
		// (2257) is reopened further down.
		for (i=2245;i<=2259;i++)
		{
			Pcntr.Buf_Index[i]=92; //лесенка горизонт
		}

		// Steps by delta, so this is a vertical wall in column 6, rows 23..30 (8 cells). The next
		// loop does column 10, rows 25..32.
		for (i=1570;i<=2046;i=i+delta)
		{
			Pcntr.Buf_Index[i]=92; //лестница
		}

		for (i=1710;i<=2186;i=i+delta)
		{
			Pcntr.Buf_Index[i]=92; //лестница
		}
            


		// Row 27, columns 1..3, and row 28, columns 13..15.
		Pcntr.Buf_Index[1837]=92; //лесенка горизонт
		Pcntr.Buf_Index[1838]=92; //лесенка горизонт
		Pcntr.Buf_Index[1839]=92; //лесенка горизонт

		Pcntr.Buf_Index[1917]=92; //лесенка горизонт
		Pcntr.Buf_Index[1918]=92; //лесенка горизонт
		Pcntr.Buf_Index[1919]=92; //лесенка горизонт


        Pcntr.Buf_Index[2257]=00; //horisontal dlinnaya silaya


        // Row 22, columns 1..3, and row 21, columns 2..3, lie outside the opened block and join it
        // upward.
        Pcntr.Buf_Index[1497]=00; //horisontal dlinnaya silaya kotoroy net
        Pcntr.Buf_Index[1498]=00; 
        Pcntr.Buf_Index[1499]=00; 

        Pcntr.Buf_Index[1430]=00; 
        Pcntr.Buf_Index[1431]=00; 

		// Rows 12..20, columns 1..49.
		for (y=12;y<=20;y++) //filtry
		{
			for (x=1;x<=49;x++)
			{
				i=y*delta+x;
				Pcntr.Buf_Index[i]=00;

			}
		}

		
		// Each loop here steps by delta, so it draws a vertical wall in one column. 824 is row 12,
		// col 8, running down to row 18; the next ones are col 10 to row 17, col 12 to row 15 and
		// col 14 to row 14.
		for (i=824;i<=1232;i=i+delta)
		{
			Pcntr.Buf_Index[i]=92; //лестница Диагональ 1
		}

		for (i=826;i<=1166;i=i+delta) 
		{
			Pcntr.Buf_Index[i]=92; //лестница Диагональ 2
		}

		for (i=828;i<=1032;i=i+delta)
		{
			Pcntr.Buf_Index[i]=92; //лестница Диагональ 3
		}

		for (i=830;i<=966;i=i+delta)
		{
			Pcntr.Buf_Index[i]=92; //лестница Диагональ 4
		}




		// Column 16 at rows 17..20, column 19 at rows 16..18, column 22 at rows 12..14 and column
		// 22 again at rows 18..20.
		for (i=1172;i<=1376;i=i+delta)
		{
			Pcntr.Buf_Index[i]=92; //лестница Диагональ 1
		}

		for (i=1107;i<=1243;i=i+delta) 
		{
			Pcntr.Buf_Index[i]=92; //лестница Диагональ 2
		}

		for (i=838;i<=974;i=i+delta)
		{
			Pcntr.Buf_Index[i]=92; //лестница Диагональ 3
		}

		for (i=1246;i<=1382;i=i+delta) 
		{
			Pcntr.Buf_Index[i]=92; //лестница Диагональ 4
		}



		// Even columns 24..30 from row 12, ending at rows 15, 16, 17 and 18 in turn.
		for (i=840;i<=1044;i=i+delta) 
		{
			Pcntr.Buf_Index[i]=92; //лестница Диагональ 1
		}

		for (i=842;i<=1114;i=i+delta) 
		{
			Pcntr.Buf_Index[i]=92; //лестница Диагональ 2
		}

		for (i=844;i<=1184;i=i+delta)
		{
			Pcntr.Buf_Index[i]=92; //лестница Диагональ 3
		}

		for (i=846;i<=1254;i=i+delta) 
		{
			Pcntr.Buf_Index[i]=92; //лестница Диагональ 4
		}



		// Each start moves one column right and one row down (col 34 from row 14 through col 38
		// from row 18), and all of them end on row 20.
		for (i=986;i<=1394;i=i+delta) 
		{
			Pcntr.Buf_Index[i]=92; //лестница Диагональ 1
		}

		for (i=1055;i<=1395;i=i+delta) 
		{
			Pcntr.Buf_Index[i]=92; //лестница Диагональ 2
		}

		for (i=1124;i<=1396;i=i+delta)
		{
			Pcntr.Buf_Index[i]=92; //лестница Диагональ 3
		}

		for (i=1193;i<=1397;i=i+delta) 
		{
			Pcntr.Buf_Index[i]=92; //лестница Диагональ 4
		}


		for (i=1262;i<=1398;i=i+delta) 
		{
			Pcntr.Buf_Index[i]=92; //лестница Диагональ 4
		}




		// Columns 39..41 from row 12, ending at rows 14, 15 and 16.
		for (i=855;i<=991;i=i+delta) 
		{
			Pcntr.Buf_Index[i]=92; //лестница Диагональ 1
		}

		for (i=856;i<=1060;i=i+delta) 
		{
			Pcntr.Buf_Index[i]=92; //лестница Диагональ 2
		}

		for (i=857;i<=1129;i=i+delta)
		{
			Pcntr.Buf_Index[i]=92; //лестница Диагональ 3
		}


           //нижний ряд


		Pcntr.Buf_Index[1237]=92; //лестница Диагональ 1
		Pcntr.Buf_Index[1305]=92; //лестница Диагональ 2
		Pcntr.Buf_Index[1249]=92; //лестница Диагональ 2
		Pcntr.Buf_Index[1317]=92; //лестница Диагональ 2


//крайний левый рян
		Pcntr.Buf_Index[832]=92; //лестница Диагональ 4
		// Row 12 at columns 16, 18, 20, 37 and 38, and row 13 at columns 16, 20 and 38.
		Pcntr.Buf_Index[834]=92; //лестница Диагональ 3
		Pcntr.Buf_Index[836]=92; //лестница Диагональ 2
		Pcntr.Buf_Index[900]=92; //лестница Диагональ 2
		Pcntr.Buf_Index[904]=92; //лестница Диагональ 3
		Pcntr.Buf_Index[853]=92; //лестница Диагональ 4
		Pcntr.Buf_Index[854]=92; //лестница Диагональ 4
		Pcntr.Buf_Index[922]=92; //лестница Диагональ 4


//--

///-------------
		for (i=2101;i<=2637;i=i+delta-1)
		{
			// Writes start_1 (69) over the nine cells that the 2101 loop opened; the byte cast
			// keeps the value because it is below 256.
			Pcntr.Buf_Index[i]=(byte)(Pcntr.start_1); //Старт Начало
		}

		// Column 29, rows 1..4.
		for (i=97;i<=301;i=i+delta)
		{
			Pcntr.Buf_Index[i]=(byte)(Pcntr.start_1); //Старт Начало
		}


		

///--------

		Pcntr.Buf_Index[738]=(byte)(Pcntr.start_1); //Старт Начало
		Pcntr.Buf_Index[739]=(byte)(Pcntr.start_1); //Старт Начало

		Pcntr.Buf_Index[806]=(byte)(Pcntr.start_1); //Старт Начало
		Pcntr.Buf_Index[807]=(byte)(Pcntr.start_1); //Старт Начало

//-----

		for (i=2631;i<=2903;i=i+delta)
		{
			// Column 47, rows 38..42, gets 68 instead of a start code.
			Pcntr.Buf_Index[i]=68; //Конец
		}
		
//-------

		for (i=2463;i<=2871;i=i+delta)
		{
			// Column 15, rows 36..42, gets start_1, not the 68 used just above.
			Pcntr.Buf_Index[i]=(byte)(Pcntr.start_1); //Конец
		}

		// Rows 31 and 32 of column 6, below the column-6 wall.
		Pcntr.Buf_Index[2114]=(byte)(Pcntr.start_1); //Старт Начало
		Pcntr.Buf_Index[2182]=(byte)(Pcntr.start_1); //Старт Начало



//-------

		if (Pcntr.f_match3==0)
		{
			// 61 covers rows 1..9 at columns 3..30, rows 12..29 at columns 52..66 and rows 12..20
			// at columns 7..32; 62 covers rows 34..42 at columns 1..36. When f_match3 is not 0,
			// the tile layer keeps the 60 from the base fill apart from the cells zeroed
			// elsewhere.
			for (y=1;y<=9;y++)
			{
				for (x=3;x<=30;x++)
				{

					i=y*delta+x;
					Pcntr.Buf_Index_plitka[i]=61; //плитка 2
				}
			}

			for (y=12;y<=29;y++)
			{
				for (x=52;x<=66;x++)
				{
					i=y*delta+x;
					Pcntr.Buf_Index_plitka[i]=61;  //61
				}
			}

			for (y=34;y<=42;y++)
			{
				for (x=1;x<=36;x++)
				{
					i=y*delta+x;
				Pcntr.Buf_Index_plitka[i]=62;  //62
				}
			}

			for (y=12;y<=20;y++)
			{
				for (x=7;x<=32;x++)
				{
					i=y*delta+x;
					Pcntr.Buf_Index_plitka[i]=61; //плитка 2
				}
			}

		}

		// 2046 (row 30, col 6, the bottom of the column-6 wall) ends as start_1, and 1710 (row 25,
		// col 10, the top of the column-10 wall) opens. The f_match3 == 1 block below runs after
		// this and also clears 2046, so in that mode the cell ends 0.
		Pcntr.Buf_Index[2046]=00; //горизонт лестница
		Pcntr.Buf_Index[1710]=00; //горизонт лестница
		Pcntr.Buf_Index[2046]=(byte)(Pcntr.start_1); //Старт Начало

		if (Pcntr.f_match3==1)
		{

            // In this mode many walls placed above become open: for example 208 and 480 from the
            // first group, 392 and 461 from the down-right line, and 2607 (row 38, col 23) from
            // the base fill.
            Pcntr.Buf_Index[208]=00;
            Pcntr.Buf_Index[480]=00;
            Pcntr.Buf_Index[217]=00;
            Pcntr.Buf_Index[489]=00;
            Pcntr.Buf_Index[493]=00;
            Pcntr.Buf_Index[223]=00;
            Pcntr.Buf_Index[367]=00;
            Pcntr.Buf_Index[304]=00;
            Pcntr.Buf_Index[445]=00;
            Pcntr.Buf_Index[516]=00;
            Pcntr.Buf_Index[249]=00;
            Pcntr.Buf_Index[594]=00;
            Pcntr.Buf_Index[663]=00;
            Pcntr.Buf_Index[392]=00;
            Pcntr.Buf_Index[461]=00;
            Pcntr.Buf_Index[466]=00;
            Pcntr.Buf_Index[467]=00;
            Pcntr.Buf_Index[1009]=00;
            Pcntr.Buf_Index[1012]=00;
            Pcntr.Buf_Index[1347]=00;
            Pcntr.Buf_Index[1353]=00;
            Pcntr.Buf_Index[1486]=00;
            Pcntr.Buf_Index[1492]=00;
            Pcntr.Buf_Index[1686]=00;
            Pcntr.Buf_Index[1825]=00;
            Pcntr.Buf_Index[1692]=00;
            Pcntr.Buf_Index[1831]=00;
            Pcntr.Buf_Index[2697]=00;
            Pcntr.Buf_Index[2695]=00;
            Pcntr.Buf_Index[2692]=00;
            Pcntr.Buf_Index[2690]=00;
            Pcntr.Buf_Index[2759]=00;
            Pcntr.Buf_Index[2764]=00;
            Pcntr.Buf_Index[2607]=00;
            Pcntr.Buf_Index[2540]=00;
            Pcntr.Buf_Index[2473]=00;
            Pcntr.Buf_Index[2542]=00;
            Pcntr.Buf_Index[2611]=00;
            Pcntr.Buf_Index[2612]=00;
            Pcntr.Buf_Index[2545]=00;
            Pcntr.Buf_Index[2478]=00;
            Pcntr.Buf_Index[2547]=00;
            Pcntr.Buf_Index[2616]=00;
            Pcntr.Buf_Index[2685]=00;
            Pcntr.Buf_Index[2754]=00;
            Pcntr.Buf_Index[2823]=00;
            Pcntr.Buf_Index[1917]=00;
            Pcntr.Buf_Index[1710]=00;
            Pcntr.Buf_Index[1778]=00;
            Pcntr.Buf_Index[1978]=00;
            Pcntr.Buf_Index[2046]=00;
            Pcntr.Buf_Index[1838]=00;
            Pcntr.Buf_Index[1839]=00;
            Pcntr.Buf_Index[1500]=00;
            Pcntr.Buf_Index[1432]=00;
            Pcntr.Buf_Index[1232]=00;
            Pcntr.Buf_Index[1166]=00;
            Pcntr.Buf_Index[1098]=00;
            Pcntr.Buf_Index[1032]=00;
            Pcntr.Buf_Index[1044]=00;
            Pcntr.Buf_Index[1046]=00;
            Pcntr.Buf_Index[1114]=00;
            Pcntr.Buf_Index[1116]=00;
            Pcntr.Buf_Index[1184]=00;
            Pcntr.Buf_Index[1254]=00;
            Pcntr.Buf_Index[964]=00;
            Pcntr.Buf_Index[966]=00;
            Pcntr.Buf_Index[898]=00;
            Pcntr.Buf_Index[900]=00;
            Pcntr.Buf_Index[904]=00;
            Pcntr.Buf_Index[906]=00;
            Pcntr.Buf_Index[974]=00;
            Pcntr.Buf_Index[986]=00;
            Pcntr.Buf_Index[1054]=00; 
            Pcntr.Buf_Index[1055]=00;
            Pcntr.Buf_Index[1122]=00; 
            Pcntr.Buf_Index[1123]=00;
            Pcntr.Buf_Index[1060]=00;
            Pcntr.Buf_Index[991]=00;
            Pcntr.Buf_Index[922]=00;
        
        }


	//-------
		for (y=12;y<=20;y++)
		{
			// Runs in both modes, zeroing the tile layer at rows 12..20, columns 42..49. The
			// 4-by-3 block of 93 from sc01_init_cvetok_37 falls inside this area.
			for (x=42;x<=49;x++)
			{
				i=y*delta+x;
				Pcntr.Buf_Index_plitka[i]=00;
			}
		}


		// Moves five mas_atribut entries to fixed world positions at z 182; no other entry is
		// touched here.
		Pcntr.mas_atribut[27].transform.position=new Vector3((float)(33.58),(float)(-17.2),182);
		Pcntr.mas_atribut[10].transform.position=new Vector3((float)(21.25),(float)(-19.04),182);
		Pcntr.mas_atribut[69].transform.position=new Vector3((float)(13.34),(float)(-22),182);
		Pcntr.mas_atribut[80].transform.position=new Vector3((float)(-0.73),(float)(-10.49),182);
		Pcntr.mas_atribut[57].transform.position=new Vector3((float)(17.4),(float)(-8.84),182);
        
		for (i=1;i<=52;i++)  //место под водой
		{
			// camera_direction maps each sub-level 1..192 to a code: 2 for 1..52, 3 for 53..85, 4
			// for 86..136, 1 for 137..158 and 2 again for 159..192. max_sub_level below is the
			// last of these.
			camera_direction[i]=2;
		}

		for (i=53;i<=85;i++)  //сестнелица
		{
			camera_direction[i]=3;
		}

		for (i=86;i<=136;i++)  //место над водой
		{
			camera_direction[i]=4;
		}

		for (i=137;i<=158;i++)  //водоворот
		{
			camera_direction[i]=1;
		}

		for (i=159;i<=192;i++)  //место под водой
		{
			camera_direction[i]=2;
		}

		Pcntr.max_sub_level=192;
		// sc01_init_cvetok_37 also sets this position, so whichever of the two runs last decides
		// it.
		Pcntr.sunduk.transform.position=new Vector3((float)(30.56),(float)(-28.49),170);
		Pcntr.index_trava_1=71;
		Pcntr.index_trava_2=72;

		// Equals the highest index written by the base fill.
		Pcntr.max_index=2991;
}
//-------------------



//---------------------
//---------------------
//---------------------
//---------------------
//---------------------

public void sc01_init_cvetok_37()
{
	// Each value is the top-left cell of a 2-by-2 flower block; for example, 159 is row 2, column
	// 23.
	pos1=159;
	pos2=191;
	pos3=1411;
	pos4=1766;
	pos5=2844;
	pos6=2417;
	pos7=2810;
	pos8=2326;
	pos9=1701;
	pos10=1326;
	delta=68;

	// The switch maps the counter to the matching posN field, since the anchors are separate
	// fields rather than an array.
	for (int a=1;a<=10;a++)
	{
		switch (a)
		{
			case 1: pos=pos1; break;
			case 2: pos=pos2; break;
			case 3: pos=pos3; break;
			case 4: pos=pos4; break;
			case 5: pos=pos5; break;
			case 6: pos=pos6; break;
			case 7: pos=pos7; break;
			case 8: pos=pos8; break;
			case 9: pos=pos9; break;
			case 10: pos=pos10; break;
		}  
			// Marks the 2-by-2 block with 93, replacing whatever the layout put there.
			Pcntr.Buf_Index[pos]=93;
			Pcntr.Buf_Index[pos+1]=93;
			Pcntr.Buf_Index[pos+delta]=93;
			Pcntr.Buf_Index[pos+delta+1]=93;

			// Puts flower a-1 at the anchor cell's X plus half of Sdvig and its Y minus half of
			// Sdvig, at z 184.
			Pcntr.mas_cvetok_pole[(a-1)].transform.position=new Vector3((Pcntr.Xpos_kletka[pos]+Pcntr.Sdvig/2),(Pcntr.Ypos_kletka[pos]-Pcntr.Sdvig/2),(float)(184.0));

			// The twelve entries are the ring of a 4-by-4 box around the block. For 159 they are
			// 158, 90, 91, 92, 93, 161, 229, 297, 296, 294, 295 and 226.
			Pcntr.buf_cvetok_board[(a-1),0]=(pos-1);
			Pcntr.buf_cvetok_board[(a-1),1]=(pos-1-delta);
			Pcntr.buf_cvetok_board[(a-1),2]=(pos-delta);
			Pcntr.buf_cvetok_board[(a-1),3]=(pos-delta+1);
			Pcntr.buf_cvetok_board[(a-1),4]=(pos-delta+2);
			Pcntr.buf_cvetok_board[(a-1),5]=(pos+2);
			Pcntr.buf_cvetok_board[(a-1),6]=(pos+2+delta);
			Pcntr.buf_cvetok_board[(a-1),7]=(pos+2+2*delta);
			Pcntr.buf_cvetok_board[(a-1),8]=(pos+1+2*delta);
			Pcntr.buf_cvetok_board[(a-1),9]=(pos-1+2*delta);
			Pcntr.buf_cvetok_board[(a-1),10]=(pos+2*delta);
			Pcntr.buf_cvetok_board[(a-1),11]=(pos-1+delta);

	}

	// Same order as the rows of buf_cvetok_board and as mas_cvetok_pole, so index b refers to one
	// flower in all three.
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

    // When game_mode is 0, all ten timers are 0. Otherwise f_match3 picks the set: 30..50 when it
    // is 0 and 50..99 otherwise. The unbraced else takes the whole if/else that follows.
    if (ManagerGlobaLFunc.PStrCurThrowScenes.game_mode==0)
    {
       for (int b=0;b<=9;b++)
	   {
		Pcntr.buf_cvetok_time[b]=0;
       }
    }
     else

	 if (Pcntr.f_match3==0)
	 {
		 Pcntr.buf_cvetok_time[0]=30;
		 Pcntr.buf_cvetok_time[1]=30;
		 Pcntr.buf_cvetok_time[2]=40;
		 Pcntr.buf_cvetok_time[3]=40;
		 Pcntr.buf_cvetok_time[4]=30;
		 Pcntr.buf_cvetok_time[5]=40;
		 Pcntr.buf_cvetok_time[6]=40;
		 Pcntr.buf_cvetok_time[7]=50;
		 Pcntr.buf_cvetok_time[8]=50;
		 Pcntr.buf_cvetok_time[9]=30;
	 }
 else
 {
		 Pcntr.buf_cvetok_time[0]=50;
		 Pcntr.buf_cvetok_time[1]=60;
		 Pcntr.buf_cvetok_time[2]=70;
		 Pcntr.buf_cvetok_time[3]=80;
		 Pcntr.buf_cvetok_time[4]=60;
		 Pcntr.buf_cvetok_time[5]=70;
		 Pcntr.buf_cvetok_time[6]=80;
		 Pcntr.buf_cvetok_time[7]=99;
		 Pcntr.buf_cvetok_time[8]=99;
		 Pcntr.buf_cvetok_time[9]=50;
 }
		// 1270 is row 18, column 46; the twelve writes cover columns 46..49 of rows 18..20.
		pos=1270;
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

		// pos becomes 1338, the middle row of the block. The chest goes at the X of cell 1339
		// (column 47) plus half of Sdvig and at that row's Y, at z 184, replacing the position set
		// in sc01_init_level_37.
		pos=pos+delta;
		Pcntr.sunduk.transform.position=new Vector3((float)(Pcntr.Xpos_kletka[pos+1]+Pcntr.Sdvig/2),(float)(Pcntr.Ypos_kletka[pos]),(float)(184));

}
}
