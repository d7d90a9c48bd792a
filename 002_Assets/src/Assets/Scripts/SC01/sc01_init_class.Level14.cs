/*
 * Builds the map for level 14 in the shared Pcntr buffers, where a cell index is y*51+x across
 * 2805 cells. sc01_init_level_14 first fills every Buf_Index cell with 92 and every
 * Buf_Index_plitka cell with 60. It then clears rectangles to 0, draws runs of 92 back in, sets
 * some cells to 69, and picks floor values and extra openings by Pcntr.f_match3, with later writes
 * replacing earlier ones. It finishes by placing scene objects, giving each sub-level a
 * camera_direction and setting the start and size fields. sc01_init_cvetok_14 marks ten 2x2 blocks
 * and one 4x3 block with 93, places objects on them from Xpos_kletka and Ypos_kletka, and fills
 * neighbour lists and timers.
 */
using System;
using System.Xml.Serialization;
using System.Runtime.Serialization.Formatters.Binary;
using System.Runtime.Serialization.Formatters;
using Object = UnityEngine.Object;
using UnityEngine;
using UnityEngine.UI;

using UnityEngine.SceneManagement;


public partial class sc01_init_class:MonoBehaviour {
  
  
	/// <summary>
	/// Writes the layout in sequence, and each statement can overwrite the ones before it, so
	/// moving a block can change the map; every index is y*delta+x, e.g. row 2, column 13 is
	/// 2*51+13=115.
	/// </summary>
	public void sc01_init_level_14 () {	
  Pcntr.num_screens_x=3;
  Pcntr.num_screens_y=5;
  Pcntr.num_random_colors=7;
  Pcntr.start_1=52;
  Pcntr.start_2=53;
  Pcntr.nachalo_direction=2;
  // Row width for all indices below: adding delta moves one row down in the same column.
  delta=51;
  
  // Resets all 2805 cells so nothing from an earlier level survives; the bound 2804 matches
  // max_index set at the end.
  for (i=0; i<=2804; i++) {
	Pcntr.Buf_Index[i]=92;
	Pcntr.Buf_Index_plitka[i]=60;
  }
  
   
  // Steps of delta walk down a column: 52, 103 and 154 are column 1 of rows 1 to 3, and the next
  // loop does column 2; start_1 and start_2 are the top cells of these two columns.
  for (i=52; i<=154; i=i+delta) Pcntr.Buf_Index_plitka[i]=0;
  for (i=53; i<=155; i=i+delta) Pcntr.Buf_Index_plitka[i]=0;
  
  // Clears rows 1 to 9, columns 1 to 49, so column 0 and column 50 keep 92 along the edges.
  for (y=1; y<=9; y++) for (x=1; x<=49; x++) {
		i=y*delta+x; 
		Pcntr.Buf_Index[i]=0;
  }//9*49
 
  // Puts 92 back into cells inside the area just cleared, e.g. 462 to 465 is row 9, columns 3 to
  // 6.
  for (i=462; i<=465; i++) Pcntr.Buf_Index[i]=92;
  for (i=412; i<=414; i++) Pcntr.Buf_Index[i]=92;
  for (i=106; i<=108; i++) Pcntr.Buf_Index[i]=92;
  for (i=54; i<=57; i++) Pcntr.Buf_Index[i]=92;
  
  Pcntr.Buf_Index[158]=92;
  Pcntr.Buf_Index[159]=92;
 
  Pcntr.Buf_Index[210]=92;
  Pcntr.Buf_Index[312]=92;
  Pcntr.Buf_Index[362]=92;
  Pcntr.Buf_Index[363]=92;
  
  // 115 to 421 is column 13, rows 2 to 8; each following loop starts one row lower and one column
  // left and ends one row higher (165 is row 3 column 12, 215 row 4 column 11, 265 row 5 column
  // 10).
  for (i=115; i<=421; i=i+delta) Pcntr.Buf_Index[i]=92;
  for (i=165; i<=369; i=i+delta) Pcntr.Buf_Index[i]=92;
  for (i=215; i<=317; i=i+delta) Pcntr.Buf_Index[i]=92;
  Pcntr.Buf_Index[265]=92;

  for (i=68; i<=374; i=i+delta) Pcntr.Buf_Index[i]=92;
  for (i=69; i<=375; i=i+delta) Pcntr.Buf_Index[i]=92;
 
  for (i=175; i<=481; i=i+delta) Pcntr.Buf_Index[i]=92;
  for (i=176; i<=482; i=i+delta) Pcntr.Buf_Index[i]=92;
  
  for (i=78; i<=486; i=i+delta) Pcntr.Buf_Index[i]=92;
  for (i=79; i<=487; i=i+delta) Pcntr.Buf_Index[i]=92;
  
  // These four cells are set to 69 further down, which replaces this 0.
  Pcntr.Buf_Index[282]=0;
  Pcntr.Buf_Index[283]=0;
  Pcntr.Buf_Index[333]=0;
  Pcntr.Buf_Index[334]=0;
 
  // A step of delta-1 (50) moves one row down and one column left: 194 is row 3 column 41, 244 is
  // row 4 column 40, and 494 is row 9 column 35.
  for (i=194; i<=494; i=i+delta-1) Pcntr.Buf_Index[i]=92;  
  for (i=195; i<=495; i=i+delta-1) Pcntr.Buf_Index[i]=92;
  
  for (i=88; i<=388; i=i+delta-1) Pcntr.Buf_Index[i]=92;  
  for (i=89; i<=389; i=i+delta-1) Pcntr.Buf_Index[i]=92;
  
  // Opens rows 10 and 11, columns 47 to 49, between the first cleared area and the one below it;
  // these cells become 69 later.
  for (i=557; i<=559; i++) Pcntr.Buf_Index[i]=0;
  for (i=608; i<=610; i++) Pcntr.Buf_Index[i]=0; 
  
  for (y=12; y<=20; y++) for (x=22; x<=49; x++) {
		i=y*delta+x; 
		Pcntr.Buf_Index[i]=0;
  }
  
  
  for (i=634; i<=736; i=i+delta) Pcntr.Buf_Index[i]=92;
  for (i=739; i<=1045; i=i+delta) Pcntr.Buf_Index[i]=92;
  for (i=746; i<=950; i=i+delta) Pcntr.Buf_Index[i]=92;
  for (i=747; i<=951; i=i+delta) Pcntr.Buf_Index[i]=92;
  
  // A step of 2*delta marks every second row of one column, e.g. 699, 801, 903, 1005 in column 36.
  for (i=699; i<=1005; i=i+2*delta) Pcntr.Buf_Index[i]=92;
  for (i=651; i<=1059; i=i+2*delta) Pcntr.Buf_Index[i]=92;
  for (i=705; i<=1011; i=i+2*delta) Pcntr.Buf_Index[i]=92;
  
  Pcntr.Buf_Index[810]=92;
  Pcntr.Buf_Index[811]=92;
  Pcntr.Buf_Index[812]=92;

  Pcntr.Buf_Index[861]=92;
  Pcntr.Buf_Index[912]=92;
  Pcntr.Buf_Index[963]=92;
  
  Pcntr.Buf_Index[791]=92;
  Pcntr.Buf_Index[792]=92;
  Pcntr.Buf_Index[793]=92;
  
  Pcntr.Buf_Index[895]=92;
  Pcntr.Buf_Index[896]=92;
  Pcntr.Buf_Index[897]=92;
  Pcntr.Buf_Index[898]=92;
  
  for (y=18; y<=23; y++) for (x=18; x<=24; x++) {
		i=y*delta+x; 
		Pcntr.Buf_Index[i]=0;
  }//6*7
  
  for (y=23; y<=31; y++) for (x=21; x<=49; x++) {
		i=y*delta+x; 
		Pcntr.Buf_Index[i]=0;
  }//9*29
  
  Pcntr.Buf_Index[1198]=92;
  Pcntr.Buf_Index[1199]=92;

  Pcntr.Buf_Index[1249]=92;
  Pcntr.Buf_Index[1250]=92;
  
  for (i=1298; i<=1301; i++) Pcntr.Buf_Index[i]=92;
  for (i=1349; i<=1352; i++) Pcntr.Buf_Index[i]=92;
  
  Pcntr.Buf_Index[1554]=92;
  Pcntr.Buf_Index[1555]=92;
  Pcntr.Buf_Index[1605]=92;
  Pcntr.Buf_Index[1606]=92;
  
  Pcntr.Buf_Index[1468]=92;
  Pcntr.Buf_Index[1469]=92;
  
  
  for (i=1253; i<=1610; i=i+delta) Pcntr.Buf_Index[i]=92;
  for (i=1208; i<=1565; i=i+delta) Pcntr.Buf_Index[i]=92;

  for (i=1215; i<=1470; i=i+delta) Pcntr.Buf_Index[i]=92;
  for (i=1371; i<=1626; i=i+delta) Pcntr.Buf_Index[i]=92;
  
  for (y=32; y<=42; y++) for (x=16; x<=49; x++) {
		i=y*delta+x; 
		Pcntr.Buf_Index[i]=0;
  }
 
 
  // Each row from 34 on starts one column further right and ends one column further left, e.g.
  // 1802 to 1814 is row 35, columns 17 to 29, down to 2114, the single cell at row 41, column 23.
  for (i=1648; i<=1677; i++) Pcntr.Buf_Index[i]=92;//30
  for (i=1699; i<=1728; i++) Pcntr.Buf_Index[i]=92;//30
  
  for (i=1750; i<=1764; i++) Pcntr.Buf_Index[i]=92;//15
  
  for (i=1802; i<=1814; i++) Pcntr.Buf_Index[i]=92;//13
  for (i=1854; i<=1864; i++) Pcntr.Buf_Index[i]=92;//11
  for (i=1906; i<=1914; i++) Pcntr.Buf_Index[i]=92;//9
  for (i=1958; i<=1964; i++) Pcntr.Buf_Index[i]=92;//7
  for (i=2010; i<=2014; i++) Pcntr.Buf_Index[i]=92;//5  
  for (i=2062; i<=2064; i++) Pcntr.Buf_Index[i]=92;//3
  Pcntr.Buf_Index[2114]=92;
  
  for (i=1874; i<=1876; i++) Pcntr.Buf_Index[i]=92;
  for (i=1920; i<=1922; i++) Pcntr.Buf_Index[i]=92;
  
  for (i=1930; i<=1934; i++) Pcntr.Buf_Index[i]=92;
  for (i=2024; i<=2026; i++) Pcntr.Buf_Index[i]=92;
  for (i=2029; i<=2032; i++) Pcntr.Buf_Index[i]=92;//4
  
  Pcntr.Buf_Index[2130]=92;
  Pcntr.Buf_Index[2088]=92;
  Pcntr.Buf_Index[2089]=92;
   
  // Reopens columns 3 to 4 and 9 to 11 in rows 38 to 42 of the shape just drawn.
  for (y=38; y<=42; y++) for (x=3; x<=4; x++) {
		i=y*delta+x; 
		Pcntr.Buf_Index[i]=0;
  }//5*2
  for (y=38; y<=42; y++) for (x=9; x<=11; x++) {
		i=y*delta+x; 
		Pcntr.Buf_Index[i]=0;
  }//5*3
 
  // Clears rows 12 to 37, columns 1 to 15; the cells drawn for this area come after this loop, and
  // placed before it they would be wiped.
  for (y=12; y<=37; y++) for (x=1; x<=15; x++) {
		i=y*delta+x; 
		Pcntr.Buf_Index[i]=0;
  }
  
  for (i=1684; i<=1698; i++) Pcntr.Buf_Index[i]=92;
  // Leaves a gap at columns 10 to 12 of the row 33 run just drawn.
  Pcntr.Buf_Index[1693]=0;
  Pcntr.Buf_Index[1694]=0;
  Pcntr.Buf_Index[1695]=0;

  for (i=1531; i<=1533; i++) Pcntr.Buf_Index[i]=92;
  for (i=1537; i<=1539; i++) Pcntr.Buf_Index[i]=92;
  for (i=1437; i<=1441; i++) Pcntr.Buf_Index[i]=92;
  
  for (i=1276; i<=1278; i++) Pcntr.Buf_Index[i]=92;
  for (i=1282; i<=1286; i++) Pcntr.Buf_Index[i]=92;
  for (i=1125; i<=1129; i++) Pcntr.Buf_Index[i]=92;
  
  for (i=923; i<=933; i++) Pcntr.Buf_Index[i]=92;
  
  Pcntr.Buf_Index[1431]=92;
  Pcntr.Buf_Index[1482]=92;
  
  Pcntr.Buf_Index[1435]=92;
  Pcntr.Buf_Index[1486]=92;
  Pcntr.Buf_Index[1488]=92;
  
  Pcntr.Buf_Index[1545]=92;
  Pcntr.Buf_Index[1544]=92;
  Pcntr.Buf_Index[1543]=92;
  Pcntr.Buf_Index[1492]=92;
  
  Pcntr.Buf_Index[1227]=92;
  Pcntr.Buf_Index[1231]=92;
  Pcntr.Buf_Index[1235]=92;
  
  Pcntr.Buf_Index[1176]=92;
  Pcntr.Buf_Index[1180]=92;
  Pcntr.Buf_Index[1184]=92;
  
  Pcntr.Buf_Index[1133]=92;
  Pcntr.Buf_Index[1137]=92;
  Pcntr.Buf_Index[1188]=92;
  Pcntr.Buf_Index[1239]=92;
  Pcntr.Buf_Index[1290]=92;
  
  
  
  // Value 69 is written after the openings and runs, so it replaces whatever 0 or 92 these cells
  // held; the two loops below cover columns 36 and 37 of rows 23 to 31.
  Pcntr.Buf_Index[282]=69;
  Pcntr.Buf_Index[283]=69;
  Pcntr.Buf_Index[333]=69;
  Pcntr.Buf_Index[334]=69;
  
  Pcntr.Buf_Index[557]=69;
  Pcntr.Buf_Index[558]=69;
  Pcntr.Buf_Index[559]=69;
  
  Pcntr.Buf_Index[608]=69;
  Pcntr.Buf_Index[609]=69;
  Pcntr.Buf_Index[610]=69;
  
  Pcntr.Buf_Index[1402]=69;
  Pcntr.Buf_Index[1453]=69;
  Pcntr.Buf_Index[1504]=69;
  for (i=1209; i<=1617; i=i+delta) Pcntr.Buf_Index[i]=69;
  for (i=1210; i<=1618; i=i+delta) Pcntr.Buf_Index[i]=69;
  
  // The 61 and 62 floor pattern is written only when f_match3 is 0; otherwise the plitka stays 60
  // except where it was zeroed.
  if (Pcntr.f_match3==0) {
	
	  for (y=1; y<=9; y++) for (x=14; x<=16; x++) {
			i=y*delta+x; 
			Pcntr.Buf_Index_plitka[i]=61;
	  }//9x3
	  
	  for (y=1; y<=9; y++) for (x=30; x<=43; x++) {
			i=y*delta+x; 
			Pcntr.Buf_Index_plitka[i]=61;
	  }//9x14
	
	  for (y=18; y<=21; y++) for (x=18; x<=24; x++) {
			i=y*delta+x; 
			Pcntr.Buf_Index_plitka[i]=62;
	  }//4x7
	  
	  for (y=23; y<=36; y++) for (x=46; x<=49; x++) {
			i=y*delta+x; 
			Pcntr.Buf_Index_plitka[i]=62;
	  }//14x4
	  
	  for (y=34; y<=37; y++) for (x=1; x<=15; x++) {
			i=y*delta+x; 
			Pcntr.Buf_Index_plitka[i]=61;
	  }
	  
	  for (y=19; y<=21; y++) for (x=1; x<=15; x++) {
			i=y*delta+x; 
			Pcntr.Buf_Index_plitka[i]=61;
	  }//45
	  
  }
  
  // Runs for every f_match3 value and after the block above, so rows 12 to 14, columns 1 to 15 end
  // with plitka 0 either way.
  for (y=12; y<=14; y++) for (x=1; x<=15; x++) {
		i=y*delta+x; 
		Pcntr.Buf_Index_plitka[i]=0;
  }//3x15

  // Reopens the top two cells of both diagonal runs, rows 3 and 4.
  Pcntr.Buf_Index[194]=0;
  Pcntr.Buf_Index[195]=0;
  Pcntr.Buf_Index[244]=0;
  Pcntr.Buf_Index[245]=0;
  
  // 1371 is the first cell of the column 45 run drawn earlier, at row 26.
  Pcntr.Buf_Index[1371]=0;
  
  // With f_match3 equal to 1, single cells of the runs are reopened; any value other than 0 or 1
  // skips both this and the floor block above.
  if (Pcntr.f_match3==1) {
	
	  Pcntr.Buf_Index[115]=0;
	  Pcntr.Buf_Index[421]=0;
	  Pcntr.Buf_Index[375]=0;
	  
	  Pcntr.Buf_Index[175]=0;
	  Pcntr.Buf_Index[384]=0;
	  
	  Pcntr.Buf_Index[232]=0;
	  Pcntr.Buf_Index[388]=0;
	  Pcntr.Buf_Index[195]=0;
	 
	  Pcntr.Buf_Index[810]=0;
	  Pcntr.Buf_Index[855]=0;
	  Pcntr.Buf_Index[950]=0;
	  Pcntr.Buf_Index[895]=0;
	  Pcntr.Buf_Index[793]=0;
	  Pcntr.Buf_Index[634]=0;
	  Pcntr.Buf_Index[685]=0;
	  
	  Pcntr.Buf_Index[736]=0;
	  
	  Pcntr.Buf_Index[786]=0;
	  Pcntr.Buf_Index[837]=0;
	 
	  Pcntr.Buf_Index[888]=0;
	  Pcntr.Buf_Index[1005]=0;
	  
	  Pcntr.Buf_Index[1298]=0;
	  Pcntr.Buf_Index[1253]=0;
	  Pcntr.Buf_Index[1565]=0;
	  Pcntr.Buf_Index[1371]=0;
	  Pcntr.Buf_Index[1422]=0;
	  
	  Pcntr.Buf_Index[1930]=0;
	  Pcntr.Buf_Index[2029]=0;
	  Pcntr.Buf_Index[2024]=0;
	  Pcntr.Buf_Index[1922]=0;
	  
	  Pcntr.Buf_Index[2062]=0;
	  Pcntr.Buf_Index[2064]=0;
	  Pcntr.Buf_Index[2114]=0;
	  
	  Pcntr.Buf_Index[1537]=0;
	  Pcntr.Buf_Index[1539]=0;
	  Pcntr.Buf_Index[1435]=0;
	  Pcntr.Buf_Index[1437]=0;
	   
	  Pcntr.Buf_Index[1282]=0;
	  Pcntr.Buf_Index[1286]=0;
	  Pcntr.Buf_Index[1129]=0;
	  Pcntr.Buf_Index[1133]=0;
	  
	  Pcntr.Buf_Index[1100]=0;
	  for (i=1100; i<=1103; i++) Pcntr.Buf_Index[i]=0; 
	  
	  Pcntr.Buf_Index[1934]=0;
	  Pcntr.Buf_Index[2010]=0;
	  Pcntr.Buf_Index[2011]=0;
	  Pcntr.Buf_Index[2013]=0;
	  Pcntr.Buf_Index[2014]=0;
	  
	  Pcntr.Buf_Index[1184]=0;
	  Pcntr.Buf_Index[1235]=0;
	  
	  Pcntr.Buf_Index[951]=0;
	  
	  Pcntr.Buf_Index[699]=0;
	  
	  Pcntr.Buf_Index[226]=0;
	  Pcntr.Buf_Index[277]=0;
	  Pcntr.Buf_Index[328]=0;
	  Pcntr.Buf_Index[339]=0;
	  Pcntr.Buf_Index[289]=0;
  
	  Pcntr.Buf_Index[444]=0;
	  Pcntr.Buf_Index[394]=0;
	  
	  Pcntr.Buf_Index[294]=0;
	  Pcntr.Buf_Index[295]=0;
	 
	  Pcntr.Buf_Index[900]=0;
	  Pcntr.Buf_Index[957]=0;
	  Pcntr.Buf_Index[651]=0;
	  
	  Pcntr.Buf_Index[896]=0;
	  
	  Pcntr.Buf_Index[739]=0;
	  
	  Pcntr.Buf_Index[586]=0;
	  Pcntr.Buf_Index[587]=0;
	  Pcntr.Buf_Index[588]=0;
  
	  Pcntr.Buf_Index[1104]=0;
	  
	  Pcntr.Buf_Index[1470]=0;
	  Pcntr.Buf_Index[1473]=0;
  }
  
  // Opens column 25, rows 15 to 17, in every mode.
  Pcntr.Buf_Index[790]=0;
  Pcntr.Buf_Index[841]=0;
  Pcntr.Buf_Index[892]=0;
  
  // Fixed world positions at z 182, not derived from cell coordinates.
  Pcntr.mas_atribut[83].transform.position = new Vector3(2.45f,-0.56f,182f);
  Pcntr.mas_atribut[1].transform.position = new Vector3(6.62f,-6.97f,182f);
   Pcntr.mas_atribut[2].transform.position = new Vector3(6.4f,-13.13f,182f);
  Pcntr.mas_atribut[6].transform.position = new Vector3(8.93f,-20f,182f);
  Pcntr.mas_atribut[64].transform.position = new Vector3(3.3f,-21.04f,182f);
  Pcntr.mas_atribut[83].transform.position = new Vector3(2.45f,-0.56f,182f);
  
   // Gives one camera_direction to each sub-level from 1 to 158; the ranges meet end to end up to
   // max_sub_level, and the first value equals nachalo_direction, 2.
   for (i=1; i<=35; i++) camera_direction[i]=2;
   
   for (i=36; i<=46; i++) camera_direction[i]=3;
   
   for (i=47; i<=63; i++) camera_direction[i]=4;
   for (i=64; i<=74; i++) camera_direction[i]=3;
   for (i=75; i<=91; i++) camera_direction[i]=2;
   for (i=92; i<=102; i++) camera_direction[i]=3;
   for (i=103; i<=136; i++) camera_direction[i]=4;
   for (i=137; i<=158; i++) camera_direction[i]=1;
  
  Pcntr.max_sub_level=158;
  
  
  // sc01_init_cvetok_14 also sets the sunduk position from cell coordinates, so whichever method
  // runs later decides where it ends up.
  Pcntr.sunduk.transform.position = new Vector3(20.8f,-28.4f,170f);
  
  // 511 and 512 are row 10, columns 1 and 2, the same columns as start_1 and start_2.
  Pcntr.index_trava_1=511; Pcntr.index_trava_2=512;
  Pcntr.max_index=2804;
}
	
 /// <summary>
 /// Must run after sc01_init_level_14, whose fill of every cell with 92 would erase the 93 marks
 /// written here; it also reads Xpos_kletka and Ypos_kletka for these cells.
 /// </summary>
 public void sc01_init_cvetok_14 () {
	 // Each pos is the top-left cell of a 2x2 block; pos1=68 is row 1, column 17, so its block
	 // covers rows 1 to 2, columns 17 to 18.
	 pos1=68;
	 pos2=431;
	 pos3=451;
	 pos4=644;
	 pos5=1140;
	 
	 pos6=1206;
	 pos7=2086;
	 pos8=2105;
	 pos9=1492;
	 pos10=1173;
	  
  delta=51;
	// The switch maps the counter 1 to 10 onto pos1 to pos10; this local i hides the member i used
	// by the level method.
	for (int i=1; i<=10; i++) {
		switch(i){
			case 1: 
			pos=pos1;
			break;
			
			case 2: 
			pos=pos2;
			break;
			
			case 3: 
			pos=pos3;
			break;
			
			case 4: 
			pos=pos4; 
			break;
			
			case 5: 
			pos=pos5;
			break;
			
			case 6: 
			pos=pos6;
			break;
			
			case 7: 
			pos=pos7;
			break;
			
			case 8: 
			pos=pos8; 
			break;
			
			case 9: 
			pos=pos9; 
			break;
			
			case 10: 
			pos=pos10;
			break;
		}
		
		Pcntr.Buf_Index[pos]=93;
		Pcntr.Buf_Index[pos+1]=93;
		Pcntr.Buf_Index[pos+delta]=93;
		Pcntr.Buf_Index[pos+delta+1]=93;
		
		// Flower i-1 is offset by half of Sdvig in x and minus half in y from the top-left cell's
		// coordinates, at z 184.
		Pcntr.mas_cvetok_pole[i-1].transform.position = new Vector3(Pcntr.Xpos_kletka[pos]+Pcntr.Sdvig/2f ,Pcntr.Ypos_kletka[pos]-Pcntr.Sdvig/2f ,184f);
			// The twelve entries are the ring of cells around the 2x2 block, corners included; for
			// pos 68 they are 67, 16, 17, 18, 19, 70, 121, 172, 171, 169, 170 and 118.
			Pcntr.buf_cvetok_board[i-1,0]=pos-1;
			Pcntr.buf_cvetok_board[i-1,1]=pos-1-delta;
			Pcntr.buf_cvetok_board[i-1,2]=pos-delta;
			Pcntr.buf_cvetok_board[i-1,3]=pos-delta+1;
			Pcntr.buf_cvetok_board[i-1,4]=pos-delta+2;
			Pcntr.buf_cvetok_board[i-1,5]=pos+2;
			Pcntr.buf_cvetok_board[i-1,6]=pos+2+delta;
			Pcntr.buf_cvetok_board[i-1,7]=pos+2+2*delta;
			Pcntr.buf_cvetok_board[i-1,8]=pos+1+2*delta;
			Pcntr.buf_cvetok_board[i-1,9]=pos-1+2*delta;
			Pcntr.buf_cvetok_board[i-1,10]=pos+2*delta;
			Pcntr.buf_cvetok_board[i-1,11]=pos-1+delta;
	}
	// Stores the same top-left cells the loop used, in flower order.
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
	
	
	// Game mode 0 sets every timer to zero; any other mode picks a set by f_match3, and the
	// non-zero branch uses larger values, such as 80 instead of 40.
	switch (ManagerGlobaLFunc.PStrCurThrowScenes.game_mode) {
		case 0:
			for (int i=0; i<=9; i++) Pcntr.buf_cvetok_time[i]=0;
	    break;

		default:
		 if (Pcntr.f_match3==0) {
			Pcntr.buf_cvetok_time[0]=40;
			Pcntr.buf_cvetok_time[1]=65;
			Pcntr.buf_cvetok_time[2]=40;
			Pcntr.buf_cvetok_time[3]=20; 
			Pcntr.buf_cvetok_time[4]=20;
			Pcntr.buf_cvetok_time[5]=45;
			Pcntr.buf_cvetok_time[6]=40;
			Pcntr.buf_cvetok_time[7]=40;
			Pcntr.buf_cvetok_time[8]=40;
			Pcntr.buf_cvetok_time[9]=55;
		 } else {
			Pcntr.buf_cvetok_time[0]=80;
			Pcntr.buf_cvetok_time[1]=130;
			Pcntr.buf_cvetok_time[2]=80;
			Pcntr.buf_cvetok_time[3]=40; 
			Pcntr.buf_cvetok_time[4]=40;
			Pcntr.buf_cvetok_time[5]=90;
			Pcntr.buf_cvetok_time[6]=80;
			Pcntr.buf_cvetok_time[7]=70;
			Pcntr.buf_cvetok_time[8]=80;
			Pcntr.buf_cvetok_time[9]=99;
		 }
		 break;
		 
		} //switch
	// 573 is row 11, column 12; the twelve writes mark a block 4 wide and 3 high, columns 12 to
	// 15, rows 11 to 13.
	pos=573;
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
	// Moves to the middle row, 624, so the chest takes the Y of row 12 and the X of column 13 plus
	// half of Sdvig.
	pos=pos+delta;
	Pcntr.sunduk.transform.position = new Vector3(Pcntr.Xpos_kletka[pos+1]+Pcntr.Sdvig/2f, Pcntr.Ypos_kletka[pos],184f);
  }	//sc01_init_cvetok_14 
}
