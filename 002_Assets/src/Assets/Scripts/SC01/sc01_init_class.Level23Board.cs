/*
 * Builds level 23 by writing its grid, start data, object positions and camera path into the
 * shared Pcntr controller and this class's camera_direction table. The grid is a flat array
 * addressed as i = y * delta + x with delta = 51, so indices 0..3365 give 66 rows of 51 cells.
 * Every cell is first filled with 92 in Buf_Index and 60 in Buf_Index_plitka. Rectangles, column
 * strips, diagonals and single cells are then overwritten in sequence, so a later write always
 * beats an earlier one. The final layout also depends on Pcntr.f_match3, which picks one of two
 * sets of edits.
 */
using UnityEngine;
using Random = UnityEngine.Random;
using UnityEngine.UI;

public partial class sc01_init_class : MonoBehaviour {

	/// <summary>
	/// Writes only into Pcntr and into i, x, y, delta and camera_direction, none of which are
	/// declared here, so the loop counters are shared with the rest of the class rather than being
	/// locals. It reads only Pcntr.f_match3 and returns nothing. Any step moved earlier or later
	/// can change which value a cell ends with.
	/// </summary>
	public void sc01_init_level_23() 
	{

		Pcntr.num_screens_x = 3;  // количество полных экранов поля в ширину
		Pcntr.num_screens_y = 6;	// количество полных экранов поля в высоту
		Pcntr.num_random_colors = 7;  // количество цветов плиток
		// Under i = y * 51 + x, cell 52 is (x=1, y=1) and 53 is (x=2, y=1). Both lie in the first
		// rectangle opened below, and both get a plitka value of 0 just after the fill loop.
		Pcntr.start_1 = 52; // точка привязки первой части волшебного призрака
		Pcntr.start_2 = 53; // точка привязки второй части волшебного призрака
		Pcntr.nachalo_direction = 3; // начальная ориентация волшебного призрака

		//разметка игрового поля:
		delta = 51; // смещение следующей строки по игровому полю
		// Covers all 3366 cells, from 0 through 3365, the same bound later stored in
		// Pcntr.max_index. Every later step only overwrites cells set here.
		for (i = 0; i <= 3365; i = i + 1) //3365
		{
			Pcntr.Buf_Index[i] = 92;
			Pcntr.Buf_Index_plitka[i] = 60;
		}
		// Both start cells must be written after the fill loop, or it would reset them back to 60.
		Pcntr.Buf_Index_plitka[52] = 0;
		Pcntr.Buf_Index_plitka[53] = 0;
		//прямоугольная область в нижнем левом углу
		for (y = 1; y <= 4; y++) {
			for (x = 1; x <= 5; x++) {
				// Example: y=1, x=1 gives 51 + 1 = 52, the first start cell. This rectangle
				// therefore opens the area holding both start points.
				i = y * delta + x;
				Pcntr.Buf_Index[i] = 0;
			}
		}

		//трава перед дровяником
		for (y = 4; y <= 8; y++) {
			for (x = 4; x <= 15; x++) {
				i = y * delta + x;
				Pcntr.Buf_Index[i] = 0;
			}
		}
		// These single cells are written after the grass rectangle, so they put 92 back inside it.
		// For example, 363 = 7 * 51 + 6 and 318 = 6 * 51 + 12.
		Pcntr.Buf_Index[363] = 92;
		Pcntr.Buf_Index[364] = 92;
		Pcntr.Buf_Index[365] = 92;
		Pcntr.Buf_Index[414] = 92;
		Pcntr.Buf_Index[415] = 92;
		Pcntr.Buf_Index[416] = 92;
		Pcntr.Buf_Index[318] = 92;
		Pcntr.Buf_Index[267] = 92;
		Pcntr.Buf_Index[216] = 92;


		for (y = 9; y <= 26; y++) { //Центральный проход
			for (x = 11; x <= 13; x++) {
				i = y * delta + x;
				Pcntr.Buf_Index[i] = 0;
			}
		}

		for (y = 16; y <= 20; y++) {
			for (x = 9; x <= 15; x++) {
				i = y * delta + x;
				Pcntr.Buf_Index[i] = 0;
			}
		}
		//педали слева
		Pcntr.Buf_Index[623] = 92;
		Pcntr.Buf_Index[625] = 92;
		//окно нижнее

		Pcntr.Buf_Index[929] = 92;
		Pcntr.Buf_Index[930] = 92;
		Pcntr.Buf_Index[931] = 92;


		// лестница слева
		for (y = 24; y <= 26; y++) {
			for (x = 8; x <= 13; x++) {
				i = y * delta + x;
				Pcntr.Buf_Index[i] = 0;
			}
		}
		for (y = 24; y <= 28; y++) {
			for (x = 6; x <= 11; x++) {
				i = y * delta + x;
				Pcntr.Buf_Index[i] = 0;
			}
		}


		// холл
		for (y = 31; y <= 33; y++) {
			for (x = 1; x <= 15; x++) {
				i = y * delta + x;
				Pcntr.Buf_Index[i] = 0;
			}
		}
		// These cells sit just above the hall rectangle, in row 30 (1536 = 30 * 51 + 6) and row
		// 29. They are set to 0 here and later overwritten with 69, so only the later value
		// survives.
		Pcntr.Buf_Index[1536] = 0;
		Pcntr.Buf_Index[1537] = 0;
		Pcntr.Buf_Index[1538] = 0;
		Pcntr.Buf_Index[1485] = 0;
		Pcntr.Buf_Index[1486] = 0;
		Pcntr.Buf_Index[1487] = 0;
		Pcntr.Buf_Index[1747] = 0;
		// столовая
		for (y = 35; y <= 50; y++) {
			for (x = 1; x <= 15; x++) {
				i = y * delta + x;
				Pcntr.Buf_Index[i] = 0;
			}
		}
		for (i = 1994; i <= 1997; i++) // окно между холлом и столовой
		{
			Pcntr.Buf_Index[i] = 92;
		}
		for (i = 1946; i <= 1950; i++) // окно между холлом и столовой
		{
			Pcntr.Buf_Index[i] = 92;
		}
		for (i = 2001; i <= 2004; i++) // окно между холлом и столовой
		{
			Pcntr.Buf_Index[i] = 92;
		}
		// Written after the dining-room rectangle, so these single cells put 92 back into it.
		Pcntr.Buf_Index[1889] = 92; //дверь из столовой на крыльцо
		Pcntr.Buf_Index[1940] = 92;
		Pcntr.Buf_Index[1990] = 92;
		Pcntr.Buf_Index[1991] = 92;
		Pcntr.Buf_Index[1942] = 92;
		Pcntr.Buf_Index[1892] = 92;
		Pcntr.Buf_Index[1943] = 92;
		Pcntr.Buf_Index[1895] = 92;
		Pcntr.Buf_Index[1899] = 92;
		// кухня
		Pcntr.Buf_Index[2146] = 92;
		Pcntr.Buf_Index[2147] = 92;
		Pcntr.Buf_Index[2151] = 92;
		Pcntr.Buf_Index[2156] = 92;
		Pcntr.Buf_Index[2157] = 92;
		Pcntr.Buf_Index[2207] = 92;
		Pcntr.Buf_Index[2208] = 92;
		Pcntr.Buf_Index[2347] = 92;
		Pcntr.Buf_Index[2348] = 92;
		Pcntr.Buf_Index[2398] = 92;
		Pcntr.Buf_Index[2399] = 92;
		Pcntr.Buf_Index[2506] = 92;
		Pcntr.Buf_Index[2557] = 92;
		for (i = 2245; i <= 2248; i++) // окно между кухней и столовой
		{
			Pcntr.Buf_Index[i] = 92;
		}
		for (i = 2197; i <= 2204; i++) // окно между кухней и столовой
		{
			Pcntr.Buf_Index[i] = 92;
		}
		for (i = 2255; i <= 2259; i++) // окно между кухней и столовой
		{
			Pcntr.Buf_Index[i] = 92;
		}
		// Reopens one cell inside the 2255..2259 strip just filled with 92. The order matters,
		// because swapping the two steps would leave it at 92. The cell is overwritten again with
		// 69 further down.
		Pcntr.Buf_Index[2257] = 0;
		for (i = 2449; i <= 2455; i++) // дверь к холлу
		{
			Pcntr.Buf_Index[i] = 92;
		}
		for (i = 2404; i <= 2407; i++) // дверь к холлу
		{
			Pcntr.Buf_Index[i] = 92;
		}
		for (i = 2509; i <= 2514; i++) // дверь к холлу
		{
			Pcntr.Buf_Index[i] = 92;
		}
		for (i = 2460; i <= 2463; i++) // дверь к холлу
		{
			Pcntr.Buf_Index[i] = 92;
		}
		for (i = 2562; i <= 2565; i++) // дверь к холлу
		{
			Pcntr.Buf_Index[i] = 92;
		}

		for (i = 2605; i <= 2612; i++) // проход к холодильнику
		{
			Pcntr.Buf_Index[i] = 0;
		}
		Pcntr.Buf_Index[2602] = 0;
		Pcntr.Buf_Index[2603] = 0;
		Pcntr.Buf_Index[2653] = 0;
		// Repeats the 2605..2612 loop above with the same value, so the cells do not change.
		for (i = 2605; i <= 2612; i++) // проход к холодильнику
		{
			Pcntr.Buf_Index[i] = 0;
		}
		for (i = 2657; i <= 2663; i++) // проход к холодильнику
		{
			Pcntr.Buf_Index[i] = 0;
		}
		for (i = 2709; i <= 2713; i++) // проход к холодильнику
		{
			Pcntr.Buf_Index[i] = 0;
		}
		for (i = 2761; i <= 2763; i++) // проход к холодильнику
		{
			Pcntr.Buf_Index[i] = 0;
		}
		
		
		for (i = 2806; i <= 2813; i++) // проход к плите
		{
			Pcntr.Buf_Index[i] = 0;
		}
		for (i = 2857; i <= 2863; i++) // проход к плите
		{
			Pcntr.Buf_Index[i] = 0;
		}
		for (i = 2908; i <= 2913; i++) // проход к плите
		{
			Pcntr.Buf_Index[i] = 0;
		}
		
		for (i = 2959; i <= 2963; i++) // проход к плите
		{
			Pcntr.Buf_Index[i] = 0;
		}
		for (i = 3010; i <= 3015; i++) // проход к плите
		{
			Pcntr.Buf_Index[i] = 0;
		}
		for (i = 3061; i <= 3066; i++) // проход к плите
		{
			Pcntr.Buf_Index[i] = 0;
		}
		for (i = 3115; i <= 3117; i++) // проход к плите
		{
			Pcntr.Buf_Index[i] = 0;
		}
		
		for (i = 3166; i <= 3173; i++) // проход к мойке
		{
			Pcntr.Buf_Index[i] = 0;
		}
		for (i = 3217; i <= 3224; i++) // проход к мойке
		{
			Pcntr.Buf_Index[i] = 0;
		}
		for (i = 3268; i <= 3275; i++) // проход к мойке
		{
			Pcntr.Buf_Index[i] = 0;
		}
		for (i = 3120; i <= 3127; i++) // проход к холодильнику
		{
			Pcntr.Buf_Index[i] = 0;
		}
		for (i = 3069; i <= 3076; i++) // проход к холодильнику
		{
			Pcntr.Buf_Index[i] = 0;
		}
		for (i = 3018; i <= 3025; i++) // проход к холодильнику
		{
			Pcntr.Buf_Index[i] = 0;
		}
		for (i = 3176; i <= 3180; i++) // проход к мойке
		{
			Pcntr.Buf_Index[i] = 0;
		}
		for (i = 3227; i <= 3231; i++) // проход к мойке
		{
			Pcntr.Buf_Index[i] = 0;
		}
		for (i = 3278; i <= 3282; i++) // проход к мойке
		{
			Pcntr.Buf_Index[i] = 0;
		}

		for (y = 56; y <= 64; y++) { //кладовка
			// Example: y=56, x=19 gives 56 * 51 + 19 = 2875, the first cell of this rectangle.
			for (x = 19; x <= 49; x++) {
				i = y * delta + x;
				Pcntr.Buf_Index[i] = 0;
			}
		}
		//стенки кладовки
		for (i = 2884; i <= 3292; i = i + delta) 
		{
			Pcntr.Buf_Index[i] = 92;
		}
		// These reopen rows 58 and 59 of the column just drawn (2986 = 58 * 51 + 28), so they must
		// come after that loop.
		Pcntr.Buf_Index[2986] = 0;
		Pcntr.Buf_Index[3037] = 0;
		// A step of delta - 1 moves up one row and left one column each time. 2890 is (34, 56),
		// then 2940 is (33, 57), 2990 is (32, 58) and 3040 is (31, 59), which draws a diagonal.
		for (i = 2890; i <= 3040; i = i + delta - 1)
		{
			Pcntr.Buf_Index[i] = 92;
		}
		for (i = 2891; i <= 3041; i = i + delta - 1)
		{
			Pcntr.Buf_Index[i] = 92;
		}
		for (i = 2892; i <= 3092; i = i + delta - 1) 
		{
			Pcntr.Buf_Index[i] = 92;
		}
		for (i = 2893; i <= 3093; i = i + delta - 1) 
		{
			Pcntr.Buf_Index[i] = 92;
		}
		for (i = 2894; i <= 3144; i = i + delta - 1) 
		{
			Pcntr.Buf_Index[i] = 92;
		}

		for (i = 3000; i <= 3300; i = i + delta - 1) 
		{
			Pcntr.Buf_Index[i] = 92;
		}
		for (i = 3051; i <= 3301; i = i + delta - 1) 
		{
			Pcntr.Buf_Index[i] = 92;
		}
		for (i = 3052; i <= 3302; i = i + delta - 1) 
		{
			Pcntr.Buf_Index[i] = 92;
		}
		for (i = 3103; i <= 3303; i = i + delta - 1) 
		{
			Pcntr.Buf_Index[i] = 92;
		}
		for (i = 3104; i <= 3304; i = i + delta - 1) 
		{
			Pcntr.Buf_Index[i] = 92;
		}

		Pcntr.Buf_Index[3058] = 92;
		Pcntr.Buf_Index[3006] = 92;
		Pcntr.Buf_Index[3007] = 92;
		Pcntr.Buf_Index[2954] = 92;
		Pcntr.Buf_Index[2955] = 92;
		Pcntr.Buf_Index[2956] = 92;
		Pcntr.Buf_Index[2902] = 92;
		Pcntr.Buf_Index[2903] = 92;
		Pcntr.Buf_Index[2904] = 92;
		Pcntr.Buf_Index[2905] = 92;
		// These cells are (43, 55), (44, 55), (43, 54) and (44, 54). The last two are overwritten
		// again with 69 further down.
		Pcntr.Buf_Index[2848] = 0;
		Pcntr.Buf_Index[2849] = 0;
		Pcntr.Buf_Index[2797] = 0;
		Pcntr.Buf_Index[2798] = 0;


		for (y = 45; y <= 53; y++) { //лестница под лестницей
			for (x = 36; x <= 49; x++) {
				i = y * delta + x;
				Pcntr.Buf_Index[i] = 0;
			}
		}
		// A step of delta + 1 moves up one row and right one column. 2334 = 45 * 51 + 39 runs to
		// 2594, which is (44, 50), six cells in all.
		for (i = 2334; i <= 2594; i = i + delta + 1) {
			Pcntr.Buf_Index[i] = 92;
		}
		for (i = 2335; i <= 2543; i = i + delta + 1) {
			Pcntr.Buf_Index[i] = 92;
		}
		for (i = 2336; i <= 2544; i = i + delta + 1) {
			Pcntr.Buf_Index[i] = 92;
		}
		for (i = 2337; i <= 2493; i = i + delta + 1) {
			Pcntr.Buf_Index[i] = 92;
		}
		for (i = 2338; i <= 2494; i = i + delta + 1) {
			Pcntr.Buf_Index[i] = 92;
		}

		for (y = 50; y <= 52; y++) { //проход под лестницей
			for (x = 20; x <= 35; x++) {
				i = y * delta + x;
				Pcntr.Buf_Index[i] = 0;
			}
		}
		// These cells sit inside the 50..52 passage just opened, at x = 26 and x = 32 in rows 50
		// and 52. They put 92 back into it.
		Pcntr.Buf_Index[2678] = 92;
		Pcntr.Buf_Index[2684] = 92;
		Pcntr.Buf_Index[2576] = 92;
		Pcntr.Buf_Index[2582] = 92;
		Pcntr.Buf_Index[2522] = 0;

		Pcntr.Buf_Index[2470] = 0;
		Pcntr.Buf_Index[2471] = 0;
		Pcntr.Buf_Index[2472] = 0;
		Pcntr.Buf_Index[2419] = 0;
		Pcntr.Buf_Index[2420] = 0;
		Pcntr.Buf_Index[2421] = 0;
		Pcntr.Buf_Index[2368] = 0;
		Pcntr.Buf_Index[2369] = 0;
		Pcntr.Buf_Index[2370] = 0;
		Pcntr.Buf_Index[2318] = 0;

		for (y = 42; y <= 44; y++) { //проход на лестницу
			for (x = 18; x <= 32; x++) {
				i = y * delta + x;
				Pcntr.Buf_Index[i] = 0;
			}
		}
		// Each of these loops opens a single column: 2021..2123 is column 32 over rows 39..41, and
		// 1867..2122 is column 31 over rows 36..41. Each next start is 154 = 3 * 51 + 1 lower, so
		// the strips move one column left and three rows down, which forms a staircase.
		for (i = 2021; i <= 2123; i = i + delta) {
			Pcntr.Buf_Index[i] = 0;
		}
		for (i = 1867; i <= 2122; i = i + delta) {
			Pcntr.Buf_Index[i] = 0;
		}
		for (i = 1713; i <= 2121; i = i + delta) {
			Pcntr.Buf_Index[i] = 0;
		}
		for (i = 1559; i <= 1967; i = i + delta) {
			Pcntr.Buf_Index[i] = 0;
		}
		for (i = 1405; i <= 1813; i = i + delta) {
			Pcntr.Buf_Index[i] = 0;
		}
		for (i = 1251; i <= 1659; i = i + delta) {
			Pcntr.Buf_Index[i] = 0;
		}
		for (i = 1097; i <= 1505; i = i + delta) {
			Pcntr.Buf_Index[i] = 0;
		}
		for (i = 943; i <= 1351; i = i + delta) {
			Pcntr.Buf_Index[i] = 0;
		}
		for (i = 789; i <= 1197; i = i + delta) {
			Pcntr.Buf_Index[i] = 0;
		}
		for (i = 635; i <= 1043; i = i + delta) {
			Pcntr.Buf_Index[i] = 0;
		}
		for (i = 634; i <= 889; i = i + delta) {
			Pcntr.Buf_Index[i] = 0;
		}
		for (i = 633; i <= 735; i = i + delta) {
			Pcntr.Buf_Index[i] = 0;
		}

		for (y = 1; y <= 11; y++) { //кухня из подвала
			for (x = 21; x <= 32; x++) {
				i = y * delta + x;
				Pcntr.Buf_Index[i] = 0;
			}
		}
		// These put 92 back into the rectangle just opened, in two columns. For example, 126 = 2 *
		// 51 + 24 and 131 = 2 * 51 + 29.
		Pcntr.Buf_Index[126] = 92;
		Pcntr.Buf_Index[178] = 92;
		Pcntr.Buf_Index[229] = 92;
		Pcntr.Buf_Index[279] = 92;
		Pcntr.Buf_Index[381] = 92;
		Pcntr.Buf_Index[433] = 92;
		Pcntr.Buf_Index[484] = 92;
		Pcntr.Buf_Index[534] = 92;
		Pcntr.Buf_Index[131] = 92;
		Pcntr.Buf_Index[183] = 92;
		Pcntr.Buf_Index[234] = 92;
		Pcntr.Buf_Index[284] = 92;
		Pcntr.Buf_Index[386] = 92;
		Pcntr.Buf_Index[438] = 92;
		Pcntr.Buf_Index[489] = 92;
		Pcntr.Buf_Index[539] = 92;



		for (y = 1; y <= 3; y++) { //подвал
			for (x = 33; x <= 49; x++) {
				i = y * delta + x;
				Pcntr.Buf_Index[i] = 0;
			}
		}
		// Each loop opens a short horizontal run one row away from the last. 1616..1623 is row 31,
		// x = 35..42, and 1567..1574 is row 30, x = 37..44. Because the starts shift sideways from
		// row to row, the runs together form a zigzag.
		for (i = 1616; i <= 1623; i++) {
			Pcntr.Buf_Index[i] = 0;
		} 
		for (i = 1567; i <= 1574; i++) {
			Pcntr.Buf_Index[i] = 0;
		}
		for (i = 1518; i <= 1525; i++) {
			Pcntr.Buf_Index[i] = 0;
		} 
		for (i = 1469; i <= 1476; i++) {
			Pcntr.Buf_Index[i] = 0;
		} 
		for (i = 1420; i <= 1426; i++) {
			Pcntr.Buf_Index[i] = 0;
		}
		for (i = 1371; i <= 1375; i++) {
			Pcntr.Buf_Index[i] = 0;
		} 
		for (i = 1318; i <= 1324; i++) {
			Pcntr.Buf_Index[i] = 0;
		} 
		for (i = 1265; i <= 1272; i++) {
			Pcntr.Buf_Index[i] = 0;
		} 
		for (i = 1212; i <= 1219; i++) {
			Pcntr.Buf_Index[i] = 0;
		}
		for (i = 1159; i <= 1166; i++) {
			Pcntr.Buf_Index[i] = 0;
		}
		for (i = 1106; i <= 1113; i++) {
			Pcntr.Buf_Index[i] = 0;
		}
		for (i = 1055; i <= 1060; i++) {
			Pcntr.Buf_Index[i] = 0;
		} 
		for (i = 1004; i <= 1011; i++) {
			Pcntr.Buf_Index[i] = 0;
		} 
		for (i = 955; i <= 962; i++) {
			Pcntr.Buf_Index[i] = 0;
		} 
		for (i = 906; i <= 913; i++) {
			Pcntr.Buf_Index[i] = 0;
		} 
		for (i = 857; i <= 864; i++) {
			Pcntr.Buf_Index[i] = 0;
		} 
		for (i = 808; i <= 814; i++) {
			Pcntr.Buf_Index[i] = 0;
		} 
		for (i = 759; i <= 763; i++) {
			Pcntr.Buf_Index[i] = 0;
		} 
		for (i = 706; i <= 712; i++) {
			Pcntr.Buf_Index[i] = 0;
		} 
		for (i = 653; i <= 660; i++) {
			Pcntr.Buf_Index[i] = 0;
		} 
		for (i = 600; i <= 607; i++) {
			Pcntr.Buf_Index[i] = 0;
		} 
		for (i = 547; i <= 554; i++) {
			Pcntr.Buf_Index[i] = 0;
		} 
		for (i = 494; i <= 501; i++) {
			Pcntr.Buf_Index[i] = 0;
		} 
		for (i = 443; i <= 448; i++) {
			Pcntr.Buf_Index[i] = 0;
		} 
		for (i = 392; i <= 398; i++) {
			Pcntr.Buf_Index[i] = 0;
		} 
		for (i = 343; i <= 349; i++) {
			Pcntr.Buf_Index[i] = 0;
		} 
		for (i = 294; i <= 298; i++) {
			Pcntr.Buf_Index[i] = 0;
		} 
		for (i = 245; i <= 247; i++) {
			Pcntr.Buf_Index[i] = 0;
		} 

		//реторта
		for (y = 32; y <= 42; y++) { 
			for (x = 35; x <= 49; x++) {
				i = y * delta + x;
				Pcntr.Buf_Index[i] = 0;
			}
		} 
		// Row 34, x = 35..41 (1769 = 34 * 51 + 35), inside the rectangle just opened. The three
		// single cells that follow extend it into rows 35 and 36.
		for (i = 1769; i <= 1775; i++) {
			Pcntr.Buf_Index[i] = 92;
		} 
		Pcntr.Buf_Index[1826] = 92;
		Pcntr.Buf_Index[1877] = 92;
		Pcntr.Buf_Index[1878] = 92;




		// паек
		Pcntr.Buf_Index[624] = 69;
		Pcntr.Buf_Index[633] = 69;
		Pcntr.Buf_Index[634] = 69;
		Pcntr.Buf_Index[635] = 69;
		Pcntr.Buf_Index[135] = 69;
		Pcntr.Buf_Index[186] = 69;
		Pcntr.Buf_Index[84] = 69;
		Pcntr.Buf_Index[1184] = 69;
		Pcntr.Buf_Index[1185] = 69;
		Pcntr.Buf_Index[1186] = 69;
		Pcntr.Buf_Index[1536] = 69;
		Pcntr.Buf_Index[1537] = 69;
		Pcntr.Buf_Index[1538] = 69;
		Pcntr.Buf_Index[2257] = 69;
		Pcntr.Buf_Index[2451] = 69;
		Pcntr.Buf_Index[3169] = 69;
		Pcntr.Buf_Index[3170] = 69;
		Pcntr.Buf_Index[3220] = 69;
		Pcntr.Buf_Index[3221] = 69;
		Pcntr.Buf_Index[3271] = 69;
		Pcntr.Buf_Index[3179] = 69;
		Pcntr.Buf_Index[3180] = 69;
		Pcntr.Buf_Index[3230] = 69;
		Pcntr.Buf_Index[3231] = 69;
		Pcntr.Buf_Index[3281] = 69;
		Pcntr.Buf_Index[3282] = 69;
		Pcntr.Buf_Index[2797] = 69;
		Pcntr.Buf_Index[2798] = 69;
		Pcntr.Buf_Index[2633] = 69;
		Pcntr.Buf_Index[2627] = 69;
		Pcntr.Buf_Index[2522] = 69;
		Pcntr.Buf_Index[2318] = 69;

		// These five runs are the same ranges that were opened in the zigzag above. Here they are
		// rewritten with 69, while the other runs of that zigzag stay 0.
		for (i = 1616; i <= 1623; i++) {
			Pcntr.Buf_Index[i] = 69;
		}
		for (i = 1371; i <= 1375; i++) {
			Pcntr.Buf_Index[i] = 69;
		}
		for (i = 1055; i <= 1060; i++) {
			Pcntr.Buf_Index[i] = 69;
		}
		for (i = 759; i <= 763; i++) {
			Pcntr.Buf_Index[i] = 69;
		}
		for (i = 443; i <= 448; i++) {
			Pcntr.Buf_Index[i] = 69;
		}



		// перекрытие паека
		for (i = 2882; i <= 3290; i = i + delta) // часть паека в кладовке крайний левый столбец
		{
			Pcntr.Buf_Index[i] = 68;
		}
		for (i = 2883; i <= 3291; i = i + delta) // часть паека в кладовке крайний левый столбец
		{
			Pcntr.Buf_Index[i] = 68;
		}



		// Only Buf_Index_plitka changes in this branch. Cells keep the 60 fill everywhere except
		// in these four rectangles and in the start cells. If f_match3 is neither 0 nor 1, neither
		// branch runs and all plitka values stay at 60.
		if (Pcntr.f_match3 == 0) { //оставляем паек
			for (y = 31; y <= 33; y++) { //холл
				for (x = 1; x <= 15; x++) {
					i = y * delta + x;
					Pcntr.Buf_Index_plitka[i] = 61;
				}
			} 
			for (y = 59; y <= 64; y++) { //холл
				for (x = 9; x <= 17; x++) {
					i = y * delta + x;
					Pcntr.Buf_Index_plitka[i] = 61;
				}
			}  

			for (y = 59; y <= 64; y++) { //холл
				for (x = 29; x <= 49; x++) {
					i = y * delta + x;
					Pcntr.Buf_Index_plitka[i] = 61;
				}
			} 

			for (y = 1; y <= 3; y++) { //холл
				for (x = 34; x <= 49; x++) {
					i = y * delta + x;
					Pcntr.Buf_Index_plitka[i] = 62;
				}
			} 

		}

		// This branch writes only zeros into Buf_Index, so it can only open cells. It does so for
		// single cells and column runs that the steps above had set, including 92 cells such as
		// 318, 363 and 929..931. Its column loops follow the same staircase pattern as the earlier
		// ones, two columns further right.
		if (Pcntr.f_match3 == 1) { // паек убираем, нужен когда запускаем внутриуровневый меч 
			Pcntr.Buf_Index[159] = 0;
			Pcntr.Buf_Index[258] = 0;
			Pcntr.Buf_Index[318] = 0; 
			Pcntr.Buf_Index[363] = 0;
			Pcntr.Buf_Index[365] = 0; 
			Pcntr.Buf_Index[929] = 0;
			Pcntr.Buf_Index[930] = 0;
			Pcntr.Buf_Index[931] = 0; 
			Pcntr.Buf_Index[1744] = 0;
			Pcntr.Buf_Index[1745] = 0;
	 	 	Pcntr.Buf_Index[1746] = 0;
 			Pcntr.Buf_Index[1892] = 0;
			Pcntr.Buf_Index[1895] = 0;
			Pcntr.Buf_Index[1899] = 0; 
			Pcntr.Buf_Index[1942] = 0; 
			Pcntr.Buf_Index[1994] = 0;
			Pcntr.Buf_Index[1997] = 0; 
			Pcntr.Buf_Index[2146] = 0;
			Pcntr.Buf_Index[2147] = 0;
			Pcntr.Buf_Index[2151] = 0; 
			Pcntr.Buf_Index[2156] = 0;
			Pcntr.Buf_Index[2207] = 0; 
			Pcntr.Buf_Index[2255] = 0; 
			Pcntr.Buf_Index[2258] = 0;
			Pcntr.Buf_Index[2256] = 0;  
			Pcntr.Buf_Index[2407] = 0; 
			Pcntr.Buf_Index[2452] = 0; 
			Pcntr.Buf_Index[2557] = 0; 
			Pcntr.Buf_Index[2604] = 0; 
			Pcntr.Buf_Index[2654] = 0;
			Pcntr.Buf_Index[2655] = 0;
			Pcntr.Buf_Index[2656] = 0;
			Pcntr.Buf_Index[2760] = 0;
			Pcntr.Buf_Index[3174] = 0;
			Pcntr.Buf_Index[3175] = 0;
			Pcntr.Buf_Index[3000] = 0;
			Pcntr.Buf_Index[3050] = 0;
			Pcntr.Buf_Index[3052] = 0;
			Pcntr.Buf_Index[2847] = 0; 
			Pcntr.Buf_Index[2796] = 0;
			Pcntr.Buf_Index[2684] = 0;
			Pcntr.Buf_Index[2678] = 0;
			Pcntr.Buf_Index[2576] = 0;
			Pcntr.Buf_Index[2582] = 0;
			Pcntr.Buf_Index[2521] = 0;
			Pcntr.Buf_Index[2523] = 0;
			Pcntr.Buf_Index[2317] = 0;
			Pcntr.Buf_Index[2319] = 0;
			Pcntr.Buf_Index[2116] = 0;
			Pcntr.Buf_Index[2117] = 0;
			Pcntr.Buf_Index[2118] = 0;
			Pcntr.Buf_Index[2119] = 0;
			Pcntr.Buf_Index[2120] = 0;
			Pcntr.Buf_Index[3040] = 0;
			Pcntr.Buf_Index[126] = 0;
			Pcntr.Buf_Index[131] = 0;
			Pcntr.Buf_Index[279] = 0;
			Pcntr.Buf_Index[284] = 0;
			Pcntr.Buf_Index[381] = 0;
			Pcntr.Buf_Index[386] = 0;
			Pcntr.Buf_Index[534] = 0;
			Pcntr.Buf_Index[539] = 0;
			Pcntr.Buf_Index[240] = 0;
			Pcntr.Buf_Index[241] = 0;
			Pcntr.Buf_Index[242] = 0;
			Pcntr.Buf_Index[243] = 0;
			Pcntr.Buf_Index[244] = 0;

			for (i = 1715; i <= 1970; i = i + delta) {
				Pcntr.Buf_Index[i] = 0;
			}
			for (i = 1561; i <= 1816; i = i + delta) {
				Pcntr.Buf_Index[i] = 0;
			}
			for (i = 1407; i <= 1662; i = i + delta) {
				Pcntr.Buf_Index[i] = 0;
			}
			for (i = 1253; i <= 1508; i = i + delta) {
				Pcntr.Buf_Index[i] = 0;
			}
			for (i = 1099; i <= 1354; i = i + delta) {
				Pcntr.Buf_Index[i] = 0;
			}
			for (i = 945; i <= 1200; i = i + delta) {
				Pcntr.Buf_Index[i] = 0;
			}
			for (i = 791; i <= 1046; i = i + delta) {
				Pcntr.Buf_Index[i] = 0;
			}
			for (i = 637; i <= 892; i = i + delta) {
				Pcntr.Buf_Index[i] = 0;
			}
			for (i = 636; i <= 738; i = i + delta) {
				Pcntr.Buf_Index[i] = 0;
			}
			for (i = 2018; i <= 2069; i = i + delta) {
				Pcntr.Buf_Index[i] = 0;
			}
			for (i = 2524; i <= 2534; i = i + 1) {
				Pcntr.Buf_Index[i] = 0;
			}

		}

		// Runs after both branches, so these cells end with a plitka value of 0 whatever f_match3
		// is. The rectangle does not overlap any region set to 61 or 62 above.
		for (y = 39; y <= 42; y++) { // центральный холл
			for (x = 35; x <= 49; x++) {
				i = y * delta + x;
				Pcntr.Buf_Index_plitka[i] = 0;
			}
		} 

		//атрибуты

		Pcntr.mas_atribut[10].transform.position = new Vector3(-1.69f, -8.26f, 182f); // пирамида
		Pcntr.mas_atribut[83].transform.position = new Vector3(12.23f, -26.06f, 182f); // деб с кольцом
		Pcntr.mas_atribut[41].transform.position = new Vector3(9.03f, -18.99f, 182f); // аметист в гнезде
		Pcntr.mas_atribut[27].transform.position = new Vector3(11.43f, -5.98f, 182f); // веник
		Pcntr.mas_atribut[7].transform.position = new Vector3(17.56f, -6.07f, 182f); // вторая половина пирамида

//Камера - подсчет количества совершенных шагов по направлениям 
	 
		for (i = 1; i <= 56; i = i + 1) // 56
		{
			camera_direction[i] = 3; // 3 - Left
		}
		for (i = 57; i <= 90; i = i + 1) // 34
		{
			camera_direction[i] = 2; // 2 - Right
		}
		for (i = 91; i <= 101; i = i + 1) // 11
		{
			camera_direction[i] = 1; // 1 - Up
		}
		for (i = 102; i <= 118; i = i + 1) // 17
		{
			camera_direction[i] = 4; // 4 - Down
		}
		for (i = 119; i <= 162; i = i + 1) // 44
		{
			camera_direction[i] = 1; // 1 - Up
		}
		for (i = 163; i <= 179; i = i + 1) // 17
		{
			camera_direction[i] = 2; // 2 - Right
		}
		for (i = 180; i <= 212; i = i + 1) // 33
		{
			camera_direction[i] = 3; // 3 - Left
		}
		
	  	// Equals the last camera_direction index filled above. Changing any run length means
	  	// changing this value too.
	  	Pcntr.max_sub_level = 212;
	 

		Pcntr.sunduk.transform.position = new Vector3(31.17f, 1.5f, 170f);

		// индексы тайлов камышей в травяной строке, для поиска и удаления при пробоях стены  108 и 109   

		Pcntr.index_trava_1 = 108;
		Pcntr.index_trava_2 = 109;


		// Must equal the upper bound of the fill loop. Every fixed index written in this method is
		// at most 3365.
		Pcntr.max_index = 3365; // максимальный индекс поля совпадает с размером массива полей в контроллере

	}
}
