/*
 * Builds one level's layout by writing into the shared controller's grid buffers, then places its
 * scene objects. The grid is row-major with a row stride of 34, so cell i = y*34 + x. Buf_Index
 * starts as 92 everywhere and Buf_Index_plitka as 60 everywhere. Rectangles, runs and single cells
 * are then set to 0, 92 or 69, and later writes overwrite earlier ones, so the order of the steps
 * decides the final map. sc01_init_cvetok_09 then stamps 93 blocks into the same grid and fills
 * the per-block position, ring and timer tables.
 */
using UnityEngine;

public partial class sc01_init_class : MonoBehaviour {
/// <summary>
/// Controller whose buffers, counters and GameObjects both methods write. It must be assigned
/// before either method runs.
/// </summary>
private sc01_control_class Pcntr;
/// <summary>
/// Loop counter kept as a field and shared with x, y and pos by both methods, so their last values
/// remain after a call.
/// </summary>
private int i;
/// <summary>
/// Only entries 1..178 are written, so the array needs at least 179 elements.
/// </summary>
public int[] camera_direction;
private int pos;
private int pos1;
private int pos2;
private int pos3;
private int pos4;
private int pos5;
private int pos6;
private int pos7;
private int pos8;
private int pos9;
private int pos10;
/// <summary>
/// Row stride of the grid. Adding delta to an index moves one row down in the same column.
/// </summary>
private int delta;
private int x;
private int y;
public void sc01_init_level_09()
{
Pcntr.num_screens_x = 2;
Pcntr.num_screens_y = 9;
Pcntr.num_random_colors=7;

Pcntr.start_1 = 35;
Pcntr.start_2=36;
Pcntr.nachalo_direction=2;
delta = 34;

// 3366 cells make 99 rows of 34. The same upper bound is stored as max_index at the end.
for (i = 0; i <= 3365; i++) {Pcntr.Buf_Index[i]=92;Pcntr.Buf_Index_plitka[i]=60;}
// Steps one row at a time: 35, 69, …, 307 is column 1 for rows 1..9.
for (i = 35; i <= 35 + delta * 8; i = i + delta) { Pcntr.Buf_Index_plitka[i]=0;};
for (i = 36; i <= 36 + delta * 8; i = i + delta) { Pcntr.Buf_Index_plitka[i]=0;};
// Opens rows 1..9 across columns 1..32. Columns 0 and 33 keep 92.
for (y = 1; y <= 9; y++) 
  {
  for (x = 1; x <= 32; x++)
    { 
    i=y*delta+x;
    Pcntr.Buf_Index[i] = 0;
    }
  }

// Re-walls short runs inside the opened band. For example, 209 = 6*34+5 gives row 6, columns 5..7.
for (i = 209; i <= 211; i++) { Pcntr.Buf_Index[i]=92;};
for (i = 175; i <= 178; i++) { Pcntr.Buf_Index[i]=92;};
for (i = 141; i <= 145; i++) { Pcntr.Buf_Index[i]=92;};
for (i = 107; i <= 112; i++) { Pcntr.Buf_Index[i]=92;};
for (i = 73; i <= 79; i++) { Pcntr.Buf_Index[i]=92;};
for (i = 39; i <= 46; i++) { Pcntr.Buf_Index[i]=92;};
for (i = 60; i <= 66; i++) { Pcntr.Buf_Index[i]=92;};
for (i = 94; i <= 100; i++) { Pcntr.Buf_Index[i]=92;};
for (i = 128; i <= 134; i++) { Pcntr.Buf_Index[i]=92;};
for (i = 165; i <= 168; i++) { Pcntr.Buf_Index[i]=92;};
for (i = 199; i <= 202; i++) { Pcntr.Buf_Index[i]=92;};
for (i = 233; i <= 236; i++) { Pcntr.Buf_Index[i]=92;};
// Vertical runs. 249 = 7*34+11 gives column 11 for rows 7..9.
for (i = 249; i <= 249 + delta*2; i = i + delta) { Pcntr.Buf_Index[i]=92;};
for (i = 184; i <= 184 + delta*4; i = i + delta) { Pcntr.Buf_Index[i]=92;};
for (i = 119; i <= 119 + delta*6; i = i + delta) { Pcntr.Buf_Index[i]=92;};
for (i = 225; i <= 225 + delta*3; i = i + delta) { Pcntr.Buf_Index[i]=92;};
for (i = 226; i <= 226 + delta*3; i = i + delta) { Pcntr.Buf_Index[i]=92;};

for (i = 364; i <= 366; i++) { Pcntr.Buf_Index[i]=0;};
for (i = 398; i <= 400; i++) { Pcntr.Buf_Index[i]=0;};
// Opens a large region of rows 12..86, columns 18..32. The runs that follow re-wall parts of it.
for (y = 12; y <= 86; y++) 
  {
  for (x = 18; x <= 32; x++)
    { 
    i=y*delta+x;
    Pcntr.Buf_Index[i] = 0;
    }
  }

for (i = 435; i <= 440; i++) { Pcntr.Buf_Index[i]=92;};
for (i = 469; i <= 474; i++) { Pcntr.Buf_Index[i]=92;};
for (i = 503; i <= 508; i++) { Pcntr.Buf_Index[i]=92;};

for (i = 530; i <= 542; i++) { Pcntr.Buf_Index[i]=92;};
for (i = 566; i <= 576; i++) { Pcntr.Buf_Index[i]=92;};

for (i = 772; i <= 777; i++) { Pcntr.Buf_Index[i]=92;};

for (i = 972; i <= 984; i++) { Pcntr.Buf_Index[i]=92;};


// 528 = 15*34+18. Stepping 2*delta marks column 18 on every other row from 15 to 27, which is 7
// cells. The next loop does the same for column 20.
for (i = 528; i <= 528 + 12*delta; i = i + 2*delta) { Pcntr.Buf_Index[i]=92;};
for (i = 530; i <= 530 + 12*delta; i = i + 2*delta) { Pcntr.Buf_Index[i]=92;};
for (i = 1006; i <= 1018; i++) { Pcntr.Buf_Index[i]=92;};
Pcntr.Buf_Index[939]=92;

for (i = 1140; i <= 1153; i++) { Pcntr.Buf_Index[i]=92;};
for (i = 1174; i <= 1187; i++) { Pcntr.Buf_Index[i]=92;};

for (i = 1310; i <= 1323; i++) { Pcntr.Buf_Index[i]=92;};
for (i = 1344; i <= 1357; i++) { Pcntr.Buf_Index[i]=92;};


for (i = 1480; i <= 1493; i++) { Pcntr.Buf_Index[i]=92;};
for (i = 1514; i <= 1527; i++) { Pcntr.Buf_Index[i]=92;};

for (i = 1690; i <= 1698; i++) { Pcntr.Buf_Index[i]=92;};
for (i = 1725; i <= 1732; i++) { Pcntr.Buf_Index[i]=92;};

for (i = 1922; i <= 1929; i++) { Pcntr.Buf_Index[i]=92;};
for (i = 1956; i <= 1962; i++) { Pcntr.Buf_Index[i]=92;};

for (i = 2166; i <= 2174; i++) { Pcntr.Buf_Index[i]=92;};
for (i = 2201; i <= 2208; i++) { Pcntr.Buf_Index[i]=92;};

// Isolated wall pairs. For example, 1620 = 47*34+22 and 1655 = 48*34+23.
Pcntr.Buf_Index[1620]=92;
Pcntr.Buf_Index[1621]=92;
Pcntr.Buf_Index[1655]=92;
Pcntr.Buf_Index[1656]=92;

Pcntr.Buf_Index[1829]=92;
Pcntr.Buf_Index[1830]=92;
Pcntr.Buf_Index[1862]=92;
Pcntr.Buf_Index[1863]=92;
Pcntr.Buf_Index[1895]=92;
Pcntr.Buf_Index[1896]=92;

Pcntr.Buf_Index[2061]=92;
Pcntr.Buf_Index[2062]=92;
Pcntr.Buf_Index[2096]=92;
Pcntr.Buf_Index[2097]=92;
Pcntr.Buf_Index[2131]=92;
Pcntr.Buf_Index[2132]=92;

Pcntr.Buf_Index[2263]=92;
Pcntr.Buf_Index[2264]=92;
Pcntr.Buf_Index[2269]=92;
Pcntr.Buf_Index[2270]=92;
Pcntr.Buf_Index[2275]=92;
Pcntr.Buf_Index[2276]=92;

Pcntr.Buf_Index[2300]=92;
Pcntr.Buf_Index[2301]=92;
Pcntr.Buf_Index[2306]=92;
Pcntr.Buf_Index[2307]=92;

Pcntr.Buf_Index[2365]=92;
Pcntr.Buf_Index[2371]=92;
Pcntr.Buf_Index[2377]=92;

Pcntr.Buf_Index[2399]=92;
Pcntr.Buf_Index[2402]=92;
Pcntr.Buf_Index[2405]=92;
Pcntr.Buf_Index[2408]=92;
Pcntr.Buf_Index[2411]=92;

Pcntr.Buf_Index[2433]=92;
Pcntr.Buf_Index[2436]=92;
Pcntr.Buf_Index[2439]=92;
Pcntr.Buf_Index[2442]=92;
Pcntr.Buf_Index[2445]=92;

Pcntr.Buf_Index[2470]=92;
Pcntr.Buf_Index[2476]=92;

Pcntr.Buf_Index[2535]=92;
Pcntr.Buf_Index[2536]=92;
Pcntr.Buf_Index[2541]=92;
Pcntr.Buf_Index[2542]=92;
Pcntr.Buf_Index[2547]=92;
Pcntr.Buf_Index[2548]=92;

Pcntr.Buf_Index[2572]=92;
Pcntr.Buf_Index[2573]=92;
Pcntr.Buf_Index[2578]=92;
Pcntr.Buf_Index[2579]=92;

Pcntr.Buf_Index[2637]=92;
Pcntr.Buf_Index[2643]=92;
Pcntr.Buf_Index[2649]=92;

Pcntr.Buf_Index[2671]=92;
Pcntr.Buf_Index[2674]=92;
Pcntr.Buf_Index[2677]=92;
Pcntr.Buf_Index[2680]=92;
Pcntr.Buf_Index[2683]=92;

Pcntr.Buf_Index[2705]=92;
Pcntr.Buf_Index[2708]=92;
Pcntr.Buf_Index[2711]=92;
Pcntr.Buf_Index[2714]=92;
Pcntr.Buf_Index[2717]=92;

Pcntr.Buf_Index[2742]=92;
Pcntr.Buf_Index[2748]=92;

for (y = 83; y <= 86; y++) 
  {
  for (x = 22; x <= 32; x++)
    { 
    i=y*delta+x;
    Pcntr.Buf_Index[i] = 92;
    }
  }

// 2872 = 84*34+16. This opens columns 16..17 on rows 84..86, between the left area opened next
// (columns 1..15) and the right region.
Pcntr.Buf_Index[2872]=0;
Pcntr.Buf_Index[2873]=0;

Pcntr.Buf_Index[2906]=0;
Pcntr.Buf_Index[2907]=0;

Pcntr.Buf_Index[2940]=0;
Pcntr.Buf_Index[2941]=0;

for (y = 82; y <= 86; y++) 
  {
  for (x = 1; x <= 15; x++)
    { 
    i=y*delta+x;
    Pcntr.Buf_Index[i] = 0;
    }
  }

for (y = 76; y <= 79; y++) 
  {
  for (x = 1; x <= 15; x++)
    { 
    i=y*delta+x;
    Pcntr.Buf_Index[i] = 0;
    }
  }

for (y = 70; y <= 73; y++) 
  {
  for (x = 1; x <= 15; x++)
    { 
    i=y*delta+x;
    Pcntr.Buf_Index[i] = 0;
    }
  }

for (y = 54; y <= 56; y++) 
  {
  for (x = 1; x <= 15; x++)
    { 
    i=y*delta+x;
    Pcntr.Buf_Index[i] = 0;
    }
  }

for (y = 57; y <= 81; y++) 
  {
  for (x = 7; x <= 9; x++)
    { 
    i=y*delta+x;
    Pcntr.Buf_Index[i] = 0;
    }
  }


for (y = 40; y <= 53; y++) 
  {
  for (x = 13; x <= 15; x++)
    { 
    i=y*delta+x;
    Pcntr.Buf_Index[i] = 0;
    }
  }

// 2010 = 59*34+4 gives row 59, columns 4..12. The next two runs repeat this every third row, on
// rows 62 and 65.
for (i = 2010; i <= 2018; i++) { Pcntr.Buf_Index[i]=0;};
for (i = 2112; i <= 2120; i++) { Pcntr.Buf_Index[i]=0;};
for (i = 2214; i <= 2222; i++) { Pcntr.Buf_Index[i]=0;};
for (i = 1744; i <= 1746; i++) { Pcntr.Buf_Index[i]=0;};
for (i = 1608; i <= 1610; i++) { Pcntr.Buf_Index[i]=0;};
for (i = 1472; i <= 1474; i++) { Pcntr.Buf_Index[i]=0;};

for (y = 36; y <= 39; y++) 
  {
  for (x = 1; x <= 15; x++)
    { 
    i=y*delta+x;
    Pcntr.Buf_Index[i] = 0;
    }
  }

for (y = 22; y <= 24; y++) 
  {
  for (x = 1; x <= 15; x++)
    { 
    i=y*delta+x;
    Pcntr.Buf_Index[i] = 0;
    }
  }

for (y = 12; y <= 19; y++) 
  {
  for (x = 1; x <= 15; x++)
    { 
    i=y*delta+x;
    Pcntr.Buf_Index[i] = 0;
    }
  }

for (y = 25; y <= 35; y++) 
  {
  for (x = 1; x <= 3; x++)
    { 
    i=y*delta+x;
    Pcntr.Buf_Index[i] = 0;
    }
  }

// 1092 = 32*34+4 gives row 32, columns 4..6. 727 = 21*34+13 gives row 21, columns 13..15.
for (i = 1092; i <= 1094; i++) { Pcntr.Buf_Index[i]=0;};
for (i = 956; i <= 958; i++) { Pcntr.Buf_Index[i]=0;};
for (i = 727; i <= 729; i++) { Pcntr.Buf_Index[i]=0;};
for (i = 693; i <= 695; i++) { Pcntr.Buf_Index[i]=0;};

for (i = 364; i <= 366; i++) { Pcntr.Buf_Index[i]=69;};
for (i = 398; i <= 400; i++) { Pcntr.Buf_Index[i]=69;};
for (i = 727; i <= 729; i++) { Pcntr.Buf_Index[i]=69;};
for (i = 693; i <= 695; i++) { Pcntr.Buf_Index[i]=69;};
for (i = 1373; i <= 1375; i++) { Pcntr.Buf_Index[i]=69;};
for (i = 2319; i <= 2321; i++) { Pcntr.Buf_Index[i]=69;};
for (i = 2353; i <= 2355; i++) { Pcntr.Buf_Index[i]=69;};
for (i = 2523; i <= 2525; i++) { Pcntr.Buf_Index[i]=69;};
for (i = 2557; i <= 2559; i++) { Pcntr.Buf_Index[i]=69;};
for (i = 2727; i <= 2729; i++) { Pcntr.Buf_Index[i]=69;};
for (i = 2761; i <= 2763; i++) { Pcntr.Buf_Index[i]=69;};


//Buff_Index_plitka
for (y = 1; y <= 9; y++) 
  {
  // Writes tile codes 61 and 62 over rectangles of Buf_Index_plitka. Cells not written keep 60.
  for (x = 15; x <= 25; x++)
    { 
    i=y*delta+x;
    Pcntr.Buf_Index_plitka[i] = 61;
    }
  }

for (y = 57; y <= 62; y++) 
  {
  for (x = 25; x <= 32; x++)
    { 
    i=y*delta+x;
    Pcntr.Buf_Index_plitka[i] = 62;
    }
  }

for (y = 50; y <= 55; y++) 
  {
  for (x = 18; x <= 24; x++)
    { 
    i=y*delta+x;
    Pcntr.Buf_Index_plitka[i] = 62;
    }
  }

for (y = 82; y <= 86; y++) 
  {
  for (x = 1; x <= 15; x++)
    { 
    i=y*delta+x;
    Pcntr.Buf_Index_plitka[i] = 61;
    }
  }

for (y = 36; y <= 39; y++) 
  {
  for (x = 1; x <= 15; x++)
    { 
    i=y*delta+x;
    Pcntr.Buf_Index_plitka[i] = 61;
    }
  }

for (y = 70; y <= 73; y++) 
  {
  for (x = 1; x <= 15; x++)
    { 
    i=y*delta+x;
    Pcntr.Buf_Index_plitka[i] = 61;
    }
  }

for (y = 54; y <= 56; y++) 
  {
  for (x = 1; x <= 15; x++)
    { 
    i=y*delta+x;
    Pcntr.Buf_Index_plitka[i] = 61;
    }
  }

for (y = 36; y <= 39; y++) 
  {
  for (x = 1; x <= 15; x++)
    { 
    i=y*delta+x;
    Pcntr.Buf_Index_plitka[i] = 61;
    }
  }


if (Pcntr.f_match3 == 1)
{
Pcntr.Buf_Index[530]=0; 
Pcntr.Buf_Index[531]=0; 
Pcntr.Buf_Index[598]=0; 
Pcntr.Buf_Index[666]=0; 
Pcntr.Buf_Index[734]=0; 
Pcntr.Buf_Index[802]=0; 
Pcntr.Buf_Index[870]=0;
Pcntr.Buf_Index[938]=0; 
Pcntr.Buf_Index[939]=0; 
Pcntr.Buf_Index[972]=0; 
Pcntr.Buf_Index[1006]=0;

Pcntr.Buf_Index[1152]=0; 
Pcntr.Buf_Index[1153]=0; 
Pcntr.Buf_Index[1186]=0; 
Pcntr.Buf_Index[1187]=0;

Pcntr.Buf_Index[1322]=0; 
Pcntr.Buf_Index[1323]=0; 
Pcntr.Buf_Index[1356]=0; 
Pcntr.Buf_Index[1357]=0;

Pcntr.Buf_Index[1492]=0; 
Pcntr.Buf_Index[1493]=0; 
Pcntr.Buf_Index[1526]=0; 
Pcntr.Buf_Index[1527]=0;

for (i = 1140; i <= 1153; i++) { Pcntr.Buf_Index[i]=0;};
}


// Runs after all other tile writes, so rows 12..15, columns 1..15 end as 0 in Buf_Index_plitka.
for (y = 12; y <= 15; y++) 
  {
  for (x = 1; x <= 15; x++)
    { 
    i=y*delta+x;
    Pcntr.Buf_Index_plitka[i] = 0;
    }
  }


// Fixed world positions for selected entries of mas_atribut, all at z 182.
Pcntr.mas_atribut[27].transform.position = new Vector3(-1.21f, 1.24f, 182.0f);
Pcntr.mas_atribut[4].transform.position = new Vector3(13.6f, 1.4f, 182.0f);
Pcntr.mas_atribut[17].transform.position = new Vector3(12.87f, -5.87f, 182.0f);
Pcntr.mas_atribut[90].transform.position = new Vector3(11.9f, -14.7f, 182.0f);
Pcntr.mas_atribut[56].transform.position = new Vector3(-3.32f, -38.09f, 182.0f);
Pcntr.mas_atribut[75].transform.position = new Vector3(3.64f, -34.08f, 182.0f);
Pcntr.mas_atribut[22].transform.position = new Vector3(-0.63f, -27.87f, 182.0f);
Pcntr.mas_atribut[48].transform.position = new Vector3(-1.72f, -25.54f, 182.0f);
Pcntr.mas_atribut[19].transform.position = new Vector3(1.4f, -15.66f, 182.0f);



// Fills indices 1..178 in four consecutive ranges with values 2, 3, 4 and 1. Index 0 is not
// written.
for (i = 1; i <= 18; i++) 
  {
  camera_direction[i]=2;
  }

for (i = 19; i <= 95; i++) 
  {
  camera_direction[i]=3;
  }

for (i = 96; i <= 112; i++) 
  {
  camera_direction[i]=4;
  }

for (i = 113; i <= 178; i++) 
  {
  camera_direction[i]=1;
  }

// Equals the last camera_direction index written above.
Pcntr.max_sub_level=178;

Pcntr.sunduk.transform.position = new Vector3(7.88f, 1.54f, 170f);

// 341 and 342 are row 10, columns 1 and 2, directly below the start columns.
Pcntr.index_trava_1=341;
Pcntr.index_trava_2=342;
Pcntr.max_index=3365;
}

/// <summary>
/// Stamps ten 2x2 blocks into Buf_Index, positions one object per block, and records each block's
/// anchor, surrounding ring and timer. It also stamps a 3x4 block and places sunduk on it.
/// </summary>
public void sc01_init_cvetok_09()
{
pos1=77;
pos2=199;
pos3=1009;
pos4=1286;
pos5=1692;
pos6=2849;
pos7=2554;
pos8=1677;
pos9=1361;
pos10=864;
        

delta=34;
// The switch selects pos1..pos10 in turn, so iteration a handles block a-1 in every table.
for (int a=1; a<=10; a++)
  {
  switch (a)
    {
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
  
  // The anchor and its right, lower and lower-right neighbours become 93. For pos1 = 77 (row 2,
  // column 9), these are 77, 78, 111 and 112.
  Pcntr.Buf_Index[pos]=93;
  Pcntr.Buf_Index[pos + 1]=93;
  Pcntr.Buf_Index[pos + delta]=93;
  Pcntr.Buf_Index[pos + delta + 1]=93;
  // Uses the anchor cell's coordinates, shifted by half of Sdvig right and down, at z 184.
  Pcntr.mas_cvetok_pole[a-1].transform.position = new Vector3(Pcntr.Xpos_kletka[pos]+Pcntr.Sdvig/2.0f, Pcntr.Ypos_kletka[pos]-Pcntr.Sdvig/2.0f, 184f);
  // Twelve entries list the cells that surround the 2x2 block in a 4x4 frame. For pos = 77 they
  // are 76, 42, 43, 44, 45, 79, 113, 147, 146, 144, 145 and 110.
  Pcntr.buf_cvetok_board[a-1,0]=pos-1;
  Pcntr.buf_cvetok_board[a-1,1]=pos-1-delta;
  Pcntr.buf_cvetok_board[a-1,2]=pos-  delta;
  Pcntr.buf_cvetok_board[a-1,3]=pos-  delta+1;
  Pcntr.buf_cvetok_board[a-1,4]=pos-  delta+2;
  Pcntr.buf_cvetok_board[a-1,5]=pos+1+1;
  Pcntr.buf_cvetok_board[a-1,6]=pos+1+1   +delta;
  Pcntr.buf_cvetok_board[a-1,7]=pos+1+1   +delta*2;
  Pcntr.buf_cvetok_board[a-1,8]=pos+1     +delta*2;
  Pcntr.buf_cvetok_board[a-1,9]=pos   -1  +delta*2;
  // "pos + +delta*2" has a unary plus, so it is pos + 2*delta, the cell below the block's
  // lower-left cell.
  Pcntr.buf_cvetok_board[a-1,10]=pos +    +delta*2;
  Pcntr.buf_cvetok_board[a-1,11]=pos   -1 +delta;
  
  }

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

// game_mode 0 zeroes all ten timers. Otherwise f_match3 == 0 picks the shorter set, and any other
// value picks the longer set.
if(ManagerGlobaLFunc.PStrCurThrowScenes.game_mode==0)
  {
  for (int a=0; a<=9; a++)
    {
    Pcntr.buf_cvetok_time[a]=0;
    }
  }else  if(Pcntr.f_match3==0)
              {
              Pcntr.buf_cvetok_time[0]=30;
              Pcntr.buf_cvetok_time[1]=30; 
              Pcntr.buf_cvetok_time[2]=40;
              Pcntr.buf_cvetok_time[3]=40;
              Pcntr.buf_cvetok_time[4]=15;
              Pcntr.buf_cvetok_time[5]=30;
              Pcntr.buf_cvetok_time[6]=40;
              Pcntr.buf_cvetok_time[7]=40;
              Pcntr.buf_cvetok_time[8]=50;
              Pcntr.buf_cvetok_time[9]=40;
              }
              else
              { 
              Pcntr.buf_cvetok_time[0]=60;
              Pcntr.buf_cvetok_time[1]=60;
              Pcntr.buf_cvetok_time[2]=70;
              Pcntr.buf_cvetok_time[3]=70;
              Pcntr.buf_cvetok_time[4]=40;
              Pcntr.buf_cvetok_time[5]=60;
              Pcntr.buf_cvetok_time[6]=80;
              Pcntr.buf_cvetok_time[7]=80;
              Pcntr.buf_cvetok_time[8]=100;
              Pcntr.buf_cvetok_time[9]=80;
              }



// 375 = 11*34+1. This marks rows 11..13, columns 1..4 as 93.
pos=375;          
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

// pos becomes 409 (row 12, column 1). The X position is taken from cell 410 and the Y position
// from cell 409. pos keeps the value 409 after the method returns.
pos=pos+delta;             
Pcntr.sunduk.transform.position = new Vector3(Pcntr.Xpos_kletka[pos+1]+Pcntr.Sdvig/2.0f, Pcntr.Ypos_kletka[pos]-0.0f, 184f);
}
}
