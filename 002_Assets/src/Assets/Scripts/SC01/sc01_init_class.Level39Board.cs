/*
 * Builds the map for level 39 in two flat buffers on Pcntr, Buf_Index and Buf_Index_plitka, each
 * laid out row by row as index = row * 0x44 + column. It first sets the level's size and start
 * values, then fills every cell with a default and carves or refills rectangles, column runs,
 * diagonals and single cells. Each block writes over the earlier ones, so the finished map depends
 * on the order of the blocks; moving a block can erase walls or openings drawn before it. When
 * Pcntr.f_match3 is 1, one more pass zeroes further Buf_Index cells after every other Buf_Index
 * write. The method ends by placing scene objects, filling camera_direction and storing the bounds
 * max_sub_level and max_index.
 */
using UnityEngine;
using UnityEngine.UI;


public partial class sc01_init_class : MonoBehaviour
{

	//Инициализация локаций" 

	//=========Блока описания уровней локаций ===========


	public void sc01_init_level_39()          //Инициализация
	{
		Pcntr.num_screens_x = 4;                   //общая ширина по Х
		Pcntr.num_screens_y = 5;                   //общая высота по У
		Pcntr.num_random_colors = 7;            //количество типов ярких трав
		// start_1 and start_2 are cell indices in the same row-major layout: 0x45 = 69 = 1 * 68 +
		// 1 is row 1, column 1, and 0x46 is the cell to its right; their Buf_Index_plitka entries
		// are set to 0 just after the fill.
		Pcntr.start_1 = 0x45;                          //стартовая позиция 1
		Pcntr.start_2 = 0x46;                          //стартовая позиция 2                       
		Pcntr.nachalo_direction = 0x2;                 //стартовое направление
		// delta holds 0x44, the same row stride used by every index formula in this method.
		delta = 0x44;                                  //проверено!

		//заполнение буфера номеров мешающих выключателей
		for (i = 0; i <= 3739; i++)
		{
			// The loop covers indices 0..3739, which is 3740 cells, exactly 55 rows of 0x44 = 68
			// cells; max_index at the end is set to the same 3739.
			Pcntr.Buf_Index[i] = 0x5C;                     //номер атрибута по умолчанию, 0 это трава
			// Every plitka cell starts at 0x3C, and later blocks replace it with 61, 62 or 0 only
			// inside their own rectangles.
			Pcntr.Buf_Index_plitka[i] = 0x3C;  //номер атрибута и спрайта !!!           //назначаем спрайта на весь экран плитку 
		}

		//точки старта 
		for (i = 0x45; i <= 0x46; i++) Pcntr.Buf_Index_plitka[i] = 0;   //ставим траву


		//--- делаем свободные характерные ячейки
		for (y = 1; y <= 9; y++)
		{
			for (x = 0x1; x <= 0x4; x++)
			{
				// Worked example of the indexing: y = 1, x = 1 gives 1 * 68 + 1 = 69. This block
				// zeroes rows 1..9, columns 1..4, and the blocks below zero further rectangles in
				// the same way.
				i = y * 0x44 + x;
				Pcntr.Buf_Index[i] = 0x0;
			}
		}
		for (y = 0x4; y <= 0x6; y++)
		{
			for (x = 0x6; x <= 0x8; x++)
			{
				i = y * 0x44 + x;
				Pcntr.Buf_Index[i] = 0x0;
			}
		}
		for (y = 0x3; y <= 0x7; y++)
		{
			for (x = 0xA; x <= 0xC; x++)
			{
				i = y * 0x44 + x;
				Pcntr.Buf_Index[i] = 0x0;
			}
		}
		for (y = 0x2; y <= 0x8; y++)
		{
			for (x = 0x12; x <= 0x14; x++)
			{
				i = y * 0x44 + x;
				Pcntr.Buf_Index[i] = 0x0;
			}
		}
		for (y = 0x5; y <= 0xb; y++)
		{
			for (x = 0x16; x <= 0x1A; x++)
			{
				i = y * 0x44 + x;
				Pcntr.Buf_Index[i] = 0x0;
			}
		}
		// 345 = 5 * 68 + 5, so these five cells are row 5 at columns 5, 9, 13, 17 and 21, every
		// fourth column; 294..296, 226..227 and 158 open column 22 and its neighbours in rows
		// 2..4.
		Pcntr.Buf_Index[345] = 0x0;
		Pcntr.Buf_Index[349] = 0x0;
		Pcntr.Buf_Index[353] = 0x0;
		Pcntr.Buf_Index[357] = 0x0;
		Pcntr.Buf_Index[361] = 0x0;
		Pcntr.Buf_Index[294] = 0x0;
		Pcntr.Buf_Index[295] = 0x0;
		Pcntr.Buf_Index[296] = 0x0;
		Pcntr.Buf_Index[226] = 0x0;
		Pcntr.Buf_Index[227] = 0x0;
		Pcntr.Buf_Index[158] = 0x0;
		// Clears rows 12..42, columns 18..31; the column loops that follow write 0x5C back into
		// part of this area, so they must stay after it.
		for (y = 0xC; y <= 0x2A; y++)
		{
			for (x = 0x12; x <= 0x1F; x++)
			{
				i = y * 0x44 + x;
				Pcntr.Buf_Index[i] = 0x0;
			}
		}
		//область скалы
		for (i = 2198; i <= 2402; i = i + 0x44) Pcntr.Buf_Index[i] = 0x5C;
		// Each of these loops steps by 0x44, straight down one column: 2198 = 32 * 68 + 22 runs
		// down column 22 from row 32 to row 35 (2402), 2063 does column 23 from row 30, and so on
		// to 983 = 14 * 68 + 31, column 31 from row 14, each column starting two rows above the
		// one to its left.
		for (i = 2063; i <= 2471; i = i + 0x44) Pcntr.Buf_Index[i] = 0x5C;
		for (i = 1928; i <= 2540; i = i + 0x44) Pcntr.Buf_Index[i] = 0x5C;
		for (i = 1793; i <= 2609; i = i + 0x44) Pcntr.Buf_Index[i] = 0x5C;
		for (i = 1658; i <= 2678; i = i + 0x44) Pcntr.Buf_Index[i] = 0x5C;
		for (i = 1523; i <= 2679; i = i + 0x44) Pcntr.Buf_Index[i] = 0x5C;
		for (i = 1388; i <= 2476; i = i + 0x44) Pcntr.Buf_Index[i] = 0x5C;
		for (i = 1253; i <= 2681; i = i + 0x44) Pcntr.Buf_Index[i] = 0x5C;
		for (i = 1118; i <= 2478; i = i + 0x44) Pcntr.Buf_Index[i] = 0x5C;
		for (i = 983; i <= 2683; i = i + 0x44) Pcntr.Buf_Index[i] = 0x5C;
		Pcntr.Buf_Index[2880] = 0x5C;
		Pcntr.Buf_Index[2810] = 0x5C;
		Pcntr.Buf_Index[2739] = 0x5C;
		Pcntr.Buf_Index[2605] = 0x5C;
		Pcntr.Buf_Index[2535] = 0x5C;
		Pcntr.Buf_Index[2333] = 0x5C;
		Pcntr.Buf_Index[2262] = 0x5C;
		Pcntr.Buf_Index[2060] = 0x5C;
		Pcntr.Buf_Index[1856] = 0x5C;
		Pcntr.Buf_Index[1791] = 0x5C;
		Pcntr.Buf_Index[1719] = 0x5C;
		Pcntr.Buf_Index[1653] = 0x5C;
		Pcntr.Buf_Index[1587] = 0x5C;
		Pcntr.Buf_Index[1515] = 0x5C;
		Pcntr.Buf_Index[1453] = 0x5C;
		Pcntr.Buf_Index[1381] = 0x5C;
		Pcntr.Buf_Index[1383] = 0x5C;   //левый
		Pcntr.Buf_Index[1311] = 0x5C;   //левый
		Pcntr.Buf_Index[1250] = 0x5C;
		Pcntr.Buf_Index[1177] = 0x5C;
		Pcntr.Buf_Index[1180] = 0x5C;   //правый
		Pcntr.Buf_Index[1184] = 0x5C;   //правый
		Pcntr.Buf_Index[1042] = 0x5C;   //правый
		Pcntr.Buf_Index[1047] = 0x5C;   //правый
		Pcntr.Buf_Index[972] = 0x5C;    //правый
		Pcntr.Buf_Index[977] = 0x5C;    //правый
		Pcntr.Buf_Index[906] = 0x5C;    //правый
		Pcntr.Buf_Index[912] = 0x5C;    //правый
		//---конец скалы
		//область трубы, желоба
		for (y = 0x25; y <= 0x2A; y++)
		{
			// Clears rows 37..42, columns 32..45; 2549, 2617 and 2685 below refill column 33 in
			// rows 37..39.
			for (x = 0x20; x <= 0x2D; x++)
			{
				i = (y) * 0x44 + x;
				Pcntr.Buf_Index[i] = 0x00;
			}
		}
		Pcntr.Buf_Index[2549] = 0x5C;
		Pcntr.Buf_Index[2617] = 0x5C;
		Pcntr.Buf_Index[2685] = 0x5C;
		// Clears rows 1..38, columns 35..49; the two blocks after it set rows 1..17 columns 35..39
		// and rows 21..28 columns 43..49 back to 0x5C inside this area.
		for (y = 0x1; y <= 0x26; y++)
		{
			for (x = 0x23; x <= 0x31; x++)
			{
				i = (y) * 0x44 + x;
				Pcntr.Buf_Index[i] = 0x00;
			}
		}
		for (y = 0x1; y <= 0x11; y++)
		{
			for (x = 0x23; x <= 0x27; x++)
			{
				i = (y) * 0x44 + x;
				Pcntr.Buf_Index[i] = 0x5C;
			}
		}
		for (y = 0x15; y <= 0x1C; y++)
		{
			for (x = 0x2B; x <= 0x31; x++)
			{
				i = (y) * 0x44 + x;
				Pcntr.Buf_Index[i] = 0x5C;
			}
		}
		//наклон 
		for (i = 2557; i <= 2892; i = i + (0x44 - 1) * 1) Pcntr.Buf_Index[i] = 0x5C;
		// A step of 0x44 - 1 = 67 moves one row down and one column left: the loop above starts at
		// 2557 = 37 * 68 + 41, goes to 2624 (row 38, column 40) and ends at 2892 (row 42, column
		// 36); this loop draws the same diagonal one column to the right.
		for (i = 2558; i <= 2893; i = i + (0x44 - 1) * 1) Pcntr.Buf_Index[i] = 0x5C;
		//для опроса падения камня
		for (i = 2279; i <= 2290; i++) Pcntr.Buf_Index[i] = 0x5C;
		//дно трубы
		Pcntr.Buf_Index[2484] = 0x5C;
		Pcntr.Buf_Index[2485] = 0x5C;
		Pcntr.Buf_Index[2486] = 0x5C;
		//правая сторона
		Pcntr.Buf_Index[2416] = 0x5C;
		Pcntr.Buf_Index[2417] = 0x5C;
		Pcntr.Buf_Index[2348] = 0x5C;
		Pcntr.Buf_Index[2357] = 0x5C;
		Pcntr.Buf_Index[2425] = 0x5C;
		Pcntr.Buf_Index[2493] = 0x5C;
		Pcntr.Buf_Index[2015] = 0x5C;
		Pcntr.Buf_Index[2083] = 0x5C;
		Pcntr.Buf_Index[2151] = 0x5C;
		//левая сторона
		Pcntr.Buf_Index[1468] = 0x5C;
		Pcntr.Buf_Index[1469] = 0x5C;
		Pcntr.Buf_Index[1537] = 0x5C;
		Pcntr.Buf_Index[1605] = 0x5C;
		Pcntr.Buf_Index[1466] = 0x5C;
		Pcntr.Buf_Index[1465] = 0x5C;
		Pcntr.Buf_Index[1533] = 0x5C;
		Pcntr.Buf_Index[1601] = 0x5C;
		// More column runs: 1470 = 21 * 68 + 42 is column 42, rows 21..25, and 652 = 9 * 68 + 40
		// is column 40, rows 9..17.
		for (i = 1470; i <= 1742; i = i + 0x44) Pcntr.Buf_Index[i] = 0x5C;
		for (i = 1464; i <= 1736; i = i + 0x44) Pcntr.Buf_Index[i] = 0x5C;
		for (i = 1463; i <= 1871; i = i + 0x44) Pcntr.Buf_Index[i] = 0x5C;
		for (i = 652; i <= 1196; i = i + 0x44) Pcntr.Buf_Index[i] = 0x5C;
		for (i = 925; i <= 1197; i = i + 0x44) Pcntr.Buf_Index[i] = 0x5C;
		for (i = 1062; i <= 1198; i = i + 0x44) Pcntr.Buf_Index[i] = 0x5C;
		for (i = 1066; i <= 1202; i = i + 0x44) Pcntr.Buf_Index[i] = 0x5C;
		for (i = 931; i <= 1203; i = i + 0x44) Pcntr.Buf_Index[i] = 0x5C;
		for (i = 660; i <= 1204; i = i + 0x44) Pcntr.Buf_Index[i] = 0x5C;
		for (i = 661; i <= 1205; i = i + 0x44) Pcntr.Buf_Index[i] = 0x5C;
		// 180 and 117 begin column runs in rows 2 and 1 at columns 44 and 49; the 450..457 loop
		// after them is a horizontal run on row 6, columns 42..49.
		for (i = 180; i <= 384; i = i + 0x44) Pcntr.Buf_Index[i] = 0x5C;
		for (i = 117; i <= 321; i = i + 0x44) Pcntr.Buf_Index[i] = 0x5C;
		for (i = 450; i <= 457; i++) Pcntr.Buf_Index[i] = 0x5C;
		//парашют на Х меняем кадры колчана стрел
		Pcntr.Buf_Index[1199] = 0x5C;
		Pcntr.Buf_Index[1201] = 0x5C;
		for (y = 0x1; y <= 0x5; y++)
		{
			for (x = 0x32; x <= 0x34; x++)
			{
				i = (y) * 0x44 + x;
				Pcntr.Buf_Index[i] = 0x00;
			}
		}
		// Each loop clears one column further right and starts one row lower: column 53 rows 1..6,
		// column 54 rows 2..7, column 55 rows 3..8, then columns 56 and 57 down to row 10.
		for (i = 121; i <= 461; i = i + 0x44) Pcntr.Buf_Index[i] = 0x00;
		for (i = 190; i <= 530; i = i + 0x44) Pcntr.Buf_Index[i] = 0x00;
		for (i = 259; i <= 599; i = i + 0x44) Pcntr.Buf_Index[i] = 0x00;
		for (i = 328; i <= 736; i = i + 0x44) Pcntr.Buf_Index[i] = 0x00;
		for (i = 397; i <= 737; i = i + 0x44) Pcntr.Buf_Index[i] = 0x00;
		// 602 = 8 * 68 + 58, so this is row 8, columns 58..66; the ranges that follow clear one
		// row each, with a width chosen per row.
		for (i = 602; i <= 610; i++) Pcntr.Buf_Index[i] = 0x00;
		for (i = 670; i <= 678; i++) Pcntr.Buf_Index[i] = 0x00;
		for (i = 738; i <= 746; i++) Pcntr.Buf_Index[i] = 0x00;
		Pcntr.Buf_Index[813] = 0x00;
		Pcntr.Buf_Index[814] = 0x00;
		for (i = 879; i <= 882; i++) Pcntr.Buf_Index[i] = 0x00;
		for (i = 944; i <= 950; i++) Pcntr.Buf_Index[i] = 0x00;
		for (i = 1010; i <= 1015; i++) Pcntr.Buf_Index[i] = 0x00;
		for (i = 1074; i <= 1082; i++) Pcntr.Buf_Index[i] = 0x00;
		// 1077 lies inside the 1074..1082 run just cleared, so writing it after that loop leaves
		// one 0x5C cell in the row; swapping the two lines would erase it.
		Pcntr.Buf_Index[1077] = 0x5C;
		for (i = 1142; i <= 1147; i++) Pcntr.Buf_Index[i] = 0x00;
		for (i = 1210; i <= 1215; i++) Pcntr.Buf_Index[i] = 0x00;
		for (i = 1278; i <= 1286; i++) Pcntr.Buf_Index[i] = 0x00;
		// Same ordering rule as above: 1211 and 1279 sit inside the 1210..1215 and 1278..1286 runs
		// and must be written after them.
		Pcntr.Buf_Index[1211] = 0x5C;
		Pcntr.Buf_Index[1279] = 0x5C;
		for (i = 1349; i <= 1355; i++) Pcntr.Buf_Index[i] = 0x00;
		for (i = 1420; i <= 1426; i++) Pcntr.Buf_Index[i] = 0x00;
		for (i = 1491; i <= 1494; i++) Pcntr.Buf_Index[i] = 0x00;
		Pcntr.Buf_Index[1561] = 0x00;
		Pcntr.Buf_Index[1562] = 0x00;
		for (i = 1622; i <= 1630; i++) Pcntr.Buf_Index[i] = 0x00;
		for (i = 1690; i <= 1698; i++) Pcntr.Buf_Index[i] = 0x00;
		for (i = 1758; i <= 1766; i++) Pcntr.Buf_Index[i] = 0x00;
		for (i = 1827; i <= 1829; i++) Pcntr.Buf_Index[i] = 0x00;
		for (i = 1895; i <= 1902; i++) Pcntr.Buf_Index[i] = 0x00;
		for (i = 1963; i <= 1970; i++) Pcntr.Buf_Index[i] = 0x00;
		for (i = 2032; i <= 2038; i++) Pcntr.Buf_Index[i] = 0x00;
		for (i = 2104; i <= 2106; i++) Pcntr.Buf_Index[i] = 0x00;
		for (i = 2168; i <= 2174; i++) Pcntr.Buf_Index[i] = 0x00;
		for (y = 0x20; y <= 0x27; y++)
		{
			for (x = 0x3E; x <= 0x40; x++)
			{
				i = (y) * 0x44 + x;
				Pcntr.Buf_Index[i] = 0x00;
			}
		}
		Pcntr.Buf_Index[2646] = 0x5C;
		Pcntr.Buf_Index[2648] = 0x5C;
		// 2237 = 32 * 68 + 61, so these six cells clear columns 61 and 65 in rows 32..34, on both
		// sides of the columns 62..64 cleared above.
		Pcntr.Buf_Index[2237] = 0x00;
		Pcntr.Buf_Index[2305] = 0x00;
		Pcntr.Buf_Index[2373] = 0x00;
		Pcntr.Buf_Index[2241] = 0x00;
		Pcntr.Buf_Index[2309] = 0x00;
		Pcntr.Buf_Index[2377] = 0x00;
		// Clears rows 41..53, columns 52..66; the same rectangle gets plitka 61 further down.
		for (y = 0x29; y <= 0x35; y++)
		{
			for (x = 0x34; x <= 0x42; x++)
			{
				i = (y) * 0x44 + x;
				Pcntr.Buf_Index[i] = 0x00;
			}
		}
		// Walls inside that rectangle: column 60 rows 41..44, column 58 rows 47..51, column 63
		// rows 45..51, and short horizontal runs on rows 47, 51 and 45 joining them.
		for (i = 2848; i <= 3052; i = i + 0x44) Pcntr.Buf_Index[i] = 0x5C;
		for (i = 3254; i <= 3526; i = i + 0x44) Pcntr.Buf_Index[i] = 0x5C;
		for (i = 3123; i <= 3531; i = i + 0x44) Pcntr.Buf_Index[i] = 0x5C;
		for (i = 3250; i <= 3254; i++) Pcntr.Buf_Index[i] = 0x5C;
		for (i = 3526; i <= 3531; i++) Pcntr.Buf_Index[i] = 0x5C;
		for (i = 3123; i <= 3126; i++) Pcntr.Buf_Index[i] = 0x5C;
		Pcntr.Buf_Index[3183] = 0x5C;
		Pcntr.Buf_Index[3319] = 0x5C;
		Pcntr.Buf_Index[3389] = 0x5C;
		Pcntr.Buf_Index[3391] = 0x5C;
		Pcntr.Buf_Index[3461] = 0x5C;
		Pcntr.Buf_Index[3597] = 0x5C;
		Pcntr.Buf_Index[3326] = 0x5C;
		Pcntr.Buf_Index[3328] = 0x5C;
		Pcntr.Buf_Index[3057] = 0x5C;
		Pcntr.Buf_Index[3193] = 0x5C;
		Pcntr.Buf_Index[2842] = 0x5C;
		Pcntr.Buf_Index[2910] = 0x5C;
		Pcntr.Buf_Index[2845] = 0x5C;
		Pcntr.Buf_Index[2913] = 0x5C;
		Pcntr.Buf_Index[3655] = 0x0;
		// Clears rows 45..53, columns 16..50, before the triangles below are drawn into it.
		for (y = 0x2D; y <= 0x35; y++)
		{
			for (x = 0x10; x <= 0x32; x++)
			{
				i = (y) * 0x44 + x;
				Pcntr.Buf_Index[i] = 0x00;
			}
		}
		// Runs of widths 9, 7, 5 and 3, shifted one column right per row, make a triangle
		// narrowing downward: 3373..3381 is row 49 columns 41..49, down to 3580..3582, row 52
		// columns 44..46. The next three groups repeat the shape at columns 25..33 (row 49) and
		// 33..41 and 17..25 (row 45).
		for (i = 3373; i <= 3381; i++) Pcntr.Buf_Index[i] = 0x5C;
		for (i = 3442; i <= 3448; i++) Pcntr.Buf_Index[i] = 0x5C;
		for (i = 3511; i <= 3515; i++) Pcntr.Buf_Index[i] = 0x5C;
		for (i = 3580; i <= 3582; i++) Pcntr.Buf_Index[i] = 0x5C;
		for (i = 3357; i <= 3365; i++) Pcntr.Buf_Index[i] = 0x5C;
		for (i = 3426; i <= 3432; i++) Pcntr.Buf_Index[i] = 0x5C;
		for (i = 3495; i <= 3499; i++) Pcntr.Buf_Index[i] = 0x5C;
		for (i = 3564; i <= 3566; i++) Pcntr.Buf_Index[i] = 0x5C;
		for (i = 3093; i <= 3101; i++) Pcntr.Buf_Index[i] = 0x5C;
		for (i = 3162; i <= 3168; i++) Pcntr.Buf_Index[i] = 0x5C;
		for (i = 3231; i <= 3235; i++) Pcntr.Buf_Index[i] = 0x5C;
		for (i = 3300; i <= 3302; i++) Pcntr.Buf_Index[i] = 0x5C;
		for (i = 3077; i <= 3085; i++) Pcntr.Buf_Index[i] = 0x5C;
		for (i = 3146; i <= 3152; i++) Pcntr.Buf_Index[i] = 0x5C;
		for (i = 3215; i <= 3219; i++) Pcntr.Buf_Index[i] = 0x5C;
		for (i = 3284; i <= 3286; i++) Pcntr.Buf_Index[i] = 0x5C;
		Pcntr.Buf_Index[3353] = 0x5C;
		Pcntr.Buf_Index[3369] = 0x5C;
		Pcntr.Buf_Index[3633] = 0x5C;
		Pcntr.Buf_Index[3649] = 0x5C;
		Pcntr.Buf_Index[3087] = 0x5C;
		Pcntr.Buf_Index[3089] = 0x5C;
		Pcntr.Buf_Index[3091] = 0x5C;
		Pcntr.Buf_Index[3155] = 0x5C;
		Pcntr.Buf_Index[3157] = 0x5C;
		Pcntr.Buf_Index[3159] = 0x5C;
		Pcntr.Buf_Index[3555] = 0x5C;
		Pcntr.Buf_Index[3557] = 0x5C;
		Pcntr.Buf_Index[3559] = 0x5C;
		Pcntr.Buf_Index[3623] = 0x5C;
		Pcntr.Buf_Index[3625] = 0x5C;
		Pcntr.Buf_Index[3627] = 0x5C;
		Pcntr.Buf_Index[3570] = 0x5C;
		Pcntr.Buf_Index[3573] = 0x5C;
		Pcntr.Buf_Index[3576] = 0x5C;
		Pcntr.Buf_Index[3638] = 0x5C;
		Pcntr.Buf_Index[3641] = 0x5C;
		Pcntr.Buf_Index[3644] = 0x5C;
		Pcntr.Buf_Index[3104] = 0x5C;
		Pcntr.Buf_Index[3106] = 0x5C;
		Pcntr.Buf_Index[3108] = 0x5C;
		Pcntr.Buf_Index[3176] = 0x5C;
		Pcntr.Buf_Index[3174] = 0x5C;
		Pcntr.Buf_Index[3172] = 0x5C;
		// Cleared rows that narrow by two cells per row going up: 3605..3619 is row 53 columns
		// 1..15, up to 3203..3205, row 47 columns 7..9. The next group widens again from row 45
		// columns 7..9 to row 39 columns 1..15, then narrows from row 38 to row 32 columns 7..9.
		for (i = 3605; i <= 3619; i++) Pcntr.Buf_Index[i] = 0x00;
		for (i = 3538; i <= 3550; i++) Pcntr.Buf_Index[i] = 0x00;
		for (i = 3471; i <= 3481; i++) Pcntr.Buf_Index[i] = 0x00;
		for (i = 3404; i <= 3412; i++) Pcntr.Buf_Index[i] = 0x00;
		for (i = 3337; i <= 3343; i++) Pcntr.Buf_Index[i] = 0x00;
		for (i = 3270; i <= 3274; i++) Pcntr.Buf_Index[i] = 0x00;
		for (i = 3203; i <= 3205; i++) Pcntr.Buf_Index[i] = 0x00;
		for (i = 3067; i <= 3069; i++) Pcntr.Buf_Index[i] = 0x00;
		for (i = 2998; i <= 3002; i++) Pcntr.Buf_Index[i] = 0x00;
		for (i = 2929; i <= 2935; i++) Pcntr.Buf_Index[i] = 0x00;
		for (i = 2860; i <= 2868; i++) Pcntr.Buf_Index[i] = 0x00;
		for (i = 2791; i <= 2801; i++) Pcntr.Buf_Index[i] = 0x00;
		for (i = 2722; i <= 2734; i++) Pcntr.Buf_Index[i] = 0x00;
		for (i = 2653; i <= 2667; i++) Pcntr.Buf_Index[i] = 0x00;
		for (i = 2585; i <= 2599; i++) Pcntr.Buf_Index[i] = 0x00;
		for (i = 2518; i <= 2530; i++) Pcntr.Buf_Index[i] = 0x00;
		for (i = 2451; i <= 2461; i++) Pcntr.Buf_Index[i] = 0x00;
		for (i = 2384; i <= 2392; i++) Pcntr.Buf_Index[i] = 0x00;
		for (i = 2317; i <= 2323; i++) Pcntr.Buf_Index[i] = 0x00;
		for (i = 2250; i <= 2254; i++) Pcntr.Buf_Index[i] = 0x00;
		for (i = 2183; i <= 2185; i++) Pcntr.Buf_Index[i] = 0x00;
		// 3136 (row 46, column 8) and 2116 (row 31, column 8) join these shapes to the rows above
		// and below; both are written again with 0x45 further down.
		Pcntr.Buf_Index[3136] = 0x00;
		Pcntr.Buf_Index[2116] = 0x00;
		// Clears rows 12..30, columns 1..15; this does not touch the shapes above, which start at
		// row 31.
		for (y = 0xC; y <= 0x1e; y++)
		{
			for (x = 0x1; x <= 0xF; x++)
			{
				i = (y) * 0x44 + x;
				Pcntr.Buf_Index[i] = 0x00;
			}
		}
		// Horizontal 0x5C runs on row 27 (columns 2..9), row 23 (columns 1..12) and row 19
		// (columns 4..15) inside the rectangle just cleared.
		for (i = 1838; i <= 1845; i++) Pcntr.Buf_Index[i] = 0x5C;
		for (i = 1565; i <= 1576; i++) Pcntr.Buf_Index[i] = 0x5C;
		for (i = 1296; i <= 1307; i++) Pcntr.Buf_Index[i] = 0x5C;
		Pcntr.Buf_Index[1293] = 0x5C;
		Pcntr.Buf_Index[1644] = 0x5C;
		Pcntr.Buf_Index[1712] = 0x5C;
		Pcntr.Buf_Index[1780] = 0x5C;
		Pcntr.Buf_Index[1848] = 0x5C;
		Pcntr.Buf_Index[1913] = 0x5C;
		Pcntr.Buf_Index[1981] = 0x5C;
		Pcntr.Buf_Index[2049] = 0x5C;   
		//назначим с классом делностей
		for (i = 770; i <= 774; i = i + 1) Pcntr.Buf_Index[i] = 0x45;
		// The loop above is row 11, columns 22..26. This one, 0x936..0xA46 stepping by 0x44, is
		// 2358..2630, column 46 rows 34..38. The hex loops below follow the same pattern: columns
		// 64 and 65 rows 27..34, columns 60 and 61 rows 23..29, columns 65 and 66 rows 8..13, and
		// column 50 rows 45..53.
		for (i = 0x936; i <= 0xA46; i = i + 0x44) Pcntr.Buf_Index[i] = 0x45;
		Pcntr.Buf_Index[2219] = 0x45;
		Pcntr.Buf_Index[1467] = 0x45;
		Pcntr.Buf_Index[1200] = 0x45;
		for (i = 0x76C; i <= 0x948; i = i + 0x44) Pcntr.Buf_Index[i] = 0x45;
		for (i = 0x76D; i <= 0x949; i = i + 0x44) Pcntr.Buf_Index[i] = 0x45;
		for (i = 0x658; i <= 0x7F0; i = i + 0x44) Pcntr.Buf_Index[i] = 0x45;
		for (i = 0x659; i <= 0x7F1; i = i + 0x44) Pcntr.Buf_Index[i] = 0x45;
		for (i = 0x261; i <= 0x3B5; i = i + 0x44) Pcntr.Buf_Index[i] = 0x45;
		for (i = 0x262; i <= 0x3B6; i = i + 0x44) Pcntr.Buf_Index[i] = 0x45;
		for (i = 0xc26; i <= 0xE46; i = i + 0x44) Pcntr.Buf_Index[i] = 0x45;
		// These five cells were zeroed in the shaped block above; writing 0x45 now replaces those
		// zeros, so this must stay after that block.
		Pcntr.Buf_Index[3136] = 0x45;
		Pcntr.Buf_Index[2183] = 0x45;
		Pcntr.Buf_Index[2184] = 0x45;
		Pcntr.Buf_Index[2185] = 0x45;
		Pcntr.Buf_Index[2116] = 0x45;
		// Buf_Index_plitka, not Buf_Index, is written here: rows 21..32 columns 35..42 and then
		// rows 7..16 columns 40..49 get 62 in place of the default 0x3C.
		for (y = 0x15; y <= 0x20; y++)
		{
			for (x = 35; x <= 42; x++)
			{
				i = (y) * 0x44 + x;
				Pcntr.Buf_Index_plitka[i] = 62;
			}
		}
		for (y = 0x7; y <= 0x10; y++)
		{
			for (x = 40; x <= 49; x++)
			{
				i = (y) * 0x44 + x;
				Pcntr.Buf_Index_plitka[i] = 62;
			}
		}
		// Rows 41..53, columns 52..66 get 61, the same rectangle cleared in Buf_Index earlier.
		for (y = 0x29; y <= 0x35; y++)                        //камни
		{
			for (x = 0x34; x <= 0x42; x++)
			{
				i = (y) * 0x44 + x;
				Pcntr.Buf_Index_plitka[i] = 61;
			}
		}
		for (y = 0x29; y <= 0x35; y++)
		{
			for (x = 0x34; x <= 0x42; x++)
			{
				i = (y) * 0x44 + x;
				Pcntr.Buf_Index_plitka[i] = 61;
			}
		}
		// Rows 18..53, columns 1..15 get 61.
		for (y = 0x12; y <= 0x35; y++)
		{
			for (x = 0x1; x <= 0xF; x++)
			{
				i = (y) * 0x44 + x;
				Pcntr.Buf_Index_plitka[i] = 61;
			}
		}
		// Back to Buf_Index: clears rows 2..8, columns 14..16; 2781..2785 below is row 40, columns
		// 61..65.
		for (y = 2; y <= 8; y++)
		{
			for (x = 0xE; x <= 0x10; x++)
			{
				i = (y) * 0x44 + x;
				Pcntr.Buf_Index[i] = 0;
			}
		}
		for (i = 2781; i <= 2785; i = i + 1) Pcntr.Buf_Index[i] = 0;   //проход в колодец

		// Runs only when f_match3 is exactly 1. It comes after every other Buf_Index write, so
		// each zero here wins over the 0x5C and 0x45 set earlier; for example, 1196..1199 end as 0
		// while 1200 keeps 0x45.
		if (Pcntr.f_match3 == 1)   //если matc3 is активировано
		{


			//убираем червяки - буссардки из посадочного буфера сюда
			for (i = 210; i <= 213; i = i + 1) Pcntr.Buf_Index[i] = 0;    //воздух
			for (i = 482; i <= 485; i = i + 1) Pcntr.Buf_Index[i] = 0;    //воздух

			// ниже- - змейки
			Pcntr.Buf_Index[417] = 0;
			Pcntr.Buf_Index[281] = 0;
			Pcntr.Buf_Index[285] = 0;
			Pcntr.Buf_Index[289] = 0;
			Pcntr.Buf_Index[293] = 0;
			Pcntr.Buf_Index[225] = 0;
			Pcntr.Buf_Index[421] = 0;
			Pcntr.Buf_Index[425] = 0;
			Pcntr.Buf_Index[493] = 0;
			Pcntr.Buf_Index[429] = 0;
			Pcntr.Buf_Index[497] = 0;
			Pcntr.Buf_Index[565] = 0;
			// 2678..2685 is row 39, columns 26..33; it takes out the bottom cells of the staircase
			// column runs (2678, 2679, 2681, 2683) and 2685 of column 33.
			for (i = 2678; i <= 2685; i = i + 1) Pcntr.Buf_Index[i] = 0;   //наклон пола внизу-влево направо
			Pcntr.Buf_Index[2691] = 0;

			//вертикаль
			Pcntr.Buf_Index[2624] = 0;
			// 2557 and 2558 are the first cells of the two diagonals drawn with step 67, and 2624
			// is the second cell of the first one.
			Pcntr.Buf_Index[2557] = 0;
			Pcntr.Buf_Index[2558] = 0;

			//наклонный пол, правый ниже живая зона
			Pcntr.Buf_Index[2425] = 0;
			Pcntr.Buf_Index[2493] = 0;
			Pcntr.Buf_Index[2151] = 0;

			//проверка камня на стоку выпадения, левая
			Pcntr.Buf_Index[1533] = 0;
			Pcntr.Buf_Index[1601] = 0;

			//отмычки
			Pcntr.Buf_Index[1196] = 0;
			Pcntr.Buf_Index[1197] = 0;
			Pcntr.Buf_Index[1198] = 0;
			Pcntr.Buf_Index[1199] = 0;

			Pcntr.Buf_Index[450] = 0;
			Pcntr.Buf_Index[451] = 0;

			//парашуюший слева направо- прыгал по кадрам
			Pcntr.Buf_Index[180] = 0;
			// Together with 180 above, 248 and 316 take the top three cells of the column-44 run
			// 180..384 and leave 384; 253 and 321 are the lower two cells of the column-49 run
			// 117..321.
			Pcntr.Buf_Index[248] = 0;
			Pcntr.Buf_Index[316] = 0;
			Pcntr.Buf_Index[253] = 0;
			Pcntr.Buf_Index[321] = 0;

			for (i = 534; i <= 542; i = i + 1) Pcntr.Buf_Index[i] = 0;    //червь, ниже
			for (i = 874; i <= 878; i = i + 1) Pcntr.Buf_Index[i] = 0;    //воздух
			for (i = 1016; i <= 1018; i = i + 1) Pcntr.Buf_Index[i] = 0;  //воздух
			for (i = 1417; i <= 1419; i = i + 1) Pcntr.Buf_Index[i] = 0;  //воздух
			for (i = 1488; i <= 1490; i = i + 1) Pcntr.Buf_Index[i] = 0;  //воздух              
			Pcntr.Buf_Index[942] = 0;
			Pcntr.Buf_Index[943] = 0;
			Pcntr.Buf_Index[1148] = 0;
			Pcntr.Buf_Index[1216] = 0;
			Pcntr.Buf_Index[1559] = 0;
			Pcntr.Buf_Index[1560] = 0;
			Pcntr.Buf_Index[1830] = 0;
			Pcntr.Buf_Index[2103] = 0;
			Pcntr.Buf_Index[2441] = 0;
			Pcntr.Buf_Index[2509] = 0;
			Pcntr.Buf_Index[2577] = 0;
			Pcntr.Buf_Index[2645] = 0;   //левая стекла
			Pcntr.Buf_Index[2646] = 0;   //правая стекла
			Pcntr.Buf_Index[2648] = 0;
										 
			Pcntr.Buf_Index[2984] = 0;
			Pcntr.Buf_Index[3052] = 0;
			Pcntr.Buf_Index[3250] = 0;
			Pcntr.Buf_Index[3319] = 0;
			Pcntr.Buf_Index[3587] = 0;
			Pcntr.Buf_Index[3381] = 0;
			Pcntr.Buf_Index[3176] = 0;//правая стекла
			Pcntr.Buf_Index[3174] = 0;//правая стекла
			Pcntr.Buf_Index[3172] = 0;//правая стекла
													  
			Pcntr.Buf_Index[3373] = 0;         //левая стекла
			Pcntr.Buf_Index[3374] = 0;         //левая стекла	
			Pcntr.Buf_Index[3442] = 0;
			Pcntr.Buf_Index[3365] = 0;         //левая стекла
			Pcntr.Buf_Index[3369] = 0;		  //левая стекла

			Pcntr.Buf_Index[3570] = 0;		  //правая стекла
			Pcntr.Buf_Index[3573] = 0;		 //правая стекла
			Pcntr.Buf_Index[3576] = 0;		//правая стекла

			Pcntr.Buf_Index[3155] = 0;		  //правая стекла
			Pcntr.Buf_Index[3157] = 0;		 //правая стекла
			Pcntr.Buf_Index[3159] = 0;		//правая стекла

			Pcntr.Buf_Index[3357] = 0;      //левая стекла
			Pcntr.Buf_Index[3358] = 0;		//левая стекла
			Pcntr.Buf_Index[3426] = 0;

			Pcntr.Buf_Index[3555] = 0;		//правая стекла
			Pcntr.Buf_Index[3557] = 0;		//правая стекла
			Pcntr.Buf_Index[3559] = 0;		//правая стекла
			Pcntr.Buf_Index[3482] = 0;
			Pcntr.Buf_Index[3483] = 0;
			Pcntr.Buf_Index[3551] = 0;

			Pcntr.Buf_Index[3863] = 0;
			Pcntr.Buf_Index[3864] = 0;
			Pcntr.Buf_Index[3865] = 0;
			Pcntr.Buf_Index[3795] = 0;
			Pcntr.Buf_Index[3796] = 0;
			Pcntr.Buf_Index[3797] = 0;
			Pcntr.Buf_Index[2656] = 0; //низ1
			Pcntr.Buf_Index[2589] = 0; //низ2
			Pcntr.Buf_Index[2522] = 0; //низ3
			Pcntr.Buf_Index[2455] = 0; //низ4
			Pcntr.Buf_Index[2387] = 0; //низ5
			Pcntr.Buf_Index[2526] = 0; //низ3
			Pcntr.Buf_Index[2595] = 0; //низ4
			Pcntr.Buf_Index[2664] = 0; //низ5
			// правая стекла
			Pcntr.Buf_Index[2182] = 0;
			Pcntr.Buf_Index[2114] = 0;
			Pcntr.Buf_Index[2115] = 0;

			//1 правая стекла
			Pcntr.Buf_Index[1838] = 0;
			Pcntr.Buf_Index[1839] = 0;
			Pcntr.Buf_Index[1848] = 0;
			Pcntr.Buf_Index[1780] = 0;
			Pcntr.Buf_Index[1296] = 0;
			Pcntr.Buf_Index[1297] = 0;
			Pcntr.Buf_Index[1298] = 0;

			//жуки-зомбики
			Pcntr.Buf_Index[3380] = 0;
			Pcntr.Buf_Index[3448] = 0;
		}//конец if 


		//сделаем фон
		for (y = 0xC; y <= 0xE; y++)
		{
			// Zeroes plitka for rows 12..14, columns 1..15; these rows lie outside the 18..53 band
			// given 61 above, so neither write covers the other.
			for (x = 0x1; x <= 0xF; x++)
			{
				i = (y) * 0x44 + x;
				Pcntr.Buf_Index_plitka[i] = 0x00;
			}
		}

		// Moves five entries of mas_atribut to fixed world positions for this level, all at z =
		// 182.
		Pcntr.mas_atribut[38].transform.position = new Vector3(-3.44f, -17.38f, 182);
		Pcntr.mas_atribut[6].transform.position = new Vector3(12.21f, -12.08f, 182);
		Pcntr.mas_atribut[11].transform.position = new Vector3(21.98f, -12.34f, 182);
		Pcntr.mas_atribut[16].transform.position = new Vector3(25.8f, -3.31f, 182);
		Pcntr.mas_atribut[87].transform.position = new Vector3(29.32f, -20.05f, 182);
		
		// camera_direction is filled in consecutive runs that cover indices 1..246 with values 1
		// to 4; index 0 is not written here. The last run ends at 246, the value stored in
		// max_sub_level below, so the two must change together.
		for (i = 1; i <= 18; i++) camera_direction[i] = 2;
		for (i = 19; i <= 51; i++) camera_direction[i] = 3;
		for (i = 52; i <= 68; i++) camera_direction[i] = 2;
		for (i = 69; i <= 101; i++) camera_direction[i] = 1;
		for (i = 102; i <= 118; i++) camera_direction[i] = 2;
		for (i = 119; i <= 162; i++) camera_direction[i] = 3;
		for (i = 163; i <= 213; i++) camera_direction[i] = 4;
		for (i = 214; i <= 246; i++) camera_direction[i] = 1;
		Pcntr.max_sub_level = 246;	//где вниз, вверх
		// The sunduk object is placed at z = 170, not the 182 used for the objects above.
		Pcntr.sunduk.transform.position = new Vector3(30.46f, -28.49f, 170);


		Pcntr.index_trava_1 = 137;
		Pcntr.index_trava_2 = 138;
		// 3739 is the last index written by the fill loop at the top, the final cell of the 55-row
		// map.
		Pcntr.max_index = 3739;
		

	}                                                                       //конец инициализации


} //конец класса
