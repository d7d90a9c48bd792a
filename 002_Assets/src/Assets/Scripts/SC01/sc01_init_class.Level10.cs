/*
 * Builds the layout of level 10 in Pcntr's grid buffers, where cell i = row*51 + column and
 * indices 0 to 2243 make 44 rows of 51. sc01_init_level_10 first resets both buffers, then opens
 * or blocks rectangles, runs and single cells in a fixed order, so a later write to a cell
 * replaces an earlier one; it branches on f_match3 and sets object positions, per-sub-level camera
 * directions and limits. sc01_init_cvetok_10 stamps ten 2x2 flower blocks and a 4x3 chest block
 * with 93, records each flower's ring of neighbours and its step counts. Both use the class fields
 * i, x, y, delta and pos as scratch.
 */
using UnityEngine;

public partial class sc01_init_class : MonoBehaviour {
	
	//------------------------------------------
	public void sc01_init_level_10() {
	
	 Pcntr.num_screens_x=3;
	 Pcntr.num_screens_y=4;
	 Pcntr.num_random_colors=7;	
		
	 // Start cells 52 and 53 are row 1, columns 1 and 2 (52 = 1*51 + 1).
	 Pcntr.start_1=52;
 	 Pcntr.start_2=53;
	 Pcntr.nachalo_direction=3;
 	 delta=51;
	 
 	 // Every cell 0..2243 is reset before anything else, so no earlier level survives; everything
 	 // below only overwrites these defaults.
 	 for (i=0; i<=2243; i++)
	  {
	   Pcntr.Buf_Index[i]=92;
	   Pcntr.Buf_Index_plitka[i]=60;
      }

//=========== Мельница, Поле  ==============

	 for (i=52;i<=205;i=i+delta+0)
	   Pcntr.Buf_Index_plitka[i]=0;
	 for (i=53;i<=206;i=i+delta+0)
	  Pcntr.Buf_Index_plitka[i]=0;
	 	 
	 // Rectangle pattern used throughout: i = y*51 + x, so y is the row and x the column; y=1, x=1
	 // gives 52.
	 for (y=1;y<=9;y=y+1)
	  for (x=1;x<=15;x=x+1)
	   {
	    i=y*delta+x;
		Pcntr.Buf_Index[i]=0;
       }
     // 158 = 3*51 + 5, so columns 5 to 8 of row 3 are blocked again inside the open rectangle; the
     // next loop does row 7 (362 = 7*51 + 5).
     for (i=158;i<=161;i=i+1)
	  Pcntr.Buf_Index[i]=92;

     for (i=362;i<=365;i=i+1)
	  Pcntr.Buf_Index[i]=92;
	 
 	 // Visits 267, 318, 369, 420, 471: column 12, rows 5 to 9.
 	 for (i=267;i<=471;i=i+delta)
	  Pcntr.Buf_Index[i]=92;
	 
	 Pcntr.Buf_Index[413]=92;
	 Pcntr.Buf_Index[464]=92;
	 Pcntr.Buf_Index[266]=92;
	 Pcntr.Buf_Index[107]=92;
	 Pcntr.Buf_Index[56]=92;
	 
	 for (y=12;y<=18;y=y+1)
	  for (x=6;x<=11;x=x+1)
	   {
	    i=y*delta+x;
		Pcntr.Buf_Index[i]=0;
       }
	 for (y=12;y<=14;y=y+1)
	  for (x=12;x<=15;x=x+1)
	   {
	    i=y*delta+x;
		Pcntr.Buf_Index[i]=0;
       }
	 for (i=523;i<=525;i=i+1)
	  Pcntr.Buf_Index[i]=0;
	 for (i=574;i<=576;i=i+1)
	  Pcntr.Buf_Index[i]=0;
	 Pcntr.Buf_Index[1131]=0;
	 Pcntr.Buf_Index[1182]=0;
	 
	 for (y=19;y<=23;y=y+1)
	  for (x=10;x<=15;x=x+1)
	   {
	    i=y*delta+x;
		Pcntr.Buf_Index[i]=0;
       }

	 for (y=22;y<=26;y=y+1)
	  for (x=6;x<=8;x=x+1)
	   {
	    i=y*delta+x;
		Pcntr.Buf_Index[i]=0;
       }
	 for (y=24;y<=26;y=y+1)
	  for (x=1;x<=5;x=x+1)
	   {
	    i=y*delta+x;
		Pcntr.Buf_Index[i]=0;
       }
	 for (y=27;y<=33;y=y+1)
	  for (x=3;x<=5;x=x+1)
	   {
	    i=y*delta+x;
		Pcntr.Buf_Index[i]=0;
       }
	 for (y=29;y<=36;y=y+1)
	  for (x=6;x<=15;x=x+1)
	   {
	    i=y*delta+x;
		Pcntr.Buf_Index[i]=0;
       }
	  
    
//================== Элеватор ========================

     for (i=1485;i<=1487;i=i+1)
	  Pcntr.Buf_Index[i]=92;

     for (i=1639;i<=1647;i=i+1)
	  Pcntr.Buf_Index[i]=92;

	 for (i=1896;i<=1899;i=i+1)
	  Pcntr.Buf_Index[i]=0;
 	 for (i=1947;i<=1950;i=i+1)
	  Pcntr.Buf_Index[i]=0;
 	 for (i=1998;i<=2001;i=i+1)
	  Pcntr.Buf_Index[i]=0;

 	 // Rows 40 to 42, columns 9 to 32 (2049 = 40*51 + 9); when f_match3 is 0 the same cells later
 	 // get tile value 62.
 	 for (i=2049;i<=2072;i=i+1)
	  Pcntr.Buf_Index[i]=0;
	 for (i=2100;i<=2123;i=i+1)
	  Pcntr.Buf_Index[i]=0;
	 for (i=2151;i<=2174;i=i+1)
	  Pcntr.Buf_Index[i]=0;
	   
	 for (y=23;y<=39;y=y+1)
  	  for (x=18;x<=32;x=x+1)
	   {
	    i=y*delta+x;
		Pcntr.Buf_Index[i]=0;
       }

  	 // Blocks the top-left corner (rows 23 to 29, columns 18 to 22) of the rectangle just opened.
  	 for (y=23;y<=29;y=y+1)
  	  for (x=18;x<=22;x=x+1)
	   {
	    i=y*delta+x;
		Pcntr.Buf_Index[i]=92;
       }
	 // A step of delta-1 goes one row down and one column left: 1356 (row 26, column 30), 1406,
	 // and so on to 1656 (row 32, column 24); the next loop draws a parallel diagonal from row 27.
	 for (i=1356;i<=1656;i=i+delta-1)
	  Pcntr.Buf_Index[i]=92;
	 for (i=1407;i<=1657;i=i+delta-1)
	  Pcntr.Buf_Index[i]=92;
	 // A step of delta+1 goes down and right: 1856, 1908, 1960 are rows 36 to 38, columns 20 to
	 // 22; the next three loops draw diagonals from columns 21, 26 and 27.
	 for (i=1856;i<=1960;i=i+delta+1)
	  Pcntr.Buf_Index[i]=92;
	 for (i=1857;i<=1961;i=i+delta+1)
	  Pcntr.Buf_Index[i]=92;
	 for (i=1862;i<=1966;i=i+delta+1)
	  Pcntr.Buf_Index[i]=92;
	 for (i=1863;i<=1967;i=i+delta+1)
	  Pcntr.Buf_Index[i]=92;
	 Pcntr.Buf_Index[1305]=92;
	 Pcntr.Buf_Index[1206]=0;
	 Pcntr.Buf_Index[1207]=0;
	 Pcntr.Buf_Index[1257]=0;
	 Pcntr.Buf_Index[1258]=0;
	 
	 for (y=23;y<=31;y=y+1)
	  for (x=35;x<=49;x=x+1)
	   {
	    i=y*delta+x;
		Pcntr.Buf_Index[i]=0;
       }
 	 for (y=12;y<=22;y=y+1)
	  for (x=18;x<=49;x=x+1)
	   {
	    i=y*delta+x;
		Pcntr.Buf_Index[i]=0;
       }
	 for (i=1089;i<=1116;i=i+1)
	  Pcntr.Buf_Index[i]=92;
	 for (i=1140;i<=1167;i=i+1)
	  Pcntr.Buf_Index[i]=92;
	 for (i=1524;i<=1528;i=i+1)
	  Pcntr.Buf_Index[i]=92;
	 for (i=1320;i<=1324;i=i+1)
	  Pcntr.Buf_Index[i]=92;
	 for (i=788;i<=791;i=i+1)
	  Pcntr.Buf_Index[i]=92;

	 for (i=896;i<=899;i=i+1)
	  Pcntr.Buf_Index[i]=92;
	 for (i=800;i<=803;i=i+1)
	  Pcntr.Buf_Index[i]=92;
	 for (i=857;i<=860;i=i+1)
	  Pcntr.Buf_Index[i]=92;
	 Pcntr.Buf_Index[689]=92;
	 Pcntr.Buf_Index[740]=92;
	 Pcntr.Buf_Index[842]=92;
	 Pcntr.Buf_Index[893]=92;
	 Pcntr.Buf_Index[797]=92;
	 Pcntr.Buf_Index[848]=92;
	 Pcntr.Buf_Index[950]=92;
	 
 	 Pcntr.Buf_Index[701]=92;
	 Pcntr.Buf_Index[752]=92;
	 Pcntr.Buf_Index[854]=92;
	 Pcntr.Buf_Index[905]=92;
	 Pcntr.Buf_Index[758]=92;
	 Pcntr.Buf_Index[809]=92;
	 Pcntr.Buf_Index[911]=92;
	 Pcntr.Buf_Index[962]=92;
	 Pcntr.Buf_Index[1001]=92;
	 for (y=1;y<=11;y=y+1)
	  for (x=18;x<=32;x=x+1)
	   {
	    i=y*delta+x;
		Pcntr.Buf_Index[i]=0;
       }
 	 for (y=9;y<=11;y=y+1)
	  for (x=22;x<=32;x=x+1)
	   {
	    i=y*delta+x;
		Pcntr.Buf_Index[i]=92;
       }
//-------------- Сортировочная --------------------
	 	 
	 Pcntr.Buf_Index[268]=69;
	 Pcntr.Buf_Index[269]=69;
	 Pcntr.Buf_Index[270]=69;
	 // Value 69 goes to column 5, rows 24 to 33 (1229 = 24*51 + 5), then to row 33, columns 18 to
	 // 32; the three writes above are row 5, columns 13 to 15.
	 for (i=1229;i<=1688;i=i+delta)
	  Pcntr.Buf_Index[i]=69;
	 for (i=1701;i<=1715;i=i+1)
	  Pcntr.Buf_Index[i]=69;
	 for (i=528;i<=531;i=i+1)
	  Pcntr.Buf_Index[i]=69;
	 for (i=579;i<=582;i=i+1)
	  Pcntr.Buf_Index[i]=69;
	 // Value 68 fills rows 23 to 31, columns 42 to 44.
	 for (y=23;y<=31;y=y+1)
	  for (x=42;x<=44;x=x+1)
	   {
	    i=y*delta+x;
		Pcntr.Buf_Index[i]=68;
       }
	//------- Если уровень ручной, забор --------------

	 if (Pcntr.f_match3==0)
	  {
    	 //------- Линии для строительства ------------
		 //------- Элеватор --------------------
	 	 for (y=12;y<=18;y=y+1)
	  	  for (x=6;x<=11;x=x+1)
	   		{
	    	 // Only when f_match3 is 0: the tile layer gets 61 or 62 over these areas, and
	    	 // Buf_Index is left as it is.
	    	 i=y*delta+x;
			 Pcntr.Buf_Index_plitka[i]=61;
       		}
	     for (y=24;y<=33;y=y+1)
	      for (x=3;x<=5;x=x+1)
	   	   {
	    	 i=y*delta+x;
			 Pcntr.Buf_Index_plitka[i]=61;
       		}
 	 	 for (y=40;y<=42;y=y+1)
	  	  for (x=11;x<=32;x=x+1)
	   		{
	    	 i=y*delta+x;
			 Pcntr.Buf_Index_plitka[i]=62;
       		}

	     for (y=12;y<=24;y=y+1)
	      for (x=46;x<=49;x=x+1)
	   	   {
	    	 i=y*delta+x;
			 Pcntr.Buf_Index_plitka[i]=61;
       		}
 	 	 for (i=2049;i<=2072;i=i+1)
	  	  Pcntr.Buf_Index_plitka[i]=62;
	 	 for (i=2100;i<=2123;i=i+1)
	  	  Pcntr.Buf_Index_plitka[i]=62;
	 	 for (i=2151;i<=2174;i=i+1)
	  	  Pcntr.Buf_Index_plitka[i]=62;
			
	  }
	 	 
	 //----------- Если Забор - пробиваем метанутую линию -----------
	 
	 if (Pcntr.f_match3==1)
	  {
	  
	   // Only when f_match3 is 1 (other values skip both branches): column 11, rows 6 to 9, is
	   // blocked (317 = 6*51 + 11) and column 12, rows 5 to 11, is opened.
	   for (i=317;i<=470;i=i+delta)
	    Pcntr.Buf_Index[i]=92;	
	   for (i=267;i<=573;i=i+delta)
	    Pcntr.Buf_Index[i]=0;
 	   Pcntr.Buf_Index[1080]=0; 
	   Pcntr.Buf_Index[1233]=0;
	   Pcntr.Buf_Index[1639]=0;
	   Pcntr.Buf_Index[1640]=0;
	   Pcntr.Buf_Index[2002]=0;
	   Pcntr.Buf_Index[2003]=0;
	   Pcntr.Buf_Index[2004]=0;

	   Pcntr.Buf_Index[1305]=0;
       Pcntr.Buf_Index[1356]=0;
	   Pcntr.Buf_Index[1407]=0;
	   Pcntr.Buf_Index[1308]=0;
       Pcntr.Buf_Index[1309]=0;
		
 	   Pcntr.Buf_Index[1166]=0;
	   Pcntr.Buf_Index[1167]=0;
 	   Pcntr.Buf_Index[1165]=0;
	   Pcntr.Buf_Index[266]=0;
	  }
	  	 
//===================== Платформа =======================

	 for (i=758;i<=962;i=i+delta)
	  Pcntr.Buf_Index[i]=0;
	 // Column 44, rows 14 to 18, and cells 857 to 859 are opened, but the rectangle below covers
	 // rows 12 to 16, columns 43 to 49, so 758, 809, 860 and 859 end at 92; only 911, 962, 857 and
	 // 858 stay 0.
	 Pcntr.Buf_Index[857]=0;
	 Pcntr.Buf_Index[858]=0;
	 Pcntr.Buf_Index[859]=0;
	 
	 for (y=12;y<=16;y=y+1)
	  for (x=43;x<=49;x=x+1)
	   {
	    i=y*delta+x;
		Pcntr.Buf_Index[i]=92;
       }
	 // The tile layer is cleared in rows 23 to 25, columns 23 to 32, and then in rows 1 to 3,
	 // columns 18 to 32.
	 for (y=23;y<=25;y=y+1)
	  for (x=23;x<=32;x=x+1)
	   {
	    i=y*delta+x;
		Pcntr.Buf_Index_plitka[i]=0;
       }
 	 for (y=1;y<=3;y=y+1)
	  for (x=18;x<=32;x=x+1)
	   {
	    i=y*delta+x;
		Pcntr.Buf_Index_plitka[i]=0;
       }

     Pcntr.mas_atribut[10].transform.position = new Vector3(-3.27F,-8.35F,182F); //уголь
	 Pcntr.mas_atribut[87].transform.position = new Vector3(3.64F,-13.46F,182F);//бревно
	 Pcntr.mas_atribut[73].transform.position = new Vector3(-1.87F,-21.21F,182F);//камень
	 Pcntr.mas_atribut[60].transform.position = new Vector3(7.08F,-11.86F,181F);//камень
	 Pcntr.mas_atribut[91].transform.position = new Vector3(11.74F,-3.63F,182F);//замок
//------ Начальное направление камеры ------------	  
	  for (i=1;i<=34;i=i+1)
	   camera_direction[i]=3;
      // camera_direction is indexed by sub-level 1 to 118, the same as max_sub_level; each range
      // gets one value, for example sub-levels 35 to 51 get 2.
      for (i=35;i<=51;i=i+1)
	   camera_direction[i]=2;
      for (i=52;i<=62;i=i+1)
	   camera_direction[i]=1;
      for (i=63;i<=79;i=i+1)
	   camera_direction[i]=2;
      for (i=80;i<=90;i=i+1)
	   camera_direction[i]=1;
      for (i=91;i<=107;i=i+1)
	   camera_direction[i]=4;
      for (i=108;i<=118;i=i+1)
	   camera_direction[i]=1;

	  Pcntr.max_sub_level=118; // крайний уровень
  
  
      // sc01_init_cvetok_10 sets this position again from grid cells, so the later call decides.
      Pcntr.sunduk.transform.position = new Vector3(-3.02F,-21.48F,170F); // Ящик
	 
	 // 511 and 512 are row 10, columns 1 and 2.
	 Pcntr.index_trava_1=511;//для Опрыскивателя
     Pcntr.index_trava_2=512;
	 	 
	 Pcntr.max_index=2243;
    }
//============= Инициализация цветов ============
	public void sc01_init_cvetok_10()
	{
     
	 // The top-left cell of each flower's 2x2 block; 779 = 15*51 + 14 is row 15, column 14.
	 pos1=779;
	 pos2=1234;
	 pos3=1126;
	 pos4=1789;
	 pos5=1954;
	 pos6=1449;
	 pos7=1616;
	 pos8=602;
	 pos9=1054;
	 pos10=532;
//--------- Дельта для столбца равна 51 --------
     delta=51;
//--------------- Цветы---------------------------------------
	 
	 for (int k=1;k<=10;k=k+1)
     {
	  // Maps k to the k-th position so one body serves all ten flowers; flower k uses slot k-1 in
	  // each Pcntr array.
	  switch (k) {
      case 1: pos=pos1;
      break;
      case 2: pos=pos2;
      break;
      case 3: pos=pos3;
      break;
      case 4: pos=pos4;
      break;
      case 5: pos=pos5;
      break;	
      case 6: pos=pos6;
      break;	
      case 7: pos=pos7;
      break;	
      case 8: pos=pos8;
      break;	
      case 9: pos=pos9;
      break;		
      case 10: pos=pos10;
      break;
      }//switch	  
	  // Stamps pos, pos+1, pos+51 and pos+52; sc01_init_level_10 refills the whole buffer, so it
	  // has to run before this method or these stamps are lost.
	  Pcntr.Buf_Index[pos]=93;
	  Pcntr.Buf_Index[pos+1]=93;
	  Pcntr.Buf_Index[pos+delta]=93;
	  Pcntr.Buf_Index[pos+delta+1]=93;
	  // The sprite takes the top-left cell's coordinates, shifted by half of Sdvig in x and y, at
	  // z 184.
	  Pcntr.mas_cvetok_pole[k-1].transform.position = new Vector3((Pcntr.Xpos_kletka[pos]+Pcntr.Sdvig/2),(Pcntr.Ypos_kletka[pos]-Pcntr.Sdvig/2),184F);
	  
	   // The twelve indices are the 4x4 square around the block minus the block itself; for pos
	   // 779 they are 778, 727, 728, 729, 730, 781, 832, 883, 882, 880, 881, 829.
	   Pcntr.buf_cvetok_board[k-1,0]=pos-1;
       Pcntr.buf_cvetok_board[k-1,1]=pos-1-delta;
       Pcntr.buf_cvetok_board[k-1,2]=pos-delta;
       Pcntr.buf_cvetok_board[k-1,3]=pos-delta+1;
       Pcntr.buf_cvetok_board[k-1,4]=pos-delta+2;
       Pcntr.buf_cvetok_board[k-1,5]=pos+2;
       Pcntr.buf_cvetok_board[k-1,6]=pos+2+delta;
       Pcntr.buf_cvetok_board[k-1,7]=pos+2+2*delta;
       Pcntr.buf_cvetok_board[k-1,8]=pos+1+2*delta;
      Pcntr.buf_cvetok_board[k-1,9]=pos-1+2*delta;
      Pcntr.buf_cvetok_board[k-1,10]=pos+2*delta;
      Pcntr.buf_cvetok_board[k-1,11]=pos-1+delta;
	 }//for
	 
	 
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
     
     //------- Цветы цветут - кол-во шагов ------------
	 switch(ManagerGlobaLFunc.PStrCurThrowScenes.game_mode)
	   {
	    // Mode 0 sets every count to 0; other modes use the f_match3 tables, where any non-zero
	    // f_match3 gives the larger counts, for example 110 instead of 60 for flower 5.
	    case 0:
		 for (int k=0;k<=9;k=k+1)
		  {
		   Pcntr.buf_cvetok_time[k]=0;
		  }
		break;
		
		default:
		if (Pcntr.f_match3==0)
		 {
          Pcntr.buf_cvetok_time[0]=15; // Цветок 1
          Pcntr.buf_cvetok_time[1]=15; // Цветок 2
          Pcntr.buf_cvetok_time[2]=20; // Цветок 3
          Pcntr.buf_cvetok_time[3]=40; // Цветок 4
          Pcntr.buf_cvetok_time[4]=60; // Цветок 5
          Pcntr.buf_cvetok_time[5]=30; // Цветок 6
          Pcntr.buf_cvetok_time[6]=40; // Цветок 7
          Pcntr.buf_cvetok_time[7]=40; // Цветок 8
          Pcntr.buf_cvetok_time[8]=20; // Цветок 9
          Pcntr.buf_cvetok_time[9]=20; // Цветок 10		 
		 }
		else
		 {
          Pcntr.buf_cvetok_time[0]=40; // Цветок 1
          Pcntr.buf_cvetok_time[1]=40; // Цветок 2
          Pcntr.buf_cvetok_time[2]=45; // Цветок 3
          Pcntr.buf_cvetok_time[3]=80; // Цветок 4
          Pcntr.buf_cvetok_time[4]=110; // Цветок 5
          Pcntr.buf_cvetok_time[5]=50; // Цветок 6
          Pcntr.buf_cvetok_time[6]=80; // Цветок 7
          Pcntr.buf_cvetok_time[7]=80; // Цветок 8
          Pcntr.buf_cvetok_time[8]=40; // Цветок 9
          Pcntr.buf_cvetok_time[9]=40; // Цветок 10
		 }
		break;
		
	    }//case

   //------------ Ящик ----------------------
	
	pos=29;
	// Cell 29 is row 0, column 29; these twelve writes stamp columns 29 to 32 of rows 0 to 2
	// (starting at 29, 80, 131).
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
    
	// pos becomes 80 (row 1), so the chest takes its y from cell 80 and its x from cell 81 plus
	// half of Sdvig.
	pos=pos+delta;
	Pcntr.sunduk.transform.position = new Vector3(Pcntr.Xpos_kletka[pos+1]+Pcntr.Sdvig/2,Pcntr.Ypos_kletka[pos],184);
	
 }//Init_cvetok_10



}
