/*
 * Lays out ten flowers and a chest on a board addressed by flat cell index, where adding delta
 * moves one row down. Each flower marks a 2x2 block of Buf_Index with 93, is placed on screen, and
 * has its border cells, anchor cell and timer stored in Pcntr buffers.
 */
using UnityEngine;

public partial class sc01_init_class : MonoBehaviour { 

//=========================================================
public void sc01_init_cvetok_39(){
	pos1=366; pos2=2063; pos3=2414; pos4=1884; pos5=1136; pos6=1083; pos7=2908; pos8=3163; pos9=3200; pos10=2388;
	delta=68;
	// i runs 1 to 10 so the switch can pick posN, while the arrays use i-1.
	for (int i=1; i<=10; i++) {
		switch (i) {
		case  1: pos=pos1; break; 
		case  2: pos=pos2; break; 
		case  3: pos=pos3; break; 
		case  4: pos=pos4; break; 
		case  5: pos=pos5; break; 
		case  6: pos=pos6; break; 
		case  7: pos=pos7; break; 
		case  8: pos=pos8; break; 
		case  9: pos=pos9; break; 
		case 10: pos=pos10; break; 
		}

		// Marks the 2x2 block whose top-left cell is pos; e.g. pos=366 marks 366, 367, 434 and
		// 435.
		Pcntr.Buf_Index[pos]=93; Pcntr.Buf_Index[pos+1]=93; 	
		Pcntr.Buf_Index[pos+delta]=93; Pcntr.Buf_Index[pos+1+delta]=93; 
		
		// Centres the flower on its block by shifting half of Sdvig right and down from the
		// top-left cell.
		Pcntr.mas_cvetok_pole[i-1].transform.position=new Vector3(Pcntr.Xpos_kletka[pos]+Pcntr.Sdvig/2, Pcntr.Ypos_kletka[pos]-Pcntr.Sdvig/2,  184);			
	 
        // Lists the twelve cells bordering the block; for pos=366: slot 0=365, slots 1-4=297..300,
        // 5=368, 6=436, 7-10=504, 503, 501, 502, 11=433.
        Pcntr.buf_cvetok_board[i-1,0]=pos-1;        Pcntr.buf_cvetok_board[i-1,1]=pos-1-delta;   Pcntr.buf_cvetok_board[i-1,2]=pos-delta;     Pcntr.buf_cvetok_board[i-1,3]=pos+1-delta;     Pcntr.buf_cvetok_board[i-1,4]=pos+2-delta;     
		Pcntr.buf_cvetok_board[i-1,5]=pos+2;                                                                                                                  Pcntr.buf_cvetok_board[i-1,6]=pos+2+delta;     
		Pcntr.buf_cvetok_board[i-1,9]=pos+2*delta-1; Pcntr.buf_cvetok_board[i-1,8]=pos+2*delta+1; Pcntr.buf_cvetok_board[i-1,7]=pos+2*delta+2; 
		 
		Pcntr.buf_cvetok_board[i-1,10]=pos+delta*2; Pcntr.buf_cvetok_board[i-1,11]=pos-1+delta;  
		
		 } 				


	Pcntr.buf_cvetok_place[0]=pos1; Pcntr.buf_cvetok_place[1]=pos2; Pcntr.buf_cvetok_place[2]=pos3; Pcntr.buf_cvetok_place[3]=pos4; Pcntr.buf_cvetok_place[4]=pos5; 
					Pcntr.buf_cvetok_place[5]=pos6; Pcntr.buf_cvetok_place[6]=pos7; Pcntr.buf_cvetok_place[7]=pos8; Pcntr.buf_cvetok_place[8]=pos9; Pcntr.buf_cvetok_place[9]=pos10; 

	if(ManagerGlobaLFunc.PStrCurThrowScenes.game_mode==0) for (int i=0; i<=9; i++)  Pcntr.buf_cvetok_time[i]=0; 	//выключение ЦВЕТОЧЕК в игре с выбором
	else {				
	     // Outside game_mode 0, f_match3 of 0 gives timers of 30 or 40, and any other value gives
	     // 50 to 80.
	     if (Pcntr.f_match3==0)	{
		 Pcntr.buf_cvetok_time[0]=30; Pcntr.buf_cvetok_time[1]=30; Pcntr.buf_cvetok_time[2]=40; Pcntr.buf_cvetok_time[3]=30; Pcntr.buf_cvetok_time[4]=40; 
		 Pcntr.buf_cvetok_time[5]=40; Pcntr.buf_cvetok_time[6]=40; Pcntr.buf_cvetok_time[7]=30; Pcntr.buf_cvetok_time[8]=40; Pcntr.buf_cvetok_time[9]=40; 
		 }
	     else {				
		 Pcntr.buf_cvetok_time[0]=50; Pcntr.buf_cvetok_time[1]=55; Pcntr.buf_cvetok_time[2]=70; Pcntr.buf_cvetok_time[3]=60; Pcntr.buf_cvetok_time[4]=70; 
		 Pcntr.buf_cvetok_time[5]=80; Pcntr.buf_cvetok_time[6]=70; Pcntr.buf_cvetok_time[7]=50; Pcntr.buf_cvetok_time[8]=80; Pcntr.buf_cvetok_time[9]=70; 
		 }
	}

	// The chest block is 4 cells wide and 3 rows tall, from 749 to 888.
	pos=749;
	Pcntr.Buf_Index[pos]=93; Pcntr.Buf_Index[pos+1]=93;  Pcntr.Buf_Index[pos+2]=93;  Pcntr.Buf_Index[pos+3]=93; 
	Pcntr.Buf_Index[pos+delta]=93; Pcntr.Buf_Index[pos+1+delta]=93; Pcntr.Buf_Index[pos+2+delta]=93; Pcntr.Buf_Index[pos+3+delta]=93; 
	Pcntr.Buf_Index[pos+2*delta]=93; Pcntr.Buf_Index[pos+1+2*delta]=93; Pcntr.Buf_Index[pos+2+2*delta]=93; Pcntr.Buf_Index[pos+3+2*delta]=93; 

	// Uses the middle row (817), with x taken from cell 818 plus half of Sdvig and no y shift.
	pos=pos+delta; Pcntr.sunduk.transform.position=new Vector3(Pcntr.Xpos_kletka[pos+1]+Pcntr.Sdvig/2, Pcntr.Ypos_kletka[pos], 184);		

}//sc01_init_cvetok_39
//===========sc01_init_class================================
} // class sc01_init_class
