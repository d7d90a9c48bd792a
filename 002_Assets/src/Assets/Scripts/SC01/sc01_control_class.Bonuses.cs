/*
 * Turns a group of matched pieces into a bonus piece, and clears ordinary matched pieces with
 * effects. Each creator method sets f_bonus and calls bonus_creator. bonus_creator picks a target
 * cell through find_index_place, pulls the group's other ordinary pieces toward it, and recodes
 * the target's Buf_Index. Codes in Buf_Index follow one scheme here: 1–9 ordinary, 40–49 bomb,
 * 50–58 molniya, 59 gypercub, 100 removed, 0 emptied. Bonuses found inside a group are pushed onto
 * Buf_bomb_in_vzryv, and sc01_bomb_processing pops them one at a time.
 */
using UnityEngine;

public partial class sc01_control_class : sceneTemplateClass {

	void gypercub_creator()
	{
		f_bonus = 6;
		bonus_creator();
	}
	void molniya_creator()
	{
		f_bonus = 2;
		bonus_creator();
	}

	void bomba_creator()
	{
		f_bonus = 1;
		bonus_creator();
	}
	void bonus_creator()
	{
			ManagerSound.PlaySound("creator_sound", 2);
			find_index_place();		
		
			int l;
			
			// && binds tighter than ||, so this reads as: target code below 10, or target code in
			// 40–69.
			if((Buf_Index[Index_Place_Bomb[num_index_bomb - 1]] < 10) || (Buf_Index[Index_Place_Bomb[num_index_bomb - 1]] >= 40) && (Buf_Index[Index_Place_Bomb[num_index_bomb - 1]] <= 69))
			{
				switch(f_bonus)
				{
				case 1:
					mas_fishka[Index_Place_Bomb[num_index_bomb - 1]].GetComponent<sc01_fishka_class>().f_bomb = 1;
					break;
				case 2:
					mas_fishka[Index_Place_Bomb[num_index_bomb - 1]].GetComponent<sc01_fishka_class>().f_bomb = 2;
					break;		
				case 3:	
					mas_fishka[Index_Place_Bomb[num_index_bomb - 1]].GetComponent<sc01_fishka_class>().f_bomb = 3;
					break;
				case 6:
					mas_fishka[Index_Place_Bomb[num_index_bomb - 1]].GetComponent<sc01_fishka_class>().f_bomb = 6;
					break;
				}
				// The target piece is moved one unit down in z, and pieces pulled toward it keep
				// that z.
				Vector3 Pos = mas_fishka[Index_Place_Bomb[num_index_bomb - 1]].transform.position;
				Pos.z -= (1);
				mas_fishka[Index_Place_Bomb[num_index_bomb - 1]].transform.position = Pos;
				
				GameObject new_creator_01 = (GameObject)Instantiate(creator_01_temp);
				new_creator_01.SetActive(true); 
				new_creator_01.transform.position = new Vector3(Xpos_kletka[Index_Place_Bomb[num_index_bomb - 1]], Ypos_kletka[Index_Place_Bomb[num_index_bomb - 1]], 180);
				new_creator_01.GetComponent<sc01_creator_class>().start_move();
				
				GameObject new_creator_02 = (GameObject)Instantiate(creator_02_temp);
				new_creator_02.SetActive(true); 
				new_creator_02.transform.position = new Vector3(Xpos_kletka[Index_Place_Bomb[num_index_bomb - 1]], Ypos_kletka[Index_Place_Bomb[num_index_bomb - 1]], 180);
				new_creator_02.GetComponent<sc01_creator_class>().start_move();
		
				delete_plitka(Index_Place_Bomb[num_index_bomb - 1], 0);

			
			}
			
			// Sorts each other member of the group: ordinary pieces fly to the target, bonus
			// pieces are queued to go off. The target itself is recoded below.
			for(l = 0; l <= (num_ident - 1) ; l++)
			{	
				if(Buf_ident[l] != Index_Place_Bomb[num_index_bomb - 1])
				{	
					if((Buf_ident[l] == FirstIndex)||(Buf_ident[l] == SecondIndex))
					{
						f_fishka_uchavstvuet_v_sborke = 1;
					}
					
					if((Buf_Index[Buf_ident[l]] > 0)  && (Buf_Index[Buf_ident[l]] < 10))
					{	

						num_move_to_creator++;
						
						// f_zalochili makes the mouse lock and f_create_bomb happen only once,
						// however many pieces fly to the creator.
						if(f_zalochili == 0)
						{
							f_zalochili = 1;
							f_create_bomb = 1;
							ControlMouseEvents.LockMouseEvent(ControlMouseEvents.En_typeLockMouse.full, null);
							Debug.Log("LOCK 3 nachaetcya creator");
						}
						
						mas_fishka[Buf_ident[l]].GetComponent<element_vibration_class>().StopVibration();

						delete_plitka(Buf_ident[l], 0);

						mas_fishka[Buf_ident[l]].GetComponent<sc01_fishka_class>().pos_begin = mas_fishka[Buf_ident[l]].transform.position;
						mas_fishka[Buf_ident[l]].GetComponent<sc01_fishka_class>().pos_end = new Vector3(Xpos_kletka[Index_Place_Bomb[num_index_bomb - 1]], Ypos_kletka[Index_Place_Bomb[num_index_bomb - 1]], mas_fishka[Index_Place_Bomb[num_index_bomb - 1]].transform.position.z);
						mas_fishka[Buf_ident[l]].GetComponent<sc01_fishka_class>().start_move();
						mas_fishka[Buf_ident[l]].GetComponent<sc01_fishka_class>().f_move_to_creator = 1;
						Buf_MoveState[Buf_ident[l]] = 1;
						// Code 0 puts the emptied cell outside the 1–9 test, so later passes
						// ignore it.
						Buf_Index[Buf_ident[l]] = 0;	
	
						Pataka.sc01_stena_processing(Buf_ident[l], 0);
	
					}
					else if((Buf_Index[Buf_ident[l]] >= 40) && (Buf_Index[Buf_ident[l]] < 70))
					{ 
						f_est_bombs_in_combination = 1;

						Buf_bomb_in_vzryv[num_bomb_in_vzryv] = Buf_ident[l];
						
						num_bomb_in_vzryv++;
					}

				}
				else if(Buf_ident[l] == Index_Place_Bomb[num_index_bomb - 1])
				{

					if((Buf_ident[l] == FirstIndex)||(Buf_ident[l] == SecondIndex))
					{
						f_fishka_uchavstvuet_v_sborke = 1;
					}

					Pataka.sc01_stena_processing(Buf_ident[l], 0);
					
					// The bonus code is added to the ordinary code, so a piece of code 3 becomes
					// bomb 43 or molniya 53. A gypercub is always exactly 59. A target that is
					// already a bonus is queued to go off instead.
					if(Buf_Index[Index_Place_Bomb[num_index_bomb - 1]] < 10)
					{
						switch(f_bonus)
						{
						case 1:
							Buf_Index[Buf_ident[l]] += 40;
							break;
						case 2:
							Buf_Index[Buf_ident[l]] += 50;
							break;
						case 6:							
							Buf_Index[Buf_ident[l]] = 59;
						break;
						}
					}
					else
					{
						f_est_bombs_in_combination = 1;

						Buf_bomb_in_vzryv[num_bomb_in_vzryv] = Buf_ident[l];
						
						num_bomb_in_vzryv++;
					}
					
				}
			}
	}
	
	void find_index_place()
	{
			int l;
			int f_index_pole = 0;
			// Appends every group member equal to FirstIndex or SecondIndex. If both are in the
			// group, the later one ends up at num_index_bomb - 1 and becomes the target.
			for(l = 0; l < num_ident; l++)
			{
				if((FirstIndex == Buf_ident[l]) || (SecondIndex == Buf_ident[l]))
				{
					Index_Place_Bomb[num_index_bomb] = Buf_ident[l];
					
					num_index_bomb++;
					// The counter wraps back to 1 when it reaches the board's cell count,
					// screen_size_x * screen_size_y.
					if(num_index_bomb == screen_size_x * screen_size_y)
					{
						num_index_bomb = 1;
					}
					f_index_pole = 1;
				}
			}
			
			// With neither index in the group, the first group member is taken as the target.
			if(f_index_pole == 0)
			{
				l = 0;
				Index_Place_Bomb[num_index_bomb] = Buf_ident[l];
				
				num_index_bomb++;
				if(num_index_bomb == screen_size_x * screen_size_y)
				{
					num_index_bomb = 1;
				}

				// Steps past members whose code is 10 or more, overwriting the same slot each
				// time, so the target is the first ordinary piece.
				while(Buf_Index[Buf_ident[l]] >= 10)
				{	
					l++;
					Index_Place_Bomb[num_index_bomb - 1] = Buf_ident[l];
					
				}
			}
	}
	
	public void sc01_bomb_processing()
	{
		// Takes the last queued bonus, so bonuses go off in reverse order of queueing. The caller
		// must have queued at least one.
		Index_Place = Buf_bomb_in_vzryv[num_bomb_in_vzryv - 1];
		num_bomb_in_vzryv--;
		
		if((Buf_Index[Index_Place] >= 40) && (Buf_Index[Index_Place] < 50))
		{
			ControlMouseEvents.LockMouseEvent(ControlMouseEvents.En_typeLockMouse.full, null);
			Debug.Log("LOCK 4 pered proverka bomb v bomp processing");
			Pataka.sc01_proverka_bomba();
			
			Invoke("start_bomb_ataka", 0.04f);	
		}
		else if((Buf_Index[Index_Place] >= 50) && (Buf_Index[Index_Place] < 59))
		{
			ControlMouseEvents.LockMouseEvent(ControlMouseEvents.En_typeLockMouse.full, null);
			Debug.Log("LOCK 5 pered proverka molniya v bomp processing");
			Pataka.sc01_proverka_molniya();
			
			Invoke("start_molniya_ataka", 0.04f);	
		}
		else if((Buf_Index[Index_Place] == 59))
		{
			// Code 59 gets the gypercub check only; no attack is scheduled here.
			ControlMouseEvents.LockMouseEvent(ControlMouseEvents.En_typeLockMouse.full, null);
			Debug.Log("LOCK 6 pered proverka gypercub v bomp processing");
			Pataka.sc01_proverka_gypercub();
		}
	}
	
	public void kill_tri()
	{
		if(f_match3 == 1)
		{
			ManagerSound.PlaySound("sc30mg3_kubik_isches", 2);
		}

		// f_in_kill_tri keeps repeated calls from locking the mouse again.
		if(f_in_kill_tri == 0)
		{
			ControlMouseEvents.LockMouseEvent(ControlMouseEvents.En_typeLockMouse.full, null);
		}
		Debug.Log("LOCK 7 nachalo kill tri");
		f_in_kill_tri = 1;

		int l;
		
		for(l = 0; l <= (ident_counter - 1); l++)
		{			
			if((Buf_Index[Buf_ident_tri[l]] < 10) && (Buf_Index[Buf_ident_tri[l]] > 0))
			{
				ManagerPackOperation.RemoveFromQueueScalingPack(mas_fishka[Buf_ident_tri[l]], false);
				// Any queued scaling of the piece is removed first, then it is queued to shrink to
				// 0.01.
				ManagerPackOperation.QueueScaleSprite(mas_fishka[Buf_ident_tri[l]], 
				                                      0.01f, 
				                                      true, 
				                                      true, 
				                                      0.30f, 
				                                      false, 
				                                      false);
				
				mas_fishka[Buf_ident_tri[l]].GetComponent<sc01_fishka_class>().f_change = 2; 
				num_scaling++;
				
				// Code 100 falls outside every range tested here, so the piece is neither cleared
				// nor queued again.
				Buf_Index[Buf_ident_tri[l]] = 100;
				
				mas_fishka[Buf_ident_tri[l]].GetComponent<element_vibration_class>().StopVibration();

				Peffect.ActivateElementExplosion2(mas_fishka[Buf_ident_tri[l]].transform.position);
				
				delete_plitka(Buf_ident_tri[l], 0);
				
			}
			else if((Buf_Index[Buf_ident_tri[l]] >= 40) && (Buf_Index[Buf_ident_tri[l]] < 60))
			{
				f_est_bombs_in_combination = 1;

				Buf_bomb_in_vzryv[num_bomb_in_vzryv] = Buf_ident_tri[l];
				
				num_bomb_in_vzryv++;
			}
			
			Pataka.sc01_stena_processing(Buf_ident_tri[l], 0);
			
		}
		// The mouse is released at once only when no piece started shrinking.
		if(num_scaling == 0)
		{
			ControlMouseEvents.UnLockMouseEvent(ControlMouseEvents.En_typeLockMouse.full, null);
		}
		
		// Only one bonus is popped here, even if several were queued.
		if(f_est_bombs_in_combination == 1)
		{
			uslovie_padeniya++;
			sc01_bomb_processing();
		}
		
	}
	void Update () {
	

		// Runs at most once per 0.05 s tick while f_pokaz_tuman is set.
		if((f_pokaz_tuman == 1) && (Time.time - TimeToGo > 0.05f))
		{
			int l = 0;
			f_pokaz_tuman = 0;
			// Finds the first Buf_Equal cell whose mas_tuman object is still hidden and shows it.
			// With three cells, three ticks reveal them; the fourth finds none and clears the
			// flag.
			while((l < num_mas_equal) && (mas_tuman[Buf_Equal[l]].activeSelf))
			{
				l++;
			}		
			if(l != num_mas_equal)
			{
				mas_tuman[Buf_Equal[l]].SetActive(true);
				f_pokaz_tuman = 1;
			}
			
			TimeToGo = Time.time;
		}
	}
	void unlock()
	{
		ControlMouseEvents.UnLockMouseEvent(ControlMouseEvents.En_typeLockMouse.full, null);
	}
}
