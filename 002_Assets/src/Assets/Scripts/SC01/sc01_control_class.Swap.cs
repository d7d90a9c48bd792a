/*
 * Runs the swap step of a tile-matching board and the level-end check. The board lives in parallel
 * arrays indexed by cell: Buf_Index holds each cell's value, mas_fishka holds its tile object and
 * Buf_MoveState marks cells that are moving. press_processing collects a two-click selection and
 * hands the pair (FirstIndex, SecondIndex) to sc01_change, which either routes a cell valued 59 to
 * Pataka or starts a two-tile movement. sc01_end_change commits the swap and calls
 * find_combination, and sc01_end_return undoes it after sc01_return. Each mas_fishka[i] stays on
 * cell i: a swap exchanges sprites, values and bomb flags, not objects.
 */
using UnityEngine;

public partial class sc01_control_class : sceneTemplateClass
{
	/// <summary>
	/// Checks whether the level is cleared by summing the values of cells 0 through 168, which is
	/// 169 cells. Only a sum of exactly zero counts as cleared; any other sum leaves all state
	/// unchanged.
	/// </summary>
	private void ControlFinishGamesc30mg3()
	{
		int num = 0;
		for (int i = 0; i <= 168; i++)
		{
			num += this.Buf_Index[i];
		}
		if (num == 0)
		{
			ControlMouseEvents.LockMouseEvent(ControlMouseEvents.En_typeLockMouse.full, null);
			UnityEngine.Debug.Log("LOCK 8");
			// "unlock" is looked up by name through MonoBehaviour.Invoke, so renaming that method
			// silently stops the 0.3 s unlock.
			base.Invoke("unlock", 0.3f);
			// AchievStates is zero-based while level is one-based, so level 3 marks slot 2 as
			// finished and, below, opens slot 3. The next slot is opened only when this is not the
			// last menu level, which keeps the index inside the menu range.
			UserDefinedClass.PStrSave_scene_main_menu.AchievStates[this.level - 1] = UserDefinedClass.En_AchievState.finished;
			if (this.level != UserDefinedClass.def_level_menu_count)
			{
				UserDefinedClass.PStrSave_scene_main_menu.AchievStates[this.level] = UserDefinedClass.En_AchievState.open;
			}
			// Both the global scene record and the local field advance, so the two level counters
			// stay equal.
			ManagerGlobaLFunc.PStrCurThrowScenes.level++;
			this.level++;
			// Finishing the last menu level, for example level def_level_menu_count becoming
			// def_level_menu_count + 1, leaves the scene and loads "demo".
			if (this.level > UserDefinedClass.def_level_menu_count)
			{
				this.PMClobalFunc.ExitCurrentSceneAndLoadNext("demo", false, true);
				return;
			}
			if (this.level == UserDefinedClass.def_level_menu_count + 1)
			{
				base.Invoke("after_excellent", 4f);
				UserDefinedClass.zapret_pokaza = 0;
				ManagerDialog.ShowEndOfMinigameWithEffect(null, "CText_Excellent", new Vector3(-3f, 1f, 31f));
				return;
			}
			// For every other level the mouse is locked again and the next board is built in
			// place, with no scene change.
			ControlMouseEvents.LockMouseEvent(ControlMouseEvents.En_typeLockMouse.full, null);
			this.sc01_start_level();
		}
	}

	/// <summary>
	/// Reached only through Invoke("after_excellent", ...), so its name must match that string. It
	/// releases the full mouse lock, resets both level counters to 1 and returns to "main_menu".
	/// </summary>
	private void after_excellent()
	{
		ControlMouseEvents.UnLockMouseEvent(ControlMouseEvents.En_typeLockMouse.full, null);
		ManagerGlobaLFunc.PStrCurThrowScenes.level = 1;
		this.level = 1;
		this.PMClobalFunc.ExitCurrentSceneAndLoadNext("main_menu", false, true);
	}

	/// <summary>
	/// Copies the live board into the save record, and f_match3 decides which set it goes to. When
	/// f_match3 is 0 the plain arrays are used; any other value uses the _m3 arrays, so the two
	/// modes never overwrite each other.
	/// </summary>
	public override void OnSaveGame()
	{
		int i;
		if (this.f_match3 == 0)
		{
			// The bound is inclusive, so max_index + 1 cells are copied, and each target array
			// must hold at least that many.
			for (i = 0; i <= this.max_index; i++)
			{
				UserDefinedClass.PStrSave_scene_main_menu.IndexStates[i] = this.Buf_Index[i];
				UserDefinedClass.PStrSave_scene_main_menu.IndexPlitkaStates[i] = this.Buf_Index_plitka[i];
			}
			// Exactly ten entries of each cvetok buffer are copied, indices 0 through 9.
			for (i = 0; i <= 9; i++)
			{
				UserDefinedClass.PStrSave_scene_main_menu.buf_cvetok_complete[i] = this.buf_cvetok_complete[i];
				UserDefinedClass.PStrSave_scene_main_menu.buf_cvetok_time[i] = this.buf_cvetok_time[i];
			}
		}
		else
		{
			for (i = 0; i <= this.max_index; i++)
			{
				UserDefinedClass.PStrSave_scene_main_menu.IndexStates_m3[i] = this.Buf_Index[i];
				UserDefinedClass.PStrSave_scene_main_menu.IndexPlitkaStates_m3[i] = this.Buf_Index_plitka[i];
			}
			for (i = 0; i <= 9; i++)
			{
				UserDefinedClass.PStrSave_scene_main_menu.buf_cvetok_complete_m3[i] = this.buf_cvetok_complete[i];
				UserDefinedClass.PStrSave_scene_main_menu.buf_cvetok_time_m3[i] = this.buf_cvetok_time[i];
			}
		}
	}

	/// <summary>
	/// Always reports true, whatever the board state.
	/// </summary>
	public override bool HelpHintPressing()
	{
		return true;
	}

	/// <summary>
	/// Handles a tile click as a two-step state machine on num_click: 1 means nothing is selected,
	/// 2 means FirstIndex is selected and waiting for a partner. num is the clicked cell, and a
	/// non-zero num_2 names a second cell directly. Because num_2 == 0 means "not given", cell 0
	/// can never be passed that way.
	/// </summary>
	public void press_processing(int num, int num_2)
	{
		ManagerSound.PlaySound("sc17mg2_click", 2);
		// First click: the tile is enlarged to 1.2 and pulled to z 184, one unit off the resting z
		// of 185 that the end-of-swap code restores.
		if (this.num_click == 1)
		{
			this.FirstIndex = num;
			ManagerPackOperation.RemoveFromQueueScalingPack(this.mas_fishka[this.FirstIndex], false);
			ManagerPackOperation.QueueScaleSprite(this.mas_fishka[this.FirstIndex], 1.2f, true, true, 0.2f, false, false);
			Vector3 position = this.mas_fishka[this.FirstIndex].transform.position;
			position.z = 184f;
			this.mas_fishka[this.FirstIndex].transform.position = position;
			this.num_click = 2;
			return;
		}
		// A direct num_2 target skips the adjacency test. Only cells valued 60 or more and cells
		// already moving are refused.
		if (num_2 != 0)
		{
			if (this.Buf_Index[num_2] >= 60)
			{
				return;
			}
			if (this.Buf_MoveState[num_2] == 1)
			{
				return;
			}
			Debug.Log("if (num_2 != 0)");
			this.SecondIndex = num_2;
			this.sc01_change();
			this.num_click = 1;
			return;
		}
		else
		{
			// Clicks on cells valued 60 or more, or on moving cells, are ignored, and the first
			// selection is kept.
			if (this.Buf_Index[num] >= 60)
			{
				return;
			}
			if (this.Buf_MoveState[num] == 1)
			{
				return;
			}
			// The click counts as adjacent only if it is the right, upper, left or lower neighbour
			// of FirstIndex, each guarded against wrapping. For example, with max_x = 13 and
			// FirstIndex = 25, 25 % 13 is 12, the last column, so cell 26 is refused as a right
			// neighbour. Row 0 (FirstIndex ≤ max_x − 1) has no upper neighbour. The left and lower
			// limits come from local_min_x and local_total.
			if ((num == this.FirstIndex + 1 && this.FirstIndex % this.max_x != this.max_x - 1) || (num == this.FirstIndex - this.max_x && this.FirstIndex > this.max_x - 1) || (num == this.FirstIndex - 1 && this.FirstIndex % this.max_x != this.local_min_x) || (num == this.FirstIndex + this.max_x && this.FirstIndex < this.local_total))
			{
				this.SecondIndex = num;
				this.mas_fishka[num].GetComponent<sc01_fishka_class>().f_pressed = 0;
				this.sc01_change();
				this.num_click = 1;
				return;
			}
			// A non-adjacent click moves the selection: the old tile goes back to scale 1 and z
			// 185, and the clicked tile becomes FirstIndex. num_click stays 2.
			ManagerPackOperation.RemoveFromQueueScalingPack(this.mas_fishka[this.FirstIndex], false);
			ManagerPackOperation.QueueScaleSprite(this.mas_fishka[this.FirstIndex], 1f, true, true, 0.2f, false, false);
			Vector3 position2 = this.mas_fishka[this.FirstIndex].transform.position;
			position2.z = 185f;
			this.mas_fishka[this.FirstIndex].transform.position = position2;
			this.FirstIndex = num;
			ManagerPackOperation.RemoveFromQueueScalingPack(this.mas_fishka[this.FirstIndex], false);
			ManagerPackOperation.QueueScaleSprite(this.mas_fishka[this.FirstIndex], 1.2f, true, true, 0.2f, false, false);
			Vector3 position3 = this.mas_fishka[this.FirstIndex].transform.position;
			position3.z = 184f;
			this.mas_fishka[this.FirstIndex].transform.position = position3;
			return;
		}
	}

	/// <summary>
	/// Starts acting on the selected pair. status_move is set to 1 before any branch, so it is 1
	/// even when an early return starts nothing.
	/// </summary>
	private void sc01_change()
	{
		Debug.Log("in change");
		this.status_move = 1;
		// When both cells hold 59, the pair is passed to Pataka.gypercub_kill_all, but only while
		// num_move and num_move_to_creator are both zero. Their scales are reset to 1 first, since
		// the normal swap path that would rescale them is skipped.
		if (this.Buf_Index[this.FirstIndex] == 59 && this.Buf_Index[this.SecondIndex] == 59)
		{
			if (this.num_move != 0)
			{
				return;
			}
			if (this.num_move_to_creator != 0)
			{
				return;
			}
			this.mas_fishka[this.FirstIndex].transform.localScale = Vector3.one;
			this.mas_fishka[this.SecondIndex].transform.localScale = Vector3.one;
			ControlMouseEvents.LockMouseEvent(ControlMouseEvents.En_typeLockMouse.full, null);
			UnityEngine.Debug.Log("LOCK 9 pered gupercub kill all");
			this.Pataka.gypercub_kill_all();
			return;
		}
		else
		{
			// When exactly one cell holds 59, Index_Place records that cell and kill_color is the
			// other cell's colour, its value mod 10. For example, if the other value is 23,
			// kill_color is 3.
			if (this.Buf_Index[this.FirstIndex] == 59)
			{
				if (this.num_move != 0)
				{
					return;
				}
				if (this.num_move_to_creator != 0)
				{
					return;
				}
				this.Index_Place = this.FirstIndex;
				this.kill_color = this.Buf_Index[this.SecondIndex] % 10;
				ControlMouseEvents.LockMouseEvent(ControlMouseEvents.En_typeLockMouse.full, null);
				UnityEngine.Debug.Log("LOCK 10 pered proverkoy gypercub");
				this.Pataka.sc01_proverka_gypercub();
				return;
			}
			else
			{
				if (this.Buf_Index[this.SecondIndex] == 59)
				{
					if (this.num_move != 0)
					{
						return;
					}
					if (this.num_move_to_creator != 0)
					{
						return;
					}
					this.Index_Place = this.SecondIndex;
					this.kill_color = this.Buf_Index[this.FirstIndex] % 10;
					ControlMouseEvents.LockMouseEvent(ControlMouseEvents.En_typeLockMouse.full, null);
					UnityEngine.Debug.Log("LOCK 11 pered proverkoy gypercub");
					this.Pataka.sc01_proverka_gypercub();
					return;
				}
				// Ordinary swap: num_move_to_change counts the two tiles set moving. Each tile
				// gets its own position as pos_begin and its partner's position as pos_end, and
				// both cells are marked moving so press_processing ignores them.
				this.num_move_to_change = 2;
				ManagerPackOperation.RemoveFromQueueScalingPack(this.mas_fishka[this.FirstIndex], false);
				ManagerPackOperation.QueueScaleSprite(this.mas_fishka[this.FirstIndex], 1f, true, true, 0.2f, false, false);
				Vector3 position = this.mas_fishka[this.SecondIndex].transform.position;
				position.z = 184f;
				this.mas_fishka[this.SecondIndex].transform.position = position;
				this.mas_fishka[this.FirstIndex].GetComponent<sc01_fishka_class>().f_move = 1;
				this.mas_fishka[this.FirstIndex].GetComponent<sc01_fishka_class>().pos_begin = this.mas_fishka[this.FirstIndex].transform.position;
				this.mas_fishka[this.FirstIndex].GetComponent<sc01_fishka_class>().pos_end = this.mas_fishka[this.SecondIndex].transform.position;
				this.mas_fishka[this.SecondIndex].GetComponent<sc01_fishka_class>().f_move = 1;
				this.mas_fishka[this.SecondIndex].GetComponent<sc01_fishka_class>().pos_begin = this.mas_fishka[this.SecondIndex].transform.position;
				this.mas_fishka[this.SecondIndex].GetComponent<sc01_fishka_class>().pos_end = this.mas_fishka[this.FirstIndex].transform.position;
				this.Buf_MoveState[this.FirstIndex] = 1;
				this.Buf_MoveState[this.SecondIndex] = 1;
				ControlMouseEvents.LockMouseEvent(ControlMouseEvents.En_typeLockMouse.full, null);
				UnityEngine.Debug.Log("LOCK 12 nachalo change");
				return;
			}
		}
	}

	/// <summary>
	/// Sets up the same two-tile movement as the ordinary swap, but with status_move 2 to mark the
	/// reverse trip. It does not lock the mouse, and the matching commit step is sc01_end_return.
	/// </summary>
	private void sc01_return()
	{
		this.status_move = 2;
		this.num_move_to_change = 2;
		this.mas_fishka[this.FirstIndex].GetComponent<sc01_fishka_class>().f_move = 1;
		this.mas_fishka[this.FirstIndex].GetComponent<sc01_fishka_class>().pos_begin = this.mas_fishka[this.FirstIndex].transform.position;
		this.mas_fishka[this.FirstIndex].GetComponent<sc01_fishka_class>().pos_end = this.mas_fishka[this.SecondIndex].transform.position;
		this.mas_fishka[this.SecondIndex].GetComponent<sc01_fishka_class>().f_move = 1;
		this.mas_fishka[this.SecondIndex].GetComponent<sc01_fishka_class>().pos_begin = this.mas_fishka[this.SecondIndex].transform.position;
		this.mas_fishka[this.SecondIndex].GetComponent<sc01_fishka_class>().pos_end = this.mas_fishka[this.FirstIndex].transform.position;
		this.Buf_MoveState[this.FirstIndex] = 1;
		this.Buf_MoveState[this.SecondIndex] = 1;
		UnityEngine.Debug.Log("LOCK 1 nachalo return");
	}

	/// <summary>
	/// Commits a finished swap. The tile objects stay on their cells; their contents are exchanged
	/// instead.
	/// </summary>
	public void sc01_end_change()
	{
		Debug.Log("in end change");
		// The sprites are exchanged from the pre-swap values, so the tile at FirstIndex shows the
		// colour that came from SecondIndex.
		this.mas_fishka[this.FirstIndex].GetComponent<SpriteRenderer>().sprite = this.mas_sprite[this.Buf_Index[this.SecondIndex] % 10];
		this.mas_fishka[this.SecondIndex].GetComponent<SpriteRenderer>().sprite = this.mas_sprite[this.Buf_Index[this.FirstIndex] % 10];
		// This must run before Buf_Index is swapped, because it reads each tile's own pre-swap
		// colour to pick bomb art, and it overrides the plain sprites set just above.
		this.sc01_change_bomb();
		int num = this.Buf_Index[this.SecondIndex];
		this.Buf_Index[this.SecondIndex] = this.Buf_Index[this.FirstIndex];
		this.Buf_Index[this.FirstIndex] = num;
		// Both objects snap back to their own cell coordinates at z 185, undoing the movement
		// offset.
		this.mas_fishka[this.FirstIndex].transform.position = new Vector3(this.Xpos_kletka[this.FirstIndex], this.Ypos_kletka[this.FirstIndex], 185f);
		this.mas_fishka[this.SecondIndex].transform.position = new Vector3(this.Xpos_kletka[this.SecondIndex], this.Ypos_kletka[this.SecondIndex], 185f);
		// f_bomb is swapped too, so a bomb follows its content to the other cell.
		num = this.mas_fishka[this.FirstIndex].GetComponent<sc01_fishka_class>().f_bomb;
		this.mas_fishka[this.FirstIndex].GetComponent<sc01_fishka_class>().f_bomb = this.mas_fishka[this.SecondIndex].GetComponent<sc01_fishka_class>().f_bomb;
		this.mas_fishka[this.SecondIndex].GetComponent<sc01_fishka_class>().f_bomb = num;
		// f_after_change and change_ended record that a real swap happened before find_combination
		// looks for matches. The move marks are cleared first, so both cells can be clicked again.
		this.f_after_change = 1;
		this.Buf_MoveState[this.FirstIndex] = 0;
		this.Buf_MoveState[this.SecondIndex] = 0;
		if (this.mas_fishka[this.FirstIndex].GetComponent<sc01_fishka_class>().f_bomb != 0)
		{
			this.mas_fishka[this.FirstIndex].GetComponent<sc01_fishka_class>().f_speed_start = 1;
		}
		if (this.mas_fishka[this.SecondIndex].GetComponent<sc01_fishka_class>().f_bomb != 0)
		{
			this.mas_fishka[this.SecondIndex].GetComponent<sc01_fishka_class>().f_speed_start = 1;
		}
		this.change_ended = 1;
		this.find_combination();
	}

	/// <summary>
	/// Mirrors sc01_end_change for the reverse trip: it swaps the sprites, bomb art, values,
	/// positions and bomb flags the same way. It does not set f_after_change or change_ended and
	/// does not call find_combination, so a return ends without a match search. The move marks are
	/// cleared last.
	/// </summary>
	public void sc01_end_return()
	{
		this.mas_fishka[this.FirstIndex].GetComponent<SpriteRenderer>().sprite = this.mas_sprite[this.Buf_Index[this.SecondIndex] % 10];
		this.mas_fishka[this.SecondIndex].GetComponent<SpriteRenderer>().sprite = this.mas_sprite[this.Buf_Index[this.FirstIndex] % 10];
		this.sc01_change_bomb();
		int num = this.Buf_Index[this.SecondIndex];
		this.Buf_Index[this.SecondIndex] = this.Buf_Index[this.FirstIndex];
		this.Buf_Index[this.FirstIndex] = num;
		this.mas_fishka[this.FirstIndex].transform.position = new Vector3(this.Xpos_kletka[this.FirstIndex], this.Ypos_kletka[this.FirstIndex], 185f);
		this.mas_fishka[this.SecondIndex].transform.position = new Vector3(this.Xpos_kletka[this.SecondIndex], this.Ypos_kletka[this.SecondIndex], 185f);
		num = this.mas_fishka[this.FirstIndex].GetComponent<sc01_fishka_class>().f_bomb;
		this.mas_fishka[this.FirstIndex].GetComponent<sc01_fishka_class>().f_bomb = this.mas_fishka[this.SecondIndex].GetComponent<sc01_fishka_class>().f_bomb;
		this.mas_fishka[this.SecondIndex].GetComponent<sc01_fishka_class>().f_bomb = num;
		if (this.mas_fishka[this.FirstIndex].GetComponent<sc01_fishka_class>().f_bomb != 0)
		{
			this.mas_fishka[this.FirstIndex].GetComponent<sc01_fishka_class>().f_speed_start = 1;
		}
		if (this.mas_fishka[this.SecondIndex].GetComponent<sc01_fishka_class>().f_bomb != 0)
		{
			this.mas_fishka[this.SecondIndex].GetComponent<sc01_fishka_class>().f_speed_start = 1;
		}
		this.Buf_MoveState[this.FirstIndex] = 0;
		this.Buf_MoveState[this.SecondIndex] = 0;
	}

	/// <summary>
	/// Picks bomb (f_bomb 1) or molnii (f_bomb 2) art for each bomb tile and places it on the
	/// partner's renderer, matching the content exchange. The art array is chosen by the tile's
	/// colour, its value mod 10 from 1 to 6, and indexed by that tile's num_sprite.
	/// </summary>
	private void sc01_change_bomb()
	{
		Sprite sprite = null;
		// The first tile's art is written to SecondIndex's renderer, because its content is moving
		// there.
		if (this.mas_fishka[this.FirstIndex].GetComponent<sc01_fishka_class>().f_bomb == 1)
		{
			int num = this.mas_fishka[this.FirstIndex].GetComponent<sc01_fishka_class>().num_sprite;
			switch (this.Buf_Index[this.FirstIndex] % 10)
			{
			case 1:
				sprite = this.mas_fishka[this.FirstIndex].GetComponent<sc01_fishka_class>().mas_bomb_blue[num];
				break;
			case 2:
				sprite = this.mas_fishka[this.FirstIndex].GetComponent<sc01_fishka_class>().mas_bomb_green[num];
				break;
			case 3:
				sprite = this.mas_fishka[this.FirstIndex].GetComponent<sc01_fishka_class>().mas_bomb_yellow[num];
				break;
			case 4:
				sprite = this.mas_fishka[this.FirstIndex].GetComponent<sc01_fishka_class>().mas_bomb_purple[num];
				break;
			case 5:
				sprite = this.mas_fishka[this.FirstIndex].GetComponent<sc01_fishka_class>().mas_bomb_red[num];
				break;
			case 6:
				sprite = this.mas_fishka[this.FirstIndex].GetComponent<sc01_fishka_class>().mas_bomb_white[num];
				break;
			}
			// sprite is shared by all four blocks, so a colour outside 1 to 6 leaves it at null or
			// at an earlier block's choice.
			this.mas_fishka[this.SecondIndex].GetComponent<SpriteRenderer>().sprite = sprite;
		}
		if (this.mas_fishka[this.FirstIndex].GetComponent<sc01_fishka_class>().f_bomb == 2)
		{
			int num = this.mas_fishka[this.FirstIndex].GetComponent<sc01_fishka_class>().num_sprite;
			switch (this.Buf_Index[this.FirstIndex] % 10)
			{
			case 1:
				sprite = this.mas_fishka[this.FirstIndex].GetComponent<sc01_fishka_class>().mas_molnii_blue[num];
				break;
			case 2:
				sprite = this.mas_fishka[this.FirstIndex].GetComponent<sc01_fishka_class>().mas_molnii_green[num];
				break;
			case 3:
				sprite = this.mas_fishka[this.FirstIndex].GetComponent<sc01_fishka_class>().mas_molnii_yellow[num];
				break;
			case 4:
				sprite = this.mas_fishka[this.FirstIndex].GetComponent<sc01_fishka_class>().mas_molnii_purple[num];
				break;
			case 5:
				sprite = this.mas_fishka[this.FirstIndex].GetComponent<sc01_fishka_class>().mas_molnii_red[num];
				break;
			case 6:
				sprite = this.mas_fishka[this.FirstIndex].GetComponent<sc01_fishka_class>().mas_molnii_white[num];
				break;
			}
			this.mas_fishka[this.SecondIndex].GetComponent<SpriteRenderer>().sprite = sprite;
		}
		// For the second tile, the colour and num_sprite come from SecondIndex, but the art arrays
		// are read from FirstIndex's component. The result goes onto FirstIndex's renderer.
		if (this.mas_fishka[this.SecondIndex].GetComponent<sc01_fishka_class>().f_bomb == 1)
		{
			int num = this.mas_fishka[this.SecondIndex].GetComponent<sc01_fishka_class>().num_sprite;
			switch (this.Buf_Index[this.SecondIndex] % 10)
			{
			case 1:
				sprite = this.mas_fishka[this.FirstIndex].GetComponent<sc01_fishka_class>().mas_bomb_blue[num];
				break;
			case 2:
				sprite = this.mas_fishka[this.FirstIndex].GetComponent<sc01_fishka_class>().mas_bomb_green[num];
				break;
			case 3:
				sprite = this.mas_fishka[this.FirstIndex].GetComponent<sc01_fishka_class>().mas_bomb_yellow[num];
				break;
			case 4:
				sprite = this.mas_fishka[this.FirstIndex].GetComponent<sc01_fishka_class>().mas_bomb_purple[num];
				break;
			case 5:
				sprite = this.mas_fishka[this.FirstIndex].GetComponent<sc01_fishka_class>().mas_bomb_red[num];
				break;
			case 6:
				sprite = this.mas_fishka[this.FirstIndex].GetComponent<sc01_fishka_class>().mas_bomb_white[num];
				break;
			}
			this.mas_fishka[this.FirstIndex].GetComponent<SpriteRenderer>().sprite = sprite;
		}
		// The molnii case for the second tile works the same way. It runs after the bomb check, so
		// its choice wins if both tests match.
		if (this.mas_fishka[this.SecondIndex].GetComponent<sc01_fishka_class>().f_bomb == 2)
		{
			int num = this.mas_fishka[this.SecondIndex].GetComponent<sc01_fishka_class>().num_sprite;
			switch (this.Buf_Index[this.SecondIndex] % 10)
			{
			case 1:
				sprite = this.mas_fishka[this.FirstIndex].GetComponent<sc01_fishka_class>().mas_molnii_blue[num];
				break;
			case 2:
				sprite = this.mas_fishka[this.FirstIndex].GetComponent<sc01_fishka_class>().mas_molnii_green[num];
				break;
			case 3:
				sprite = this.mas_fishka[this.FirstIndex].GetComponent<sc01_fishka_class>().mas_molnii_yellow[num];
				break;
			case 4:
				sprite = this.mas_fishka[this.FirstIndex].GetComponent<sc01_fishka_class>().mas_molnii_purple[num];
				break;
			case 5:
				sprite = this.mas_fishka[this.FirstIndex].GetComponent<sc01_fishka_class>().mas_molnii_red[num];
				break;
			case 6:
				sprite = this.mas_fishka[this.FirstIndex].GetComponent<sc01_fishka_class>().mas_molnii_white[num];
				break;
			}
			this.mas_fishka[this.FirstIndex].GetComponent<SpriteRenderer>().sprite = sprite;
		}
	}
}
