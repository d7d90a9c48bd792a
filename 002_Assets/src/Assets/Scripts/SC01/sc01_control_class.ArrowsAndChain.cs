/*
 * Runs one board mini-game: a grid of pieces stored row by row, where index = row*max_x + column,
 * and only the window local_min_x..local_max_x by local_min_y..local_max_y is playable. begin
 * builds the per-cell objects, layering each one by z. A timed loop places a bonus sprite on a
 * random visible piece. get_max_index later spends that bonus by scanning along its direction and
 * setting strelka_est and strelka_place, which the next timed pass reads. Press, drop and leave
 * triggers build a chain of same-valued adjacent pieces through the shared num_selected,
 * mas_fishka_selected, type_pressed and f_leave, giving the chain's last piece an f_bomb level
 * based on the chain's length.
 */
using System;
using System.Xml.XPath;
using UnityEngine;

public partial class sc01_control_class:sceneTemplateClass {

	//-----------------------------------------------------

	//--------------------------------------------------
	void sc01_generate_strelka(){
		int i;
		int j;
		int index;

		// i counts visible cells while Buf_vidimo collects their linear indices. For example, with
		// max_x=10, columns 2..4 and rows 1..2, it holds 12,13,14,22,23,24 and i ends at 6.
		i=0;
		for (j = local_min_y; j <= local_max_y; j++) {
			for (int k = local_min_x; k <= local_max_x; k++) {
				index=j*max_x+k;
				Buf_vidimo[i]=index;
				i++;
			}
		}

		// Random.Range with ints excludes the upper bound, so bonus_type is 1 or 2.
		bonus_type=UnityEngine.Random.Range (1,3);

		// get_max_index sets strelka_est to 1 when a bonus is used, so this pass only clears the
		// flag and places nothing, which delays the next bonus by one period.
		if (strelka_est == 0) {//--------------------------------------------------
			// 10000 marks that no bonus is on the board. Otherwise the piece hidden under the
			// previous bonus is shown again before a new place is drawn.
			if (strelka_place != 10000) {
				if (mas_fishka [strelka_place] != null) {
					mas_fishka [strelka_place].GetComponent<SpriteRenderer> ().enabled = true;
				}
			}
			// The draw repeats until it lands on a cell whose value is 1..9, so at least one such
			// cell must exist in the window.
			strelka_place = Buf_vidimo [UnityEngine.Random.Range (0, i)];
			while((Buf_Index[strelka_place]<1)||(Buf_Index[strelka_place]>9)){
				strelka_place = Buf_vidimo [UnityEngine.Random.Range (0, i)];
			}

			strelka_temp.transform.position = new Vector3 (Xpos_kletka [strelka_place], Ypos_kletka [strelka_place], 184f);
			if(bonus_type==1){
				// strelka_type 1..4 selects the up, right, down or left sprite set. get_max_index
				// uses the same numbers for its scan direction. Indexing by Buf_Index makes the
				// bonus sprite match the piece it covers.
				strelka_type=UnityEngine.Random.Range(1,5);
				switch(strelka_type){
				case 1:
					strelka_temp.GetComponent<SpriteRenderer>().sprite=mas_trezubez_up[Buf_Index[strelka_place]];
					break;
				case 2:
					strelka_temp.GetComponent<SpriteRenderer>().sprite=mas_trezubez_right[Buf_Index[strelka_place]];
					break;
				case 3:
					strelka_temp.GetComponent<SpriteRenderer>().sprite=mas_trezubez_down[Buf_Index[strelka_place]];
					break;
				case 4:
					strelka_temp.GetComponent<SpriteRenderer>().sprite=mas_trezubez_left[Buf_Index[strelka_place]];
					break;		
				}
			}else if(bonus_type==2){
				strelka_temp.GetComponent<SpriteRenderer>().sprite=mas_rogatka[Buf_Index[strelka_place]];
			}
			// The piece under the bonus is hidden. It is restored on the next placement, unless
			// get_max_index has already cleared strelka_place to 10000.
			if (mas_fishka [strelka_place] != null) {
				mas_fishka [strelka_place].GetComponent<SpriteRenderer> ().enabled = false;
			}
		} else {//--------------------------------------------------
			strelka_est = 0;
		}
		// The method reschedules itself, so once started it keeps running every time_strelka
		// seconds.
		Invoke ("sc01_generate_strelka",time_strelka);
	}
	//--------------------------------------------------
	private void sc01_ubrat_begin(){
		// Order matters: sc01_strelka_pokaz locks mouse input, and sc01_after_ubrat_begin unlocks
		// it one second later.
		info_begin.SetActive (false);
		sc01_control_water ();
		if(sub_level==1){
			sc01_strelka_pokaz ();
		}
		ManagerPackOperation.QueueAppearDisappearSprite (dark_ekran, 0.3f, 0f, false, false, false, false);
		control_cvetok ();
		Invoke("sc01_after_ubrat_begin", 1f);
	}
	//--------------------------------------------------
	private void sc01_after_ubrat_begin(){
		ControlMouseEvents.UnLockMouseEvent(ControlMouseEvents.En_typeLockMouse.full, null);
		// The sub-level is stored both locally and in the global scene-progress record before the
		// completion check runs.
		sub_level = 1;
		ManagerGlobaLFunc.PStrCurThrowScenes.sub_level = 1;
		sc01_control_comlete ();
	}
	//--------------------------------------------------
	private void sc01_strelka_pokaz(){
		// The arrow is scaled in and then moves from where it stands to the camera's XY position,
		// keeping its own z.
		ControlMouseEvents.LockMouseEvent(ControlMouseEvents.En_typeLockMouse.full, null);
		strelka_direction.SetActive (true);
		ManagerPackOperation.RemoveFromQueueScalingPack (strelka_direction, false);
		ManagerPackOperation.QueueScaleSprite (strelka_direction, 1f, true, true, 1f, false, false);
		strelka_direction.GetComponent<sc01_strelka_class> ().pos_begin=strelka_direction.transform.position;
		strelka_direction.GetComponent<sc01_strelka_class> ().pos_end=new Vector3 (main_camera.transform.position.x,main_camera.transform.position.y,strelka_direction.transform.position.z);
		strelka_direction.GetComponent<sc01_strelka_class>().start_move();
		strelka_direction.GetComponent<sc01_strelka_class> ().direction=1;
		// camera_direction for the current sub-level chooses one guide line and the arrow's
		// rotation: 1 gives 0°, 2 gives -90°, 3 gives 180° and 4 gives +90°. Any other value
		// leaves the lines and the rotation unchanged.
		if (Pinit.camera_direction [sub_level] == 1) {
			cherta_horizont.SetActive (false);
			cherta_vertikal.SetActive (false);
			cherta_horizont_high.SetActive (true);
			cherta_vertikal_right.SetActive (false);
			strelka_direction.transform.rotation=Quaternion.Euler(0f,0f,0f);
		} else if (Pinit.camera_direction [sub_level] == 3) {
			cherta_horizont.SetActive (true);
			cherta_vertikal.SetActive (false);
			cherta_horizont_high.SetActive (false);
			cherta_vertikal_right.SetActive (false);
			strelka_direction.transform.rotation=Quaternion.Euler(0f,0f,180f);
		} else if (Pinit.camera_direction [sub_level] == 2) {
			cherta_vertikal.SetActive (true);
			cherta_horizont.SetActive (false);
			cherta_horizont_high.SetActive (false);
			cherta_vertikal_right.SetActive (false);
			strelka_direction.transform.rotation=Quaternion.Euler(0f,0f,-90f);
		} else if (Pinit.camera_direction [sub_level] == 4) {
			cherta_vertikal.SetActive (false);
			cherta_horizont.SetActive (false);
			cherta_horizont_high.SetActive (false);
			cherta_vertikal_right.SetActive (true);
			strelka_direction.transform.rotation=Quaternion.Euler(0f,0f,+90f);
		}
	}
	//--------------------------------------------------
	private void begin(){
		// The generator receives both start values before it is asked to produce colors.
		Pgena.start_1=start_1;
		Pgena.start_2=start_2;
		Pgena.GenerateColors_sc01();
		//--------------------------------------------------

		//----------------------------------------------------
		fishka_temp.SetActive (true);
		// Instantiate copies a template's active state, so the templates are enabled while being
		// cloned and disabled again at the end of begin.
		plitka_temp.SetActive (true);
		// Each cell gets stacked objects at different depths: frame at z 182, dark overlay at 184,
		// piece at 185, tile at 195 and fog at 196.
		for (int i = 0; i <= total - 1; i++) {
			mas_tuman[i]=Instantiate(tuman_temp);
			mas_tuman[i].transform.position=new Vector3(Xpos_kletka[i],Ypos_kletka[i],196f);

			//----------------------------------------------------
			//----------------------------------------------------
			//RAMKA
			mas_ramka[i]=Instantiate(ramka_temp);
			mas_ramka[i].transform.position=new Vector3(Xpos_kletka[i],Ypos_kletka[i],182f);

			//----------------------------------------------------
			//----------------------------------------------------
			//DARK
			mas_dark[i]=Instantiate(dark_temp);
			mas_dark[i].transform.position=new Vector3(Xpos_kletka[i],Ypos_kletka[i],184f);

			//----------------------------------------------------
			//----------------------------------------------------
			//FISHKA
			mas_fishka [i] = Instantiate (fishka_temp);
			mas_fishka [i].transform.position = new Vector3 (Xpos_kletka[i],Ypos_kletka[i],185f);
			// The piece stores its own cell index, and its name gets the index appended, so a
			// piece can be traced back to its cell.
			mas_fishka [i].GetComponent<sc01_fishka_class> ().number_fishka = i;
			mas_fishka [i].GetComponent<SpriteRenderer> ().sprite = mas_sprite [Buf_Index [i]];
			mas_fishka [i].name = mas_fishka[i].name + i.ToString ();
			//----------------------------------------------------
			//----------------------------------------------------
			//PLitka

			mas_plitka[i]=Instantiate(plitka_temp);
			mas_plitka[i].transform.position=new Vector3(Xpos_kletka[i],Ypos_kletka[i],195f);
			// A tile value of 0 means there is no tile, and the clone is deactivated.
			if (Buf_Index_plitka [i] != 0) {
				mas_plitka [i].GetComponent<SpriteRenderer> ().sprite = mas_sprite [Buf_Index_plitka [i]];
			} else {
				mas_plitka [i].SetActive (false);
			}
			// A piece with value 91 is kept but made fully transparent.
			if (Buf_Index [i] == 91) {
				var Pcol3=mas_fishka [i].GetComponent<SpriteRenderer> ().color;
				Pcol3.a=0;
				mas_fishka [i].GetComponent<SpriteRenderer> ().color =Pcol3;
			}


			// The fog flag starts cleared, and tile values 60, 61 and 62 each set their own wall
			// flag array.
			Buf_plitka_tuman[i]=0;
			if (Buf_Index_plitka [i] == 60) {
				Buf_stena_1[i]=1;
			} else {
				Buf_stena_1[i]=0;
			}
			if (Buf_Index_plitka [i] == 61) {
				Buf_stena_2[i]=1;
			} else {
				Buf_stena_2[i]=0;
			}
			if (Buf_Index_plitka [i] == 62) {
				Buf_stena_3[i]=1;
			} else {
				Buf_stena_3[i]=0;
			}

			//------------------------------------------
			//DECOR
			if ((Buf_Index [i] == 92)&&(UnityEngine.Random.Range (0, 10) == 1)) {
				GameObject PDecor=Instantiate (fishka_temp);
				PDecor.transform.parent=mas_fishka [i].transform;
				PDecor.transform.localPosition=new Vector3(0,0,-1);
				PDecor.GetComponent<SpriteRenderer> ().sprite = mas_sprite_decor [UnityEngine.Random.Range (0, 9)];
				if (UnityEngine.Random.Range (0, 2) == 0) {
					PDecor.GetComponent<SpriteRenderer> ().flipX = true;
				}
			}
		}
		// Border processing runs only after every tile exists.
		plitka_bordur_processing ();

		// Only start directions 2 (right) and 3 (down) set up the liquid. The grid covers
		// num_screens*screen_size cells per axis, starts at cell 0's position, and uses Sdvig as
		// the cell step.
		switch (nachalo_direction) {
		case 2:
			liquid_obj.GetComponent<liquid_control_class>().InitLiquidSystem(num_screens_x*screen_size_x,num_screens_y*screen_size_y, (float)Xpos_kletka[0],(float)Ypos_kletka[0],(float)Sdvig,(float)Sdvig,liquid_control_class.En_water_dir.right,1);
			break;
		case 3:
			liquid_obj.GetComponent<liquid_control_class>().InitLiquidSystem(num_screens_x*screen_size_x,num_screens_y*screen_size_y, (float)Xpos_kletka[0],(float)Ypos_kletka[0],(float)Sdvig,(float)Sdvig,liquid_control_class.En_water_dir.down,1);
			break;
		}


		sc01_board_all_processing ();

		fishka_temp.SetActive (false);
		plitka_temp.SetActive (false);
	}
	//--------------------------------------------------
	public void sc09mg1_trigger_pressed(int index){

		// Values of 40 or more are not pressable pieces.
		if (Buf_Index [index] >= 40) {
			return;
		}

		// The chain is cleared before the bounds test, so a press outside the window still leaves
		// num_selected at 0, and later drops are then ignored.
		f_sound_sdvig=0;
		num_selected=0;
		int l_bound_min = local_min_y * max_x + local_min_x;
		int l_bound_max = local_max_y * max_x + local_max_x;

		// This compares only against the first and last visible linear index, not against each
		// column.
		if ((index < l_bound_min) || (index > l_bound_max)) {
			return;
		}

		f_leave=0;
		type_pressed=Buf_Index[index];
		mas_ramka[index].SetActive (true);
		mas_fishka_selected[num_selected]=index;
		num_selected=1;
		num_text.GetComponent<TextMesh> ().text = num_selected.ToString ();
		// The chain counter sits slightly up and to the right of the last selected piece.
		num_text.transform.position = new Vector3 (mas_fishka [mas_fishka_selected [num_selected - 1]].transform.position.x+0.43f, mas_fishka [mas_fishka_selected [num_selected - 1]].transform.position.y+0.15f,180f);

		ManagerSound.PlaySound("super_click", 2);
		// Every other piece in range with a value of 1..39 that differs from the pressed type is
		// darkened, leaving only matching pieces bright.
		for(int i=l_bound_min;i<=l_bound_max;i++){
			if (Buf_Index [i] != type_pressed) {
				if ((Buf_Index [i] > 0) && (Buf_Index [i] < 40)) {
				mas_dark[i].SetActive (true);
				}
			}
		}

	}
	//--------------------------------------------------
	public void sc09mg1_trigger_drop(int index_new,int index_old){

		// Stays 1 unless index_new turns out to be one of the eight neighbours of the chain's last
		// piece.
		byte l_foundedKoef = 1; //1 - не рядом

		// After a leave, drops are ignored until the next press resets f_leave.
		if (f_leave == 1) {
			return;
		}

		if (Buf_Index [index_new] >= 40) {
			return;
		}

		if (num_selected <= 0) {
			return;
		}

		int l_lastSelected = mas_fishka_selected[num_selected-1];

		if (Buf_Index [index_new] == type_pressed) {

			// Column guards based on index % max_x stop the ±1 neighbours from wrapping into the
			// next row, and row guards bound the ±max_x neighbours. For example, with max_x=10 and
			// a last piece at 34, the neighbours are 23,24,25,33,35,43,44,45.
			if(l_lastSelected % max_x != local_max_x)
			{
				if (index_new == l_lastSelected + 1)
					l_foundedKoef = 0;
				if ((l_lastSelected > ((local_min_y + 1) * max_x)) && (index_new == l_lastSelected + 1 - max_x))
					l_foundedKoef = 0;
				if ((l_lastSelected < local_max_y * max_x) && (index_new == l_lastSelected + 1 + max_x))
					l_foundedKoef = 0;
            }

			if (l_lastSelected % max_x != local_min_x)
			{
				if (index_new == l_lastSelected - 1)
					l_foundedKoef = 0;
				if ((l_lastSelected > ((local_min_y + 1) * max_x)) && (index_new == l_lastSelected - 1 - max_x))
					l_foundedKoef = 0;
				if ((l_lastSelected < local_max_y * max_x) && (index_new == l_lastSelected - 1 + max_x))
					l_foundedKoef = 0;
			}

			if ((l_lastSelected > ((local_min_y + 1) * max_x)) && (index_new == l_lastSelected - max_x))
				l_foundedKoef = 0;

			if ((l_lastSelected < local_max_y * max_x) && (index_new == l_lastSelected + max_x))
                l_foundedKoef = 0;


			// An already framed neighbour is part of the chain, so this is backtracking. For chain
			// [12,13,14,24] and a drop on 13, is_finded becomes 1, the frames of 14 and 24 are
			// removed, and num_selected becomes 2.
			if (l_foundedKoef == 0){ //если рядом
				if (mas_ramka[index_new].activeSelf) {
					int is_finded=0;
					// Before truncating, the current last piece loses its bonus level and gets its
					// normal sprite back.
					mas_fishka [mas_fishka_selected [num_selected - 1]].GetComponent<sc01_fishka_class> ().f_bomb = 0; //защита от создания увеличенной кружки
					mas_fishka [mas_fishka_selected [num_selected - 1]].GetComponent<SpriteRenderer> ().sprite = mas_sprite [Buf_Index [mas_fishka_selected [num_selected - 1]]];
					// Besides finding the position, each pass parks both lights and stops both
					// effects; after a backtrack, later branches start them again only if the new
					// length reaches a level.
					for (int i=0;i<num_selected;i++){
						if (mas_fishka_selected[i] == index_new){
							is_finded=i;
						}
						
						
						light_hor.transform.position = new Vector3 (-1.42f, 4.95f,180f);
						light_ver.transform.position = new Vector3 (-7.77f, 1.52f,180f);
						liniya_effect.GetComponent<particle_lighting_class> ().StopPlay ();
						krug_effect.GetComponent<particle_wave_circles_class> ().StopPlay ();
					}

					for (int i=is_finded+1;i<num_selected;i++){
						mas_ramka [mas_fishka_selected [i]].SetActive(false);
					}

					// is_finded is always below num_selected, so this always sets num_selected to
					// is_finded+1.
					if(num_selected-(is_finded+1)>=0){
						num_selected=num_selected-(num_selected-(is_finded+1));
					}


					num_text.GetComponent<TextMesh> ().text = num_selected.ToString ();
					num_text.transform.position = new Vector3 (mas_fishka [mas_fishka_selected [num_selected - 1]].transform.position.x+0.43f, mas_fishka [mas_fishka_selected [num_selected - 1]].transform.position.y+0.15f,180f);


					// Length in [def_bomb1, def_bomb2) gives level 1 with a small circle effect.
					// Only the last piece keeps a level, so the previous one (num_selected-2) is
					// reset, which needs def_bomb1 to be at least 2.
					if ((num_selected >= def_bomb1) && (num_selected<def_bomb2)) {
						mas_fishka [mas_fishka_selected [num_selected - 1]].GetComponent<sc01_fishka_class> ().f_bomb = 1;
						mas_fishka [mas_fishka_selected [num_selected - 2]].GetComponent<sc01_fishka_class> ().f_bomb = 0;
						mas_fishka [mas_fishka_selected [num_selected - 2]].GetComponent<SpriteRenderer> ().sprite = mas_sprite [Buf_Index [mas_fishka_selected [num_selected - 2]]];
						krug_effect.GetComponent<particle_wave_circles_class> ().StartPlay(particle_wave_circles_class.EnSize.small_size,new Vector3(mas_fishka[mas_fishka_selected [num_selected - 1]].transform.position.x,mas_fishka[mas_fishka_selected [num_selected - 1]].transform.position.y,25f));
						light_hor.transform.position = new Vector3 (-1.42f, 4.95f,180f);
						light_ver.transform.position = new Vector3 (-7.77f, 1.52f,180f);
						liniya_effect.GetComponent<particle_lighting_class> ().StopPlay ();
					}
					if ((num_selected >= def_bomb2) && (num_selected<def_bomb3)) {
						mas_fishka [mas_fishka_selected [num_selected - 1]].GetComponent<sc01_fishka_class> ().f_bomb = 2;
						mas_fishka [mas_fishka_selected [num_selected - 2]].GetComponent<sc01_fishka_class> ().f_bomb = 0;
						mas_fishka [mas_fishka_selected [num_selected - 2]].GetComponent<SpriteRenderer> ().sprite = mas_sprite [Buf_Index [mas_fishka_selected [num_selected - 2]]];
						krug_effect.GetComponent<particle_wave_circles_class> ().StopPlay ();
						// The horizontal light uses the window's middle column, read from row 0,
						// and the last piece's row. The vertical light uses the last piece's
						// column and the middle row's cell at column 1. For example, with rows
						// 0..8 and max_x=10, that cell is 4*10+1 = 41.
						light_hor.transform.position = new Vector3 ((float)Xpos_kletka[(local_max_x-local_min_x)/2+local_min_x], (float)Ypos_kletka[mas_fishka_selected [num_selected - 1]],180f);
						light_ver.transform.position = new Vector3 ((float)Xpos_kletka[mas_fishka_selected [num_selected - 1]], (float)Ypos_kletka[((local_max_y-local_min_y)/2)*max_x+1+local_min_y*max_x],180f);
						liniya_effect.GetComponent<particle_lighting_class> ().StartPlay (new Vector3 ((float)Xpos_kletka[(local_max_x-local_min_x)/2+local_min_x], (float)Ypos_kletka[mas_fishka_selected [num_selected - 1]],25f),new Vector3 ((float)Xpos_kletka[mas_fishka_selected [num_selected - 1]], (float)Ypos_kletka[((local_max_y-local_min_y)/2)*max_x+1+local_min_y*max_x],25f));
					}
					// Level 3 plays the middle circle and parks the line lights; level 4 below
					// plays the big circle.
					if ((num_selected >= def_bomb3) && (num_selected<def_bomb4)) {
						mas_fishka [mas_fishka_selected [num_selected - 1]].GetComponent<sc01_fishka_class> ().f_bomb = 3;
						mas_fishka [mas_fishka_selected [num_selected - 2]].GetComponent<sc01_fishka_class> ().f_bomb = 0;
						mas_fishka [mas_fishka_selected [num_selected - 2]].GetComponent<SpriteRenderer> ().sprite = mas_sprite [Buf_Index [mas_fishka_selected [num_selected - 2]]];
						krug_effect.GetComponent<particle_wave_circles_class> ().StartPlay (particle_wave_circles_class.EnSize.middle_size, new Vector3 (mas_fishka [mas_fishka_selected [num_selected - 1]].transform.position.x, mas_fishka [mas_fishka_selected [num_selected - 1]].transform.position.y,25f));
						light_hor.transform.position = new Vector3 (-1.42f, 4.95f,180f);
						light_ver.transform.position = new Vector3 (-7.77f, 1.52f,180f);
						liniya_effect.GetComponent<particle_lighting_class> ().StopPlay ();
					}
					if ((num_selected >= def_bomb4)) {
						mas_fishka [mas_fishka_selected [num_selected - 1]].GetComponent<sc01_fishka_class> ().f_bomb = 4;
						mas_fishka [mas_fishka_selected [num_selected - 2]].GetComponent<sc01_fishka_class> ().f_bomb = 0;
						mas_fishka [mas_fishka_selected [num_selected - 2]].GetComponent<SpriteRenderer> ().sprite = mas_sprite [Buf_Index [mas_fishka_selected [num_selected - 2]]];
						krug_effect.GetComponent<particle_wave_circles_class> ().StartPlay (particle_wave_circles_class.EnSize.big_size, new Vector3 (mas_fishka [mas_fishka_selected [num_selected - 1]].transform.position.x, mas_fishka [mas_fishka_selected [num_selected - 1]].transform.position.y,25f));
						light_hor.transform.position = new Vector3 (-1.42f, 4.95f,180f);
						light_ver.transform.position = new Vector3 (-7.77f, 1.52f,180f);
						liniya_effect.GetComponent<particle_lighting_class> ().StopPlay ();
					}


					// Returning here keeps a backtrack from also appending the piece.
					return;
				}

				ManagerSound.PlaySound("super_click", 2);

				// A new neighbour is appended, and the frame shows that it is now in the chain.
				mas_ramka[index_new].SetActive (true);
				mas_fishka_selected[num_selected]=index_new;
				num_selected++;
				num_text.GetComponent<TextMesh> ().text = num_selected.ToString ();
				num_text.transform.position = new Vector3 (mas_fishka [mas_fishka_selected [num_selected - 1]].transform.position.x+0.43f, mas_fishka [mas_fishka_selected [num_selected - 1]].transform.position.y+0.15f,180f);
				// These are the same length thresholds as in the backtrack branch, but levels 1
				// and 4 here do not park the lights or stop the line effect.
				if ((num_selected >= def_bomb1) && (num_selected<def_bomb2)) {
					mas_fishka [mas_fishka_selected [num_selected - 1]].GetComponent<sc01_fishka_class> ().f_bomb = 1;
					mas_fishka [mas_fishka_selected [num_selected - 2]].GetComponent<sc01_fishka_class> ().f_bomb = 0;
					mas_fishka [mas_fishka_selected [num_selected - 2]].GetComponent<SpriteRenderer> ().sprite = mas_sprite [Buf_Index [mas_fishka_selected [num_selected - 2]]];
					krug_effect.GetComponent<particle_wave_circles_class> ().StartPlay (particle_wave_circles_class.EnSize.small_size, new Vector3 (mas_fishka [mas_fishka_selected [num_selected - 1]].transform.position.x, mas_fishka [mas_fishka_selected [num_selected - 1]].transform.position.y, 25f));
				}
				if ((num_selected >= def_bomb2) && (num_selected<def_bomb3)) {
					mas_fishka [mas_fishka_selected [num_selected - 1]].GetComponent<sc01_fishka_class> ().f_bomb = 2;
					mas_fishka [mas_fishka_selected [num_selected - 2]].GetComponent<sc01_fishka_class> ().f_bomb = 0;
					mas_fishka [mas_fishka_selected [num_selected - 2]].GetComponent<SpriteRenderer> ().sprite = mas_sprite [Buf_Index [mas_fishka_selected [num_selected - 2]]];
					krug_effect.GetComponent<particle_wave_circles_class> ().StopPlay ();
					// Same light placement as in the backtrack branch: the middle column at the
					// last piece's row, and the last piece's column at the middle row.
					light_hor.transform.position = new Vector3 ((float)Xpos_kletka[(local_max_x-local_min_x)/2+local_min_x],(float)Ypos_kletka[mas_fishka_selected [num_selected - 1]],180f);
					light_ver.transform.position = new Vector3 ((float)Xpos_kletka[mas_fishka_selected [num_selected - 1]], (float)Ypos_kletka[((local_max_y-local_min_y)/2)*max_x+1+local_min_y*max_x],180f);
					liniya_effect.GetComponent<particle_lighting_class> ().StartPlay(new Vector3((float)Xpos_kletka[(local_max_x-local_min_x)/2+local_min_x],(float)Ypos_kletka[mas_fishka_selected [num_selected - 1]], 25f),new Vector3((float)Xpos_kletka[mas_fishka_selected [num_selected - 1]], (float)Ypos_kletka[((local_max_y-local_min_y)/2)*max_x+1+local_min_y*max_x],25f));
				}
				if ((num_selected >= def_bomb3) && (num_selected<def_bomb4)) {
					mas_fishka [mas_fishka_selected [num_selected - 1]].GetComponent<sc01_fishka_class> ().f_bomb = 3;
					mas_fishka [mas_fishka_selected [num_selected - 2]].GetComponent<sc01_fishka_class> ().f_bomb = 0;
					mas_fishka [mas_fishka_selected [num_selected - 2]].GetComponent<SpriteRenderer> ().sprite = mas_sprite [Buf_Index [mas_fishka_selected [num_selected - 2]]];
					krug_effect.GetComponent<particle_wave_circles_class> ().StartPlay (particle_wave_circles_class.EnSize.middle_size, new Vector3 (mas_fishka [mas_fishka_selected [num_selected - 1]].transform.position.x, mas_fishka [mas_fishka_selected [num_selected - 1]].transform.position.y,25f));
					light_hor.transform.position = new Vector3 (-1.42f, 4.95f,180f);
					light_ver.transform.position = new Vector3 (-7.77f, 1.52f,180f);
					liniya_effect.GetComponent<particle_lighting_class> ().StopPlay ();
				}
				if ((num_selected >= def_bomb4)) {
					mas_fishka [mas_fishka_selected [num_selected - 1]].GetComponent<sc01_fishka_class> ().f_bomb = 4;
					mas_fishka [mas_fishka_selected [num_selected - 2]].GetComponent<sc01_fishka_class> ().f_bomb = 0;
					mas_fishka [mas_fishka_selected [num_selected - 2]].GetComponent<SpriteRenderer> ().sprite = mas_sprite [Buf_Index [mas_fishka_selected [num_selected - 2]]];
					krug_effect.GetComponent<particle_wave_circles_class> ().StartPlay (particle_wave_circles_class.EnSize.big_size, new Vector3 (mas_fishka [mas_fishka_selected [num_selected - 1]].transform.position.x, mas_fishka [mas_fishka_selected [num_selected - 1]].transform.position.y,25f));
				}			
			}
		}
	}
	//--------------------------------------------------
	public void sc09mg1_trigger_leave(){
		// With an empty chain there is nothing to undo.
		if (num_selected == 0) {
			return;
		}
		int l_boundMin = local_min_y * max_x + local_min_x;
		int l_boundMax = local_max_y * max_x + local_max_x;
		// f_leave blocks further drops until a press clears it; num_selected and the chain array
		// are kept as they are.
		f_leave = 1;


		// Overlays and frames are cleared over the same linear range that the press used.
		for (int i=l_boundMin;i<=l_boundMax;i++){
			mas_dark [i].SetActive (false);
			mas_ramka[i].SetActive (false);
		}

		num_text.transform.position = new Vector3 (-2.69f, 6.35f,180f);
		// Only the last piece can hold a level, so only that piece is reset to level 0 and its
		// plain sprite.
		mas_fishka [mas_fishka_selected [num_selected - 1]].GetComponent<sc01_fishka_class> ().f_bomb = 0;
		mas_fishka [mas_fishka_selected [num_selected - 1]].GetComponent<SpriteRenderer> ().sprite = mas_sprite [Buf_Index [mas_fishka_selected [num_selected - 1]]];
		light_hor.transform.position = new Vector3 (-1.42f, 4.95f,180f);
		light_ver.transform.position = new Vector3 (-7.77f, 1.52f,180f);
		krug_effect.GetComponent<particle_wave_circles_class> ().StopPlay ();
		liniya_effect.GetComponent<particle_lighting_class> ().StopPlay ();
	}
	//--------------------------------------------------
	public void get_max_index(int index_begin){
		int f_vsegda_stena;
		//-------------------------

		f_vsegda_stena=0;
		// Input is locked here and not unlocked in this method.
		ControlMouseEvents.LockMouseEvent(ControlMouseEvents.En_typeLockMouse.full, null);



		//-----------------------------
		strelka_temp.transform.position=new Vector3(5.24f,4.85f,184f);
		first_end_of_fly = 0;


		//-------------
		int bound_min;
		// From index_begin the scan steps one cell in the bonus direction until it reaches the
		// window edge on strelka_place's column or row. It stops at the first cell whose value is
		// above 9 and not 68 or 69. The step happens before the check, so the edge cell itself is
		// tested.
		if (strelka_type==1) {
			part_direction=new Vector3(0,1,0);
			// For example, with max_x=10, local_min_y=1 and strelka_place=47, the bound is 17, and
			// the scan visits 37, 27 and 17.
			bound_min=local_min_y*max_x+strelka_place % max_x;
			f_vsegda_stena=0;

			index_end=index_begin;
			while((index_end>bound_min)&&(f_vsegda_stena==0)){
				index_end-=max_x;
				if((Buf_Index[index_end]>9)&&(Buf_Index[index_end]!=69)&&(Buf_Index[index_end]!=68)){
					f_vsegda_stena=1;
				}
			}
			if(f_vsegda_stena==0){
				// With no blocking cell found, index_end becomes a per-direction sentinel: 10000
				// up, 20000 right, 30000 down, 40000 left.
				index_end=10000;
			}

		}else if(strelka_type==2){
			part_direction=new Vector3(1,0,0);
			// Bound = start of strelka_place's row plus local_max_x, i.e. the window's right edge
			// in that row.
			bound_min=strelka_place/max_x*max_x+ local_max_x;
			f_vsegda_stena=0;

			index_end=index_begin;
			while((index_end<bound_min)&&(f_vsegda_stena==0)){
				index_end+=1;
				if((Buf_Index[index_end]>9)&&(Buf_Index[index_end]!=69)&&(Buf_Index[index_end]!=68)){
					f_vsegda_stena=1;
				}
			}
			if(f_vsegda_stena==0){
				index_end=20000;
			}

		}else if(strelka_type==3){
			part_direction=new Vector3(0,-1,0);
			// Bound = the cell in strelka_place's column on the window's bottom row.
			bound_min=local_max_y*max_x+strelka_place % max_x;
			f_vsegda_stena=0;

			index_end=index_begin;
			while((index_end<bound_min)&&(f_vsegda_stena==0)){
				index_end+=max_x;
				if((Buf_Index[index_end]>9)&&(Buf_Index[index_end]!=69)&&(Buf_Index[index_end]!=68)){
					f_vsegda_stena=1;
				}
			}
			if(f_vsegda_stena==0){
				index_end=30000;
			}
		}else if(strelka_type==4){
			part_direction=new Vector3(-1,0,0);
			// Bound = the window's left edge in strelka_place's row.
			bound_min=strelka_place/max_x*max_x+ local_min_x;
			f_vsegda_stena=0;

			index_end=index_begin;
			while((index_end>bound_min)&&(f_vsegda_stena==0)){
				index_end-=1;
				if((Buf_Index[index_end]>9)&&(Buf_Index[index_end]!=69)&&(Buf_Index[index_end]!=68)){
					f_vsegda_stena=1;
				}
			}
			if(f_vsegda_stena==0){
				index_end=40000;
			}

		}
		// These two values make the next timed pass skip placing a bonus and skip restoring the
		// piece that was hidden under it.
		strelka_est = 1;
		strelka_place = 10000;
	}
	//---------------------------
}
