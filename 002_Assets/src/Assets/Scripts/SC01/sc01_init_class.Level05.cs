/*
 * Builds one board layout on a grid 17 cells wide, where a cell index is row * 17 + column.
 * sc01_init_level_05 fills the shared buffers Pcntr.Buf_Index and Pcntr.Buf_Index_plitka, places
 * scene objects and sets the level limits. sc01_init_cvetok_05 stamps ten 2x2 flower blocks and a
 * 4x3 chest block into Buf_Index and records the ring of cells around each flower. Both methods
 * reuse class-level counters (i, x, y, delta, pos) instead of locals, so each sets delta itself
 * before indexing. Writes are layered: a later loop overwrites an earlier one, so the order of the
 * steps decides the final map.
 */
using UnityEngine;

public partial class sc01_init_class : MonoBehaviour
{
    /// <summary>
    /// Starts from a uniform fill, then alternately opens cells (0) and closes them again (92), so
    /// each step depends on the ones before it.
    /// </summary>
    public void sc01_init_level_05()
    {      
        Pcntr.num_screens_x = 1;
        Pcntr.num_screens_y = 9;
        Pcntr.num_random_colors = 7;
        Pcntr.start_1 = 18;
        Pcntr.start_2 = 19;
        Pcntr.nachalo_direction = 3;
        
        // The row stride. The row loops below only touch columns 1 to 15, so columns 0 and 16 keep
        // the base value 92.
        delta = 17;
        
        // Sets the baseline for all 1683 cells, indices 0 to 1682, the same bound later stored in
        // max_index: Buf_Index gets 92 and the tile buffer gets 60.
        for (i = 0; i <= 1682; i++)     //0
        {
            Pcntr.Buf_Index[i] = 92;
            Pcntr.Buf_Index_plitka[i] = 60;
        }
                
        // Opens rows 13 to 97, columns 1 to 15. For example, y = 13 and x = 1 give index 13 * 17 +
        // 1 = 222.
        for (y = 13; y <= 97; y++)
        {
            for (x = 1; x <= 15; x++)
            {
                i = y * delta + x;
                Pcntr.Buf_Index[i] = 0;
            }
        }
        
        // Clears tiles on row 1, columns 1 to 4. The diagonal loops that follow step by delta + 1
        // = 18, one row down and one column right. For example, 21, 39, ..., 219 opens 12 cells,
        // from row 1 column 4 to row 12 column 15.
        for (i = 18; i <= 21; i++)
                Pcntr.Buf_Index_plitka[i] = 0;           
                
                              //219
        for (i = 21; i <= 219; i += delta + 1)     //0
            Pcntr.Buf_Index[i] = 0;
                
                                    //218
        for (i = 20; i <= 218; i += delta + 1)            //0
            Pcntr.Buf_Index[i] = 0;
                 
                                    //217
        for (i = 19; i <= 217; i += delta + 1)            //0
            Pcntr.Buf_Index[i] = 0;
                     
                                    //216
        for (i = 18; i <= 216; i += delta + 1)            //0
            Pcntr.Buf_Index[i] = 0;
                         
                                  //215
        for (i = 35; i <= 215; i += delta + 1)           //0
            Pcntr.Buf_Index[i] = 0;
                     

        // Closes row 16, columns 3 to 15 (275 = 16 * 17 + 3), on top of the area opened above. The
        // next runs close other short row segments the same way.
        for (i = 275; i <= 287; i++)    //3
            Pcntr.Buf_Index[i] = 92;
        
        for (i = 341; i <= 347; i++)    //5
            Pcntr.Buf_Index[i] = 92;
        
        for (i = 351; i <= 355; i++)    //7
            Pcntr.Buf_Index[i] = 92;
        
        for (i = 445; i <= 449; i++)    //13
            Pcntr.Buf_Index[i] = 92;
        
        for (i = 451; i <= 455; i++)    //15
            Pcntr.Buf_Index[i] = 92;
        
        for (i = 496; i <= 500; i++)    //22
            Pcntr.Buf_Index[i] = 92;
        
        for (i = 502; i <= 506; i++)    //24
            Pcntr.Buf_Index[i] = 92;
        
        
        
        // Single closed cells stacked in one column: 394, 411 and 428 are column 3 of rows 23, 24
        // and 25. The next group is column 13 of the same rows.
        Pcntr.Buf_Index[394] = 92;    //23
        Pcntr.Buf_Index[411] = 92;    //7
        Pcntr.Buf_Index[428] = 92;    //9
        
        Pcntr.Buf_Index[404] = 92;    //15
        Pcntr.Buf_Index[421] = 92;    //17
        Pcntr.Buf_Index[438] = 92;    //19
        
        
        Pcntr.Buf_Index[513] = 92;    //3
        Pcntr.Buf_Index[530] = 92;    
        Pcntr.Buf_Index[547] = 92;    
        
        Pcntr.Buf_Index[523] = 92;    //14
        Pcntr.Buf_Index[540] = 92;    
        Pcntr.Buf_Index[557] = 92;    //20
        
        
        
        
        // A stair shape that widens downward: 600 is row 35 column 5, 616 and 617 are row 36
        // columns 4 to 5, and 632 to 634 are row 37 columns 3 to 5. The group after it mirrors
        // this on the right.
        Pcntr.Buf_Index[600] = 92;    //9
        Pcntr.Buf_Index[616] = 92;
        Pcntr.Buf_Index[617] = 92;
        Pcntr.Buf_Index[632] = 92;    //24
        Pcntr.Buf_Index[633] = 92;
        Pcntr.Buf_Index[634] = 92;
        
        Pcntr.Buf_Index[606] = 92;
        Pcntr.Buf_Index[623] = 92;
        Pcntr.Buf_Index[624] = 92;
        Pcntr.Buf_Index[640] = 92;
        Pcntr.Buf_Index[641] = 92;
        Pcntr.Buf_Index[642] = 92;    //20
        
        
        // 754 is row 44 column 6, and 736 and 737 are row 43 columns 5 to 6. This group continues
        // the stair pattern on lower rows.
        Pcntr.Buf_Index[754] = 92;    //3
        Pcntr.Buf_Index[736] = 92;  
        Pcntr.Buf_Index[737] = 92;  
        
        Pcntr.Buf_Index[718] = 92;   //14
        Pcntr.Buf_Index[719] = 92;   
        Pcntr.Buf_Index[720] = 92;   
        
        Pcntr.Buf_Index[724] = 92;   //18
        Pcntr.Buf_Index[725] = 92;   
        Pcntr.Buf_Index[726] = 92;   
                
        Pcntr.Buf_Index[741] = 92;    //25
        Pcntr.Buf_Index[742] = 92;   
                
        Pcntr.Buf_Index[758] = 92;    //33
                       
                            
        // 648 to 651 is row 38, columns 2 to 5.
        for (i = 648; i <= 651; i++)     //2
            Pcntr.Buf_Index[i] = 92;
        
        for (i = 657; i <= 660; i++)     //29
            Pcntr.Buf_Index[i] = 92;
        
        for (i = 700; i <= 703; i++)     //2
            Pcntr.Buf_Index[i] = 92;
        
        // 707 to 710 is row 41, columns 10 to 13. The loops after this one step by delta + 1
        // (diagonal) or by delta (straight down one column). For example, 921, 938 and 955 is
        // column 3 of rows 54 to 56.
        for (i = 707; i <= 710; i++)     //29
            Pcntr.Buf_Index[i] = 92;
        
        
        //36 68
        for (i = 784; i <= 856 ; i += delta + 1)    //0
            Pcntr.Buf_Index[i] = 92;
               
        //36 68
        for (i = 789; i <= 861 ; i += delta + 1)    //7
            Pcntr.Buf_Index[i] = 92;
        
        //36 52
        for (i = 794; i <= 830 ; i += delta + 1)    //14
            Pcntr.Buf_Index[i] = 92;
        
        //49 66
        for (i = 921; i <= 955 ; i += delta)    //-4
            Pcntr.Buf_Index[i] = 92;
        
        //49 83
        for (i = 888; i <= 956 ; i += delta)    //-4
            Pcntr.Buf_Index[i] = 92;
        
        
        //51 68
        for (i = 923; i <= 957 ; i += delta)    //-2
            Pcntr.Buf_Index[i] = 92;
        
        //49 65
        for (i = 892; i <= 943 ; i += delta)    //7
            Pcntr.Buf_Index[i] = 92;
        
        //51 85
        for (i = 929; i <= 963 ; i += delta)    //5
            Pcntr.Buf_Index[i] = 92;
        
        //49 83
        for (i = 896; i <= 964 ; i += delta)    //12
            Pcntr.Buf_Index[i] = 92;
        
        //51 85
        for (i = 931; i <= 965 ; i += delta)    //10
            Pcntr.Buf_Index[i] = 92;
        
        
        //59 76
        for (i = 1006; i <= 1040 ; i += delta)    //11
            Pcntr.Buf_Index[i] = 92;
        
        //60 94
        for (i = 1007; i <= 1075 ; i += delta)    //12
            Pcntr.Buf_Index[i] = 92;
        
        //61 78
        for (i = 1008; i <= 1042 ; i += delta)    //13
            Pcntr.Buf_Index[i] = 92;
        
        //60 74
        for (i = 1028; i <= 1079 ; i += delta)    //-2
            Pcntr.Buf_Index[i] = 92;
        
        //59 76
        for (i = 1014; i <= 1048 ; i += delta)    //-3
            Pcntr.Buf_Index[i] = 92;
        
        //60 94
        for (i = 1015; i <= 1083 ; i += delta)    //-2
            Pcntr.Buf_Index[i] = 92;
        
        //61 78
        for (i = 1016; i <= 1050 ; i += delta)    //-1
            Pcntr.Buf_Index[i] = 92;
        
        
        // Closes rows 67 to 93 again, undoing the opening done at the start for that band. The
        // zero runs below then carve the open shape back out of it.
        for (y = 67; y <= 93; y++)
        {
            for (x = 1; x <= 15; x++)
            {
                // The first run below, 1145 to 1148, is row 67 columns 6 to 9. The runs widen and
                // then narrow row by row, down to a single cell at 1266.
                i = y * delta + x;
                Pcntr.Buf_Index[i] = 92;
            }
        }      
        
        //1
        for (i = 1145; i <= 1148; i++)
            Pcntr.Buf_Index[i] = 0;
        //2
        for (i = 1162; i <= 1166; i++)
            Pcntr.Buf_Index[i] = 0;
        //3
        for (i = 1178; i <= 1184; i++)
            Pcntr.Buf_Index[i] = 0;
        // 4
        for (i = 1194; i <= 1202; i++)
            Pcntr.Buf_Index[i] = 0;
        //5
        for (i = 1212; i <= 1218; i++)
            Pcntr.Buf_Index[i] = 0;
        //6
        for (i = 1230; i <= 1234; i++)
            Pcntr.Buf_Index[i] = 0;
        //7
        for (i = 1248; i <= 1250; i++)
            Pcntr.Buf_Index[i] = 0;
        //8
        Pcntr.Buf_Index[1266] = 0;
        //8
        for (i = 1282; i <= 1284; i++)
            Pcntr.Buf_Index[i] = 0;
        //1
        for (i = 1298; i <= 1302; i++)
            Pcntr.Buf_Index[i] = 0;
        //2
        for (i = 1314; i <= 1320; i++)
            Pcntr.Buf_Index[i] = 0;
        //3
        for (i = 1330; i <= 1338; i++)
            Pcntr.Buf_Index[i] = 0;
        // 4
        for (i = 1348; i <= 1354; i++)
            Pcntr.Buf_Index[i] = 0;
        //5
        for (i = 1366; i <= 1370; i++)
            Pcntr.Buf_Index[i] = 0;
        //6
        for (i = 1384; i <= 1386; i++)
            Pcntr.Buf_Index[i] = 0;
        //7
        Pcntr.Buf_Index[1402] = 0;
        
        
        // Opens rows 83 to 89, columns 6 to 10. The following run then closes row 86, columns 10
        // to 15 (1472 = 86 * 17 + 10).
        for (y = 83; y <= 89; y++)
        {
            for (x = 6; x <= 15; x++)
            {
                i = y * delta + x;
                Pcntr.Buf_Index[i] = 0;
            }
        }
        //71 76
        for (i = 1472; i <= 1477; i++)
            Pcntr.Buf_Index[i] = 92;
 
        // Opens a 3-column strip, columns 13 to 15, on rows 90 to 93.
        for (y = 90; y <= 93; y++)
        {
            for (x = 13; x <= 15; x++)
            {
                i = y * delta + x;
                Pcntr.Buf_Index[i] = 0;
            }
        }
        
        // Sets 69 on row 67, columns 7 to 9, inside the run already opened at 1145 to 1148. The
        // next loop does the same on row 86, columns 6 to 9.
        for (i = 1146; i <= 1148; i++)
            Pcntr.Buf_Index[i] = 69;
        
        for (i = 1468; i <= 1471; i++)
            Pcntr.Buf_Index[i] = 69;
       
        // Tile bands are written after the base fill of 60, so they replace it. Rows 13 to 19 get
        // 61 across the full width.
        for (y = 13; y <= 19; y++)
        {
            for (x = 1; x <= 15; x++)
            {
                i = y * delta + x;
                Pcntr.Buf_Index_plitka[i] = 61;
            }
        }
        for (y = 27; y <= 28; y++)
        {
            for (x = 1; x <= 15; x++)
            {
                i = y * delta + x;
                Pcntr.Buf_Index_plitka[i] = 62;
            }
        }
        // A 5-column tile strip, columns 6 to 10, on rows 31 to 44. The match3 branch below does
        // not reset this band or the rows 64 to 66 band.
        for (y = 31; y <= 44; y++)
        {
            for (x = 6; x <= 10; x++)
            {
                i = y * delta + x;
                Pcntr.Buf_Index_plitka[i] = 61;
            }
        }
        for (y = 68; y <= 82; y++)
        {
            for (x = 6; x <= 10; x++)
            {
                i = y * delta + x;
                Pcntr.Buf_Index_plitka[i] = 61;
            }
        }
        for (y = 64; y <= 66; y++)
        {
            for (x = 1; x <= 15; x++)
            {
                i = y * delta + x;
                Pcntr.Buf_Index_plitka[i] = 62;
            }
        }
        
        // In match3 mode, 16 cells closed earlier are reopened and three tile bands go back to 60.
        // For example, 1575 and 1576 are row 92 columns 11 to 12. Opening them, together with 1592
        // and 1593 on row 93, widens the columns 13 to 15 strip on rows 92 and 93.
        if (Pcntr.f_match3 == 1)
        {
            Pcntr.Buf_Index[394] = 0;
            Pcntr.Buf_Index[404] = 0;
            Pcntr.Buf_Index[449] = 0;
            Pcntr.Buf_Index[451] = 0;
            Pcntr.Buf_Index[500] = 0;
            Pcntr.Buf_Index[502] = 0;
            Pcntr.Buf_Index[547] = 0;
            Pcntr.Buf_Index[557] = 0;
            Pcntr.Buf_Index[632] = 0;
            Pcntr.Buf_Index[642] = 0;
            Pcntr.Buf_Index[648] = 0;
            Pcntr.Buf_Index[660] = 0;
            Pcntr.Buf_Index[1575] = 0;
            Pcntr.Buf_Index[1576] = 0;
            Pcntr.Buf_Index[1592] = 0;
            Pcntr.Buf_Index[1593] = 0;
            
            for (y = 13; y <= 19; y++)
            {
                for (x = 1; x <= 15; x++)
                {
                    i = y * delta + x;
                    Pcntr.Buf_Index_plitka[i] = 60;
                }
            }
            for (y = 27; y <= 28; y++)
            {
                for (x = 1; x <= 15; x++)
                {
                    i = y * delta + x;
                    Pcntr.Buf_Index_plitka[i] = 60;
                }
            }
            for (y = 68; y <= 82; y++)
            {
                for (x = 6; x <= 10; x++)
                {
                    i = y * delta + x;
                    Pcntr.Buf_Index_plitka[i] = 60;
                }
            }
        }
        
        // Runs after the match3 branch, so rows 94 to 96 get tile 0 in both modes.
        for (y = 94; y <= 96; y++)
        {
            for (x = 1; x <= 15; x++)
            {
                i = y * delta + x;
                Pcntr.Buf_Index_plitka[i] = 0;
            }
        }
         
       
        
        // Moves objects picked by index from mas_atribut to fixed world positions. All of them
        // share z = 182.
        Pcntr.mas_atribut[9].transform.position = new Vector3(1.98f, 0.9f, 182f);    //18
        Pcntr.mas_atribut[4].transform.position = new Vector3(-3.02f, -2.54f, 182f);    //21
        
        Pcntr.mas_atribut[44].transform.position = new Vector3(1.76f, -22.6f, 182f);    //218
        Pcntr.mas_atribut[42].transform.position = new Vector3(-1.75f, -22.47f, 182f);    //220
        Pcntr.mas_atribut[40].transform.position = new Vector3(-2.41f, -30.51f, 182f);    //222
        
        Pcntr.mas_atribut[81].transform.position = new Vector3(2.48f, -33.64f, 182f);    //232
        Pcntr.mas_atribut[46].transform.position = new Vector3(-3.18f, -42.09f, 182f);    //248
        Pcntr.mas_atribut[50].transform.position = new Vector3(-3.29f, -47.87f, 182f);    //266
        
        Pcntr.mas_atribut[84].transform.position = new Vector3(0.75f, -52.51f, 182f);    //270
        
        
        // Fills entries 1 to 89, the same count as max_sub_level below. Entry 0 is not written
        // here.
        for (i = 1; i <= 89; i++)
        { 
            camera_direction[i] = 3;
        }
        
        Pcntr.max_sub_level = 89;
        // If sc01_init_cvetok_05 runs later, it recomputes this position from the chest block.
        Pcntr.sunduk.transform.position = new Vector3(-0.18f, -55.19f, 170f);    //1601
        
        Pcntr.index_trava_1 = 52;     //272
        Pcntr.index_trava_2 = 70;     //273
        Pcntr.max_index = 1682; 
                           
    }
    
    
    /// <summary>
    /// Marks ten 2x2 flower blocks and one chest block with 93 in Buf_Index. It also sets up the
    /// per-flower tables in Pcntr and places the flower and chest objects in the middle of their
    /// blocks.
    /// </summary>
    public void sc01_init_cvetok_05()
    {   
        // Each value is the top-left cell of a flower block. For example, 113 = 6 * 17 + 11, row 6
        // column 11.
        pos1 = 113;
        pos2 = 252;
        pos3 = 318;
        pos4 = 412;
        pos5 = 633;
        pos6 = 946;
        pos7 = 1024;
        pos8 = 1235;
        pos9 = 1391;
        pos10 = 1518;
        
        delta = 17;
        
        // The switch maps j = 1 to 10 onto pos1 to pos10, so one loop body serves every flower.
        for (int j = 1; j <= 10; j++)
        {
            switch (j)
            {
                case 1:  pos = pos1;  break;
                case 2:  pos = pos2;  break;
                case 3:  pos = pos3;  break;
                case 4:  pos = pos4;  break;
                case 5:  pos = pos5;  break;
                case 6:  pos = pos6;  break;
                case 7:  pos = pos7;  break;
                case 8:  pos = pos8;  break;
                case 9:  pos = pos9;  break;
                case 10: pos = pos10; break;
            }
            
            // The block is pos, the cell to its right, and the two cells one row below.
            Pcntr.Buf_Index[pos] = 93;
            Pcntr.Buf_Index[pos+1] = 93;
            Pcntr.Buf_Index[pos+delta] = 93;
            Pcntr.Buf_Index[pos+delta+1] = 93;
            
            // Half a cell right and half a cell down from the top-left cell puts the object at the
            // centre of the 2x2 block.
            Pcntr.mas_cvetok_pole[j-1].transform.position = new Vector3(Pcntr.Xpos_kletka[pos] + Pcntr.Sdvig/2, Pcntr.Ypos_kletka[pos]- Pcntr.Sdvig/2, 184f);
            // Row j-1 lists the 12 cells that ring the 2x2 block, starting at the left and going
            // clockwise. For pos = 113: 112, 95, 96, 97, 98, 115, 132, 149, 148, 146, 147, 129.
            // Slots 9 and 10 hold the bottom row out of left-to-right order.
            Pcntr.buf_cvetok_board[j-1, 0]  = pos-1;              //2
            Pcntr.buf_cvetok_board[j-1, 1]  = pos - 1 - delta;    //3
            Pcntr.buf_cvetok_board[j-1, 2]  = pos-delta;              //4
            Pcntr.buf_cvetok_board[j-1, 3]  = pos - delta + 1;    //5
            Pcntr.buf_cvetok_board[j-1, 4]  = pos - delta + 2;    //6
            Pcntr.buf_cvetok_board[j-1, 5]  = pos + 2;            //7
            Pcntr.buf_cvetok_board[j-1, 6]  = pos + 2 + delta;             //8
            Pcntr.buf_cvetok_board[j-1, 7]  = pos + 2 + 2*delta;             //9
            Pcntr.buf_cvetok_board[j-1, 8]  = pos + 1 + 2*delta;             //10
            Pcntr.buf_cvetok_board[j-1, 9]  = pos -1 + 2*delta;          //11
            Pcntr.buf_cvetok_board[j-1, 10] = pos + 2*delta;          //12
            Pcntr.buf_cvetok_board[j-1, 11] = pos - 1 + delta;          //13   
        }
        
        // Stores the anchors in the same order as the rows of buf_cvetok_board and
        // mas_cvetok_pole.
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
        
        // When game_mode is 0, all ten values are zero. Otherwise the values depend on f_match3,
        // and the match3 set is higher for each flower.
        if (ManagerGlobaLFunc.PStrCurThrowScenes.game_mode == 0)
        {
            for (int j = 0; j <= 9; j++)
                Pcntr.buf_cvetok_time[j]   = 0;      
        }
        else
        {                                
            if (Pcntr.f_match3 == 0)
            {
                Pcntr.buf_cvetok_time[0]   = 30;
                Pcntr.buf_cvetok_time[1]   = 30;
                Pcntr.buf_cvetok_time[2]   = 70;
                Pcntr.buf_cvetok_time[3]   = 40;
                Pcntr.buf_cvetok_time[4]   = 41;
                Pcntr.buf_cvetok_time[5]   = 40;
                Pcntr.buf_cvetok_time[6]   = 40;
                Pcntr.buf_cvetok_time[7]   = 40;
                Pcntr.buf_cvetok_time[8]   = 40;
                Pcntr.buf_cvetok_time[9]   = 40;
            }
            else
            {
                Pcntr.buf_cvetok_time[0]   = 50;
                Pcntr.buf_cvetok_time[1]   = 50;
                Pcntr.buf_cvetok_time[2]   = 100;
                Pcntr.buf_cvetok_time[3]   = 80;
                Pcntr.buf_cvetok_time[4]   = 81;
                Pcntr.buf_cvetok_time[5]   = 80;
                Pcntr.buf_cvetok_time[6]   = 60;
                Pcntr.buf_cvetok_time[7]   = 60;
                Pcntr.buf_cvetok_time[8]   = 60;
                Pcntr.buf_cvetok_time[9]   = 60;
            }
        }
        
        // The chest block is 4 cells wide and 3 rows tall. 1621 = 95 * 17 + 6, so it covers rows
        // 95 to 97, columns 6 to 9.
        pos = 1621;
        Pcntr.Buf_Index[pos] = 93;
        Pcntr.Buf_Index[pos+1] = 93;
        Pcntr.Buf_Index[pos+2] = 93;
        Pcntr.Buf_Index[pos+3] = 93;
        
        Pcntr.Buf_Index[pos+delta] = 93;
        Pcntr.Buf_Index[pos+delta+1] = 93;
        Pcntr.Buf_Index[pos+delta+2] = 93;
        Pcntr.Buf_Index[pos+delta+3] = 93;
        
        Pcntr.Buf_Index[pos+delta+delta] = 93;
        Pcntr.Buf_Index[pos+delta+delta+1] = 93;
        Pcntr.Buf_Index[pos+delta+delta+2] = 93;
        Pcntr.Buf_Index[pos+delta+delta+3] = 93;
        
        // Moving to the middle row (1638) and taking X from column 7 plus half a cell centres the
        // chest across the four columns.
        pos = pos + delta;
        Pcntr.sunduk.transform.position = new Vector3(Pcntr.Xpos_kletka[pos+1] + Pcntr.Sdvig/2, Pcntr.Ypos_kletka[pos], 184f); 
    }
    
}
