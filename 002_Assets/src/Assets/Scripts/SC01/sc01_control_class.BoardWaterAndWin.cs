/*
 * Keeps a grid board stored as one flat array with row stride max_x, where stepping up one row
 * subtracts max_x from an index. sc01_calculate_position drops pieces down a column into empty
 * cells and spawns new ones on top. sc01_control_water flood-fills from start_1 through cells
 * whose Buf_Index_plitka is 0 and hands newly reached cells to the liquid system.
 * sc01_control_comlete checks whether that filled area touches the edge strip for the current
 * camera direction; if so it pans the window by moving cells to the next sub-level or, after the
 * last one, records the result, saves and schedules the next level. The window bounds
 * local_min/max_x/y, sub_level and the Buf_ arrays are shared state, and sc01_set_limits must run
 * first because it derives proverka_min/max and ostatok_min/max from that window.
 */
using UnityEngine;
using System;

public partial class sc01_control_class : sceneTemplateClass {

	/// <summary>
	/// Compacts the column that ends at cell begin, looking at most screen_size_y rows up. Pieces
	/// (values 1..79) slide down over empty cells (0), cells of 80 or more act as barriers
	/// splitting the column into segments, and each segment is refilled from the top with random
	/// pieces. Every moved or spawned cell is flagged in Buf_MoveState and counted in num_move.
	/// </summary>
	void sc01_calculate_position(int begin)
	{
		int i;
		int num_increase = 0;

		// Walks upward while cells hold 100 or more; if the whole span is 100+, the column is left
		// untouched.
		i = begin;
		while (i > begin - (screen_size_y - 1) * max_x)
		{		
			if (Buf_Index[i] < 100)
			{
				break;
			}
			i = i - max_x;	
		}
		if (Buf_Index[i] >= 100)		
		{		
			return;		
		}

		int i1;
		int num_found = 0;
	
		// Same upward walk with threshold 80. i1 ends as the lowest cell below 80, which is where
		// the first segment starts.
		i = begin;
		while (i > begin - (screen_size_y - 1) * max_x)
		{		
			if (Buf_Index[i] < 80)
			{
				break;
			}
			i = i - max_x;	
		}
		i1 = i; 
		if (Buf_Index[i] >= 80)		
		{		
			return;		
		}
		// cсколько начал нашли


		num_begins = 0;
		mas_begins[num_begins] = i1;
		num_begins++;

		// When i1 is already the top row of the span there is no room for further segments, so
		// only mas_begins[0] is used.
		if (i1 == begin - (screen_size_y - 1) * max_x)
		{
			num_found = 0;
		}
		else
		{
			i = i1 - max_x;

			// This bound reaches one row further than the other loops, so a segment starting
			// exactly on the top row can still be recorded. A cell counts as a segment start when
			// it is below 80 and the cell under it is 80 or more. For example, a column reading 5,
			// 90, 0, 3 from the bottom gives starts at the 5 and at the 0.
			while (i > begin - (screen_size_y) * max_x)
			{
				if ((Buf_Index[i + max_x] >= 80) && (Buf_Index[i] < 80))
				{
					num_found = num_found + 1;
					mas_begins[num_begins] = i;
					num_begins++;
				}
			
				i = i - max_x;			
			}
		}

		int j;
		// num_found counts the extra starts, so the loop handles num_found + 1 segments,
		// mas_begins[0] included.
		for (j = 0; j <= num_found; j++)
		{

			i = mas_begins[j]; 
			// находим пустой куски
			while (i > begin - (screen_size_y - 1) * max_x)
			{
				// Climbs past pieces (1..79) and stops at the first empty cell or barrier; only an
				// empty cell triggers compaction.
				if ((Buf_Index[i] > 79) || (Buf_Index[i] == 0))
				{
					break;
				}
				i = i - max_x;			
			}


			if (Buf_Index[i] == 0)
			{		

				// i1 is the cell just above the gap. num_increase begins at 1 for that gap and
				// grows with each further empty cell met higher up, so each piece drops by the
				// number of gaps found below it so far.
				i1 = i - max_x;
				num_increase = 1;
			
				i = i1;
				// Scans up to screen_size_y - 1 rows above the gap and stops at a barrier (over
				// 79) or above row local_min_y. The cell where it stops (i) anchors the refill
				// loop below.
				while (i > i1 - (screen_size_y - 1) * max_x)
				{
					if (i < local_min_y * max_x)
					{
						break;
					}

					if (Buf_Index[i] <= 79)
					{
						// A piece at i is copied num_increase rows lower. Its old cell is not
						// cleared here: it is later overwritten either by a piece from higher up
						// or by the refill, because the column's top num_increase cells are
						// exactly the ones left for new pieces.
						if (Buf_Index[i] == 0)
						{
							num_increase = num_increase + 1;
						}
						else
						{
						
							// A resting piece starts its drop from its own cell centre; one
							// already moving continues from its current on-screen position, so the
							// animation has no jump.
							if (Buf_MoveState[i] == 0)
							{
								mas_fishka[i + num_increase * max_x].transform.position = new Vector3(Xpos_kletka[i], Ypos_kletka[i], 185.0f);
							}
							else
							{
								mas_fishka[i + num_increase * max_x].transform.position = mas_fishka[i].transform.position;
							}

							ManagerPackOperation.RemoveFromQueueScalingPack(mas_fishka[i + num_increase * max_x]);

							mas_fishka[i + num_increase * max_x].transform.localScale = new Vector3(1.0f, 1.0f, 1.0f);


							mas_fishka[i + num_increase * max_x].SetActive(true);


							//// snejinki

							if (mas_fishka[i].transform.GetChild(0).gameObject.activeSelf == true)
							{
							
								// Each of the first four child objects that is active on the
								// source is switched on at the target and off at the source, so
								// these overlays travel with the piece.
								mas_fishka[i + num_increase * max_x].transform.GetChild(0).gameObject.SetActive(true);
								mas_fishka[i].transform.GetChild(0).gameObject.SetActive(false);
							
							}

							if (mas_fishka[i].transform.GetChild(1).gameObject.activeSelf == true)
							{
							
								mas_fishka[i + num_increase * max_x].transform.GetChild(1).gameObject.SetActive(true);
								mas_fishka[i].transform.GetChild(1).gameObject.SetActive(false);
							
							}

							if (mas_fishka[i].transform.GetChild(2).gameObject.activeSelf == true)
							{							
								mas_fishka[i + num_increase * max_x].transform.GetChild(2).gameObject.SetActive(true);
								mas_fishka[i].transform.GetChild(2).gameObject.SetActive(false);							
							}

							if (mas_fishka[i].transform.GetChild(3).gameObject.activeSelf == true)
							{							
								mas_fishka[i + num_increase * max_x].transform.GetChild(3).gameObject.SetActive(true);
								mas_fishka[i].transform.GetChild(3).gameObject.SetActive(false);							
							}


							int cv;							
							
							// Picks the sprite index: 59 shows sprite 1, values 1..58 use their
							// last decimal digit (for example 23 gives 3), and any other value is
							// used as is.
							if (Buf_Index[i] == 59)
							{							
								cv = 1;							
							}
							else
								if ((Buf_Index[i] > 0) && (Buf_Index[i] <= 58))
								{
									cv = (Buf_Index[i] % 10);
								}
								else
								{
									cv = Buf_Index[i];
								}

							mas_fishka[i + num_increase * max_x].GetComponent<SpriteRenderer>().sprite = mas_sprite[cv];
							mas_fishka[i + num_increase * max_x].GetComponent<sc01_fishka_class>().f_bomb = mas_fishka[i].GetComponent<sc01_fishka_class>().f_bomb;
                            Buf_Index[i + num_increase * max_x] = Buf_Index[i];
							// pos_begin is the position set just above, pos_end the target cell
							// centre at z 185; start_move animates between them.
							mas_fishka[i + num_increase * max_x].GetComponent<sc01_fishka_class>().pos_begin = mas_fishka[i + num_increase * max_x].transform.position;
							mas_fishka[i + num_increase * max_x].GetComponent<sc01_fishka_class>().pos_end = new Vector3(Xpos_kletka[i + num_increase * max_x], Ypos_kletka[i + num_increase * max_x], 185.0f); 
							mas_fishka[i + num_increase * max_x].GetComponent<sc01_fishka_class>().start_move();

							// If the piece lands on the cell holding strelka_place, the arrow
							// marker is parked at a fixed spot, the cell sprite is re-enabled and
							// strelka_place is set to 10000 so it matches no board index.
							if (strelka_place == i + num_increase * max_x)
							{
							
								strelka_temp.transform.position = new Vector3(5.24f, 4.85f, 184.0f);
								mas_fishka[strelka_place].GetComponent<SpriteRenderer>().enabled = true;
								strelka_est = 1;
								strelka_place = 10000;
							
							}


							// num_move is raised only the first time a cell is flagged, so a cell
							// that is already moving is not counted twice.
							if (Buf_MoveState[i + num_increase * max_x] == 0)
							{
								Buf_MoveState[i + num_increase * max_x] = 1;
								num_move = num_move + 1;						
							}
						}
					}
					else
					{
						break;
					}
				
					i = i - max_x;
				}

				int k;
				// Refills the num_increase cells just below the stop cell i, top cell first (k =
				// num_increase is lowest). Each new piece gets a random colour, no bomb unless the
				// colour is 59, and falls from above into its cell.
				for (k = num_increase; k > 0; k = k - 1)
				{
					if (Buf_MoveState[i + k * max_x] == 0)
					{
						// Spawn height above the start point, with m = num_increase - k + 1:
						// num_increase*Sdvig + m*Sdvig + 0.1*m + 0.02*m*m. For num_increase = 2,
						// the lower cell (m = 1) starts 3*Sdvig + 0.12 higher and the upper one (m
						// = 2) 4*Sdvig + 0.28 higher, so the stack keeps its order while falling.
						mas_fishka[i + k * max_x].transform.position = new Vector3(Xpos_kletka[i + k * max_x], Ypos_kletka[i + k * max_x] + num_increase * (float)Sdvig + (num_increase - k + 1) * (float)Sdvig + (num_increase - k + 1) * (float)0.1 + (num_increase - k + 1) * (float)(((num_increase - k + 1) * (float)0.02)), 184.0f); 				
					}
					else
					{						
						mas_fishka[i + k * max_x].transform.position = new Vector3(mas_fishka[i + k * max_x].transform.position.x, mas_fishka[i + k * max_x].transform.position.y + num_increase * (float)Sdvig + (num_increase - k + 1) * (float)Sdvig + (num_increase - k + 1) * (float)0.1 + (num_increase - k + 1) * (float)(((num_increase - k + 1) * (float)0.02)), 184.0f); 				
					}

					ManagerPackOperation.RemoveFromQueueScalingPack(mas_fishka[i + k * max_x]);

					mas_fishka[i + k * max_x].transform.localScale = new Vector3(1.0f, 1.0f, 1.0f);

					mas_fishka[i + k * max_x].SetActive(true);

					// Each call draws a fresh value into the shared field new_color, which the
					// next lines read.
					sc01_generate_new_picture();

                    var fish = mas_fishka[i + k * max_x].GetComponent<sc01_fishka_class>();
                    fish.f_bomb = 0;
                    // Colour 59 is shown with sprite 1 and gets f_bomb 3; any other colour is
                    // shown with its own sprite index.
                    if (new_color != 59)
					{
                        fish.GetComponent<SpriteRenderer>().sprite = mas_sprite[new_color];
					}
					else
					{
                        fish.GetComponent<SpriteRenderer>().sprite = mas_sprite[1];
                        fish.f_bomb = 3;					
					}				

					Buf_Index[i + k * max_x] = new_color;

					// The piece is switched off and handed to the appear/disappear queue with 0.1
					// and 1.0, while its fall is started on the following lines.
					mas_fishka[i + k * max_x].SetActive(false);

					ManagerPackOperation.QueueAppearDisappearSprite(mas_fishka[i + k * max_x], 0.1f, 1.0f, true, false, false, false);

                    fish.pos_begin = mas_fishka[i + k * max_x].transform.position;
                    fish.pos_end = new Vector3(Xpos_kletka[i + k * max_x], Ypos_kletka[i + k * max_x], 184.0f);
                    fish.start_move();

					if(strelka_place == i + k * max_x)
					{
						strelka_temp.transform.position = new Vector3(5.24f, 4.85f, 184.0f);
						mas_fishka[strelka_place].GetComponent<SpriteRenderer>().enabled = true;
						strelka_est = 1;
						strelka_place = 10000;					
					}


					if (Buf_MoveState[i + k * max_x] == 0)
					{
						Buf_MoveState[i + k * max_x] = 1;
						num_move = num_move + 1;					
					}
				}
			}
		}
	}

	void sc01_generate_new_picture()
	{
		// Random.Range with int arguments excludes the upper bound, so new_color falls in
		// 1..num_random_colors - 1.
		new_color = UnityEngine.Random.Range(1, num_random_colors);
	}

	/// <summary>
	/// One step of a breadth-first flood fill: Buf_Equal is the queue of found cells, num_mas_equal
	/// its length and num_provereno the read position. The cell's four neighbours with
	/// Buf_Index_plitka 0 that are not yet queued are appended.
	/// </summary>
	void sc01_iteration_down(int index)
	{	
		// Advancing the read position here is what ends the loop in sc01_control_water; without it
		// that loop would never end.
		num_provereno = num_provereno + 1;

		// Left and right neighbours are skipped on the last and first columns, so the fill never
		// wraps to the next row in the flat array.
		if ((index %  max_x) != (max_x - 1))
		{
			if ((Buf_Index_plitka[index + 1] == 0) && (est_v_massive_equal(index + 1) == false))
			{
				Buf_Equal[num_mas_equal] = index + 1;
				num_mas_equal = num_mas_equal + 1;
			}		
		}

		if ((index %  max_x) != 0)
		{
			if ((Buf_Index_plitka[index - 1] == 0) && (est_v_massive_equal(index - 1) == false))
			{
				Buf_Equal[num_mas_equal] = index - 1;
				num_mas_equal = num_mas_equal + 1;
			}		
		}

		// index > max_x - 1 means not the top row, and the check below means not the bottom row,
		// which keeps both neighbour indices inside 0..total-1.
		if (index > (max_x - 1))
		{
			if ((Buf_Index_plitka[index - max_x] == 0) && (est_v_massive_equal(index  - max_x) == false))
			{
				Buf_Equal[num_mas_equal] = index  - max_x;
				num_mas_equal = num_mas_equal + 1;
			}		
		}

		if (index < (total - max_x))
		{
			if ((Buf_Index_plitka[index + max_x] == 0) && (est_v_massive_equal(index + max_x) == false))
			{
				Buf_Equal[num_mas_equal] = index + max_x;
				num_mas_equal = num_mas_equal + 1;
			}		
		}
	}


	/// <summary>
	/// Linear scan of the first num_mas_equal queue entries; it runs once per neighbour check, so
	/// the fill costs time quadratic in the size of the filled area.
	/// </summary>
	bool est_v_massive_equal(int element)
	{
		bool est;

		est = false;

		int i;
		for (i = 0; i < num_mas_equal; i++)
		{
			if (Buf_Equal[i] == element)
			{
				est = true;			
			}	
		}

		return est;
	}

	/// <summary>
	/// Derives the index range proverka_min..proverka_max and the column range
	/// ostatok_min..ostatok_max from the window and from camera_direction of the current sub-level.
	/// For example, with direction 3, max_x 20, local_min_y 0, local_min_x 0, local_max_x 7 and
	/// moving 4: proverka_min = 0 and proverka_max = 8*20 + 7 = 167.
	/// </summary>
	public void sc01_set_limits()
	{
		if (Pinit.camera_direction[sub_level] == 3)
		{
			proverka_min = local_min_y * max_x + local_min_x;
			proverka_max = (local_min_y + 4 + moving) * max_x + local_max_x;
			ostatok_min = local_min_x;
			ostatok_max = local_max_x;
		}
		else
			if (Pinit.camera_direction[sub_level] == 1)
			{
				proverka_min = (local_min_y + 4 - moving) * max_x + local_min_x;
				proverka_max = local_max_y * max_x + local_max_x;
				ostatok_min = local_min_x;
				ostatok_max = local_max_x;
			}
			else
				if (Pinit.camera_direction[sub_level] == 2)
				{
					proverka_min = local_min_y * max_x + local_min_x;
					proverka_max = local_max_y * max_x + local_max_x - 8 - moving;
					ostatok_min = local_min_x;
					ostatok_max = local_max_x - 8 - moving;
				}
				else
				{
					// Directions other than 1, 2 and 3 fall through to this branch; here the
					// column lower bound is shifted by 5 + moving while the index lower bound is
					// shifted by 8 + moving.
					proverka_min = local_min_y * max_x + local_min_x + 8 + moving;
					proverka_max = local_max_y * max_x + local_max_x;
					ostatok_min = local_min_x + 5 + moving;
					ostatok_max = local_max_x;
				}
	}

	/// <summary>
	/// Recomputes the whole water area each call and marks it in Buf_plitka_tuman. Cells absent
	/// from the previous result (Buf_Equal_old) are queued for filling, so each cell is handed to
	/// the liquid system once unless the old list is reset.
	/// </summary>
	public void sc01_control_water()
	{
		sc01_set_limits();

		// The seed start_1 is always in the result, even if its own Buf_Index_plitka is not 0,
		// because neighbours are checked but the seed is not.
		Buf_Equal[0] = start_1;
		num_mas_equal = 1;
		Buf_provereno[0] = Buf_Equal[0];
		num_provereno = 0;


		// Runs until every queued cell has been expanded; the queue only grows, so it stops after
		// each reachable cell is processed once.
		while (num_provereno < num_mas_equal)
		{
			sc01_iteration_down(Buf_Equal[num_provereno]);			
		}


		int i;
		
		

		for (i = 0; i < num_mas_equal; i++)
		{
			Buf_plitka_tuman[Buf_Equal[i]] = 1;		
		}


		// Compares against the old list by linear scan; only cells that are new in this call go to
		// PutCellInFillQueue.
		for (i = 0; i < num_mas_equal; i++)
		{
			int j;
			int est = 0;

			for(j = 0; j < num_mas_equal_old; j++)
			{
				if (Buf_Equal[i] == Buf_Equal_old[j])
				{
					est = 1;				
				}			
			}

			if (est == 0)
			{
				Pliquid_control_class.PutCellInFillQueue(Buf_Equal[i]);
			}
		}



		

		for (i = 0; i < num_mas_equal; i++)
		{
			Buf_Equal_old[i] = Buf_Equal[i];		
		}
		
		// Saving the count makes the next call treat this result as old; kill_current_level sets
		// it to 0 so a new level queues its whole area again.
		num_mas_equal_old = num_mas_equal;
	}

	/// <summary>
	/// Reveals flower slots lying inside the current window. A slot appears once: it must match the
	/// cell index and be neither complete nor already shown, and it is then flagged in
	/// buf_cvetok_poyavilsya.
	/// </summary>
	void control_cvetok()
	{



		int i1, j1, k1, index;
		// In game modes 1 and 4 a revealed flower also gets its timer from buf_cvetok_time, shows
		// that number on child 1 and has f_timer set; in other modes it is only flagged and plays
		// the sound.
		if ((ManagerGlobaLFunc.PStrCurThrowScenes.game_mode == 1) || (ManagerGlobaLFunc.PStrCurThrowScenes.game_mode == 4))
		{
			sc01_set_limits();

			for (j1 = local_min_y; j1 <= local_max_y; j1 = j1 + 1)
			{
				for (i1 = local_min_x; i1 <= local_max_x; i1 = i1 + 1)
				{
					index = j1 * max_x + i1;

					// The fixed bound 9 matches the ten slots that kill_current_level resets.
					for (k1 = 0; k1 <= 9; k1 = k1 + 1)
					{
						if ((index == buf_cvetok_place[k1]) && (buf_cvetok_complete[k1] == 0) && (buf_cvetok_poyavilsya[k1] == 0))
						{
							buf_cvetok_poyavilsya[k1] = 1;
							mas_cvetok_pole[k1].GetComponent<sc01_cvetok_anim_class>().timer = buf_cvetok_time[k1];

							mas_cvetok_pole[k1].transform.GetChild(1).gameObject.SetActive(true);
							mas_cvetok_pole[k1].transform.GetChild(1).gameObject.GetComponent<TextMesh>().text = buf_cvetok_time[k1].ToString();

							mas_cvetok_pole[k1].GetComponent<sc01_cvetok_anim_class>().f_timer = 1;
							ManagerSound.PlaySound("cvetok_poyavilsya", 2);

						}
					}
				}
			}
		}
		else
		{
			sc01_set_limits();

			for (j1 = local_min_y; j1 <= local_max_y; j1 = j1 + 1)
			{
				for (i1 = local_min_x; i1 <= local_max_x; i1 = i1 + 1)
				{
					index = j1 * max_x + i1;

					for (k1 = 0; k1 <= 9; k1 = k1 + 1)
					{
						if ((index == buf_cvetok_place[k1]) && (buf_cvetok_complete[k1] == 0) && (buf_cvetok_poyavilsya[k1] == 0))
						{
							buf_cvetok_poyavilsya[k1] = 1;

							ManagerSound.PlaySound("cvetok_poyavilsya", 2);

						}

					}
				}
			}
		}
	}

	/// <summary>
	/// Called after water changes. It reveals flowers, then checks whether the filled area reached
	/// the far edge strip for the current direction. If so it moves to the next sub-level or, after
	/// the last one, finishes the level; otherwise it handles the restart flag or starts a match
	/// search.
	/// </summary>
	public void sc01_control_comlete()
	{
		int i, est_left;

		est_left = 0;

		sc01_set_limits();

		control_cvetok();


		// est_left starts at 1 and drops to 0 when any checked strip cell is water; a direction
		// value outside 1..4 checks nothing and keeps 1.
		est_left = 1;


		if (Pinit.camera_direction[sub_level] == 3)
		{

			// Checks the row just below proverka_max's row, screen_size_x cells ending at
			// proverka_max + max_x. With proverka_max 167, max_x 20 and screen_size_x 8 that is
			// cells 180..187, row 9, columns 0..7.
			for (i = proverka_max - screen_size_x + max_x + 1; i <= proverka_max + max_x; i = i + 1)
			{
				if (Buf_plitka_tuman[i] == 1)
				{
					est_left = 0;
				}
			}
		} else
			if (Pinit.camera_direction[sub_level] == 1)
		{

			// Checks the row just above proverka_min's row, starting at proverka_min - max_x and
			// spanning screen_size_x cells.
			for (i = proverka_min - max_x; i <= ((proverka_min - max_x) + screen_size_x - 1); i = i + 1)
			{
				if (Buf_plitka_tuman[i] == 1)
				{
					est_left = 0;
				}
			}
		}else
			if (Pinit.camera_direction[sub_level] == 2)
		{

			// Checks the cells between the two limits that lie in column local_min_x + 8.
			for (i = proverka_min; i <= proverka_max + 1; i = i + 1)
			{
				if ((i % max_x) == (local_min_x + 8))
				{
					if (Buf_plitka_tuman[i] == 1)
					{
						est_left = 0;
					}
				}
			}
		} else
			if (Pinit.camera_direction[sub_level] == 4)
		{
			for (i = proverka_min; i <= proverka_max; i = i + 1)
			{			
					// Checks column local_min_x + 3 + moving between the two limits.
					if ((i % max_x) == (local_min_x + 5 + moving - 2))
					{
						if (Buf_plitka_tuman[i] == 1)
						{
							est_left = 0;
						}
					}				
			}
		}

		// The local and global sub_level are raised together, so camera_direction below is read
		// for the new sub-level and compared with the previous entry.
		if (est_left == 0)
		{
			sub_level = sub_level + 1;
			ManagerGlobaLFunc.PStrCurThrowScenes.sub_level = ManagerGlobaLFunc.PStrCurThrowScenes.sub_level + 1;
			// Passing the last sub-level completes the level: input is locked, the chest animates,
			// money flows, all water cells are queued for filling and sub_level returns to 1.
			if (sub_level >= (max_sub_level + 1))
			{
				
				ControlMouseEvents.LockMouseEvent();
				sunduk.GetComponent<sc01_sunduk_anim_class>().f_anim = 1;
                ManagerMoneyControl.FlowMoney(En_SourceMoneyFlow.level_win, En_SourceMoneyFlow.total);
				
				for (i = 0; i < num_mas_equal; i++)
				{
					Pliquid_control_class.PutCellInFillQueue(Buf_Equal[i]);
				}
				
				ManagerSound.PlaySound("sunduk_open", 2);
				ManagerSound.PlaySound("fanfary", 2);
				
				int current_achiev;
				
				sub_level = 1;
				ManagerGlobaLFunc.PStrCurThrowScenes.sub_level = sub_level;
				
				
				// The stored result is 3 if the medal is visible or the saved state for this level
				// in the current mode is already 3, otherwise 2. A mode outside 1..4 reads
				// AchievStates in the check, but the switch below writes only for modes 0..4.
				if (medal.activeSelf == true)
				{
					current_achiev = 3;					
				}
				else
					if(((ManagerGlobaLFunc.PStrCurThrowScenes.game_mode == 1) ? UserDefinedClass.PStrSave_scene_main_menu.AchievStatesTimer[level - 1] :
					    (ManagerGlobaLFunc.PStrCurThrowScenes.game_mode == 2) ? UserDefinedClass.PStrSave_scene_main_menu.AchievStatesExpert[level - 1] :
					    (ManagerGlobaLFunc.PStrCurThrowScenes.game_mode == 3) ? UserDefinedClass.PStrSave_scene_main_menu.AchievStates_m3[level - 1] :
					    (ManagerGlobaLFunc.PStrCurThrowScenes.game_mode == 4) ? UserDefinedClass.PStrSave_scene_main_menu.AchievStatesTimer_m3[level - 1] :
					    UserDefinedClass.PStrSave_scene_main_menu.AchievStates[level - 1]) == 3)
				{
					current_achiev = 3;					
				}
				else
				{
					current_achiev = 2;
				}

				switch (ManagerGlobaLFunc.PStrCurThrowScenes.game_mode)
				{
				case 0:
					UserDefinedClass.PStrSave_scene_main_menu.AchievStates[level - 1] = current_achiev;
					break;
				case 1:
					UserDefinedClass.PStrSave_scene_main_menu.AchievStatesTimer[level - 1] = current_achiev;
					break;
				case 2:
					UserDefinedClass.PStrSave_scene_main_menu.AchievStatesExpert[level - 1] = current_achiev;
					break;
				case 3:
					UserDefinedClass.PStrSave_scene_main_menu.AchievStates_m3[level - 1] = current_achiev;
					break;
				case 4:
					UserDefinedClass.PStrSave_scene_main_menu.AchievStatesTimer_m3[level - 1] = current_achiev;
					break;
				}
				
				
				// After level is raised, index level - 1 points at the next level, whose state
				// moves from 0 to 1 unless it already has a value. Level 41 is excluded, so that
				// index is never touched.
				level = level + 1;
				
				if (level != 41)
				{
					switch (ManagerGlobaLFunc.PStrCurThrowScenes.game_mode)
					{
					case 0:
						if (UserDefinedClass.PStrSave_scene_main_menu.AchievStates[level - 1] == 0)
						{
							UserDefinedClass.PStrSave_scene_main_menu.AchievStates[level - 1] = 1;
						}
						break;
					case 1:
						if (UserDefinedClass.PStrSave_scene_main_menu.AchievStatesTimer[level - 1] == 0)
						{
							UserDefinedClass.PStrSave_scene_main_menu.AchievStatesTimer[level - 1] = 1;
						}
						break;
					case 2:
						if (UserDefinedClass.PStrSave_scene_main_menu.AchievStatesExpert[level - 1] == 0)
						{
							UserDefinedClass.PStrSave_scene_main_menu.AchievStatesExpert[level - 1] = 1;
						}
						break;
						
					case 3:
						if (UserDefinedClass.PStrSave_scene_main_menu.AchievStates_m3[level - 1] == 0)
						{
							UserDefinedClass.PStrSave_scene_main_menu.AchievStates_m3[level - 1] = 1;
						}
						break;
						
					case 4:
						if (UserDefinedClass.PStrSave_scene_main_menu.AchievStatesTimer_m3[level - 1] == 0)
						{
							UserDefinedClass.PStrSave_scene_main_menu.AchievStatesTimer_m3[level - 1] = 1;
						}
						break;
					}
				}

				
				// The global level counter is raised and the game saved before the delayed scene
				// change, so the save holds the new level and states.
				ManagerGlobaLFunc.PStrCurThrowScenes.level = ManagerGlobaLFunc.PStrCurThrowScenes.level + 1;
				PMClobalFunc.saveGame();
				// Level 41 schedules after_excellent in 4 s and shows the end dialog next to the
				// camera; any other level schedules change_level in 5 s.
				if (level == 41)
				{
					Invoke("after_excellent", 4.0f);
					
					UserDefinedClass.zapret_pokaza = 0;
					

                    ManagerDialog.ShowEndOfMinigameWithEffect(null, "CText_Excellent", new Vector3(main_camera.transform.position.x - 3.0f, main_camera.transform.position.y + 1.0f, 31));
				}
				else
				{					
					Invoke("change_level", 5.0f);				
				}
				return;
			}


			// The water direction is changed only when the new sub-level turns the camera and
			// f_ne_snachala is 0; 0 is passed as the second argument, unlike the restart branch,
			// which passes a window edge.
			if ((Pinit.camera_direction[sub_level] != Pinit.camera_direction[sub_level - 1]) && (f_ne_snachala == 0))
			{
				switch (Pinit.camera_direction[sub_level])
				{
					case 1:
                        Pliquid_control_class.SetWaterDirection(liquid_control_class.En_water_dir.up, 0);
						break;
						
						
					case 2:
                        Pliquid_control_class.SetWaterDirection(liquid_control_class.En_water_dir.right, 0);
                        break;
						
					case 3:
                        Pliquid_control_class.SetWaterDirection(liquid_control_class.En_water_dir.down, 0);
                        break;
						
					case 4:
                        Pliquid_control_class.SetWaterDirection(liquid_control_class.En_water_dir.left, 0);
                        break;
				}
				sc01_strelka_pokaz();
			}

			// A new sub-level is generated before the camera starts, and input stays locked during
			// the pan.
			Pinit.generate_sub_level();

			ControlMouseEvents.LockMouseEvent();

			// Each case shifts the window by moving rows or columns and sets the camera target
			// moving*Sdvig away. Direction 1 lowers the row indices and raises camera y, since row
			// indices grow downward while world y grows upward. One border line matching the
			// direction is shown.
			main_camera.GetComponent<sc01_kamera_move_class>().pos_begin = main_camera.transform.position;
			switch (Pinit.camera_direction[sub_level])
			{
				case 1:
					local_min_y = local_min_y - moving;
					local_min_x = local_min_x;
					local_max_y = local_max_y - moving;
					local_max_x = local_max_x;
					main_camera.GetComponent<sc01_kamera_move_class>().pos_end = new Vector3(main_camera.transform.position.x, main_camera.transform.position.y + moving * Sdvig, main_camera.transform.position.z);					
					
					cherta_horizont.SetActive(false);
					cherta_vertikal.SetActive(false);
					cherta_horizont_high.SetActive(true);
					cherta_vertikal_right.SetActive(false);
					break;
					
					
				case 3:
					local_min_y = local_min_y + moving;
					local_min_x = local_min_x;
					local_max_y = local_max_y + moving;
					local_max_x = local_max_x;
					main_camera.GetComponent<sc01_kamera_move_class>().pos_end = new Vector3(main_camera.transform.position.x, main_camera.transform.position.y - moving * Sdvig, main_camera.transform.position.z);					
					
					cherta_horizont.SetActive(true);
					cherta_vertikal.SetActive(false);
					cherta_horizont_high.SetActive(false);
					cherta_vertikal_right.SetActive(false);
					break;
					
				case 2:
					local_min_y = local_min_y;
					local_min_x = local_min_x + moving;
					local_max_y = local_max_y;
					local_max_x = local_max_x + moving;
					
					main_camera.GetComponent<sc01_kamera_move_class>().pos_end = new Vector3(main_camera.transform.position.x + moving * Sdvig, main_camera.transform.position.y, main_camera.transform.position.z);
					
					cherta_vertikal.SetActive(true);
					cherta_horizont.SetActive(false);
					cherta_horizont_high.SetActive(false);
					cherta_vertikal_right.SetActive(false);
					break;
					
					
				case 4:
					local_min_y = local_min_y;
					local_min_x = local_min_x - moving;
					local_max_y = local_max_y;
					local_max_x = local_max_x - moving;
					main_camera.GetComponent<sc01_kamera_move_class>().pos_end = new Vector3(main_camera.transform.position.x - moving * Sdvig, main_camera.transform.position.y, main_camera.transform.position.z);

					cherta_vertikal.SetActive(false);
					cherta_horizont.SetActive(false);
					cherta_horizont_high.SetActive(false);
					cherta_vertikal_right.SetActive(true);
					break;
			}
			main_camera.GetComponent<sc01_kamera_move_class>().start_move();
			// f_sound_sdvig is set only on the first pan of a run and only when f_ne_snachala is
			// 0.
			if ((f_ne_snachala == 0) && (f_sound_sdvig == 0))
			{
				f_sound_sdvig = 1;
			}
		}
		else
			if (f_ne_snachala == 1)
		{
			// When f_ne_snachala is set and water has not reached the edge, the flag is cleared
			// once, the arrow shown and the whole current water area queued. The water direction
			// then takes the window edge it starts from: local_max_y for 1, local_min_x for 2,
			// local_min_y for 3 and local_max_x for 4.
			f_ne_snachala = 0;

			
			sc01_strelka_pokaz();

			for (i = 0; i < num_mas_equal; i++)
			{
				Pliquid_control_class.PutCellInFillQueue(Buf_Equal[i]);
			}
			
			switch (Pinit.camera_direction[sub_level])
			{
				case 1:
                    Pliquid_control_class.SetWaterDirection(liquid_control_class.En_water_dir.up, local_max_y);
                    break;
					
					
				case 2:
                    Pliquid_control_class.SetWaterDirection(liquid_control_class.En_water_dir.right, local_min_x);
                    break;
					
				case 3:
                    Pliquid_control_class.SetWaterDirection(liquid_control_class.En_water_dir.down, local_min_y);
                    break;
					
				case 4:
                    Pliquid_control_class.SetWaterDirection(liquid_control_class.En_water_dir.left, local_max_x);
                    break;
			}
		} else
			if ((f_match3 == 1) && (f_end_camera_move == 1))
		{
			// f_end_camera_move is cleared so the search runs once per finished camera move;
			// sc01_move is called only when find_combination left F_est_troiki and f_create_bomb
			// at 0.
			f_end_camera_move = 0;

			find_combination();
			if ((F_est_troiki == 0) && (f_create_bomb == 0))
			{
				sc01_move();
			}
		}
	}

	/// <summary>
	/// Fades dark_ekran in over 0.3 s and tears down the level after the same delay.
	/// </summary>
	void change_level()
	{
		ManagerPackOperation.QueueAppearDisappearSprite(dark_ekran, 0.3f, 1.0f, true, false, false, false);
		Invoke("kill_current_level", 0.3f);
	}

	/// <summary>
	/// Destroys every per-cell object and clears the level's buffers. sc01_start_level is scheduled
	/// with Invoke, so it runs after all resets in this method have finished, even though it is
	/// queued first.
	/// </summary>
	void kill_current_level()
	{
		int i;

		for (i = 0; i <= total - 1; i++)
		{
			Destroy(mas_ramka[i]);
			Destroy(mas_dark[i]);
			Destroy(mas_fishka[i]);
			Destroy(mas_plitka[i]);		
			Destroy(mas_tuman[i]);
		}


		Pliquid_control_class.ResetLiquidSystem();

		Invoke("sc01_start_level", 0.3f);

		cherta_horizont.SetActive(false);
		cherta_vertikal.SetActive(false);
		cherta_horizont_high.SetActive(false);
		cherta_vertikal_right.SetActive(false);

		// The loop starts at 1, so mas_atribut[0] keeps its position.
		for (i = 1; i < atribut_total; i++)
		{
			mas_atribut[i].transform.position = new Vector3(x_atribut[i], y_atribut[i], 182);		
		}



		for (i = 0; i <= total - 1; i++)
		{
			Buf_Index_plitka[i] = 0;
			Buf_stena_1[i] = 0;
			Buf_stena_2[i] = 0;
			Buf_stena_3[i] = 0;		
		}

		// Zeroing the old water count makes the first sc01_control_water of the next level treat
		// every reached cell as new.
		num_mas_equal_old = 0;

		for (i = 0; i <= 9; i++)
		{
			for (int j = 0; j <= 11; j++)
			{
				buf_cvetok_board[i, j] = 0;
			
			}
		}

		for (i = 0; i <= 9; i++)
		{
			buf_cvetok_complete[i] = 0;
			buf_cvetok_poyavilsya[i] = 0;
			mas_cvetok_small[i].SetActive(false);
			mas_cvetok_pole[i].GetComponent<sc01_cvetok_anim_class>().cvetok_set_init();		
		}

		
		medal.SetActive(false);
	}

	/// <summary>
	/// Rotates entries 1..5 (six colours) or 1..4 (five colours) right by one, last into slot 1.
	/// For six colours, a, b, c, d, e in slots 1..5 becomes e, a, b, c, d. Slot 0 is untouched, and
	/// other counts change nothing.
	/// </summary>
	public void generate_color_maximum()
	{
		int buf = 0;
		if (num_random_colors == 6)
		{
			buf = mas_color_maximum[5];
			mas_color_maximum[5] = mas_color_maximum[4];
			mas_color_maximum[4] = mas_color_maximum[3];
			mas_color_maximum[3] = mas_color_maximum[2];
			mas_color_maximum[2] = mas_color_maximum[1];
			mas_color_maximum[1] = buf;
		}
		else
			if (num_random_colors == 5)
		{
			buf = mas_color_maximum[4];
			mas_color_maximum[4] = mas_color_maximum[3];
			mas_color_maximum[3] = mas_color_maximum[2];
			mas_color_maximum[2] = mas_color_maximum[1];
			mas_color_maximum[1] = buf;
		}

	}

	/// <summary>
	/// Pans the window forward one sub-level in the direction stored for the new sub-level, the
	/// same shift as in sc01_control_comlete but without border lines or level generation.
	/// </summary>
	public void sc01_kamera_move_down()
	{
		sub_level = sub_level + 1;
		// Reaching max_sub_level clamps and returns without starting a pan.
		if (sub_level >= max_sub_level)
		{
			sub_level = max_sub_level;
		
			return;
		}
		main_camera.GetComponent<sc01_kamera_move_class>().pos_begin = main_camera.transform.position;
		switch (Pinit.camera_direction[sub_level])
		{
			case 1:
				local_min_y = local_min_y - moving;
				local_min_x = local_min_x;
				local_max_y = local_max_y - moving;
				local_max_x = local_max_x;
				main_camera.GetComponent<sc01_kamera_move_class>().pos_end = new Vector3(main_camera.transform.position.x, main_camera.transform.position.y + moving * Sdvig, main_camera.transform.position.z);
				break;
				
				
			case 3:
				local_min_y = local_min_y + moving;
				local_min_x = local_min_x;
				local_max_y = local_max_y + moving;
				local_max_x = local_max_x;
				main_camera.GetComponent<sc01_kamera_move_class>().pos_end = new Vector3(main_camera.transform.position.x, main_camera.transform.position.y - moving * Sdvig, main_camera.transform.position.z);
				break;
				
			case 2:
				local_min_y = local_min_y;
				local_min_x = local_min_x + moving;
				local_max_y = local_max_y;
				local_max_x = local_max_x + moving;
				
				main_camera.GetComponent<sc01_kamera_move_class>().pos_end = new Vector3(main_camera.transform.position.x + moving * Sdvig, main_camera.transform.position.y, main_camera.transform.position.z);
				break;
				
				
			case 4:
				local_min_y = local_min_y;
				local_min_x = local_min_x - moving;
				local_max_y = local_max_y;
				local_max_x = local_max_x - moving;
				main_camera.GetComponent<sc01_kamera_move_class>().pos_end = new Vector3(main_camera.transform.position.x - moving * Sdvig, main_camera.transform.position.y, main_camera.transform.position.z);
				break;
		}

		main_camera.GetComponent<sc01_kamera_move_class>().start_move();
	}


	/// <summary>
	/// Pans the window back one sub-level, using the direction stored for the sub-level returned
	/// to. kamera_move_index is 2 while moving and 0 once back at the start.
	/// </summary>
	public void sc01_kamera_move_up()
	{
		kamera_move_index = 2;

		sub_level = sub_level - 1;

		// Below sub-level 1 the pan stops: input is unlocked, the arrow is shown and
		// f_pokaz_after_ne_snachala is set.
		if (sub_level < 1)
		{
			sub_level = 1;
			ManagerGlobaLFunc.PStrCurThrowScenes.sub_level = sub_level;
			kamera_move_index = 0;

			ControlMouseEvents.UnLockMouseEvent();

			sc01_strelka_pokaz();
			f_pokaz_after_ne_snachala = 1;
			return;
		}


		main_camera.GetComponent<sc01_kamera_move_class>().pos_begin = main_camera.transform.position;
		switch (Pinit.camera_direction[sub_level])
		{
			case 1:
				local_min_y = local_min_y + moving;
				local_min_x = local_min_x;
				local_max_y = local_max_y + moving;
				local_max_x = local_max_x;
				main_camera.GetComponent<sc01_kamera_move_class>().pos_end = new Vector3(main_camera.transform.position.x, main_camera.transform.position.y - moving * Sdvig, main_camera.transform.position.z);
				break;
				
				
			case 3:
				local_min_y = local_min_y - moving;
				// If stepping back would push the window above row 0, it is reset to the
				// screen-sized window at the origin, the camera is put back to its initial place
				// and the method ends as at sub-level 1.
				if (local_min_y < 0)
				{
					local_min_x = 0;
					local_min_y = 0;
					local_max_y = screen_size_y - 1;
					local_max_x = screen_size_x - 1;
					sub_level = 1;
					ManagerGlobaLFunc.PStrCurThrowScenes.sub_level = sub_level;
					kamera_move_index = 0;
					ControlMouseEvents.UnLockMouseEvent();

					main_camera.GetComponent<sc01_kamera_move_class>().set_init_places();

					sc01_strelka_pokaz();
					f_pokaz_after_ne_snachala = 1;
					return;
				}
				
				local_min_x = local_min_x;
				local_max_y = local_max_y - moving;
				local_max_x = local_max_x;
				main_camera.GetComponent<sc01_kamera_move_class>().pos_end = new Vector3(main_camera.transform.position.x, main_camera.transform.position.y + moving * Sdvig, main_camera.transform.position.z);
				break;
				
			case 2:
				local_min_y = local_min_y;
				local_min_x = local_min_x - moving;
				// Same reset when the left column would go below 0; directions 1 and 4 have no
				// such check.
				if (local_min_x < 0)
				{
					local_min_x = 0;
					local_min_y = 0;
					local_max_y = screen_size_y - 1;
					local_max_x = screen_size_x - 1;
					sub_level = 1;
					ManagerGlobaLFunc.PStrCurThrowScenes.sub_level = sub_level;
					kamera_move_index = 0;
					ControlMouseEvents.UnLockMouseEvent();

					main_camera.GetComponent<sc01_kamera_move_class>().set_init_places();

					sc01_strelka_pokaz();
					f_pokaz_after_ne_snachala = 1;
					return;
				}
				
				local_max_y = local_max_y;
				local_max_x = local_max_x - moving;
				main_camera.GetComponent<sc01_kamera_move_class>().pos_end = new Vector3(main_camera.transform.position.x - moving * Sdvig, main_camera.transform.position.y, main_camera.transform.position.z);
				break;
				
				
			case 4:
				local_min_y = local_min_y;
				local_min_x = local_min_x + moving;
				local_max_y = local_max_y;
				local_max_x = local_max_x + moving;
				main_camera.GetComponent<sc01_kamera_move_class>().pos_end = new Vector3(main_camera.transform.position.x + moving * Sdvig, main_camera.transform.position.y, main_camera.transform.position.z);
				break;
		}

		main_camera.GetComponent<sc01_kamera_move_class>().start_move();
	}

	public void sc01_board_processing () {
	
		int up = 100000;
		int uv = 100000;
		int uaa = 100000;
	}

	public void sc01_board_all_processing () {

		int up = 0;
		int uv = 0;
		int uaa =  100000;
	}

}
