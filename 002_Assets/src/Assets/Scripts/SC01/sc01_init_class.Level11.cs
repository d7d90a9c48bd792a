/*
 * Lays out level 11 of the sc01 board on a grid of 44 rows of 68 cells, stored row by row so that
 * a cell's index is y*68+x, and then places the level's flowers and chest on it.
 * sc01_init_level_11 first fills Buf_Index and Buf_Index_plitka with default values, then clears
 * and paints regions one after another. Later writes override earlier ones, so the order of the
 * blocks shapes the result. It also sets the start cells, object positions and a per-step
 * camera_direction table whose length matches max_sub_level. sc01_init_cvetok_11 writes flower
 * blocks, their surrounding cells and timers into Pcntr, using the Xpos_kletka and Ypos_kletka
 * cell coordinates. Both methods share the fields i, x, y, pos and delta, and several branches
 * depend on Pcntr.f_match3.
 */
using UnityEngine;

public partial class sc01_init_class : MonoBehaviour 
{
	public void sc01_init_level_11()
	{
		Pcntr.num_screens_x=4;
		Pcntr.num_screens_y=4;

		/* дорожка по умолчанию */
		Pcntr.num_random_colors=7;		
		// Cells 69 and 70 are row 1, columns 1 and 2 (1*68+1 and 1*68+2).
		Pcntr.start_1=69;
		Pcntr.start_2=70;
		Pcntr.nachalo_direction=2;
		// delta is the row width: adding it moves one row down, and every y*delta+x below is built
		// from it.
		delta=68;

		
		//рисует пустую форму
		for(i=0;i<=2991;i++) 
		{
			// All 2992 cells, indices 0 to 2991, start at 92 in Buf_Index and 60 in
			// Buf_Index_plitka, and the rest of the method only overwrites selected cells.
			Pcntr.Buf_Index[i]=12*7+8;
			Pcntr.Buf_Index_plitka[i]=5*12;
		}
		// рисуем стартовый квадрат
		for (i=69;i<=613;i=i+delta) 
		{
			// Stepping by delta walks column 1 down rows 1 to 9 (69, 137, ... 613), nine cells in
			// all.
			Pcntr.Buf_Index_plitka[i]=0;
		}
		Pcntr.Buf_Index_plitka[70 ]=0;
		
		for (y=1;y<=9;y++)
		{	for (x=1;x<=46;x++)
			{	i=y*delta+x;
				// Rows 1 to 9, columns 1 to 46 are cleared to 0; for example, y=1, x=1 gives 69.
				Pcntr.Buf_Index[i]=0;
				
			}		
			
		}
		
		
		// Single cells are set back to 92 inside the cleared rectangle; 142 decodes as row
		// 142/68=2, column 142%68=6.
		Pcntr.Buf_Index[142]=7*12+8;
		
		Pcntr.Buf_Index[278]=7*12+8;
		Pcntr.Buf_Index[414]=7*12+8;
		Pcntr.Buf_Index[550]=7*12+8;
		
		// 40 место
		Pcntr.Buf_Index[144]=7*12+8;
		// 40.2 место
		Pcntr.Buf_Index[147]=7*12+8;
		
		// верхняя
		Pcntr.Buf_Index[282]=7*12+8;
		Pcntr.Buf_Index[485]=7*12+8;
		
		// правая 6
		Pcntr.Buf_Index[420]=7*12+8;
		Pcntr.Buf_Index[624]=7*12+8;
		
		
		
		// левая 6
		Pcntr.Buf_Index[218]=7*12+8;
		Pcntr.Buf_Index[355]=7*12+8;
		Pcntr.Buf_Index[559]=7*12+8;
		
		// 2 фигуры типа П
		
		Pcntr.Buf_Index[153]=7*12+8;
		Pcntr.Buf_Index[425]=7*12+8;
		Pcntr.Buf_Index[562]=7*12+8;
		Pcntr.Buf_Index[359]=7*12+8;
		Pcntr.Buf_Index[224]=7*12+8;
		Pcntr.Buf_Index[496]=7*12+8;
		Pcntr.Buf_Index[294]=7*12+8;
		Pcntr.Buf_Index[498]=7*12+8;
		
		// между П и квадратом
		Pcntr.Buf_Index[159]=7*12+8;
		Pcntr.Buf_Index[364]=7*12+8;
		Pcntr.Buf_Index[229]=7*12+8;
		Pcntr.Buf_Index[501]=7*12+8;
		Pcntr.Buf_Index[503]=7*12+8;
		Pcntr.Buf_Index[95]=7*12+8;
		Pcntr.Buf_Index[368]=7*12+8;
		Pcntr.Buf_Index[165]=7*12+8;
		Pcntr.Buf_Index[641]=7*12+8;		
		Pcntr.Buf_Index[302]=7*12+8;
		Pcntr.Buf_Index[507]=7*12+8;
		Pcntr.Buf_Index[372]=7*12+8;
		Pcntr.Buf_Index[168]=7*12+8;
		Pcntr.Buf_Index[170]=7*12+8;
		Pcntr.Buf_Index[307]=7*12+8;
		Pcntr.Buf_Index[510]=7*12+8;
		Pcntr.Buf_Index[659]=7*12+8;
		
		// вертикальные уголки между 2 восьмерками
		Pcntr.Buf_Index[590]=7*12+8;
		Pcntr.Buf_Index[591]=7*12+8;
		
		
		// между 2 восьмерками
		Pcntr.Buf_Index[521]=7*12+8;
		Pcntr.Buf_Index[522]=7*12+8;
		Pcntr.Buf_Index[523]=7*12+8;
		
		//между полу квадратом и 2 фигурами
		for (i=108;i<=116;i++)
			Pcntr.Buf_Index[i]=12*7+8;
		
		// Each run fills consecutive columns of one row: 176..184 is row 2, columns 40 to 48.
		for (i=176;i<=184;i++)
			Pcntr.Buf_Index[i]=12*7+8;
		
		for (i=245;i<=252;i++)
			Pcntr.Buf_Index[i]=12*7+8;
		
		for (i=314;i<=320;i++)
			Pcntr.Buf_Index[i]=12*7+8;
		
		for (i=383;i<=388;i++)
			Pcntr.Buf_Index[i]=12*7+8;
		
		for (i=452;i<=456;i++)
			Pcntr.Buf_Index[i]=12*7+8;
		
		
		// фигуры под половинным квадратом
		for (i=722;i<=727;i++)
			Pcntr.Buf_Index[i]=0;
		
		
		
		//между половинным квадратом и прямоугольником перед сундучком
		for (y=11;y<=20;y++)
		{	for (x=35;x<=61;x++)
			{	i=y*delta+x;
				// Rows 11 to 20, columns 35 to 61 are cleared.
				Pcntr.Buf_Index[i]=0;
			}
		}
		
		
		//между кучей фигур сверху слева
		for (i=797;i<=809;i++)
			Pcntr.Buf_Index[i]=12*7+8;
		
		
		//сверху кучи
		for (i=851;i<=859;i++)
			Pcntr.Buf_Index[i]=12*7+8;
		
		for (i=1128;i<=1139;i++)
			Pcntr.Buf_Index[i]=12*7+8;
		
		for (i=1414;i<=1417;i++)
			Pcntr.Buf_Index[i]=12*7+8;
		
		
		for (i=1347;i<=1349;i++)
			Pcntr.Buf_Index[i]=12*7+8;
		
		
		
		for (y=12;y<=15;y++)
		{	for (x=49;x<=51;x++)
			{	i=y*delta+x;
				// Columns 49 to 51 of rows 12 to 15 lie inside the rectangle cleared just above,
				// so this loop must stay after it or its 92s would be wiped.
				Pcntr.Buf_Index[i]=12*7+8;
				
			}		
			
		}
		
		// слева кучи
		Pcntr.Buf_Index[1213]=12*7+8;
		Pcntr.Buf_Index[1280]=12*7+8;
		Pcntr.Buf_Index[1281]=12*7+8;
		
	
	/* фигуры перед пряммоугольником
	 * место с сундучком свобоно
	 * */
		
		for(i=1486;i<=1489;i++)
			Pcntr.Buf_Index[i]=0;
		// Each run clears a few columns in successive rows: 1486..1489 is row 21, columns 58 to
		// 61, and 1554..1557 is the same span one row lower.
		for(i=1554;i<=1557;i++)
			Pcntr.Buf_Index[i]=0;
		for(i=1622;i<=1626;i++)
			Pcntr.Buf_Index[i]=0;
		for(i=1690;i<=1694;i++)
			Pcntr.Buf_Index[i]=0;
		
		for(i=1759;i<=1763;i++)
			Pcntr.Buf_Index[i]=0;
		for(i=1827;i<=1831;i++)
			Pcntr.Buf_Index[i]=0;
		for(i=1896;i<=1900;i++)
			Pcntr.Buf_Index[i]=0;
		for(i=1964;i<=1968;i++)
			Pcntr.Buf_Index[i]=0;
		
		for(i=2033;i<=2037;i++)
			Pcntr.Buf_Index[i]=0;
		for(i=2101;i<=2105;i++)
			Pcntr.Buf_Index[i]=0;
		for(i=2170;i<=2174;i++)
			Pcntr.Buf_Index[i]=0;
		for(i=2238;i<=2242;i++)
			Pcntr.Buf_Index[i]=0;
		
		for(i=2305;i<=2310;i++)
			Pcntr.Buf_Index[i]=0;
		for(i=2373;i<=2378;i++)
			Pcntr.Buf_Index[i]=0;
		for(i=2440;i<=2446;i++)
			Pcntr.Buf_Index[i]=0;
		for(i=2508;i<=2514;i++)
			Pcntr.Buf_Index[i]=0;
		
		
		for (y=37;y<=42;y++)
		{	for (x=50;x<=66;x++)
			{	i=y*delta+x;
				Pcntr.Buf_Index[i]=0;
			}
		}
		
		// между ними
		for (y=23;y<=42;y++)
		{	for (x=35;x<=49;x++)
			{	i=y*delta+x;
				// Rows 23 to 42, columns 35 to 49 are cleared.
				Pcntr.Buf_Index[i]=0;
			}
		}
		
		// нижний большой прямоугольник
		for (y=37;y<=42;y++)
		{	for (x=50;x<=66;x++)
			{	i=y*delta+x;
				Pcntr.Buf_Index[i]=0;
			}
		}
		
		
		// Individual 92 cells over the cleared lower area; each stays unless a later write hits
		// the same index.
		Pcntr.Buf_Index[1668]=7*12+8;
		Pcntr.Buf_Index[1673]=7*12+8;
		Pcntr.Buf_Index[1680]=7*12+8;
		Pcntr.Buf_Index[1736]=7*12+8;
		Pcntr.Buf_Index[1737]=7*12+8;
		Pcntr.Buf_Index[1740]=7*12+8;
		Pcntr.Buf_Index[1741]=7*12+8;
		Pcntr.Buf_Index[1747]=7*12+8;
		Pcntr.Buf_Index[1748]=7*12+8;
		Pcntr.Buf_Index[1804]=7*12+8;
		Pcntr.Buf_Index[1809]=7*12+8;
		Pcntr.Buf_Index[1816]=7*12+8;
		Pcntr.Buf_Index[1880]=7*12+8;
		Pcntr.Buf_Index[1948]=7*12+8;
		Pcntr.Buf_Index[1949]=7*12+8;
		Pcntr.Buf_Index[2012]=7*12+8;
		Pcntr.Buf_Index[2016]=7*12+8;
		Pcntr.Buf_Index[2077]=7*12+8;
		Pcntr.Buf_Index[2080]=7*12+8;
		Pcntr.Buf_Index[2081]=7*12+8;
		Pcntr.Buf_Index[2087]=7*12+8;
		Pcntr.Buf_Index[2144]=7*12+8;
		Pcntr.Buf_Index[2145]=7*12+8;
		Pcntr.Buf_Index[2148]=7*12+8;
		Pcntr.Buf_Index[2154]=7*12+8;
		Pcntr.Buf_Index[2155]=7*12+8;
		Pcntr.Buf_Index[2213]=7*12+8;
		Pcntr.Buf_Index[2223]=7*12+8;
		Pcntr.Buf_Index[2287]=7*12+8;
		Pcntr.Buf_Index[2352]=7*12+8;
		Pcntr.Buf_Index[2355]=7*12+8;
		Pcntr.Buf_Index[2356]=7*12+8;
		Pcntr.Buf_Index[2419]=7*12+8;
		Pcntr.Buf_Index[2420]=7*12+8;
		Pcntr.Buf_Index[2423]=7*12+8;
		Pcntr.Buf_Index[2427]=7*12+8;
		Pcntr.Buf_Index[2488]=7*12+8;
		Pcntr.Buf_Index[2495]=7*12+8;
		Pcntr.Buf_Index[2496]=7*12+8;
		Pcntr.Buf_Index[2563]=7*12+8;
		Pcntr.Buf_Index[2621]=7*12+8;
		Pcntr.Buf_Index[2628]=7*12+8;
		Pcntr.Buf_Index[2689]=7*12+8;
		Pcntr.Buf_Index[2690]=7*12+8;
		Pcntr.Buf_Index[2695]=7*12+8;
		Pcntr.Buf_Index[2696]=7*12+8;
		Pcntr.Buf_Index[2757]=7*12+8;
		Pcntr.Buf_Index[2764]=7*12+8;
		Pcntr.Buf_Index[2768]=7*12+8;
		Pcntr.Buf_Index[2835]=7*12+8;
		Pcntr.Buf_Index[2836]=7*12+8;
		Pcntr.Buf_Index[2904]=7*12+8;
		
		
		// между 2 прямоугольниками верх
		for (y=23;y<=31;y++)
		{	for (x=23;x<=34;x++)
			{	i=y*delta+x;
				Pcntr.Buf_Index[i]=0;
			}
		}
		
		// снизу левая луна и лл ПЛЮЕС все столб слева
		for (y=12;y<=31;y++)
		{	for (x=1;x<=22;x++)
			{	i=y*delta+x;
				// Rows 12 to 31, columns 1 to 22 are cleared, which also erases any earlier writes
				// in that area.
				Pcntr.Buf_Index[i]=0;
			}
		}
		
		// ряды по 9 снизу
		for (i=1247;i<=1255;i++)
			Pcntr.Buf_Index[i]=0;
		for (i=1179;i<=1187;i++)
			Pcntr.Buf_Index[i]=0;
		for (i=975;i<=983;i++)
			Pcntr.Buf_Index[i]=0;
		for (i=907;i<=915;i++)
			Pcntr.Buf_Index[i]=0;
		
		
		// снизу диагональ
		for (i=1587;i<=1995;i=i+delta)
			Pcntr.Buf_Index[i]=7*12+8;
		
		// Stepping by delta paints one column downward; the run from 1587 to 1995 covers column 23
		// from row 23 to row 29.
		for (i=1590;i<=1998;i=i+delta)
			Pcntr.Buf_Index[i]=7*12+8;
		
		for (i=1593;i<=2001;i=i+delta)
			Pcntr.Buf_Index[i]=7*12+8;
		
		for (i=1596;i<=2004;i=i+delta)
			Pcntr.Buf_Index[i]=7*12+8;
		
		
		
		for (i=1580;i<=2124 ;i=i+delta)
			Pcntr.Buf_Index[i]=7*12+8;
		for (i=1581;i<=2125 ;i=i+delta)
			Pcntr.Buf_Index[i]=7*12+8;
		
		
		// Stepping by delta+1 moves one row down and one column right each time (887, 956, 1025,
		// 1094, 1163, 1232), a six-cell diagonal.
		for (i=887;i<=1232;i=i+delta+1)
			Pcntr.Buf_Index[i]=7*12+8;
		for (i=955;i<=1300 ;i=i+delta+1)
			Pcntr.Buf_Index[i]=7*12+8;
		
		// Stepping by delta-1 moves down and left: 901, 968, 1035, 1102, 1169, 1236.
		for (i=901;i<=1236;i=i+delta-1)
			Pcntr.Buf_Index[i]=7*12+8;
		for (i=969;i<=1304 ;i=i+delta-1)
			Pcntr.Buf_Index[i]=7*12+8;
		
		
		
		//слева столбика снизу
		for(i=1431;i<=1445;i++) Pcntr.Buf_Index[i]=12*7+8;
		
		for(i=1499;i<=1513;i++) Pcntr.Buf_Index[i]=12*7+8;
		
		
		
		// боковая дорожка
		for(i=1837;i<=1851;i++) Pcntr.Buf_Index[i]=5*12+8;
		
		// 1446..1450 continues row 21 right where the 92 run 1431..1445 (columns 3 to 17) ends, so
		// the two runs meet without overlapping.
		for(i=1446;i<=1450;i++) Pcntr.Buf_Index[i]=5*12+9;
		
		for(i=1514;i<=1518;i++) Pcntr.Buf_Index[i]=5*12+9;
		Pcntr.Buf_Index[2063 ]=5*12+9;
		
		Pcntr.Buf_Index[2131 ]=5*12+9;
		
		Pcntr.Buf_Index[1060 ]=5*12+9;
		Pcntr.Buf_Index[1061 ]=5*12+9;
		Pcntr.Buf_Index[1062 ]=5*12+9;
		
		Pcntr.Buf_Index[992 ]=5*12+9;
		Pcntr.Buf_Index[993 ]=5*12+9;
		Pcntr.Buf_Index[994 ]=5*12+9;
		
		Pcntr.Buf_Index[924 ]=5*12+9;
		Pcntr.Buf_Index[925 ]=5*12+9;
		Pcntr.Buf_Index[926 ]=5*12+9;
		
		
		
		for (y=37;y<=42;y++)
		{	for (x=51;x<=53;x++)
			{	i=y*delta+x;
				// Columns 51 to 53 of rows 37 to 42 are overwritten with 68 inside the rectangle
				// cleared earlier.
				Pcntr.Buf_Index[i]=5*12+8;
				
			}		
			
		}
		
		
		// боковая дорожка для этого уровня
		if (Pcntr.f_match3==0)
		for (y=1;y<=9;y++)
		{	for (x=24;x<=43;x++)
			{	i=y*delta+x;
				// These Buf_Index_plitka areas get 61 or 62 only when f_match3 is 0; each if
				// guards just the for statement after it, which holds the whole nested loop.
				Pcntr.Buf_Index_plitka[i]=5*12+1;
			}		
			
		}
		if (Pcntr.f_match3==0)
		for (y=17;y<=20;y++)
		{	for (x=35;x<=53;x++)
			{	i=y*delta+x;
				Pcntr.Buf_Index_plitka[i]=5*12+2;
			}		
			
		}
		if (Pcntr.f_match3==0)
		for (y=33;y<=42;y++)
		{	for (x=59;x<=66;x++)
			{	i=y*delta+x;
				Pcntr.Buf_Index_plitka[i]=5*12+2;
			}		
			
		}
		if (Pcntr.f_match3==0)
		for (y=23;y<=42;y++)
		{	for (x=35;x<=49;x++)
			{	i=y*delta+x;
				Pcntr.Buf_Index_plitka[i]=5*12+1;
			}		
			
		}
		// The 1128..1139 run set these two cells to 92 earlier, so they must be cleared after it.
		Pcntr.Buf_Index[1128]=0;
		Pcntr.Buf_Index[1129]=0;

		
		// In f_match3 mode 1, a few cells from the runs and diagonals above are cleared; 887
		// starts the first diagonal, and 1300 and 1304 end the other two.
		if (Pcntr.f_match3==1)
		{
        Pcntr.Buf_Index [857]=0;
		Pcntr.Buf_Index [858]=0;
		Pcntr.Buf_Index [859]=0;
		Pcntr.Buf_Index [901]=0;
		Pcntr.Buf_Index [887]=0;
		Pcntr.Buf_Index [1300]=0;
		Pcntr.Buf_Index [1304]=0;
		Pcntr.Buf_Index [1998]=0;
		Pcntr.Buf_Index [1930]=0;
		Pcntr.Buf_Index [1933]=0;
		Pcntr.Buf_Index [2001]=0;}

		
		for (y=28;y<=31;y++)
		{	for (x=1;x<=15;x++)
			{	i=y*delta+x;
				// This Buf_Index_plitka clear runs whatever f_match3 is.
				Pcntr.Buf_Index_plitka[i]=0*12+0;
			}		
			
		}
		
		Pcntr.mas_atribut[83 ].transform.position=new Vector3(21.74f,0.47f,182);
		
		Pcntr.mas_atribut[92 ].transform.position=new Vector3(33.9f,-6.2f,182);
		
		Pcntr.mas_atribut[50 ].transform.position=new Vector3(29.26f,-15.18f,182);
		
		Pcntr.mas_atribut[89 ].transform.position=new Vector3(27.26f,-18.56f,182);
		
		Pcntr.mas_atribut[67 ].transform.position=new Vector3(10.45f,-9.86f,182);
		
		// так подговливается направление камеры для перехода экранов
		for (i=1;i<=35 ;i=i+1)
			camera_direction[i]=2;
		
		
		// camera_direction gets one value from 1 to 4 for each step from 1 to 169, written in
		// runs; steps 36 to 46, for example, get 3.
		for (i=36;i<=46 ;i=i+1)
			camera_direction[i]=3;
		
		for (i=47;i<=63 ;i=i+1)
			camera_direction[i]=2;
		
		for (i=64;i<=85 ;i=i+1)
			camera_direction[i]=3;
		
		for (i=86;i<=102 ;i=i+1)
			camera_direction[i]=4;
		
		
		for (i=103;i<=113 ;i=i+1)
			camera_direction[i]=1;
		for (i=114;i<=130 ;i=i+1)
			camera_direction[i]=4;
		for (i=131;i<=141 ;i=i+1)
			camera_direction[i]=1;	
		
		for (i=142;i<=158 ;i=i+1)
			camera_direction[i]=4;
		for (i=159;i<=169 ;i=i+1)
			camera_direction[i]=3;
		
		
		
		// 169 matches the last camera_direction index filled above.
		Pcntr.max_sub_level=169;
		
		// sc01_init_cvetok_11 moves the chest again, so its final position depends on which of the
		// two methods runs last.
		Pcntr.sunduk.transform.position=new Vector3(33.7f,-21.18f,170);
		
		// 681 and 682 are row 10, columns 1 and 2, directly below the column-1 strip that ends at
		// 613.
		Pcntr.index_trava_1=681;
		Pcntr.index_trava_2=682;
		// Matches the last index written by the initial fill loop.
		Pcntr.max_index=2991;

		
	}
	
	/// <summary>
	/// Places ten 2x2 flowers and one 3x4 flower on the grid, records each small flower's top-left
	/// cell, the twelve cells around it and a timer, and moves the chest onto the large flower.
	/// </summary>
	public void sc01_init_cvetok_11()
	{
		
		
		// Top-left cell of each flower; 637 is row 9, column 25.
		pos1=637;
		pos2=453;
		
		pos3=1339;
		pos4=1286;
		
		pos5=2168;
		pos6=2430;
		
		pos7=1795;
		pos8=1718;
		pos9=963;
		
		pos10=1433;
		
		
		
		// Set here so the offsets below do not depend on sc01_init_level_11 having set delta
		// first.
		delta=68;
		
		for (int ci=1;ci<=10; ci++)
		{
			// The switch only copies posN into the shared field pos, so after the loop pos holds
			// pos10.
			switch (ci)
			{
				case 1:pos=pos1;break;
				case 2:pos=pos2;break;
				case 3:pos=pos3;break;
				case 4:pos=pos4;break;
				case 5:pos=pos5;break;
				case 6:pos=pos6;break;
				case 7:pos=pos7;break;
				case 8:pos=pos8;break;
				case 9:pos=pos9;break;
				case 10:pos=pos10;break;
			}
			// белый цветок
			Pcntr.Buf_Index[pos]= 7*12+9;
			// A flower covers pos, pos+1 and the two cells below them, all set to 93.
			Pcntr.Buf_Index[pos+1]=7*12+9;
			Pcntr.Buf_Index[pos+delta]=7*12+9;
			Pcntr.Buf_Index[pos+delta+1]=7*12+9;
			
			// The marker sits half a Sdvig right of and below the top-left cell's coordinates, so
			// Xpos_kletka and Ypos_kletka must already be filled.
			Pcntr.mas_cvetok_pole[ci-1].transform.position=new Vector3 (Pcntr.Xpos_kletka[pos]+Pcntr.Sdvig/2, Pcntr.Ypos_kletka[pos]-Pcntr.Sdvig/2 ,184);
			
			// Entries 0 to 11 list the ring of twelve cells around the 2x2 block, the 4x4 square
			// from pos-1-delta to pos+2+2*delta without its middle four. For 637 they are 636,
			// 568, 569, 570, 571, 639, 707, 775, 774, 772, 773 and 704. A pos in column 0 would
			// make pos-1 wrap into the previous row.
			Pcntr.buf_cvetok_board[ci-1,0]=pos-1;
			Pcntr.buf_cvetok_board[ci-1,1]=pos-1-delta;
			Pcntr.buf_cvetok_board[ci-1,2]=pos-delta;
			Pcntr.buf_cvetok_board[ci-1,3]=pos-delta+1;
			Pcntr.buf_cvetok_board[ci-1,4]=pos-delta+2;
			Pcntr.buf_cvetok_board[ci-1,5]=pos+2;
			
			
			Pcntr.buf_cvetok_board[ci-1,6]=pos+2+delta;
			Pcntr.buf_cvetok_board[ci-1,7]=pos+2+2*delta;
			Pcntr.buf_cvetok_board[ci-1,8]=pos+1+2*delta;
			Pcntr.buf_cvetok_board[ci-1,9]=pos-1+2*delta;
			Pcntr.buf_cvetok_board[ci-1,10]=pos+2*delta;
			Pcntr.buf_cvetok_board[ci-1,11]= pos-1+delta;
			
		}		

		
		
		
		// Uses the same order as mas_cvetok_pole and buf_cvetok_board, so index k refers to the
		// same flower in all three.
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
		
		// game_mode 0 sets every timer to 0. Otherwise f_match3 picks the table, and the mode 1
		// values are larger: flower 3 gets 55 when f_match3 is 0 and 110 when it is 1.
		if (ManagerGlobaLFunc.PStrCurThrowScenes.game_mode==0)
		{
			for (int cj=0;cj<=9; cj++)
			{
				Pcntr.buf_cvetok_time[cj]=0;
			}		
		}
		else
		{
		if (Pcntr.f_match3==0)
		{
			Pcntr.buf_cvetok_time[0]=30;
			Pcntr.buf_cvetok_time[1]=40;
			Pcntr.buf_cvetok_time[2]=55;	
			Pcntr.buf_cvetok_time[3]=20;
			Pcntr.buf_cvetok_time[4]=15;
			Pcntr.buf_cvetok_time[5]=50;
			
			Pcntr.buf_cvetok_time[6]=40;
			Pcntr.buf_cvetok_time[7]=40;
			Pcntr.buf_cvetok_time[8]=40;
			Pcntr.buf_cvetok_time[9]=40;
		}
		else
		{
		Pcntr.buf_cvetok_time[0]=50;
		Pcntr.buf_cvetok_time[1]=80;
		Pcntr.buf_cvetok_time[2]=110;	
		Pcntr.buf_cvetok_time[3]=40;
		Pcntr.buf_cvetok_time[4]=30;
		Pcntr.buf_cvetok_time[5]=95;
		
		Pcntr.buf_cvetok_time[6]=70;
		Pcntr.buf_cvetok_time[7]=70;
		Pcntr.buf_cvetok_time[8]=60;
		Pcntr.buf_cvetok_time[9]=60;
		}
		}
		
		
		
		
		// рисует белый цветок
		pos=1984;
		// The large flower is 3 rows by 4 columns, from 1984 (row 29, column 12) to 2123.
		Pcntr.Buf_Index[pos]= 7*12+9;
		Pcntr.Buf_Index[pos+1]=7*12+9;
		Pcntr.Buf_Index[pos+2]=7*12+9;
		Pcntr.Buf_Index[pos+3]=7*12+9;
		Pcntr.Buf_Index[pos+delta]=7*12+9;
		Pcntr.Buf_Index[pos+delta+1]=7*12+9;
		Pcntr.Buf_Index[pos+delta+2]=7*12+9;
		Pcntr.Buf_Index[pos+delta+3]=7*12+9;
		Pcntr.Buf_Index[pos+delta*2]=7*12+9;
		Pcntr.Buf_Index[pos+delta*2+1]=7*12+9;
		Pcntr.Buf_Index[pos+delta*2+2]=7*12+9;
		Pcntr.Buf_Index[pos+delta*2+3]=7*12+9;
		pos = pos + delta;
		// After pos moves one row down to 2052, the chest takes the x of cell 2053 plus half a
		// Sdvig and the y of that middle row, with z 184.
		Pcntr.sunduk.transform.position=new Vector3 (Pcntr.Xpos_kletka[pos+1] + Pcntr.Sdvig/2, Pcntr.Ypos_kletka[pos] ,184);

	}

	
}
