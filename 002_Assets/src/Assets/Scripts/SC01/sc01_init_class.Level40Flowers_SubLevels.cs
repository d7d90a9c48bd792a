/*
 * Sets up one board layout and the per-sub-level colour count for sc01_init_class.
 * sc01_init_cvetok_40 marks ten 2×2 blocks and one 3×4 sunduk block in Pcntr.Buf_Index with the
 * value 93, places the matching sprites, and fills Pcntr's buf_cvetok_board, buf_cvetok_place and
 * buf_cvetok_time tables. generate_bonus_interval draws random windows into the st/val/min fields,
 * and generate_sub_level reads those fields to set Pcntr.num_random_colors for the current
 * sub_level.
 */
using UnityEngine;

public partial class sc01_init_class : MonoBehaviour 
{
	public void sc01_init_cvetok_40()
	{
		int i;

		pos1 = 831;
		pos2 = 1839;
		pos3 = 2522;
		pos4 = 3540;
		pos5 = 3293;
		pos6 = 2070;
		pos7 = 842;
		pos8 = 107;
		pos9 = 944;
		pos10 = 2226;
		// delta is the step from a cell to the cell in the next row, so every offset below assumes
		// rows of 68 cells.
		delta=68;

		//цветок 
		for (i=1; i<=10; i++)
		{
			// Maps the 1-based loop counter to that block's top-left cell.
			switch (i)
			{
				case 1: pos=pos1; break;
				case 2: pos=pos2; break;
				case 3: pos=pos3; break;
				case 4: pos=pos4; break;
				case 5: pos=pos5; break;
				case 6: pos=pos6; break;
				case 7: pos=pos7; break;
				case 8: pos=pos8; break;
				case 9: pos=pos9; break;
				case 10: pos=pos10; break;
			}
			// Marks the 2×2 block with 93; for pos1 = 831 that is cells 831, 832, 899 and 900.
			Pcntr.Buf_Index[pos]=93;
			Pcntr.Buf_Index[pos+1]=93;
			Pcntr.Buf_Index[pos+delta]=93;
			Pcntr.Buf_Index[pos+delta+1]=93;

			// Arrays here are 0-based, so block i goes to slot i-1; the sprite sits half of Sdvig
			// off the top-left cell's coordinates in x and y, at z 184.
			Pcntr.mas_cvetok_pole[i-1].transform.position = new Vector3((Pcntr.Xpos_kletka[pos] + Pcntr.Sdvig/2), 
			                                                            (Pcntr.Ypos_kletka[pos] - Pcntr.Sdvig/2), 184);

			// Stores the twelve cells around the 2×2 block, diagonal corners included; for pos 831
			// they are 830, 762, 763, 764, 765, 833, 901, 969, 968, 966, 967 and 898, in slot
			// order.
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
		
		// In game_mode 0 every timer is 0; otherwise f_match3 chooses between the two sets of ten
		// values below.
		if (ManagerGlobaLFunc.PStrCurThrowScenes.game_mode == 0)
		{
			for (i=0; i<=9; i++)
			{
				Pcntr.buf_cvetok_time[i]=0;
			}
		}
		else
		{
			if (Pcntr.f_match3 == 0)
			{
				Pcntr.buf_cvetok_time[0]=60;
				Pcntr.buf_cvetok_time[1]=30;
				Pcntr.buf_cvetok_time[2]=50;
				Pcntr.buf_cvetok_time[3]=30;
				Pcntr.buf_cvetok_time[4]=40;
				Pcntr.buf_cvetok_time[5]=60;
				Pcntr.buf_cvetok_time[6]=30;
				Pcntr.buf_cvetok_time[7]=45;
				Pcntr.buf_cvetok_time[8]=40;
				Pcntr.buf_cvetok_time[9]=40;
			}
			else
			{
				Pcntr.buf_cvetok_time[0]=120;
				Pcntr.buf_cvetok_time[1]=60;
				Pcntr.buf_cvetok_time[2]=99;
				Pcntr.buf_cvetok_time[3]=55;
				Pcntr.buf_cvetok_time[4]=80;
				Pcntr.buf_cvetok_time[5]=125;
				Pcntr.buf_cvetok_time[6]=60;
				Pcntr.buf_cvetok_time[7]=100;
				Pcntr.buf_cvetok_time[8]=80;
				Pcntr.buf_cvetok_time[9]=80;
			}
		}
		//вид на сундук
		pos=3123;
		// Marks a 3×4 block with 93; from 3123 that covers 3123–3126, 3191–3194 and 3259–3262.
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

		// Moving pos to the middle row takes the sprite's y from that row and its x from the
		// second column plus half of Sdvig.
		pos=pos+delta;
		Pcntr.sunduk.transform.position = new Vector3((Pcntr.Xpos_kletka[pos+1] + Pcntr.Sdvig/2), 
		                                              (Pcntr.Ypos_kletka[pos]), 184);
	}
	
	/// <summary>
	/// Draws up to three windows, with more windows as max_sub_level grows: st is the start
	/// (Random.Range with int bounds excludes the maximum, so st1 is 30–49), val the length
	/// (15–24), and min the number of colours removed, 2 when the 0–9 draw is below 6 (six cases in
	/// ten), otherwise 1.
	/// </summary>
	private void generate_bonus_interval()
	{
		int rnd_temp;

		if (Pcntr.max_sub_level<=110)
		{
			st1 = Random.Range(30,50)		;
			val1 = Random.Range(15,25); 
			rnd_temp=Random.Range(0,10);
			if (rnd_temp <6) min1 = 2;
			else min1 = 1;
		} 
		
		if (Pcntr.max_sub_level>110 && Pcntr.max_sub_level<=200)
		{
			st1 = Random.Range(30,50)		;
			val1 = Random.Range(15,25); 
			rnd_temp=Random.Range(0,10);
			if (rnd_temp <6) min1 = 2;
			else min1 = 1;
			
			st2 = Random.Range(90,100)		;
			val2 = Random.Range(15,25); 
			rnd_temp=Random.Range(0,10);
			if (rnd_temp <6) min2 = 2;
			else min2 = 1;
		} 
		
		if (Pcntr.max_sub_level>200)
		{
			st1 = Random.Range(30,50)		;
			val1 = Random.Range(15,25); 
			rnd_temp=Random.Range(0,10);
			if (rnd_temp <6) min1 = 2;
			else min1 = 1;
			
			st2 = Random.Range(110,120)		;
			val2 = Random.Range(15,25); 
			rnd_temp=Random.Range(0,10);
			if (rnd_temp <6) min2 = 2;
			else min2 = 1;
			
			st3 = Random.Range(170,180)		;
			val3 = Random.Range(15,25); 
			rnd_temp=Random.Range(0,10);
			if (rnd_temp <6) min3 =2;
			else min3 = 1;
		}
	}
	
	/// <summary>
	/// In f_match3 mode only the listed levels change, to 6 colours, and the method returns; levels
	/// below 2 and game modes other than 0 and 1 leave num_random_colors as it is.
	/// </summary>
	public void generate_sub_level()
	{
		if (Pcntr.f_match3 == 1)
		{
			if (Pcntr.level == 5 ) Pcntr.num_random_colors = 6;
			if (Pcntr.level == 9 ) Pcntr.num_random_colors = 6;
			if (Pcntr.level == 12 ) Pcntr.num_random_colors = 6;
			if (Pcntr.level == 21 ) Pcntr.num_random_colors = 6;
			if (Pcntr.level == 23 ) Pcntr.num_random_colors = 6;
			if (Pcntr.level == 27 ) Pcntr.num_random_colors = 6;
			if (Pcntr.level == 33 ) Pcntr.num_random_colors = 6;
			if (Pcntr.level == 36 ) Pcntr.num_random_colors = 6;
			if (Pcntr.level == 39 ) Pcntr.num_random_colors = 6;
			return;
		}
		
		if (Pcntr.level < 2) return;
		
		if (ManagerGlobaLFunc.PStrCurThrowScenes.game_mode == 0 || ManagerGlobaLFunc.PStrCurThrowScenes.game_mode == 1)
		{
			if (Pcntr.max_sub_level<=110)
			{
				// Later checks overwrite earlier ones, so each window lowers the count while it
				// runs and restores 7 after it; with st1 = 40, val1 = 20 and min1 = 2, sub_level
				// 45 gives 5 colours and sub_level 60 gives 7.
				if (Pcntr.sub_level >=st1) 		Pcntr.num_random_colors = 7-min1;
				if (Pcntr.sub_level >=(st1+val1)) 	Pcntr.num_random_colors = 7;
			} 
			if (Pcntr.max_sub_level>110 && Pcntr.max_sub_level<=200)
			{
				if (Pcntr.sub_level >=st1) 		Pcntr.num_random_colors = 7-min1;
				if (Pcntr.sub_level >=(st1+val1)) 	Pcntr.num_random_colors = 7;
				if (Pcntr.sub_level >=st2) 		Pcntr.num_random_colors = 7-min2;
				if (Pcntr.sub_level >=(st2+val2)) 	Pcntr.num_random_colors = 7;
			}
			if (Pcntr.max_sub_level>200)
			{
				if (Pcntr.sub_level >=st1) 		Pcntr.num_random_colors = 7-min1;
				if (Pcntr.sub_level >=(st1+val1)) 	Pcntr.num_random_colors = 7;
				if (Pcntr.sub_level >=st2) 		Pcntr.num_random_colors = 7-min2;
				if (Pcntr.sub_level >=(st2+val2)) 	Pcntr.num_random_colors = 7;
				if (Pcntr.sub_level >=st3) 		Pcntr.num_random_colors = 7-min3;
				if (Pcntr.sub_level >=(st3+val3)) 	Pcntr.num_random_colors = 7;
			}

			return;
		}
	}
	
	private int get_index_temp()
	{
		int rand_temp;

		rand_temp = Random.Range(0,100);
		
		if (rand_temp <= 35)		index_temp=60;
		else if (rand_temp <= 65)	index_temp=61;
		else if (rand_temp <= 80)	index_temp=62;
		else if (rand_temp <= 95)	index_temp=63;
		else 	  			index_temp=69;

		index_temp=60;

		return index_temp;
	}
	
	void Update() 
	{
	}
}
