/*
 * Rebuilds the minigame board for the current Pcntr.level. sc01_new_level runs the matching
 * sc01_init_level_NN, then generate_bonus_interval, and in match-3 mode clears every cell holding
 * 68 or 69. sc01_new_cvetok runs the matching sc01_init_cvetok_NN, then places the ten
 * mas_fish_pole objects on the cells that routine recorded. Each level routine writes into the
 * shared sc01_control_class buffers with cell (x, y) at y*delta + x. Start has to run first,
 * because it fetches Pcntr and allocates camera_direction.
 */
using UnityEngine;

public partial class sc01_init_class : MonoBehaviour {
	
	/// <summary>
	/// Assigned in the inspector; Start reads the sc01_control_class component, Pcntr, from it.
	/// </summary>
	public GameObject ObjCtrlMinigame;
	int index_temp;
	int rand;
	int st1, st2, st3, val1, val2, val3, min1, min2, min3;
	void Start () {
		Pcntr = ObjCtrlMinigame.GetComponent<sc01_control_class>();
		
		// 320 entries. The level routines fill it from index 1, so a level can use at most 319
		// sub-levels.
		camera_direction = new int[320];
	
	}
	public void sc01_new_cvetok()  {
		// A level outside 1-40 matches no case. Then no flower layout is written, and the loop
		// below uses whatever buf_cvetok_place already holds.
		switch (Pcntr.level){
			case 1: sc01_init_cvetok_01();
					break;
			case 2: sc01_init_cvetok_02();
					break;
			case 3: sc01_init_cvetok_03();
					break;
			case 4: sc01_init_cvetok_04();
					break;
			case 5: sc01_init_cvetok_05();
					break;
			case 6: sc01_init_cvetok_06();
					break;
			case 7: sc01_init_cvetok_07();
					break;
			case 8: sc01_init_cvetok_08();
					break;
			case 9: sc01_init_cvetok_09();
					break;
			case 10: sc01_init_cvetok_10();
					break;
			case 11: sc01_init_cvetok_11();
					break;
			case 12: sc01_init_cvetok_12();
					break;
			case 13: sc01_init_cvetok_13();
					break;
			case 14: sc01_init_cvetok_14();
					break;
			case 15: sc01_init_cvetok_15();
					break;	
			case 16: sc01_init_cvetok_16();
					break;
			case 17: sc01_init_cvetok_17();
					break;
			case 18: sc01_init_cvetok_18();
					break;
			case 19: sc01_init_cvetok_19();
					break;
			case 20: sc01_init_cvetok_20();
					break;
			case 21: sc01_init_cvetok_21();
					break;
			case 22: sc01_init_cvetok_22();
					break;
			case 23: sc01_init_cvetok_23();
					break;	
			case 24: sc01_init_cvetok_24();
					break;
			case 25: sc01_init_cvetok_25();
					break;
			case 26: sc01_init_cvetok_26();
					break;
			case 27: sc01_init_cvetok_27();
					break;
			case 28: sc01_init_cvetok_28();
					break;
			case 29: sc01_init_cvetok_29();
					break;
			case 30: sc01_init_cvetok_30();
					break;
			case 31: sc01_init_cvetok_31();
					break;
			case 32: sc01_init_cvetok_32();
					break;
			case 33: sc01_init_cvetok_33();
					break;
			case 34: sc01_init_cvetok_34();
					break;
			case 35: sc01_init_cvetok_35();
					break;
			case 36: sc01_init_cvetok_36();
					break;
			case 37: sc01_init_cvetok_37();
					break;
			case 38: sc01_init_cvetok_38();
					break;
			case 39: sc01_init_cvetok_39();
					break;
			case 40: sc01_init_cvetok_40();
					break;
		};
		if (Pcntr.f_match3 == 1) {
			for (int idx=0;idx<10;idx++) {
				Pcntr.buf_cvetok_time[idx] = Pcntr.buf_cvetok_time[idx];
			};
		};
		
		// Must run after the cvetok routine above, because it reads the buf_cvetok_place entries
		// filled there. Each pole sits at its cell's x plus half of Sdvig and y minus half of
		// Sdvig, at z 183. Poles 0 and 7 are raised by a further 0.15, pole 6 by 0.2, and poles 5
		// and 9 by 0.37.
		for (int idx=0;idx<=9;idx++){
			Pcntr.mas_fish_pole[idx].SetActive(true);
			if ((idx == 0)||(idx == 7)) {
				Pcntr.mas_fish_pole[idx].transform.position = new Vector3(Pcntr.Xpos_kletka[Pcntr.buf_cvetok_place[idx]] + Pcntr.Sdvig/2f,
														Pcntr.Ypos_kletka[Pcntr.buf_cvetok_place[idx]] - Pcntr.Sdvig/2f +0.15f, 183f );						
			} else if  (idx==6) {
				Pcntr.mas_fish_pole[idx].transform.position = new Vector3(Pcntr.Xpos_kletka[Pcntr.buf_cvetok_place[idx]] + Pcntr.Sdvig/2f,
														Pcntr.Ypos_kletka[Pcntr.buf_cvetok_place[idx]] - Pcntr.Sdvig/2f + 0.2f, 183f );						
			} else   if ((idx == 5)||(idx == 9)) {
				Pcntr.mas_fish_pole[idx].transform.position = new Vector3(Pcntr.Xpos_kletka[Pcntr.buf_cvetok_place[idx]] + Pcntr.Sdvig/2f,
														Pcntr.Ypos_kletka[Pcntr.buf_cvetok_place[idx]] - Pcntr.Sdvig/2f + 0.37f, 183f );						
			} else {
				Pcntr.mas_fish_pole[idx].transform.position = new Vector3(Pcntr.Xpos_kletka[Pcntr.buf_cvetok_place[idx]] + Pcntr.Sdvig/2f,
														Pcntr.Ypos_kletka[Pcntr.buf_cvetok_place[idx]] - Pcntr.Sdvig/2f, 183f );												
			};
		};
	}
	
	public void sc01_new_level()  {
		
		
		
    // The same 1-40 dispatch; any other level leaves the buffers as they were.
    switch (Pcntr.level){
		case 1:  sc01_init_level_01();
				break;
		case 2:  sc01_init_level_02();
				break;
		case 3:  sc01_init_level_03();
				break;
		case 4:  sc01_init_level_04();
				break;
		case 5:  sc01_init_level_05();
				break;
		case 6:  sc01_init_level_06();
				break;
		case 7:  sc01_init_level_07();
				break;
		case 8:  sc01_init_level_08();
				break;
		case 9:  sc01_init_level_09();
				break;
		case 10: sc01_init_level_10();
				break;
		case 11: sc01_init_level_11();
				break;
		case 12: sc01_init_level_12();
				break;
		case 13: sc01_init_level_13();
				break;
		case 14: sc01_init_level_14();
				break;
		case 15: sc01_init_level_15();
				break;
		case 16: sc01_init_level_16();
				break;		
		case 17: sc01_init_level_17();
				break;
		case 18: sc01_init_level_18();
				break;
		case 19: sc01_init_level_19();
				break;
		case 20: sc01_init_level_20();
				break;
		case 21: sc01_init_level_21();
				break;
		case 22: sc01_init_level_22();
				break;
		case 23: sc01_init_level_23();
				break;		
		case 24: sc01_init_level_24();
				break;
		case 25: sc01_init_level_25();
				break;
		case 26: sc01_init_level_26();
				break;
		case 27: sc01_init_level_27();
				break;
		case 28: sc01_init_level_28();
				break;
		case 29: sc01_init_level_29();
				break;
		case 30: sc01_init_level_30();
				break;
		case 31: sc01_init_level_31();
				break;
		case 32: sc01_init_level_32();
				break;
		case 33: sc01_init_level_33();
				break;
		case 34: sc01_init_level_34();
				break;
		case 35: sc01_init_level_35();
				break;
		case 36: sc01_init_level_36();
				break;
		case 37: sc01_init_level_37();
				break;
		case 38: sc01_init_level_38();
				break;
		case 39: sc01_init_level_39();
				break;
		case 40: sc01_init_level_40();
				break;
		};
		// Called after the level routine in both modes.
		generate_bonus_interval();
		if (Pcntr.f_match3 == 1) {
			// Uses the max_index the level routine has just set (934 for level 1, 1121 for level
			// 2). In match-3 mode this turns every 68 or 69 placed by the level into 0.
			for (int idx=0;idx<=Pcntr.max_index;idx++) {
				if ((Pcntr.Buf_Index[idx]==69)||(Pcntr.Buf_Index[idx]==68)) {
					Pcntr.Buf_Index[idx]=0;
				};
			};
		};	
		
	}
	
	public void sc01_init_level_01()  {
		// One screen wide and five screens high; the grid below is 17 columns wide.
		Pcntr.num_screens_x = 1; Pcntr.num_screens_y = 5;
		Pcntr.num_random_colors = 6;
		Pcntr.start_1=18;
		Pcntr.start_2=19;
		Pcntr.nachalo_direction = 3;
		
		
		delta = 17;
		
		
		// 17*55 - 1 = 934 covers 55 rows of 17 cells, the same limit that is stored in max_index
		// at the end.
		for (i=0; i<= 17*55-1; i++) {
			Pcntr.Buf_Index[i]=92;
		    Pcntr.Buf_Index_plitka[i]=60;
		};
		
		// 18-22, 35-39, 52-56 and 69-73 are rows 1-4, columns 1-5 (18 = 17 + 1). This clears
		// plitka around the start cells 18 and 19.
		for (i=18;i<=22;i++) {
			Pcntr.Buf_Index_plitka[i] = 0;
		};
		for (i=35;i<=39;i++) {
			Pcntr.Buf_Index_plitka[i] = 0;
		};
		for (i=52;i<=56;i++) {
			Pcntr.Buf_Index_plitka[i] = 0;
		};
		for (i=69;i<=73;i++) {
			Pcntr.Buf_Index_plitka[i] = 0;
		};
		
		// Opens rows 1-53, columns 1-15; columns 0 and 16 and rows 0 and 54 keep 92.
		for (y=1;y<=53;y++) {
			for (x=1;x<=15;x++) {
				i=y*17+x;
				Pcntr.Buf_Index[i]=0;
			};
		};
		
		// Rows 5-8, columns 1-11, are set back to 92 after the opening above.
		for (y=5;y<=8;y++) {
			for (x=1;x<=11;x++) {
				i=y*17+x;
				Pcntr.Buf_Index[i]=92;
			};
		};
		Pcntr.Buf_Index[225]=92;
		Pcntr.Buf_Index[226]=92;
		Pcntr.Buf_Index[242]=92;
		Pcntr.Buf_Index[243]=92;
		Pcntr.Buf_Index[259]=92;
		Pcntr.Buf_Index[260]=92;
		Pcntr.Buf_Index[276]=92;
		Pcntr.Buf_Index[277]=92;
		Pcntr.Buf_Index[263]=92;
		Pcntr.Buf_Index[232]=92;
		
		for (y=23;y<=25;y++) {
			for (x=5;x<=15;x++) {
				i=y*17+x;
				Pcntr.Buf_Index[i]=92;
			};
		};
		Pcntr.Buf_Index[233]=92;
		Pcntr.Buf_Index[249]=92;
		Pcntr.Buf_Index[250]=92;
		Pcntr.Buf_Index[266]=92;
		Pcntr.Buf_Index[267]=92;
		Pcntr.Buf_Index[283]=92;
		Pcntr.Buf_Index[284]=92;
		for (i=545;i<=547;i++) {
			Pcntr.Buf_Index[i]=92;
		};
		for (i=562;i<=565;i++) {
			Pcntr.Buf_Index[i]=92;
		};
		for (i=579;i<=582;i++) {
			Pcntr.Buf_Index[i]=92;
		};
		for (i=596;i<=599;i++) {
			Pcntr.Buf_Index[i]=92;
		};
		for (i=613;i<=619;i++) {
			Pcntr.Buf_Index[i]=92;
		};
		for (i=630;i<=640;i++) {
			Pcntr.Buf_Index[i]=92;
		};
		for (i=647;i<=656;i++) {
			Pcntr.Buf_Index[i]=92;
		};
		Pcntr.Buf_Index[511]=92;
		Pcntr.Buf_Index[528]=92;
		Pcntr.Buf_Index[529]=92;
		
		Pcntr.Buf_Index[590]=92;
		Pcntr.Buf_Index[606]=92;
		Pcntr.Buf_Index[607]=92;
		Pcntr.Buf_Index[622]=92;
		Pcntr.Buf_Index[623]=92;
		Pcntr.Buf_Index[624]=92;
		
		Pcntr.Buf_Index[718]=92;
		Pcntr.Buf_Index[695]=92;
		Pcntr.Buf_Index[711]=92;
		Pcntr.Buf_Index[712]=92;
		Pcntr.Buf_Index[718]=92;
		Pcntr.Buf_Index[735]=92;
		Pcntr.Buf_Index[736]=92;

		for (i=788;i<=797;i++) {
			Pcntr.Buf_Index[i]=92;
		};
		for (i=770;i<=780;i++) {
			Pcntr.Buf_Index[i]=92;
		};
		for (i=752;i<=763;i++) {
			Pcntr.Buf_Index[i]=92;
		};
		for (i=743;i<=746;i++) {
			Pcntr.Buf_Index[i]=92;
		};
		for (i=727;i<=729;i++) {
			Pcntr.Buf_Index[i]=92;
		};
		// Plitka zones exist only outside match-3 mode: 61 on rows 9-12 and 19-22 (columns 1-15),
		// and 62 on rows 27-33 (columns 5-14).
		if (Pcntr.f_match3 == 0) {
			for (y=9;y<=12;y++) {
				for (x=1;x<=15;x++) {
					i=y*17+x;
					Pcntr.Buf_Index_plitka[i]=61;
				};
			};
			for (y=19;y<=22;y++) {
				for (x=1;x<=15;x++) {
					i=y*17+x;
					Pcntr.Buf_Index_plitka[i]=61;
				};
			};
			for (y=27;y<=33;y++) {
				for (x=5;x<=14;x++) {
					i=y*17+x;
					Pcntr.Buf_Index_plitka[i]=62;
				};
			};
		};
		// Match-3 mode reopens these cells. For example, 96, 113, 130 and 147 are column 11 of
		// rows 5-8, the right edge of the block closed at rows 5-8.
		if (Pcntr.f_match3 == 1) {
			Pcntr.Buf_Index[396]=0;
			Pcntr.Buf_Index[413]=0;
			Pcntr.Buf_Index[430]=0;
			Pcntr.Buf_Index[447]=0;
			Pcntr.Buf_Index[718]=0;
			Pcntr.Buf_Index[96]=0;
			Pcntr.Buf_Index[113]=0;
			Pcntr.Buf_Index[130]=0;
			Pcntr.Buf_Index[147]=0;
			Pcntr.Buf_Index[607]=0;
			Pcntr.Buf_Index[624]=0;
			Pcntr.Buf_Index[743]=0;
			Pcntr.Buf_Index[735]=0;
			Pcntr.Buf_Index[752]=0;
			Pcntr.Buf_Index[770]=0;
		};
		
		Pcntr.mas_atribut[16].transform.position = new Vector3(-2.54f, -1.35f, 182f);
		Pcntr.mas_atribut[7].transform.position = new Vector3(2.73f, -11.81f, 182f);
		Pcntr.mas_atribut[11].transform.position = new Vector3(-3.85f, -18.11f, 182f);
		Pcntr.mas_atribut[79].transform.position = new Vector3(-2.02f, -19.89f, 182f);
		Pcntr.mas_atribut[47].transform.position = new Vector3(1.48f, -24.64f, 182f);
		
		// Runs after both mode blocks, so rows 50-53 get plitka 0 in either mode.
		for (y=50;y<=53;y++) {
			for (x=1;x<=15;x++) {
				i=y*17+x;
				Pcntr.Buf_Index_plitka[i]=0;
			};
		};
		// All 45 sub-levels use direction 3, and max_sub_level below matches that count.
		for (i=1;i<=45;i++) {
			camera_direction[i] = 3;
		};
		Pcntr.max_sub_level=45; 
		// 86 and 97 are row 5, columns 1 and 12.
		Pcntr.index_trava_1 = 86;
		Pcntr.index_trava_2 = 97;
		Pcntr.max_index = 934;		
	}
	
	public void sc01_init_cvetok_01()  {
		// These are the top-left cells of the ten 2x2 flower beds. delta is set to 17 here because
		// the bed and ring offsets below depend on it.
		pos1 = 83;
		pos2 = 127;
		pos3 = 293;
		pos4 = 300;
		pos5 = 432;
		pos6 = 491;
		pos7 = 583;
		pos8 = 647;
		pos9 = 727;
		pos10 = 782;
		delta = 17;
		for (int idx=1;idx<=10;idx++) {
			switch (idx) {
			case 1: 
				pos = pos1;
				break;
			case 2:
				pos = pos2;
				break;
			case 3:
				pos = pos3;
				break;
			case 4:
				pos = pos4;
				break;
			case 5:
				pos = pos5;
				break;
			case 6:
				pos = pos6;
				break;
			case 7:
				pos = pos7;
				break;
			case 8:
				pos = pos8;
				break;
			case 9:
				pos = pos9;
				break;
			case 10:
				pos = pos10;
				break;
			}
			// Marks the 2x2 bed with 93. The flower object is placed half a Sdvig right of and
			// below the top-left cell, at z 184.
			Pcntr.Buf_Index[pos] = 93;
			Pcntr.Buf_Index[pos+1] = 93;
			Pcntr.Buf_Index[pos+delta] = 93;
			Pcntr.Buf_Index[pos+delta+1] = 93;
			Pcntr.mas_cvetok_pole[idx-1].transform.position = new Vector3(Pcntr.Xpos_kletka[pos] + Pcntr.Sdvig/2f,
														Pcntr.Ypos_kletka[pos] -Pcntr.Sdvig/2f, 184f );			
			// Records the twelve cells around the 2x2 bed, in the order listed. Example: pos = 127
			// (row 7, column 8) gives 126, 109, 110, 111, 112, 129, 146, 163, 162, 160, 161 and
			// 143. Together these span rows 6-9 and columns 7-10, minus the bed itself.
			Pcntr.buf_cvetok_board[idx-1,0] = pos-1;
			Pcntr.buf_cvetok_board[idx-1,1] = pos-1-delta;
			Pcntr.buf_cvetok_board[idx-1,2] = pos-delta;
			Pcntr.buf_cvetok_board[idx-1,3] = pos-delta+1;
			Pcntr.buf_cvetok_board[idx-1,4] = pos-delta+2;
			Pcntr.buf_cvetok_board[idx-1,5] = pos+2;
			Pcntr.buf_cvetok_board[idx-1,6] = pos+2+delta;
			Pcntr.buf_cvetok_board[idx-1,7] = pos+2+2*delta;
			Pcntr.buf_cvetok_board[idx-1,8] = pos+1+2*delta;
			Pcntr.buf_cvetok_board[idx-1,9] = pos-1+2*delta;
			Pcntr.buf_cvetok_board[idx-1,10] = pos+2*delta;
			Pcntr.buf_cvetok_board[idx-1,11] = pos-1+delta;
			
		};
		// Saved for sc01_new_cvetok, which places the fish poles on these same cells.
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
		// game_mode 0 gives every bed a time of 0; any other mode uses fixed values per bed.
		if (ManagerGlobaLFunc.PStrCurThrowScenes.game_mode == 0) {
			for (int idx=0;idx<=9;idx++) {
				Pcntr.buf_cvetok_time[idx] = 0;
			};
		} else {
			Pcntr.buf_cvetok_time[0]=30;
			Pcntr.buf_cvetok_time[1]=50;
			Pcntr.buf_cvetok_time[2]=40;
			Pcntr.buf_cvetok_time[3]=40;
			Pcntr.buf_cvetok_time[4]=40;
			Pcntr.buf_cvetok_time[5]=40;
			Pcntr.buf_cvetok_time[6]=40;
			Pcntr.buf_cvetok_time[7]=30;
			Pcntr.buf_cvetok_time[8]=40;
			Pcntr.buf_cvetok_time[9]=30;
		};
		// 873 is row 51, column 6. A 4x3 block (columns 6-9, rows 51-53) is marked 93 for the
		// chest.
		pos = 873;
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
		// Moves to the middle row (890, row 52), so the chest's y comes from that row. Its x is
		// the second column's x plus half a Sdvig.
		pos = pos + delta;
		Pcntr.sunduk.transform.position = new Vector3(Pcntr.Xpos_kletka[pos+1] + Pcntr.Sdvig/2f,
														Pcntr.Ypos_kletka[pos], 184f );
	}
	
	public void sc01_init_level_02()  {
		// Two screens wide and three high; delta 34 with 33 rows gives 34*33 - 1 = 1121, the value
		// stored in max_index.
		Pcntr.num_screens_x = 2; Pcntr.num_screens_y = 3;
		Pcntr.num_random_colors = 7;
		Pcntr.start_1=35;
		Pcntr.start_2=36;
		Pcntr.nachalo_direction = 2;
		
		delta = 34;
		
		
		for (i=0; i<= 34*33-1; i++) {
			Pcntr.Buf_Index[i]=92;
		    Pcntr.Buf_Index_plitka[i]=60;
		};
		
		// Rows 1-31, columns 1-32, opened inside the frame.
		for (y=1;y<=31;y++) {
			for (x=1;x<=32;x++) {
				i=y*34+x;
				Pcntr.Buf_Index[i]=0;
			};
		};
		
		// Plitka 0 on rows 1-9, columns 1-3, around the start cells 35 and 36 (row 1, columns
		// 1-2).
		for (y=1;y<=9;y++) {
			for (x=1;x<=3;x++) {
				i=y*34+x;
				Pcntr.Buf_Index_plitka[i]=0;
			};
		};
		
		
		
		// Step 34 keeps the column: 175..311 is column 5, rows 5-9 (175 = 5*34 + 5).
		for (i=175;i<=311;i+=34) {
			Pcntr.Buf_Index[i]=92;
		};
		for (i=176;i<=312;i+=34) {
			Pcntr.Buf_Index[i]=92;
		};
		for (i=45;i<=181;i+=34) {
			Pcntr.Buf_Index[i]=92;
		};
		for (i=46;i<=182;i+=34) {
			Pcntr.Buf_Index[i]=92;
		};
		for (y=1;y<=4;y++) {
			for (x=29;x<=32;x++) {
				i=y*34+x;
				Pcntr.Buf_Index[i]=92;
			};
		};
		for (i=189;i<=192;i++) {
			Pcntr.Buf_Index[i]=92;
		};
		for (i=222;i<=227;i++) {
			Pcntr.Buf_Index[i]=92;
		};
		for (i=255;i<=262;i++) {
			Pcntr.Buf_Index[i]=92;
		};
		for (i=288;i<=297;i++) {
			Pcntr.Buf_Index[i]=92;
		};
		for (i=321;i<=332;i++) {
			Pcntr.Buf_Index[i]=92;
		};
		for (i=341;i<=366;i++) {
			Pcntr.Buf_Index[i]=92;
		};
		for (i=375;i<=400;i++) {
			Pcntr.Buf_Index[i]=92;
		};
		for (i=424;i<=434;i++) {
			Pcntr.Buf_Index[i]=92;
		};
		for (i=458;i<=467;i++) {
			Pcntr.Buf_Index[i]=92;
		};
		for (i=492;i<=500;i++) {
			Pcntr.Buf_Index[i]=92;
		};
		for (i=526;i<=533;i++) {
			Pcntr.Buf_Index[i]=92;
		};
		for (i=560;i<=566;i++) {
			Pcntr.Buf_Index[i]=92;
		};
		for (i=594;i<=599;i++) {
			Pcntr.Buf_Index[i]=92;
		};
		for (i=628;i<=632;i++) {
			Pcntr.Buf_Index[i]=92;
		};
		for (i=662;i<=665;i++) {
			Pcntr.Buf_Index[i]=92;
		};
		for (i=690;i<=698;i++) {
			Pcntr.Buf_Index[i]=92;
		};
		for (i=724;i<=731;i++) {
			Pcntr.Buf_Index[i]=92;
		};
		for (i=760;i<=765;i++) {
			Pcntr.Buf_Index[i]=92;
		};
		for (i=794;i<=799;i++) {
			Pcntr.Buf_Index[i]=92;
		};
		for (i=830;i<=833;i++) {
			Pcntr.Buf_Index[i]=92;
		};
		for (i=864;i<=867;i++) {
			Pcntr.Buf_Index[i]=92;
		};
		for (i=898;i<=901;i++) {
			Pcntr.Buf_Index[i]=92;
		};
		for (i=932;i<=935;i++) {
			Pcntr.Buf_Index[i]=92;
		};
		
		for (i=681;i<=686;i++) {
			Pcntr.Buf_Index[i]=92;
		};
		for (i=715;i<=720;i++) {
			Pcntr.Buf_Index[i]=92;
		};
		for (y=28;y<=31;y++) {
			for (x=1;x<=4;x++) {
				i=y*34+x;
				Pcntr.Buf_Index[i]=92;
			};
		};
		for (i=749;i<=919;i+=34) {
			Pcntr.Buf_Index[i]=92;
		};
		for (i=750;i<=920;i+=34) {
			Pcntr.Buf_Index[i]=92;
		};
		for (i=769;i<=939;i+=34) {
			Pcntr.Buf_Index[i]=92;
		};
		for (i=773;i<=943;i+=34) {
			Pcntr.Buf_Index[i]=92;
		};
		for (i=777;i<=947;i+=34) {
			Pcntr.Buf_Index[i]=92;
		};
		
		 for (i=372;i<=508;i+=34) {
			Pcntr.Buf_Index[i]=92;
		};
		 for (i=371;i<=473;i+=34) {
			Pcntr.Buf_Index[i]=92;
		};
		
		 for (i=370;i<=438;i+=34) {
			Pcntr.Buf_Index[i]=92;
		};
		
		
		
		
		// 732-746 is row 21, columns 18-32, marked 69; sc01_new_level turns these cells into 0 in
		// match-3 mode.
		for (i=732;i<=746;i++) {
			Pcntr.Buf_Index[i]=69;
		};
		
		
		// Plitka zones exist only outside match-3 mode: 62 on rows 1-4 (columns 13-28), and 61 on
		// rows 28-31 (columns 7-32).
		if (Pcntr.f_match3 == 0) {
			for (y=1;y<=4;y++) {
				for (x=13;x<=28;x++) {
					i=y*34+x;
					Pcntr.Buf_Index_plitka[i]=62;
				};
			};
			for (y=28;y<=31;y++) {
				for (x=7;x<=32;x++) {
					i=y*34+x;
					Pcntr.Buf_Index_plitka[i]=61;
				};
			};
		};
		if (Pcntr.f_match3 == 1) {
			Pcntr.Buf_Index[181]=0;
			Pcntr.Buf_Index[189]=0;
			Pcntr.Buf_Index[192]=0;
			Pcntr.Buf_Index[332]=0;
			Pcntr.Buf_Index[366]=0;
			Pcntr.Buf_Index[400]=0;
			Pcntr.Buf_Index[434]=0;
			Pcntr.Buf_Index[932]=0;
		};
		
		// In both modes, plitka 0 on rows 12-14, columns 1-15.
		for (y=12;y<=14;y++) {
			for (x=1;x<=15;x++) {
				i=y*34+x;
				Pcntr.Buf_Index_plitka[i]=0;
			};
		};
	
		Pcntr.mas_atribut[69].transform.position = new Vector3(13.87f, 1.21f, 182f);
		Pcntr.mas_atribut[20].transform.position = new Vector3(7.37f, -2.14f, 182f);
		Pcntr.mas_atribut[64].transform.position = new Vector3(9.57f, -4.52f, 182f);
		Pcntr.mas_atribut[31].transform.position = new Vector3(6.7f, -6.46f, 182f);
		Pcntr.mas_atribut[38].transform.position = new Vector3(3.23f, -10.58f, 182f);
		Pcntr.mas_atribut[9].transform.position = new Vector3(-4.04f, -12.45f, 182f);
		
		// 68 sub-levels in all: up for 1-18, right for 19-40, down for 41-57 and left for 58-68,
		// matching max_sub_level below.
		for (i=1;i<=18;i++) {
			camera_direction[i] = 2;
		};
		for (i=19;i<=40;i++) {
			camera_direction[i] = 3;
		};
		for (i=41;i<=57;i++) {
			camera_direction[i] = 4;
		};
		for (i=58;i<=68;i++) {
			camera_direction[i] = 1;
		};
		
		Pcntr.max_sub_level=68;
		Pcntr.sunduk.transform.position = new Vector3(13.41f, -14.78f, 170f);
		
		// 175 and 176 are row 5, columns 5 and 6.
		Pcntr.index_trava_1 = 175;
		Pcntr.index_trava_2 = 176;
		Pcntr.max_index = 1121;
	}
}
