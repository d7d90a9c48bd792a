/*
 * Loads the grids for levels 35 and 36 into shared Pcntr arrays. Each grid is a flat array where
 * the cell at column x and row y has index y*delta + x; delta is 68 in the level 35 flower code
 * and 51 for level 36. sc01_init_level_36 resets the 51-by-66 level 36 grid, builds its shape
 * through a long run of overwrites, and sets fixed object positions, camera directions and limits.
 * The cvetok methods mark ten 2x2 flower cells and a 3x4 chest block with 93, record each flower's
 * ring of neighbours, and pick flower times from game_mode and f_match3. sc01_init_level_36 writes
 * 92 over every cell and places the chest, so sc01_init_cvetok_36 must run after it to keep its 93
 * marks and chest position.
 */
using UnityEngine;


public partial class sc01_init_class : MonoBehaviour 
{
	public void sc01_init_cvetok_35()
	{
        // Each value is the flat index of a flower's top-left cell: with delta 68, pos1 = 294 =
        // 4*68 + 22 is row 4, column 22.
        pos1 = 294; pos2 = 1110; pos3 = 1568; pos4 = 2253; pos5 = 2268; //3-35
        pos6 = 2832; pos7 = 2434; pos8 = 866; pos9 = 1196; pos10 = 599;

        // delta is a shared field that the other methods also set, so it is assigned here before
        // any index arithmetic.
        delta = 68;
        // n runs 1 to 10 so that n-1 is the 0-based row into mas_cvetok_pole and buf_cvetok_board;
        // the switch picks the matching pos field.
        for (int n = 1; n <= 10; n++)
        {
            switch(n)
            {
                case 1: pos = pos1; break;
                case 2: pos = pos2; break;
                case 3: pos = pos3; break;
                case 4: pos = pos4; break;
                case 5: pos = pos5; break;
                case 6: pos = pos6; break;
                case 7: pos = pos7; break;
                case 8: pos = pos8; break;
                case 9: pos = pos9; break;
                case 10: pos = pos10; break;
            }
			
			// Marks the flower's 2x2 block: the top-left cell, the cell to its right, and the two
			// cells one row below.
			Pcntr.Buf_Index[pos] = 93;
			Pcntr.Buf_Index[pos+1] = 93;
			Pcntr.Buf_Index[pos+delta] = 93;
			Pcntr.Buf_Index[pos+delta+1] = 93;
		
			// The flower is offset from its top-left cell by half Sdvig right and half Sdvig down,
			// with z fixed at 184.
			Pcntr.mas_cvetok_pole[n-1].transform.position = new Vector3(Pcntr.Xpos_kletka[pos]+Pcntr.Sdvig/2.0f,Pcntr.Ypos_kletka[pos]-Pcntr.Sdvig/2.0f,+184.0f);
			// The twelve entries are the cells ringing the 2x2 block, starting left of the top row
			// and going round. Index 9 is the lower-left corner and index 10 the cell below the
			// first column. For pos 294, entry 1 is 294-1-68 = 225 and entry 7 is 294+2+136 = 432.
			Pcntr.buf_cvetok_board[n-1,0]=pos-1;
			Pcntr.buf_cvetok_board[n-1,1]=pos-1-delta;	
			Pcntr.buf_cvetok_board[n-1,2]=pos-delta;
			Pcntr.buf_cvetok_board[n-1,3]=pos-delta+1;
			Pcntr.buf_cvetok_board[n-1,4]=pos-delta+2;
			Pcntr.buf_cvetok_board[n-1,5]=pos+2;
			Pcntr.buf_cvetok_board[n-1,6]=pos+2+delta;
			Pcntr.buf_cvetok_board[n-1,7]=pos+2+2*delta;
			Pcntr.buf_cvetok_board[n-1,8]=pos+1+2*delta;
			Pcntr.buf_cvetok_board[n-1,9]=pos-1+2*delta;
			Pcntr.buf_cvetok_board[n-1,10]=pos+2*delta;
			Pcntr.buf_cvetok_board[n-1,11]=pos-1+delta;
		}	
		
		// Keeps each flower's top-left index in the same order as the loop, so slot k matches row
		// k of buf_cvetok_board.
		Pcntr.buf_cvetok_place[0] = pos1;Pcntr.buf_cvetok_place[1] = pos2;Pcntr.buf_cvetok_place[2] = pos3;
		Pcntr.buf_cvetok_place[3] = pos4;Pcntr.buf_cvetok_place[4] = pos5;Pcntr.buf_cvetok_place[5] = pos6;
		Pcntr.buf_cvetok_place[6] = pos7;Pcntr.buf_cvetok_place[7] = pos8;Pcntr.buf_cvetok_place[8] = pos9;
		Pcntr.buf_cvetok_place[9] = pos10;

        // game_mode 0 sets every time to 0. Otherwise f_match3 0 selects the first table, and any
        // other f_match3 value selects the second, whose entries are each larger than the first's.
        if (ManagerGlobaLFunc.PStrCurThrowScenes.game_mode == 0)
        {
            for (int n = 0; n <= 9; n++)
            {
                Pcntr.buf_cvetok_time[n] = 0;
            }
        }
        else if (Pcntr.f_match3 == 0)
        {
            Pcntr.buf_cvetok_time[0] = 30; Pcntr.buf_cvetok_time[1] = 15; Pcntr.buf_cvetok_time[2] = 20; Pcntr.buf_cvetok_time[3] = 40; Pcntr.buf_cvetok_time[4] = 40;
            Pcntr.buf_cvetok_time[5] = 40; Pcntr.buf_cvetok_time[6] = 40; Pcntr.buf_cvetok_time[7] = 30; Pcntr.buf_cvetok_time[8] = 40; Pcntr.buf_cvetok_time[9] = 30;
        }
        else
        {
            Pcntr.buf_cvetok_time[0] = 60; Pcntr.buf_cvetok_time[1] = 25; Pcntr.buf_cvetok_time[2] = 40; Pcntr.buf_cvetok_time[3] = 80; Pcntr.buf_cvetok_time[4] = 70;
            Pcntr.buf_cvetok_time[5] = 80; Pcntr.buf_cvetok_time[6] = 70; Pcntr.buf_cvetok_time[7] = 60; Pcntr.buf_cvetok_time[8] = 80; Pcntr.buf_cvetok_time[9] = 60;
        }

        // Chest block of 3 rows by 4 columns starting at index 63, which is row 0, columns 63 to
        // 66 when delta is 68.
        pos = 63;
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
		
		// Moves pos to the middle row (63 + 68 = 131). The chest x comes from cell 132 plus half
		// Sdvig, and y comes from cell 131 with no vertical offset.
		pos += delta;		
		Pcntr.sunduk.transform.position = new Vector3(Pcntr.Xpos_kletka[pos+1]+Pcntr.Sdvig/2.0f,Pcntr.Ypos_kletka[pos],184.0f);
	}
	
	public void sc01_init_level_36()
	{			
		// Level 36 grid settings: 3 by 6 screens and 7 random colours.
		Pcntr.num_screens_x = 3; Pcntr.num_screens_y = 6; Pcntr.num_random_colors = 7; 
		// With delta 51, start cells 52 and 53 are row 1, columns 1 and 2.
		Pcntr.start_1 = 52; Pcntr.start_2=53; Pcntr.nachalo_direction = 3;
		delta = 51;
		
		// 51*66 = 3366 cells, indices 0 to 3365, all set to 92 in Buf_Index and 60 in
		// Buf_Index_plitka. Every later write overwrites this base, so statement order decides the
		// final value of any cell written more than once.
		for(i=0;i<=51*66 - 1;i++) {Pcntr.Buf_Index[i] = 92; Pcntr.Buf_Index_plitka[i] = 60;}
		
		// Clears the plitka value under the two start cells.
		for(i=52;i<=53;i++) {Pcntr.Buf_Index_plitka[i]=0;}

		// Clears rows 1 to 4, columns 1 to 15.
		for(y=1;y<=4;y++)	{for(x=1;x<=15;x++)	{ i = y*delta+x;	Pcntr.Buf_Index[i] = 0;} }

		// Rows 6 to 11 widen from 3 to 13 cells, centred on column 8. For example, 313 = 6*51 + 7
		// covers columns 7 to 9.
		for(i=313;i<=315;i++) {Pcntr.Buf_Index[i] = 0;}
		for(i=363;i<=367;i++) {Pcntr.Buf_Index[i] = 0;}
		for(i=413;i<=419;i++) {Pcntr.Buf_Index[i] = 0;}
		for(i=463;i<=471;i++) {Pcntr.Buf_Index[i] = 0;}	
		for(i=513;i<=523;i++) {Pcntr.Buf_Index[i] = 0;}
		for(i=563;i<=575;i++) {Pcntr.Buf_Index[i] = 0;}
		
		// Rows 13 to 15 are a three-cell strip at columns 7 to 9. Rows 17 to 22 then narrow from
		// 13 cells wide back to 3.
		for(i=670;i<=672;i++) {Pcntr.Buf_Index[i] = 0;}
		for(i=721;i<=723;i++) {Pcntr.Buf_Index[i] = 0;}
		for(i=772;i<=774;i++) {Pcntr.Buf_Index[i] = 0;}
		for(i=869;i<=881;i++) {Pcntr.Buf_Index[i] = 0;}
		for(i=921;i<=931;i++) {Pcntr.Buf_Index[i] = 0;}
		for(i=973;i<=981;i++) {Pcntr.Buf_Index[i] = 0;}		
		for(i=1025;i<=1031;i++) {Pcntr.Buf_Index[i] = 0;}
		for(i=1077;i<=1081;i++) {Pcntr.Buf_Index[i] = 0;}
		for(i=1129;i<=1131;i++) {Pcntr.Buf_Index[i] = 0;}
		
		// These single cells at column 8, on rows 5, 12, 16 and 23, link the shapes above. Further
		// down they are overwritten with 69.
		Pcntr.Buf_Index[263] = 0; Pcntr.Buf_Index[620] = 0; Pcntr.Buf_Index[824] = 0; Pcntr.Buf_Index[1181] = 0;

		
		// Two 8-wide rectangles that share the cell at row 31, column 8.
		for(y=24;y<=31;y++)	{for(x=1;x<=8;x++)	{ i = y*delta+x;	Pcntr.Buf_Index[i] = 0;} }		
		for(y=31;y<=39;y++)	{for(x=8;x<=15;x++)	{ i = y*delta+x;	Pcntr.Buf_Index[i] = 0;} }
		// Restores 92 in row 27, columns 3 to 8, and row 35, columns 8 to 13, plus scattered cells
		// inside the cleared rectangles.
		for(i=1380;i<=1385;i++) {Pcntr.Buf_Index[i] = 92;}		
		for(i=1793;i<=1798;i++) {Pcntr.Buf_Index[i] = 92;}
		Pcntr.Buf_Index[1331] = 92; Pcntr.Buf_Index[1333] = 92; Pcntr.Buf_Index[1433] = 92; Pcntr.Buf_Index[1435] = 92;
		Pcntr.Buf_Index[1742] = 92; Pcntr.Buf_Index[1744] = 92; Pcntr.Buf_Index[1746] = 92; Pcntr.Buf_Index[1844] = 92;
		Pcntr.Buf_Index[1846] = 92; Pcntr.Buf_Index[1848] = 92; 
		
		// Clears rows 40 to 64, columns 1 to 15, then puts 92 back in rows 46 to 54, columns 11 to
		// 15.
		for(y=40;y<=64;y++)	{for(x=1;x<=15;x++)	{ i = y*delta+x;	Pcntr.Buf_Index[i] = 0;} }		
		for(y=46;y<=54;y++)	{for(x=11;x<=15;x++)	{ i = y*delta+x;	Pcntr.Buf_Index[i] = 92;} }
		for(y=58;y<=64;y++)	{for(x=11;x<=5;x++)	{ i = y*delta+x;	Pcntr.Buf_Index[i] = 92;} }
		
		// A step of delta-1 moves one row down and one column left: 2052 is row 40, column 12, and
		// the walk ends at 2452, row 48, column 4, covering 9 cells. The four shifted starts make
		// a band four cells wide.
		for(i=2052;i<=2452;i+=delta-1) {Pcntr.Buf_Index[i] = 92;}
		for(i=2053;i<=2453;i+=delta-1) {Pcntr.Buf_Index[i] = 92;}
		for(i=2054;i<=2454;i+=delta-1) {Pcntr.Buf_Index[i] = 92;}
		for(i=2055;i<=2455;i+=delta-1) {Pcntr.Buf_Index[i] = 92;}
		// A step of delta+1 moves down and right: from 2653 (row 52, column 1) to 3017 (row 59,
		// column 8), covering 8 cells per line.
		for(i=2653;i<=3017;i+=delta+1) {Pcntr.Buf_Index[i] = 92;}
		for(i=2654;i<=3018;i+=delta+1) {Pcntr.Buf_Index[i] = 92;}
		for(i=2655;i<=3019;i+=delta+1) {Pcntr.Buf_Index[i] = 92;}
		for(i=2656;i<=3020;i+=delta+1) {Pcntr.Buf_Index[i] = 92;}
				
		// Cell 3280 is row 64, column 16, next to the rectangle cleared below at columns 17 to 49.
		Pcntr.Buf_Index[3280] = 0;
		for(y=56;y<=64;y++)	{for(x=17;x<=49;x++)	{ i = y*delta+x;	Pcntr.Buf_Index[i] = 0;} }
		for(i=3079;i<=3086;i++) {Pcntr.Buf_Index[i] = 92;}		
		for(i=3089;i<=3096;i++) {Pcntr.Buf_Index[i] = 92;}
		Pcntr.Buf_Index[2980] = 92; Pcntr.Buf_Index[2984] = 92; Pcntr.Buf_Index[2987] = 92; Pcntr.Buf_Index[2991] = 92;
		Pcntr.Buf_Index[3030] = 92; Pcntr.Buf_Index[3034] = 92; Pcntr.Buf_Index[3039] = 92; Pcntr.Buf_Index[3043] = 92;
		Pcntr.Buf_Index[3131] = 92; Pcntr.Buf_Index[3134] = 92; Pcntr.Buf_Index[3142] = 92; Pcntr.Buf_Index[3146] = 92;
		Pcntr.Buf_Index[3181] = 92; Pcntr.Buf_Index[3184] = 92; Pcntr.Buf_Index[3194] = 92; Pcntr.Buf_Index[3198] = 92;

		for(i=2902;i<=3152;i+=delta-1) {Pcntr.Buf_Index[i] = 92;}
		for(i=2903;i<=3153;i+=delta-1) {Pcntr.Buf_Index[i] = 92;}
		for(i=3057;i<=3257;i+=delta-1) {Pcntr.Buf_Index[i] = 92;}
		for(i=3058;i<=3258;i+=delta-1) {Pcntr.Buf_Index[i] = 92;}

		// Diagonal band running down-left from row 49, column 46. The second and third lines run
		// one step further than the first.
		for(i=2545;i<=2795;i+=delta-1) {Pcntr.Buf_Index[i] = 0;}
		for(i=2546;i<=2846;i+=delta-1) {Pcntr.Buf_Index[i] = 0;}
		for(i=2547;i<=2847;i+=delta-1) {Pcntr.Buf_Index[i] = 0;}
		Pcntr.Buf_Index[2848] = 0; 
	
		// Clears rows 46 to 48, columns 35 to 49. The diagonals that follow join it to the area
		// above.
		for(y=46;y<=48;y++)	{for(x=35;x<=49;x++)	{ i = y*delta+x;	Pcntr.Buf_Index[i] = 0;} }		
		for(i=1730;i<=2330;i+=delta-1) {Pcntr.Buf_Index[i] = 0;}
		for(i=1731;i<=2331;i+=delta-1) {Pcntr.Buf_Index[i] = 0;}
		for(i=1732;i<=2332;i+=delta-1) {Pcntr.Buf_Index[i] = 0;}
		
		for(y=30;y<=32;y++)	{for(x=35;x<=49;x++)	{ i = y*delta+x;	Pcntr.Buf_Index[i] = 0;} }
		Pcntr.Buf_Index[1520] = 0;
		Pcntr.Buf_Index[1521] = 0;
		Pcntr.Buf_Index[1522] = 0;
		Pcntr.Buf_Index[1470] = 0;

		// Clears rows 1 to 27, columns 35 to 49, then puts 92 back in the top-right corner at rows
		// 1 to 7, columns 45 to 49.
		for(y=1;y<=27;y++)	{for(x=35;x<=49;x++)	{ i = y*delta+x;	Pcntr.Buf_Index[i] = 0;} }
		for(y=1;y<=7;y++)	{for(x=45;x<=49;x++)	{ i = y*delta+x;	Pcntr.Buf_Index[i] = 92;} }
		for(i=1169;i<=1319;i+=delta-1) {Pcntr.Buf_Index[i] = 92;}	
		for(i=914;i<=1064;i+=delta-1) {Pcntr.Buf_Index[i] = 92;}		
		for(i=759;i<=959;i+=delta-1) {Pcntr.Buf_Index[i] = 92;}
		for(i=804;i<=1004;i+=delta-1) {Pcntr.Buf_Index[i] = 92;}
		for(i=197;i<=347;i+=delta-1) {Pcntr.Buf_Index[i] = 92;}		
		for(i=91;i<=241;i+=delta-1) {Pcntr.Buf_Index[i] = 92;}
		for(i=1159;i<=1315;i+=delta+1) {Pcntr.Buf_Index[i] = 92;}		
		for(i=1059;i<=1215;i+=delta+1) {Pcntr.Buf_Index[i] = 92;}
		for(i=555;i<=763;i+=delta+1) {Pcntr.Buf_Index[i] = 92;}		
		for(i=497;i<=705;i+=delta+1) {Pcntr.Buf_Index[i] = 92;}
		for(i=596;i<=700;i+=delta+1) {Pcntr.Buf_Index[i] = 92;}		
		
		for(y=1;y<=3;y++)	{for(x=27;x<=36;x++)	{ i = y*delta+x;	Pcntr.Buf_Index[i] = 0;} }
		// Clears rows 1 to 33, columns 18 to 32. The 92 writes that follow shape the inside of
		// this area.
		for(y=1;y<=33;y++)	{for(x=18;x<=32;x++)	{ i = y*delta+x;	Pcntr.Buf_Index[i] = 0;} }

		for(y=1;y<=5;y++)	{for(x=18;x<=26;x++)	{ i = y*delta+x;	Pcntr.Buf_Index[i] = 92;} }
		Pcntr.Buf_Index[231] = 92;
		Pcntr.Buf_Index[232] = 92;
		Pcntr.Buf_Index[282] = 92;
		Pcntr.Buf_Index[283] = 92;
		
		for(y=6;y<=9;y++)	{for(x=20;x<=22;x++)	{ i = y*delta+x;	Pcntr.Buf_Index[i] = 92;} }
		for(i=535;i<=688;i+=delta) {Pcntr.Buf_Index[i] = 92;}
		for(i=536;i<=689;i+=delta) {Pcntr.Buf_Index[i] = 92;}
		for(i=683;i<=685;i+=1) {Pcntr.Buf_Index[i] = 92;}
		for(i=734;i<=736;i+=1) {Pcntr.Buf_Index[i] = 92;}
		for(i=785;i<=787;i+=1) {Pcntr.Buf_Index[i] = 92;}
		for(i=641;i<=644;i+=1) {Pcntr.Buf_Index[i] = 92;}
		for(i=692;i<=695;i+=1) {Pcntr.Buf_Index[i] = 92;}
		for(i=743;i<=746;i+=1) {Pcntr.Buf_Index[i] = 92;}	
		for(i=892;i<=895;i+=1) {Pcntr.Buf_Index[i] = 92;}
		for(i=940;i<=946;i+=1) {Pcntr.Buf_Index[i] = 92;}
		for(i=991;i<=946;i+=1) {Pcntr.Buf_Index[i] = 92;}
		for(i=1242;i<=1256;i+=1) {Pcntr.Buf_Index[i] = 92;}
		Pcntr.Buf_Index[1000] = 92;
		Pcntr.Buf_Index[1001] = 92;
		Pcntr.Buf_Index[987] = 92;
		Pcntr.Buf_Index[988] = 92;
		Pcntr.Buf_Index[936] = 92;
		Pcntr.Buf_Index[937] = 92;
		Pcntr.Buf_Index[949] = 92;
		Pcntr.Buf_Index[950] = 92;
		Pcntr.Buf_Index[898] = 92;
		Pcntr.Buf_Index[899] = 92;
		Pcntr.Buf_Index[439] = 92;
		Pcntr.Buf_Index[440] = 92;
		Pcntr.Buf_Index[490] = 92;
		Pcntr.Buf_Index[491] = 92;
		Pcntr.Buf_Index[388] = 92;
		Pcntr.Buf_Index[389] = 92;
		Pcntr.Buf_Index[337] = 92;
		Pcntr.Buf_Index[338] = 92;
		
		// Reopens four cells of the 92 row at row 24, columns 8 to 22, which was written just
		// above.
		Pcntr.Buf_Index[1244] = 0;
		Pcntr.Buf_Index[1247] = 0;
		Pcntr.Buf_Index[1251] = 0;
		Pcntr.Buf_Index[1254] = 0;
		
		// Writes 69 over the column-8 link cells from earlier and over cell 1589 (row 31, column
		// 8).
		Pcntr.Buf_Index[263] = 69; 
		Pcntr.Buf_Index[620] = 69; 
		Pcntr.Buf_Index[824] = 69; 
		Pcntr.Buf_Index[1181] = 69;
		Pcntr.Buf_Index[1589] = 69;
		
		Pcntr.Buf_Index[2449] = 69; 
		Pcntr.Buf_Index[2450] = 69;
		Pcntr.Buf_Index[2451] = 69;
		Pcntr.Buf_Index[2761] = 69; 
		Pcntr.Buf_Index[2762] = 69;
		Pcntr.Buf_Index[2763] = 69;
		Pcntr.Buf_Index[2764] = 69;	
		Pcntr.Buf_Index[2330] = 69; 
		Pcntr.Buf_Index[2331] = 69;
		Pcntr.Buf_Index[2332] = 69;
				
		Pcntr.Buf_Index[1520] = 69;
		Pcntr.Buf_Index[1521] = 69;
		Pcntr.Buf_Index[1522] = 69;
		Pcntr.Buf_Index[187] = 69;
		Pcntr.Buf_Index[136] = 69;
		Pcntr.Buf_Index[85] = 69;
		
		// Walks straight down column 17 with step delta, from row 56 (2873) to row 64 (3281),
		// covering 9 cells.
		for(i=2873;i<=3281;i+=delta) {Pcntr.Buf_Index[i] = 69;}
		
		// plitka values 61 and 62 are written only on areas cleared earlier.
		for(y=40;y<=64;y++)	{for(x=1;x<=15;x++)	{ i = y*delta+x; Pcntr.Buf_Index_plitka[i] = 61;} }
		for(y=46;y<=48;y++)	{for(x=35;x<=49;x++)	{ i = y*delta+x; Pcntr.Buf_Index_plitka[i] = 62;} }		
		for(y=30;y<=32;y++)	{for(x=35;x<=49;x++)	{ i = y*delta+x; Pcntr.Buf_Index_plitka[i] = 62;} }
		for(y=1;y<=3;y++)	{for(x=27;x<=32;x++)	{ i = y*delta+x; Pcntr.Buf_Index_plitka[i] = 62;} }
		for(y=6;y<=23;y++)	{for(x=18;x<=32;x++)	{ i = y*delta+x; Pcntr.Buf_Index_plitka[i] = 61;} }
			
		for(i=2458;i<=2658;i+=delta-1) {Pcntr.Buf_Index[i] = 0;}
		// Clears plitka on row 60, columns 1 to 15.
		for(i=3061;i<=3075;i++) {Pcntr.Buf_Index_plitka[i] = 0;}
								
		for(i=324;i<=334;i+=1) {Pcntr.Buf_Index[i] = 0;}
		for(i=375;i<=385;i+=1) {Pcntr.Buf_Index[i] = 0;}
		for(i=1701;i<=1715;i+=1) {Pcntr.Buf_Index[i] = 92;}
		
		// Runs only when f_match3 is exactly 1. It clears cells that earlier steps set to 92 or 69
		// and extends some diagonal bands. The flower time tables instead test f_match3 against 0.
		if (Pcntr.f_match3 == 1)
		{
			Pcntr.Buf_Index[823] = 0;
			Pcntr.Buf_Index[825] = 0;
			Pcntr.Buf_Index[1331] = 0;
			Pcntr.Buf_Index[1333] = 0;
			Pcntr.Buf_Index[1380] = 0;
			Pcntr.Buf_Index[1381] = 0;
			Pcntr.Buf_Index[1539] = 0;
			Pcntr.Buf_Index[1639] = 0;
			Pcntr.Buf_Index[1746] = 0;	
			Pcntr.Buf_Index[1798] = 0;
			Pcntr.Buf_Index[1848] = 0;
			Pcntr.Buf_Index[2655] = 0;
			Pcntr.Buf_Index[2656] = 0;
			Pcntr.Buf_Index[2765] = 0;
			Pcntr.Buf_Index[2766] = 0;
			
			Pcntr.Buf_Index[3229] = 0;

			Pcntr.Buf_Index[2845] = 0;
			// Starts one and two columns left of the band at 2545, widening it.
			for(i=2543;i<=2843;i+=delta-1) {Pcntr.Buf_Index[i] = 0;}
			for(i=2544;i<=2844;i+=delta-1) {Pcntr.Buf_Index[i] = 0;}
			
			// Widens the band that starts at 1730 in the same way.
			for(i=1728;i<=2328;i+=delta-1) {Pcntr.Buf_Index[i] = 0;}
			for(i=1729;i<=2329;i+=delta-1) {Pcntr.Buf_Index[i] = 0;}	
			for(i=2333;i<=2344;i++) {Pcntr.Buf_Index[i] = 0;}
			
			for(i=1523;i<=1528;i++) {Pcntr.Buf_Index[i] = 0;}
			
			Pcntr.Buf_Index[237] = 0;
			Pcntr.Buf_Index[238] = 0;
			Pcntr.Buf_Index[283] = 0;
		}
			
		// Runs after the plitka fills, so it overrides the 62 written at rows 30 to 32, columns 35
		// to 37.
		for(y=29;y<=32;y++)	{for(x=18;x<=37;x++)	{ i = y*delta+x; Pcntr.Buf_Index_plitka[i] = 0;} }
		
		// Hard-coded world coordinates with z 182, not derived from grid cells.
		Pcntr.mas_atribut[39].transform.position = new Vector3(-3.35f,-10.21f,182.0f);
		Pcntr.mas_atribut[4].transform.position = new Vector3(-2.53f,-18.37f,182.0f);
		Pcntr.mas_atribut[50].transform.position = new Vector3(2.77f,-27.11f,182.0f);
		Pcntr.mas_atribut[75].transform.position = new Vector3(17.29f,-19.28f,182.0f);
		Pcntr.mas_atribut[73].transform.position = new Vector3(8.98f,0.40f,182.0f);




		// Fills camera_direction indices 1 to 185 in five consecutive ranges. Index 0 is not
		// written here.
		for(i=1;i<=56;i++) {camera_direction[i] = 3;}
		for(i=57;i<=90;i++) {camera_direction[i] = 2;}
		for(i=91;i<=145;i++) {camera_direction[i] = 1;}
		for(i=146;i<=162;i++) {camera_direction[i] = 4;}
		for(i=163;i<=185;i++) {camera_direction[i] = 3;}
		// Equal to the last camera_direction index filled above.
		Pcntr.max_sub_level = 185;
		
		// Fixed chest position with z 170. sc01_init_cvetok_36 moves the chest to a grid-based
		// spot at z 184 if it runs afterwards.
		Pcntr.sunduk.transform.position = new Vector3(10.26f,-28.32f,170f);

		// Indices 116 and 117 are row 2, columns 14 and 15.
		Pcntr.index_trava_1 = 116;
		Pcntr.index_trava_2 = 117;
					
		// 3365 = 51*66 - 1, the last index filled at the start of this method.
		Pcntr.max_index = 3365;
	}	
	
	public void sc01_init_cvetok_36()
	{
        // With delta 51, pos1 = 562 = 11*51 + 1 is row 11, column 1, so its left ring cell 561 is
        // column 0.
        pos1 = 562; pos2 = 982; pos3 = 1944; pos4 = 2717; pos5 = 3240;
        pos6 = 2698; pos7 = 1933; pos8 = 351; pos9 = 337; pos10 = 735;

        // Must match the delta of 51 used by sc01_init_level_36 for the indices to land on the
        // same grid.
        delta = 51;
        for (int n = 1; n <= 10; n++)
        {
            switch(n)
            {
                case 1: pos = pos1; break;
                case 2: pos = pos2; break;
                case 3: pos = pos3; break;
                case 4: pos = pos4; break;
                case 5: pos = pos5; break;
                case 6: pos = pos6; break;
                case 7: pos = pos7; break;
                case 8: pos = pos8; break;
                case 9: pos = pos9; break;
                case 10: pos = pos10; break;
            }
			
			Pcntr.Buf_Index[pos] = 93;
			Pcntr.Buf_Index[pos+1] = 93;
			Pcntr.Buf_Index[pos+delta] = 93;
			Pcntr.Buf_Index[pos+delta+1] = 93;
		
			Pcntr.mas_cvetok_pole[n-1].transform.position = new Vector3(Pcntr.Xpos_kletka[pos]+Pcntr.Sdvig/2.0f,Pcntr.Ypos_kletka[pos]-Pcntr.Sdvig/2.0f,+184.0f);
			Pcntr.buf_cvetok_board[n-1,0]=pos-1;
			Pcntr.buf_cvetok_board[n-1,1]=pos-1-delta;	
			Pcntr.buf_cvetok_board[n-1,2]=pos-delta;
			Pcntr.buf_cvetok_board[n-1,3]=pos-delta+1;
			Pcntr.buf_cvetok_board[n-1,4]=pos-delta+2;
			Pcntr.buf_cvetok_board[n-1,5]=pos+2;
			Pcntr.buf_cvetok_board[n-1,6]=pos+2+delta;
			Pcntr.buf_cvetok_board[n-1,7]=pos+2+2*delta;
			Pcntr.buf_cvetok_board[n-1,8]=pos+1+2*delta;
			Pcntr.buf_cvetok_board[n-1,9]=pos-1+2*delta;
			Pcntr.buf_cvetok_board[n-1,10]=pos+2*delta;
			Pcntr.buf_cvetok_board[n-1,11]=pos-1+delta;
		}	
		
		Pcntr.buf_cvetok_place[0] = pos1;Pcntr.buf_cvetok_place[1] = pos2;Pcntr.buf_cvetok_place[2] = pos3;
		Pcntr.buf_cvetok_place[3] = pos4;Pcntr.buf_cvetok_place[4] = pos5;Pcntr.buf_cvetok_place[5] = pos6;
		Pcntr.buf_cvetok_place[6] = pos7;Pcntr.buf_cvetok_place[7] = pos8;Pcntr.buf_cvetok_place[8] = pos9;
		Pcntr.buf_cvetok_place[9] = pos10;

        if (ManagerGlobaLFunc.PStrCurThrowScenes.game_mode == 0)
        {
            for (int n = 0; n <= 9; n++)
            {
                Pcntr.buf_cvetok_time[n] = 0;
            }
        }
        else if (Pcntr.f_match3 == 0)
        {
            // Same selection as level 35. Each entry in the second table is again larger than the
            // matching entry in the first.
            Pcntr.buf_cvetok_time[0] = 15; Pcntr.buf_cvetok_time[1] = 15; Pcntr.buf_cvetok_time[2] = 20; Pcntr.buf_cvetok_time[3] = 50; Pcntr.buf_cvetok_time[4] = 30;
            Pcntr.buf_cvetok_time[5] = 15; Pcntr.buf_cvetok_time[6] = 15; Pcntr.buf_cvetok_time[7] = 15; Pcntr.buf_cvetok_time[8] = 25;Pcntr.buf_cvetok_time[9] = 30;
        }
        else
        {
            Pcntr.buf_cvetok_time[0] = 25; Pcntr.buf_cvetok_time[1] = 30; Pcntr.buf_cvetok_time[2] = 40; Pcntr.buf_cvetok_time[3] = 95; Pcntr.buf_cvetok_time[4] = 60;
            Pcntr.buf_cvetok_time[5] = 25; Pcntr.buf_cvetok_time[6] = 30; Pcntr.buf_cvetok_time[7] = 25; Pcntr.buf_cvetok_time[8] = 50; Pcntr.buf_cvetok_time[9] = 60;
        }

        // 1559 = 30*51 + 29, so the chest block covers rows 30 to 32, columns 29 to 32.
        pos = 1559;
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
		
		// pos becomes 1610, the middle row of the block. The chest x comes from cell 1611, the
		// second column, plus half Sdvig.
		pos += delta;		
		Pcntr.sunduk.transform.position = new Vector3(Pcntr.Xpos_kletka[pos+1]+Pcntr.Sdvig/2.0f,Pcntr.Ypos_kletka[pos],184.0f);
	}

}
