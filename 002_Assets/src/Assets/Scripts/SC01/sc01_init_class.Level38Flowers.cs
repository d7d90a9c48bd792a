/*
 * Sets fixed cell indices for ten cvetok objects and one sunduk on the Pcntr board, writes 93 into
 * Buf_Index over each occupied block, and moves each object into place. The ten start indices also
 * feed buf_cvetok_board and buf_cvetok_place, and buf_cvetok_time is filled from game_mode and
 * f_match3.
 */
using UnityEngine;
public partial class sc01_init_class: MonoBehaviour {
	public void sc01_init_cvetok_38 () {
		pos1=18;
		pos2=317;
		pos3=1421;
		pos4=1129;
		pos5=1816;
		pos6=3584;
		pos7=3077;
		pos8=2121;
		pos9=757;
		pos10=1323;
		// Index step between one row of cells and the next, so pos+delta is the cell directly
		// below pos.
		delta=68;
		for (int i=1;i<=10;i++)
		{
			switch (i)
			{
			case 1: {pos=pos1;break;}
			case 2: {pos=pos2;break;}
			case 3: {pos=pos3;break;}
			case 4: {pos=pos4;break;}
			case 5: {pos=pos5;break;}
			case 6: {pos=pos6;break;}
			case 7: {pos=pos7;break;}
			case 8: {pos=pos8;break;}
			case 9: {pos=pos9;break;}
			case 10: {pos=pos10;break;}
			}
			// Marks the 2x2 block whose top-left cell is pos: pos, pos+1 and the two cells one row
			// down.
			Pcntr.Buf_Index[pos]=93;Pcntr.Buf_Index[pos+1]=93;Pcntr.Buf_Index[pos+delta]=93;Pcntr.Buf_Index[pos+delta+1]=93;
			// Offsetting by half of Sdvig places the object toward the block's shared centre
			// rather than at its top-left cell.
			Pcntr.mas_cvetok_pole[i-1].transform.position=new Vector3(Pcntr.Xpos_kletka[pos]+Pcntr.Sdvig/2f,Pcntr.Ypos_kletka[pos]-Pcntr.Sdvig/2f,184f);
			// Twelve cells ringing the 2x2 block; for pos2=317 they are 316, 248, 249, 250, 251,
			// 319, 387, 455, 454, 452, 453, 384.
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
		// In game_mode 0 every time is zero; otherwise f_match3 selects one of the two tables
		// below.
		if (ManagerGlobaLFunc.PStrCurThrowScenes.game_mode==0)
		{
			for (int i=0;i<=9;i++)
				{
					Pcntr.buf_cvetok_time[i]=0;
				}
		}
		else
		{
			if (Pcntr.f_match3==0)
			{
				Pcntr.buf_cvetok_time[0]=30;
				Pcntr.buf_cvetok_time[1]=40;
				Pcntr.buf_cvetok_time[2]=40;
				Pcntr.buf_cvetok_time[3]=40;
				Pcntr.buf_cvetok_time[4]=40;
				Pcntr.buf_cvetok_time[5]=40;
				Pcntr.buf_cvetok_time[6]=30;
				Pcntr.buf_cvetok_time[7]=40;
				Pcntr.buf_cvetok_time[8]=40;
				Pcntr.buf_cvetok_time[9]=30;
			}
			else
			{
				Pcntr.buf_cvetok_time[0]=55;
				Pcntr.buf_cvetok_time[1]=70;
				Pcntr.buf_cvetok_time[2]=80;
				Pcntr.buf_cvetok_time[3]=70;
				Pcntr.buf_cvetok_time[4]=80;
				Pcntr.buf_cvetok_time[5]=70;
				Pcntr.buf_cvetok_time[6]=60;
				Pcntr.buf_cvetok_time[7]=70;
				Pcntr.buf_cvetok_time[8]=80;
				Pcntr.buf_cvetok_time[9]=60;
			}
		}
//сундук
		pos=2358;
		// Marks a 3-row by 4-column block starting at 2358.
		Pcntr.Buf_Index[pos]=93;Pcntr.Buf_Index[pos+1]=93;Pcntr.Buf_Index[pos+2]=93;Pcntr.Buf_Index[pos+3]=93;
		Pcntr.Buf_Index[pos+delta]=93;Pcntr.Buf_Index[pos+delta+1]=93;Pcntr.Buf_Index[pos+delta+2]=93;Pcntr.Buf_Index[pos+delta+3]=93;
		Pcntr.Buf_Index[pos+2*delta]=93;Pcntr.Buf_Index[pos+2*delta+1]=93;Pcntr.Buf_Index[pos+2*delta+2]=93;Pcntr.Buf_Index[pos+2*delta+3]=93;
		// Moves to the middle row so the sunduk is placed level with the block's centre, between
		// its second and third columns.
		pos=pos+delta;
		Pcntr.sunduk.transform.position=new Vector3(Pcntr.Xpos_kletka[pos+1]+Pcntr.Sdvig/2f,Pcntr.Ypos_kletka[pos],184f);
		
	}
	}
