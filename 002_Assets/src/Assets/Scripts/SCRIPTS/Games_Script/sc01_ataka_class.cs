/*
 * Computes and carries out the blasts of special pieces on a grid whose state lives in a shared
 * sc01_control_class (Pcntr). The sc01_proverka_* methods fill Pcntr.Buf_ident/num_ident, or the
 * local arbalet buffer, with flat cell indices. The matching attack methods then destroy ordinary
 * pieces at those indices, damage walls and spawn effects and sounds. Cells are addressed as row *
 * max_x + column, and only the rectangle bounded by local_min/max_x and local_min/max_y is treated
 * as playable. Bombs caught in a blast are queued in Pcntr.Buf_bomb_in_vzryv; after a short Invoke
 * delay, proverka_bomb hands them to Pcntr.sc01_bomb_processing, or move_after_bomb resumes the
 * board through Pcntr.sc01_move, gated by Pcntr.uslovie_padeniya and num_svet when several delayed
 * effects must finish first.
 */
using System;
using UnityEngine;

/// <summary>
/// Almost no board state is held here; every method reads and writes arrays owned by Pcntr, so
/// Start must have run first, and each attack reads the index list its proverka method left behind
/// instead of building it again.
/// </summary>
public class sc01_ataka_class : MonoBehaviour
{
	/// <summary>
	/// Resolves the controller and the effect component from Inspector-assigned objects and sets
	/// the default blast type. Buf_ident_arbalet stays null until init_arbalet runs 0.3 s later, so
	/// the arbalet walk must not run before then.
	/// </summary>
	private void Start()
	{
		this.Pcntr = this.ObjCtrlMinigame.GetComponent<sc01_control_class>();
		this.Peffect = this.effect_obj.GetComponent<control_effect_clearit8_class>();
		// Type 1 is the ordinary bomb; the dinamit and nuclear attacks switch this to 4 and 3 only
		// for the length of one sc01_bomb_ataka call.
		this.f_type_vzryv = 1;
		base.Invoke("init_arbalet", 0.3f);
	}

	private void init_arbalet()
	{
		// Sized from Pcntr's screen cell count plus one, read at this moment; one walk stores all
		// cells from its eight rays here, in ray order.
		this.Buf_ident_arbalet = new int[this.Pcntr.screen_size_x * this.Pcntr.screen_size_y + 1];
	}

	/// <summary>
	/// Builds the ordinary bomb's blast list: the centre Index_Place first, then every cell within
	/// Manhattan distance 2 (the 3x3 square plus the four cells two steps away in a straight line),
	/// at most 13 entries. Neighbours are added only where Buf_MoveState is 0, while the centre is
	/// added unconditionally. num_ident is reset to 0 first, so any earlier list is overwritten.
	/// </summary>
	public void sc01_proverka_bomba()
	{
		this.Pcntr.num_ident = 0;
		this.Pcntr.Buf_ident[this.Pcntr.num_ident] = this.Pcntr.Index_Place;
		this.Pcntr.num_ident++;
		this.number = this.Pcntr.Index_Place;
		// The right-hand group (same row, row above, row below) is skipped when the centre is in
		// column local_max_x. Column tests use number % max_x; row tests compare the flat index
		// with the first index of a row, e.g. with max_x 10 and local_min_y 1 the row-above test
		// needs number > 20.
		if (this.number % this.Pcntr.max_x != this.Pcntr.local_max_x)
		{
			if (this.Pcntr.Buf_MoveState[this.number + 1] == 0)
			{
				this.Pcntr.Buf_ident[this.Pcntr.num_ident] = this.number + 1;
				this.Pcntr.num_ident += 1;
			}
			if (this.number > (this.Pcntr.local_min_y + 1) * this.Pcntr.max_x && this.Pcntr.Buf_MoveState[this.number + 1 - this.Pcntr.max_x] == 0)
			{
				this.Pcntr.Buf_ident[this.Pcntr.num_ident] = this.number + 1 - this.Pcntr.max_x;
				this.Pcntr.num_ident += 1;
			}
			if (this.number < this.Pcntr.local_max_y * this.Pcntr.max_x && this.Pcntr.Buf_MoveState[this.number + 1 + this.Pcntr.max_x] == 0)
			{
				this.Pcntr.Buf_ident[this.Pcntr.num_ident] = this.number + 1 + this.Pcntr.max_x;
				this.Pcntr.num_ident += 1;
			}
		}
		// Left-hand group, mirrored: skipped when the centre is in column local_min_x.
		if (this.number % this.Pcntr.max_x != this.Pcntr.local_min_x)
		{
			if (this.Pcntr.Buf_MoveState[this.number - 1] == 0)
			{
				this.Pcntr.Buf_ident[this.Pcntr.num_ident] = this.number - 1;
				this.Pcntr.num_ident += 1;
			}
			if (this.number > (this.Pcntr.local_min_y + 1) * this.Pcntr.max_x && this.Pcntr.Buf_MoveState[this.number - 1 - this.Pcntr.max_x] == 0)
			{
				this.Pcntr.Buf_ident[this.Pcntr.num_ident] = this.number - 1 - this.Pcntr.max_x;
				this.Pcntr.num_ident += 1;
			}
			if (this.number < this.Pcntr.local_max_y * this.Pcntr.max_x && this.Pcntr.Buf_MoveState[this.number - 1 + this.Pcntr.max_x] == 0)
			{
				this.Pcntr.Buf_ident[this.Pcntr.num_ident] = this.number - 1 + this.Pcntr.max_x;
				this.Pcntr.num_ident += 1;
			}
		}
		// Straight one row toward lower and higher indices; these have no column condition.
		if (this.number > (this.Pcntr.local_min_y + 1) * this.Pcntr.max_x && this.Pcntr.Buf_MoveState[this.number - this.Pcntr.max_x] == 0)
		{
			this.Pcntr.Buf_ident[this.Pcntr.num_ident] = this.number - this.Pcntr.max_x;
			this.Pcntr.num_ident += 1;
		}
		if (this.number < this.Pcntr.local_max_y * this.Pcntr.max_x && this.Pcntr.Buf_MoveState[this.number + this.Pcntr.max_x] == 0)
		{
			this.Pcntr.Buf_ident[this.Pcntr.num_ident] = this.number + this.Pcntr.max_x;
			this.Pcntr.num_ident += 1;
		}
		// Two columns right needs column < local_max_x - 1, e.g. local_max_x 8 allows centre
		// columns up to 6, so number + 2 lands at most in column 8.
		if (this.number % this.Pcntr.max_x < this.Pcntr.local_max_x - 1 && this.Pcntr.Buf_MoveState[this.number + 2] == 0)
		{
			this.Pcntr.Buf_ident[this.Pcntr.num_ident] = this.number + 2;
			this.Pcntr.num_ident += 1;
		}
		if (this.number % this.Pcntr.max_x > this.Pcntr.local_min_x + 1 && this.Pcntr.Buf_MoveState[this.number - 2] == 0)
		{
			this.Pcntr.Buf_ident[this.Pcntr.num_ident] = this.number - 2;
			this.Pcntr.num_ident += 1;
		}
		// Two rows away uses the limits local_min_y + 2 and local_max_y - 1, one row tighter than
		// the single-row tests.
		if (this.number > (this.Pcntr.local_min_y + 2) * this.Pcntr.max_x && this.Pcntr.Buf_MoveState[this.number - 2 * this.Pcntr.max_x] == 0)
		{
			this.Pcntr.Buf_ident[this.Pcntr.num_ident] = this.number - 2 * this.Pcntr.max_x;
			this.Pcntr.num_ident += 1;
		}
		if (this.number < (this.Pcntr.local_max_y - 1) * this.Pcntr.max_x && this.Pcntr.Buf_MoveState[this.number + 2 * this.Pcntr.max_x] == 0)
		{
			this.Pcntr.Buf_ident[this.Pcntr.num_ident] = this.number + 2 * this.Pcntr.max_x;
			this.Pcntr.num_ident += 1;
		}
	}

	/// <summary>
	/// Lists the centre followed by its whole row and whole column within the playable area. The
	/// centre is skipped inside both loops, so it appears only once, at slot 0. Unlike the bomb
	/// patterns there is no Buf_MoveState filter, so cells in motion are included.
	/// </summary>
	public void sc01_proverka_molniya()
	{
		this.Pcntr.num_ident = 0;
		this.Pcntr.Buf_ident[this.Pcntr.num_ident] = this.Pcntr.Index_Place;
		this.Pcntr.num_ident++;
		// num is the centre's column and num2 its row.
		int num = this.Pcntr.Index_Place % this.Pcntr.max_x;
		int num2 = this.Pcntr.Index_Place / this.Pcntr.max_x;
		// The row covers screen_size_x columns starting at local_min_x, e.g. local_min_x 1 and
		// screen_size_x 8 give columns 1 to 8.
		for (int i = this.Pcntr.local_min_x; i <= this.Pcntr.screen_size_x - 1 + this.Pcntr.local_min_x; i++)
		{
			int num3 = num2 * this.Pcntr.max_x + i;
			if (num3 != this.Pcntr.Index_Place)
			{
				this.Pcntr.Buf_ident[this.Pcntr.num_ident] = num3;
				this.Pcntr.num_ident += 1;
			}
		}
		// The column starts at row local_min_y in the centre's column and steps by max_x up to row
		// local_max_y inclusive.
		for (int j = this.Pcntr.local_min_y * this.Pcntr.max_x + num; j <= this.Pcntr.local_max_y * this.Pcntr.max_x + num; j += this.Pcntr.max_x)
		{
			if (j != this.Pcntr.Index_Place)
			{
				this.Pcntr.Buf_ident[this.Pcntr.num_ident] = j;
				this.Pcntr.num_ident += 1;
			}
		}
	}

	/// <summary>
	/// Walks eight rays from cell number (left, right, both row directions and four diagonals) and
	/// appends each cell passed to Buf_ident_arbalet, counting them in num_ident_arbalet. A ray
	/// stops as soon as the next cell would lie on the border value of a coordinate it moves along,
	/// so cells on those border rows and columns are never entered. For each ray that moved at
	/// least one step, num_move_arbalet is incremented and an arrow is spawned from the start cell
	/// to the last cell pushed out by Sdvig.
	/// </summary>
	private void sc01_proverka_arbalet(int number)
	{
		this.num_ident_arbalet = 0;
		// World position of the start cell; every arrow begins here.
		float num = this.Pcntr.Xpos_kletka[number];
		float num2 = this.Pcntr.Ypos_kletka[number];
		// num3 is the stop flag of the current ray and num4 its current cell. num5 stays 1 while
		// the ray has not moved, so a ray blocked on its first step spawns no arrow.
		int num3 = 0;
		int num4 = number;
		this.num_move_arbalet = 0;
		int num5 = 1;
		while (num3 == 0)
		{
			// Tests the next cell's column. E.g. max_x 10, local_max_x 8 and start column 5
			// records columns 6 and 7, then stops because column 8 is next; the arrow ends at cell
			// 7's x plus Sdvig.
			int num6 = (num4 + 1) % this.Pcntr.max_x;
			int num7 = (num4 + 1) / this.Pcntr.max_x;
			if (num6 != this.Pcntr.local_max_x)
			{
				num4++;
				this.Buf_ident_arbalet[this.num_ident_arbalet] = num4;
				this.num_ident_arbalet++;
				num5 = 0;
			}
			else
			{
				num3 = 1;
				if (num5 == 0)
				{
					this.num_move_arbalet++;
					// x5/y5 keep the end point of the rightward arrow; the object is turned -90
					// degrees about z before start_move.
					this.x5 = this.Pcntr.Xpos_kletka[num4] + this.Pcntr.Sdvig;
					this.y5 = this.Pcntr.Ypos_kletka[num4];
					GameObject gameObject = UnityEngine.Object.Instantiate<GameObject>(this.strelka_arbalet_temp);
					gameObject.transform.rotation = Quaternion.Euler(0f, 0f, -90f);
					gameObject.GetComponent<sc01_strelka_class>().pos_begin = new Vector3(num, num2, gameObject.transform.position.z);
					gameObject.GetComponent<sc01_strelka_class>().pos_end = new Vector3(this.x5, this.y5, gameObject.transform.position.z);
					gameObject.GetComponent<sc01_strelka_class>().start_move();
				}
			}
		}
		// Every ray resets the stop flag, current cell and moved flag, so it starts again from the
		// original cell.
		num3 = 0;
		num4 = number;
		num5 = 1;
		while (num3 == 0)
		{
			int num6 = (num4 - 1) % this.Pcntr.max_x;
			int num7 = (num4 - 1) / this.Pcntr.max_x;
			// Leftward ray: stops before column local_min_x; its arrow ends at the last cell's x
			// minus Sdvig.
			if (num6 != this.Pcntr.local_min_x)
			{
				num4--;
				this.Buf_ident_arbalet[this.num_ident_arbalet] = num4;
				this.num_ident_arbalet++;
				num5 = 0;
			}
			else
			{
				num3 = 1;
				if (num5 == 0)
				{
					this.num_move_arbalet++;
					this.x6 = this.Pcntr.Xpos_kletka[num4] - this.Pcntr.Sdvig;
					this.y6 = this.Pcntr.Ypos_kletka[num4];
					GameObject gameObject2 = UnityEngine.Object.Instantiate<GameObject>(this.strelka_arbalet_temp);
					gameObject2.transform.rotation = Quaternion.Euler(0f, 0f, 90f);
					gameObject2.GetComponent<sc01_strelka_class>().pos_begin = new Vector3(num, num2, gameObject2.transform.position.z);
					gameObject2.GetComponent<sc01_strelka_class>().pos_end = new Vector3(this.x6, this.y6, gameObject2.transform.position.z);
					gameObject2.GetComponent<sc01_strelka_class>().start_move();
				}
			}
		}
		num3 = 0;
		num4 = number;
		num5 = 1;
		while (num3 == 0)
		{
			// Ray toward higher row indices: only the row is tested, since the column never
			// changes.
			int num6 = (num4 + this.Pcntr.max_x) % this.Pcntr.max_x;
			int num7 = (num4 + this.Pcntr.max_x) / this.Pcntr.max_x;
			if (num7 != this.Pcntr.local_max_y)
			{
				num4 += this.Pcntr.max_x;
				this.Buf_ident_arbalet[this.num_ident_arbalet] = num4;
				this.num_ident_arbalet++;
				num5 = 0;
			}
			else
			{
				num3 = 1;
				if (num5 == 0)
				{
					this.num_move_arbalet++;
					this.x7 = this.Pcntr.Xpos_kletka[num4];
					// On the two row rays Sdvig is applied to y instead of x, with the sign of the
					// step direction.
					this.y7 = this.Pcntr.Ypos_kletka[num4] + this.Pcntr.Sdvig;
					GameObject gameObject3 = UnityEngine.Object.Instantiate<GameObject>(this.strelka_arbalet_temp);
					gameObject3.transform.rotation = Quaternion.Euler(0f, 0f, 180f);
					gameObject3.GetComponent<sc01_strelka_class>().pos_begin = new Vector3(num, num2, gameObject3.transform.position.z);
					gameObject3.GetComponent<sc01_strelka_class>().pos_end = new Vector3(this.x7, this.y7, gameObject3.transform.position.z);
					gameObject3.GetComponent<sc01_strelka_class>().start_move();
				}
			}
		}
		num3 = 0;
		num4 = number;
		num5 = 1;
		while (num3 == 0)
		{
			int num6 = (num4 - this.Pcntr.max_x) % this.Pcntr.max_x;
			int num7 = (num4 - this.Pcntr.max_x) / this.Pcntr.max_x;
			// Ray toward lower row indices stops before row local_min_y.
			if (num7 != this.Pcntr.local_min_y)
			{
				num4 -= this.Pcntr.max_x;
				this.Buf_ident_arbalet[this.num_ident_arbalet] = num4;
				this.num_ident_arbalet++;
				num5 = 0;
			}
			else
			{
				num3 = 1;
				if (num5 == 0)
				{
					this.num_move_arbalet++;
					this.x8 = this.Pcntr.Xpos_kletka[num4];
					this.y8 = this.Pcntr.Ypos_kletka[num4] - this.Pcntr.Sdvig;
					GameObject gameObject4 = UnityEngine.Object.Instantiate<GameObject>(this.strelka_arbalet_temp);
					gameObject4.transform.rotation = Quaternion.Euler(0f, 0f, 0f);
					gameObject4.GetComponent<sc01_strelka_class>().pos_begin = new Vector3(num, num2, gameObject4.transform.position.z);
					gameObject4.GetComponent<sc01_strelka_class>().pos_end = new Vector3(this.x8, this.y8, gameObject4.transform.position.z);
					gameObject4.GetComponent<sc01_strelka_class>().start_move();
				}
			}
		}
		num3 = 0;
		num4 = number;
		num5 = 1;
		while (num3 == 0)
		{
			int num6 = (num4 - 1 - this.Pcntr.max_x) % this.Pcntr.max_x;
			int num7 = (num4 - 1 - this.Pcntr.max_x) / this.Pcntr.max_x;
			// Diagonal rays stop when either coordinate of the next cell reaches its border, so
			// near a corner a diagonal can end after fewer steps than the straight rays.
			if (num6 != this.Pcntr.local_min_x && num7 != this.Pcntr.local_min_y)
			{
				num4 = num4 - 1 - this.Pcntr.max_x;
				this.Buf_ident_arbalet[this.num_ident_arbalet] = num4;
				this.num_ident_arbalet++;
				num5 = 0;
			}
			else
			{
				num3 = 1;
				if (num5 == 0)
				{
					this.num_move_arbalet++;
					// x1/y1 are the end of the ray stepping -1 - max_x, pushed by Sdvig on both
					// axes.
					this.x1 = this.Pcntr.Xpos_kletka[num4] - this.Pcntr.Sdvig;
					this.y1 = this.Pcntr.Ypos_kletka[num4] + this.Pcntr.Sdvig;
					GameObject gameObject5 = UnityEngine.Object.Instantiate<GameObject>(this.strelka_arbalet_temp);
					gameObject5.transform.rotation = Quaternion.Euler(0f, 0f, 45f);
					gameObject5.GetComponent<sc01_strelka_class>().pos_begin = new Vector3(num, num2, gameObject5.transform.position.z);
					gameObject5.GetComponent<sc01_strelka_class>().pos_end = new Vector3(this.x1, this.y1, gameObject5.transform.position.z);
					gameObject5.GetComponent<sc01_strelka_class>().start_move();
				}
			}
		}
		num3 = 0;
		num4 = number;
		num5 = 1;
		while (num3 == 0)
		{
			int num6 = (num4 + 1 - this.Pcntr.max_x) % this.Pcntr.max_x;
			int num7 = (num4 + 1 - this.Pcntr.max_x) / this.Pcntr.max_x;
			if (num6 != this.Pcntr.local_max_x && num7 != this.Pcntr.local_min_y)
			{
				num4 = num4 + 1 - this.Pcntr.max_x;
				this.Buf_ident_arbalet[this.num_ident_arbalet] = num4;
				this.num_ident_arbalet++;
				num5 = 0;
			}
			else
			{
				num3 = 1;
				if (num5 == 0)
				{
					this.num_move_arbalet++;
					// x2/y2 belong to the ray stepping +1 - max_x.
					this.x2 = this.Pcntr.Xpos_kletka[num4] + this.Pcntr.Sdvig;
					this.y2 = this.Pcntr.Ypos_kletka[num4] + this.Pcntr.Sdvig;
					GameObject gameObject6 = UnityEngine.Object.Instantiate<GameObject>(this.strelka_arbalet_temp);
					gameObject6.transform.rotation = Quaternion.Euler(0f, 0f, -45f);
					gameObject6.GetComponent<sc01_strelka_class>().pos_begin = new Vector3(num, num2, gameObject6.transform.position.z);
					gameObject6.GetComponent<sc01_strelka_class>().pos_end = new Vector3(this.x2, this.y2, gameObject6.transform.position.z);
					gameObject6.GetComponent<sc01_strelka_class>().start_move();
				}
			}
		}
		num3 = 0;
		num4 = number;
		num5 = 1;
		while (num3 == 0)
		{
			int num6 = (num4 + 1 + this.Pcntr.max_x) % this.Pcntr.max_x;
			int num7 = (num4 + 1 + this.Pcntr.max_x) / this.Pcntr.max_x;
			if (num6 != this.Pcntr.local_max_x && num7 != this.Pcntr.local_max_y)
			{
				num4 = num4 + 1 + this.Pcntr.max_x;
				this.Buf_ident_arbalet[this.num_ident_arbalet] = num4;
				this.num_ident_arbalet++;
				num5 = 0;
			}
			else
			{
				num3 = 1;
				if (num5 == 0)
				{
					this.num_move_arbalet++;
					// x3/y3 belong to the ray stepping +1 + max_x.
					this.x3 = this.Pcntr.Xpos_kletka[num4] + this.Pcntr.Sdvig;
					this.y3 = this.Pcntr.Ypos_kletka[num4] - this.Pcntr.Sdvig;
					GameObject gameObject7 = UnityEngine.Object.Instantiate<GameObject>(this.strelka_arbalet_temp);
					gameObject7.transform.rotation = Quaternion.Euler(0f, 0f, -135f);
					gameObject7.GetComponent<sc01_strelka_class>().pos_begin = new Vector3(num, num2, gameObject7.transform.position.z);
					gameObject7.GetComponent<sc01_strelka_class>().pos_end = new Vector3(this.x3, this.y3, gameObject7.transform.position.z);
					gameObject7.GetComponent<sc01_strelka_class>().start_move();
				}
			}
		}
		num3 = 0;
		num4 = number;
		num5 = 1;
		while (num3 == 0)
		{
			int num6 = (num4 - 1 + this.Pcntr.max_x) % this.Pcntr.max_x;
			int num7 = (num4 - 1 + this.Pcntr.max_x) / this.Pcntr.max_x;
			if (num6 != this.Pcntr.local_min_x && num7 != this.Pcntr.local_max_y)
			{
				num4 = num4 - 1 + this.Pcntr.max_x;
				this.Buf_ident_arbalet[this.num_ident_arbalet] = num4;
				this.num_ident_arbalet++;
				num5 = 0;
			}
			else
			{
				num3 = 1;
				if (num5 == 0)
				{
					this.num_move_arbalet++;
					// x4/y4 belong to the ray stepping -1 + max_x.
					this.x4 = this.Pcntr.Xpos_kletka[num4] - this.Pcntr.Sdvig;
					this.y4 = this.Pcntr.Ypos_kletka[num4] - this.Pcntr.Sdvig;
					GameObject gameObject8 = UnityEngine.Object.Instantiate<GameObject>(this.strelka_arbalet_temp);
					gameObject8.transform.rotation = Quaternion.Euler(0f, 0f, 135f);
					gameObject8.GetComponent<sc01_strelka_class>().pos_begin = new Vector3(num, num2, gameObject8.transform.position.z);
					gameObject8.GetComponent<sc01_strelka_class>().pos_end = new Vector3(this.x4, this.y4, gameObject8.transform.position.z);
					gameObject8.GetComponent<sc01_strelka_class>().start_move();
				}
			}
		}
	}

	/// <summary>
	/// Radius-3 version of the bomb pattern: the centre plus every cell within Manhattan distance 3
	/// whose Buf_MoveState is 0, at most 25 entries. Columns ±1 reach rows ±2, columns ±2 reach
	/// rows ±1, the centre column reaches rows ±3 and columns ±3 only the centre row.
	/// </summary>
	public void sc01_proverka_dinamit()
	{
		this.Pcntr.num_ident = 0;
		this.Pcntr.Buf_ident[this.Pcntr.num_ident] = this.Pcntr.Index_Place;
		this.Pcntr.num_ident++;
		this.number = this.Pcntr.Index_Place;
		if (this.number % this.Pcntr.max_x != this.Pcntr.local_max_x)
		{
			if (this.Pcntr.Buf_MoveState[this.number + 1] == 0)
			{
				this.Pcntr.Buf_ident[this.Pcntr.num_ident] = this.number + 1;
				this.Pcntr.num_ident += 1;
			}
			if (this.number > (this.Pcntr.local_min_y + 1) * this.Pcntr.max_x && this.Pcntr.Buf_MoveState[this.number + 1 - this.Pcntr.max_x] == 0)
			{
				this.Pcntr.Buf_ident[this.Pcntr.num_ident] = this.number + 1 - this.Pcntr.max_x;
				this.Pcntr.num_ident += 1;
			}
			// Two rows up in the right-hand column requires number > (local_min_y + 2) * max_x.
			if (this.number > (this.Pcntr.local_min_y + 2) * this.Pcntr.max_x && this.Pcntr.Buf_MoveState[this.number + 1 - 2 * this.Pcntr.max_x] == 0)
			{
				this.Pcntr.Buf_ident[this.Pcntr.num_ident] = this.number + 1 - 2 * this.Pcntr.max_x;
				this.Pcntr.num_ident += 1;
			}
			if (this.number < this.Pcntr.local_max_y * this.Pcntr.max_x && this.Pcntr.Buf_MoveState[this.number + 1 + this.Pcntr.max_x] == 0)
			{
				this.Pcntr.Buf_ident[this.Pcntr.num_ident] = this.number + 1 + this.Pcntr.max_x;
				this.Pcntr.num_ident += 1;
			}
			if (this.number < (this.Pcntr.local_max_y - 1) * this.Pcntr.max_x && this.Pcntr.Buf_MoveState[this.number + 1 + 2 * this.Pcntr.max_x] == 0)
			{
				this.Pcntr.Buf_ident[this.Pcntr.num_ident] = this.number + 1 + 2 * this.Pcntr.max_x;
				this.Pcntr.num_ident += 1;
			}
		}
		if (this.number % this.Pcntr.max_x != this.Pcntr.local_min_x)
		{
			if (this.Pcntr.Buf_MoveState[this.number - 1] == 0)
			{
				this.Pcntr.Buf_ident[this.Pcntr.num_ident] = this.number - 1;
				this.Pcntr.num_ident += 1;
			}
			if (this.number > (this.Pcntr.local_min_y + 1) * this.Pcntr.max_x && this.Pcntr.Buf_MoveState[this.number - 1 - this.Pcntr.max_x] == 0)
			{
				this.Pcntr.Buf_ident[this.Pcntr.num_ident] = this.number - 1 - this.Pcntr.max_x;
				this.Pcntr.num_ident += 1;
			}
			if (this.number < this.Pcntr.local_max_y * this.Pcntr.max_x && this.Pcntr.Buf_MoveState[this.number - 1 + this.Pcntr.max_x] == 0)
			{
				this.Pcntr.Buf_ident[this.Pcntr.num_ident] = this.number - 1 + this.Pcntr.max_x;
				this.Pcntr.num_ident += 1;
			}
			if (this.number > (this.Pcntr.local_min_y + 2) * this.Pcntr.max_x && this.Pcntr.Buf_MoveState[this.number - 1 - 2 * this.Pcntr.max_x] == 0)
			{
				this.Pcntr.Buf_ident[this.Pcntr.num_ident] = this.number - 1 - 2 * this.Pcntr.max_x;
				this.Pcntr.num_ident += 1;
			}
			if (this.number < (this.Pcntr.local_max_y - 1) * this.Pcntr.max_x && this.Pcntr.Buf_MoveState[this.number - 1 + 2 * this.Pcntr.max_x] == 0)
			{
				this.Pcntr.Buf_ident[this.Pcntr.num_ident] = this.number - 1 + 2 * this.Pcntr.max_x;
				this.Pcntr.num_ident += 1;
			}
		}
		if (this.number > (this.Pcntr.local_min_y + 1) * this.Pcntr.max_x && this.Pcntr.Buf_MoveState[this.number - this.Pcntr.max_x] == 0)
		{
			this.Pcntr.Buf_ident[this.Pcntr.num_ident] = this.number - this.Pcntr.max_x;
			this.Pcntr.num_ident += 1;
		}
		if (this.number > (this.Pcntr.local_min_y + 2) * this.Pcntr.max_x && this.Pcntr.Buf_MoveState[this.number - 2 * this.Pcntr.max_x] == 0)
		{
			this.Pcntr.Buf_ident[this.Pcntr.num_ident] = this.number - 2 * this.Pcntr.max_x;
			this.Pcntr.num_ident += 1;
		}
		// The third row away is bounded by local_min_y + 3 and local_max_y - 2.
		if (this.number > (this.Pcntr.local_min_y + 3) * this.Pcntr.max_x && this.Pcntr.Buf_MoveState[this.number - 3 * this.Pcntr.max_x] == 0)
		{
			this.Pcntr.Buf_ident[this.Pcntr.num_ident] = this.number - 3 * this.Pcntr.max_x;
			this.Pcntr.num_ident += 1;
		}
		if (this.number < this.Pcntr.local_max_y * this.Pcntr.max_x && this.Pcntr.Buf_MoveState[this.number + this.Pcntr.max_x] == 0)
		{
			this.Pcntr.Buf_ident[this.Pcntr.num_ident] = this.number + this.Pcntr.max_x;
			this.Pcntr.num_ident += 1;
		}
		if (this.number < (this.Pcntr.local_max_y - 1) * this.Pcntr.max_x && this.Pcntr.Buf_MoveState[this.number + 2 * this.Pcntr.max_x] == 0)
		{
			this.Pcntr.Buf_ident[this.Pcntr.num_ident] = this.number + 2 * this.Pcntr.max_x;
			this.Pcntr.num_ident += 1;
		}
		if (this.number < (this.Pcntr.local_max_y - 2) * this.Pcntr.max_x && this.Pcntr.Buf_MoveState[this.number + 3 * this.Pcntr.max_x] == 0)
		{
			this.Pcntr.Buf_ident[this.Pcntr.num_ident] = this.number + 3 * this.Pcntr.max_x;
			this.Pcntr.num_ident += 1;
		}
		// The whole group two columns right, including its diagonal neighbours, is gated by column
		// < local_max_x - 1.
		if (this.number % this.Pcntr.max_x < this.Pcntr.local_max_x - 1)
		{
			if (this.Pcntr.Buf_MoveState[this.number + 2] == 0)
			{
				this.Pcntr.Buf_ident[this.Pcntr.num_ident] = this.number + 2;
				this.Pcntr.num_ident += 1;
			}
			if (this.number > (this.Pcntr.local_min_y + 1) * this.Pcntr.max_x && this.Pcntr.Buf_MoveState[this.number + 2 - this.Pcntr.max_x] == 0)
			{
				this.Pcntr.Buf_ident[this.Pcntr.num_ident] = this.number + 2 - this.Pcntr.max_x;
				this.Pcntr.num_ident += 1;
			}
			if (this.number < this.Pcntr.local_max_y * this.Pcntr.max_x && this.Pcntr.Buf_MoveState[this.number + 2 + this.Pcntr.max_x] == 0)
			{
				this.Pcntr.Buf_ident[this.Pcntr.num_ident] = this.number + 2 + this.Pcntr.max_x;
				this.Pcntr.num_ident += 1;
			}
		}
		if (this.number % this.Pcntr.max_x > this.Pcntr.local_min_x + 1)
		{
			if (this.Pcntr.Buf_MoveState[this.number - 2] == 0)
			{
				this.Pcntr.Buf_ident[this.Pcntr.num_ident] = this.number - 2;
				this.Pcntr.num_ident += 1;
			}
			if (this.number > (this.Pcntr.local_min_y + 1) * this.Pcntr.max_x && this.Pcntr.Buf_MoveState[this.number - 2 - this.Pcntr.max_x] == 0)
			{
				this.Pcntr.Buf_ident[this.Pcntr.num_ident] = this.number - 2 - this.Pcntr.max_x;
				this.Pcntr.num_ident += 1;
			}
			if (this.number < this.Pcntr.local_max_y * this.Pcntr.max_x && this.Pcntr.Buf_MoveState[this.number - 2 + this.Pcntr.max_x] == 0)
			{
				this.Pcntr.Buf_ident[this.Pcntr.num_ident] = this.number - 2 + this.Pcntr.max_x;
				this.Pcntr.num_ident += 1;
			}
		}
		// Three columns away only the centre row is added.
		if (this.number % this.Pcntr.max_x < this.Pcntr.local_max_x - 2 && this.Pcntr.Buf_MoveState[this.number + 3] == 0)
		{
			this.Pcntr.Buf_ident[this.Pcntr.num_ident] = this.number + 3;
			this.Pcntr.num_ident += 1;
		}
		if (this.number % this.Pcntr.max_x > this.Pcntr.local_min_x + 2 && this.Pcntr.Buf_MoveState[this.number - 3] == 0)
		{
			this.Pcntr.Buf_ident[this.Pcntr.num_ident] = this.number - 3;
			this.Pcntr.num_ident += 1;
		}
	}

	/// <summary>
	/// Radius-4 version: at most 41 entries. The centre column reaches rows ±4, columns ±1 rows ±3,
	/// columns ±2 rows ±2, columns ±3 rows ±1 and columns ±4 only the centre row. The Buf_MoveState
	/// filter and border tests follow the smaller patterns.
	/// </summary>
	public void sc01_proverka_nuclear()
	{
		this.Pcntr.num_ident = 0;
		this.Pcntr.Buf_ident[this.Pcntr.num_ident] = this.Pcntr.Index_Place;
		this.Pcntr.num_ident++;
		this.number = this.Pcntr.Index_Place;
		if (this.number % this.Pcntr.max_x != this.Pcntr.local_max_x)
		{
			if (this.Pcntr.Buf_MoveState[this.number + 1] == 0)
			{
				this.Pcntr.Buf_ident[this.Pcntr.num_ident] = this.number + 1;
				this.Pcntr.num_ident += 1;
			}
			if (this.number > (this.Pcntr.local_min_y + 1) * this.Pcntr.max_x && this.Pcntr.Buf_MoveState[this.number + 1 - this.Pcntr.max_x] == 0)
			{
				this.Pcntr.Buf_ident[this.Pcntr.num_ident] = this.number + 1 - this.Pcntr.max_x;
				this.Pcntr.num_ident += 1;
			}
			if (this.number > (this.Pcntr.local_min_y + 2) * this.Pcntr.max_x && this.Pcntr.Buf_MoveState[this.number + 1 - 2 * this.Pcntr.max_x] == 0)
			{
				this.Pcntr.Buf_ident[this.Pcntr.num_ident] = this.number + 1 - 2 * this.Pcntr.max_x;
				this.Pcntr.num_ident += 1;
			}
			if (this.number > (this.Pcntr.local_min_y + 3) * this.Pcntr.max_x && this.Pcntr.Buf_MoveState[this.number + 1 - 3 * this.Pcntr.max_x] == 0)
			{
				this.Pcntr.Buf_ident[this.Pcntr.num_ident] = this.number + 1 - 3 * this.Pcntr.max_x;
				this.Pcntr.num_ident += 1;
			}
			if (this.number < this.Pcntr.local_max_y * this.Pcntr.max_x && this.Pcntr.Buf_MoveState[this.number + 1 + this.Pcntr.max_x] == 0)
			{
				this.Pcntr.Buf_ident[this.Pcntr.num_ident] = this.number + 1 + this.Pcntr.max_x;
				this.Pcntr.num_ident += 1;
			}
			if (this.number < (this.Pcntr.local_max_y - 1) * this.Pcntr.max_x && this.Pcntr.Buf_MoveState[this.number + 1 + 2 * this.Pcntr.max_x] == 0)
			{
				this.Pcntr.Buf_ident[this.Pcntr.num_ident] = this.number + 1 + 2 * this.Pcntr.max_x;
				this.Pcntr.num_ident += 1;
			}
			if (this.number < (this.Pcntr.local_max_y - 2) * this.Pcntr.max_x && this.Pcntr.Buf_MoveState[this.number + 1 + 3 * this.Pcntr.max_x] == 0)
			{
				this.Pcntr.Buf_ident[this.Pcntr.num_ident] = this.number + 1 + 3 * this.Pcntr.max_x;
				this.Pcntr.num_ident += 1;
			}
		}
		if (this.number % this.Pcntr.max_x != this.Pcntr.local_min_x)
		{
			if (this.Pcntr.Buf_MoveState[this.number - 1] == 0)
			{
				this.Pcntr.Buf_ident[this.Pcntr.num_ident] = this.number - 1;
				this.Pcntr.num_ident += 1;
			}
			if (this.number > (this.Pcntr.local_min_y + 1) * this.Pcntr.max_x && this.Pcntr.Buf_MoveState[this.number - 1 - this.Pcntr.max_x] == 0)
			{
				this.Pcntr.Buf_ident[this.Pcntr.num_ident] = this.number - 1 - this.Pcntr.max_x;
				this.Pcntr.num_ident += 1;
			}
			if (this.number > (this.Pcntr.local_min_y + 2) * this.Pcntr.max_x && this.Pcntr.Buf_MoveState[this.number - 1 - 2 * this.Pcntr.max_x] == 0)
			{
				this.Pcntr.Buf_ident[this.Pcntr.num_ident] = this.number - 1 - 2 * this.Pcntr.max_x;
				this.Pcntr.num_ident += 1;
			}
			if (this.number > (this.Pcntr.local_min_y + 3) * this.Pcntr.max_x && this.Pcntr.Buf_MoveState[this.number - 1 - 3 * this.Pcntr.max_x] == 0)
			{
				this.Pcntr.Buf_ident[this.Pcntr.num_ident] = this.number - 1 - 3 * this.Pcntr.max_x;
				this.Pcntr.num_ident += 1;
			}
			if (this.number < this.Pcntr.local_max_y * this.Pcntr.max_x && this.Pcntr.Buf_MoveState[this.number - 1 + this.Pcntr.max_x] == 0)
			{
				this.Pcntr.Buf_ident[this.Pcntr.num_ident] = this.number - 1 + this.Pcntr.max_x;
				this.Pcntr.num_ident += 1;
			}
			if (this.number < (this.Pcntr.local_max_y - 1) * this.Pcntr.max_x && this.Pcntr.Buf_MoveState[this.number - 1 + 2 * this.Pcntr.max_x] == 0)
			{
				this.Pcntr.Buf_ident[this.Pcntr.num_ident] = this.number - 1 + 2 * this.Pcntr.max_x;
				this.Pcntr.num_ident += 1;
			}
			if (this.number < (this.Pcntr.local_max_y - 2) * this.Pcntr.max_x && this.Pcntr.Buf_MoveState[this.number - 1 + 3 * this.Pcntr.max_x] == 0)
			{
				this.Pcntr.Buf_ident[this.Pcntr.num_ident] = this.number - 1 + 3 * this.Pcntr.max_x;
				this.Pcntr.num_ident += 1;
			}
		}
		if (this.number > (this.Pcntr.local_min_y + 1) * this.Pcntr.max_x && this.Pcntr.Buf_MoveState[this.number - this.Pcntr.max_x] == 0)
		{
			this.Pcntr.Buf_ident[this.Pcntr.num_ident] = this.number - this.Pcntr.max_x;
			this.Pcntr.num_ident += 1;
		}
		if (this.number > (this.Pcntr.local_min_y + 2) * this.Pcntr.max_x && this.Pcntr.Buf_MoveState[this.number - 2 * this.Pcntr.max_x] == 0)
		{
			this.Pcntr.Buf_ident[this.Pcntr.num_ident] = this.number - 2 * this.Pcntr.max_x;
			this.Pcntr.num_ident += 1;
		}
		if (this.number > (this.Pcntr.local_min_y + 3) * this.Pcntr.max_x && this.Pcntr.Buf_MoveState[this.number - 3 * this.Pcntr.max_x] == 0)
		{
			this.Pcntr.Buf_ident[this.Pcntr.num_ident] = this.number - 3 * this.Pcntr.max_x;
			this.Pcntr.num_ident += 1;
		}
		// The fourth row away is bounded by local_min_y + 4 and local_max_y - 3.
		if (this.number > (this.Pcntr.local_min_y + 4) * this.Pcntr.max_x && this.Pcntr.Buf_MoveState[this.number - 4 * this.Pcntr.max_x] == 0)
		{
			this.Pcntr.Buf_ident[this.Pcntr.num_ident] = this.number - 4 * this.Pcntr.max_x;
			this.Pcntr.num_ident += 1;
		}
		if (this.number < this.Pcntr.local_max_y * this.Pcntr.max_x && this.Pcntr.Buf_MoveState[this.number + this.Pcntr.max_x] == 0)
		{
			this.Pcntr.Buf_ident[this.Pcntr.num_ident] = this.number + this.Pcntr.max_x;
			this.Pcntr.num_ident += 1;
		}
		if (this.number < (this.Pcntr.local_max_y - 1) * this.Pcntr.max_x && this.Pcntr.Buf_MoveState[this.number + 2 * this.Pcntr.max_x] == 0)
		{
			this.Pcntr.Buf_ident[this.Pcntr.num_ident] = this.number + 2 * this.Pcntr.max_x;
			this.Pcntr.num_ident += 1;
		}
		if (this.number < (this.Pcntr.local_max_y - 2) * this.Pcntr.max_x && this.Pcntr.Buf_MoveState[this.number + 3 * this.Pcntr.max_x] == 0)
		{
			this.Pcntr.Buf_ident[this.Pcntr.num_ident] = this.number + 3 * this.Pcntr.max_x;
			this.Pcntr.num_ident += 1;
		}
		if (this.number < (this.Pcntr.local_max_y - 3) * this.Pcntr.max_x && this.Pcntr.Buf_MoveState[this.number + 4 * this.Pcntr.max_x] == 0)
		{
			this.Pcntr.Buf_ident[this.Pcntr.num_ident] = this.number + 4 * this.Pcntr.max_x;
			this.Pcntr.num_ident += 1;
		}
		if (this.number % this.Pcntr.max_x < this.Pcntr.local_max_x - 1)
		{
			if (this.Pcntr.Buf_MoveState[this.number + 2] == 0)
			{
				this.Pcntr.Buf_ident[this.Pcntr.num_ident] = this.number + 2;
				this.Pcntr.num_ident += 1;
			}
			if (this.number > (this.Pcntr.local_min_y + 1) * this.Pcntr.max_x && this.Pcntr.Buf_MoveState[this.number + 2 - this.Pcntr.max_x] == 0)
			{
				this.Pcntr.Buf_ident[this.Pcntr.num_ident] = this.number + 2 - this.Pcntr.max_x;
				this.Pcntr.num_ident += 1;
			}
			if (this.number > (this.Pcntr.local_min_y + 2) * this.Pcntr.max_x && this.Pcntr.Buf_MoveState[this.number + 2 - 2 * this.Pcntr.max_x] == 0)
			{
				this.Pcntr.Buf_ident[this.Pcntr.num_ident] = this.number + 2 - 2 * this.Pcntr.max_x;
				this.Pcntr.num_ident += 1;
			}
			if (this.number < this.Pcntr.local_max_y * this.Pcntr.max_x && this.Pcntr.Buf_MoveState[this.number + 2 + this.Pcntr.max_x] == 0)
			{
				this.Pcntr.Buf_ident[this.Pcntr.num_ident] = this.number + 2 + this.Pcntr.max_x;
				this.Pcntr.num_ident += 1;
			}
			if (this.number < (this.Pcntr.local_max_y - 1) * this.Pcntr.max_x && this.Pcntr.Buf_MoveState[this.number + 2 + 2 * this.Pcntr.max_x] == 0)
			{
				this.Pcntr.Buf_ident[this.Pcntr.num_ident] = this.number + 2 + 2 * this.Pcntr.max_x;
				this.Pcntr.num_ident += 1;
			}
		}
		if (this.number % this.Pcntr.max_x > this.Pcntr.local_min_x + 1)
		{
			if (this.Pcntr.Buf_MoveState[this.number - 2] == 0)
			{
				this.Pcntr.Buf_ident[this.Pcntr.num_ident] = this.number - 2;
				this.Pcntr.num_ident += 1;
			}
			if (this.number > (this.Pcntr.local_min_y + 1) * this.Pcntr.max_x && this.Pcntr.Buf_MoveState[this.number - 2 - this.Pcntr.max_x] == 0)
			{
				this.Pcntr.Buf_ident[this.Pcntr.num_ident] = this.number - 2 - this.Pcntr.max_x;
				this.Pcntr.num_ident += 1;
			}
			if (this.number > (this.Pcntr.local_min_y + 2) * this.Pcntr.max_x && this.Pcntr.Buf_MoveState[this.number - 2 - 2 * this.Pcntr.max_x] == 0)
			{
				this.Pcntr.Buf_ident[this.Pcntr.num_ident] = this.number - 2 - 2 * this.Pcntr.max_x;
				this.Pcntr.num_ident += 1;
			}
			if (this.number < this.Pcntr.local_max_y * this.Pcntr.max_x && this.Pcntr.Buf_MoveState[this.number - 2 + this.Pcntr.max_x] == 0)
			{
				this.Pcntr.Buf_ident[this.Pcntr.num_ident] = this.number - 2 + this.Pcntr.max_x;
				this.Pcntr.num_ident += 1;
			}
			if (this.number < (this.Pcntr.local_max_y - 1) * this.Pcntr.max_x && this.Pcntr.Buf_MoveState[this.number - 2 + 2 * this.Pcntr.max_x] == 0)
			{
				this.Pcntr.Buf_ident[this.Pcntr.num_ident] = this.number - 2 + 2 * this.Pcntr.max_x;
				this.Pcntr.num_ident += 1;
			}
		}
		// Columns three away keep only the centre row and the rows directly next to it.
		if (this.number % this.Pcntr.max_x < this.Pcntr.local_max_x - 2)
		{
			if (this.Pcntr.Buf_MoveState[this.number + 3] == 0)
			{
				this.Pcntr.Buf_ident[this.Pcntr.num_ident] = this.number + 3;
				this.Pcntr.num_ident += 1;
			}
			if (this.number > (this.Pcntr.local_min_y + 1) * this.Pcntr.max_x && this.Pcntr.Buf_MoveState[this.number + 3 - this.Pcntr.max_x] == 0)
			{
				this.Pcntr.Buf_ident[this.Pcntr.num_ident] = this.number + 3 - this.Pcntr.max_x;
				this.Pcntr.num_ident += 1;
			}
			if (this.number < this.Pcntr.local_max_y * this.Pcntr.max_x && this.Pcntr.Buf_MoveState[this.number + 3 + this.Pcntr.max_x] == 0)
			{
				this.Pcntr.Buf_ident[this.Pcntr.num_ident] = this.number + 3 + this.Pcntr.max_x;
				this.Pcntr.num_ident += 1;
			}
		}
		if (this.number % this.Pcntr.max_x > this.Pcntr.local_min_x + 2)
		{
			if (this.Pcntr.Buf_MoveState[this.number - 3] == 0)
			{
				this.Pcntr.Buf_ident[this.Pcntr.num_ident] = this.number - 3;
				this.Pcntr.num_ident += 1;
			}
			if (this.number > (this.Pcntr.local_min_y + 1) * this.Pcntr.max_x && this.Pcntr.Buf_MoveState[this.number - 3 - this.Pcntr.max_x] == 0)
			{
				this.Pcntr.Buf_ident[this.Pcntr.num_ident] = this.number - 3 - this.Pcntr.max_x;
				this.Pcntr.num_ident += 1;
			}
			if (this.number < this.Pcntr.local_max_y * this.Pcntr.max_x && this.Pcntr.Buf_MoveState[this.number - 3 + this.Pcntr.max_x] == 0)
			{
				this.Pcntr.Buf_ident[this.Pcntr.num_ident] = this.number - 3 + this.Pcntr.max_x;
				this.Pcntr.num_ident += 1;
			}
		}
		// Four columns right needs column < local_max_x - 3, e.g. local_max_x 8 allows centre
		// columns up to 4.
		if (this.number % this.Pcntr.max_x < this.Pcntr.local_max_x - 3 && this.Pcntr.Buf_MoveState[this.number + 4] == 0)
		{
			this.Pcntr.Buf_ident[this.Pcntr.num_ident] = this.number + 4;
			this.Pcntr.num_ident += 1;
		}
		if (this.number % this.Pcntr.max_x > this.Pcntr.local_min_x + 3 && this.Pcntr.Buf_MoveState[this.number - 4] == 0)
		{
			this.Pcntr.Buf_ident[this.Pcntr.num_ident] = this.number - 4;
			this.Pcntr.num_ident += 1;
		}
	}

	/// <summary>
	/// Picks the blast sound from f_type_vzryv: types 3 and 4 have their own clips, and any other
	/// value chooses between two clips with equal chance, since the integer Random.Range(0, 2)
	/// returns 0 or 1.
	/// </summary>
	private void sc01_sound_bomba()
	{
		if (this.f_type_vzryv == 3)
		{
			ManagerSound.PlaySound("bomba_nuclear", 2);
			return;
		}
		if (this.f_type_vzryv == 4)
		{
			ManagerSound.PlaySound("bomba_dinamit", 2);
			return;
		}
		if (UnityEngine.Random.Range(0, 2) == 1)
		{
			ManagerSound.PlaySound("bomba", 2);
			return;
		}
		ManagerSound.PlaySound("bomba2", 2);
	}

	/// <summary>
	/// Fires the arrow piece at Pcntr.strelka_place when a blast reaches it from cell i. It always
	/// increments Pcntr.uslovie_padeniya, which the move_after_* countdowns later decrement, so
	/// board movement waits for the shot. bonus_type 1 shoots a line from cell i, bonus_type 2
	/// launches rockets, and any other value only raises the counter.
	/// </summary>
	private void start_shoot_strelka(int i)
	{
		GameObject gameObject = null;
		this.Pcntr.uslovie_padeniya++;
		if (this.Pcntr.bonus_type == 1)
		{
			this.Pcntr.mas_fishka[this.Pcntr.strelka_place].GetComponent<SpriteRenderer>().enabled = true;
			this.Pcntr.get_max_index(i);
			ManagerSound.PlaySound("pulemet", 2);
			// Blast loops fire the arrow only while this flag is 0, so setting it keeps a second
			// blast in the same turn from firing it again.
			this.Pcntr.f_strela_shoot = 1;
			// An index_end below 10000 is a cell whose piece is the target. From 10000 up, the
			// quotient picks a border object: 1 up, 2 right, 3 down, 4 left, e.g. 30000 gives
			// granica_down. Any other quotient leaves gameObject null.
			if (this.Pcntr.index_end < 10000)
			{
				gameObject = this.Pcntr.mas_fishka[this.Pcntr.index_end];
			}
			else
			{
				int num = this.Pcntr.index_end / 10000;
				switch (num)
				{
				case 1:
					gameObject = this.Pcntr.granica_up;
					break;
				case 2:
					gameObject = this.Pcntr.granica_right;
					break;
				case 3:
					gameObject = this.Pcntr.granica_down;
					break;
				case 4:
					gameObject = this.Pcntr.granica_left;
					break;
				}
			}
			this.Peffect.StartLineOfShot(new Vector3(this.Pcntr.Xpos_kletka[i], this.Pcntr.Ypos_kletka[i], 184f), this.Pcntr.part_direction, gameObject, 0.1f, 3, true, false);
			return;
		}
		if (this.Pcntr.bonus_type == 2)
		{
			this.Pcntr.mas_fishka[this.Pcntr.strelka_place].GetComponent<SpriteRenderer>().enabled = true;
			this.Pcntr.strelka_temp.transform.position = new Vector3(5.24f, 4.85f, 184f);
			this.Pcntr.strelka_est = 1;
			// strelka_place is set to 10000, a value the index_end test above treats as not being
			// a cell, so the blast loops' comparison with a listed cell no longer matches.
			this.Pcntr.strelka_place = 10000;
			this.Pcntr.sc01_generate_rakety(i);
			ManagerSound.PlaySound("laser3", 2);
			// Input is locked fully here; in this class, move_after_bomb and proverka_bomb are the
			// calls that unlock it.
			ControlMouseEvents.LockMouseEvent(ControlMouseEvents.En_typeLockMouse.full, null);
		}
	}

	/// <summary>
	/// Executes the blast listed in Pcntr.Buf_ident around Index_Place for bomb, dinamit or
	/// nuclear, as chosen by f_type_vzryv. In match-3 mode it first records the centre's colour and
	/// queues every other bomb inside the blast for chaining. It then removes the centre, plays the
	/// effect, destroys ordinary pieces, damages walls and schedules the next step by Invoke.
	/// </summary>
	public void sc01_bomb_ataka()
	{
		if (this.Pcntr.f_match3 == 1)
		{
			this.Pcntr.mas_fishka[this.Pcntr.Index_Place].transform.localScale = new Vector3(0.01f, 0.01f, 1f);
			this.Pcntr.mas_fishka[this.Pcntr.Index_Place].SetActive(false);
		}
		if (this.Pcntr.f_match3 == 1)
		{
			// The colour is read here, before the centre's Buf_Index is cleared below; values keep
			// the colour in their last digit, e.g. 43 gives colour 3.
			this.Pcntr.last_bomb_color = this.Pcntr.Buf_Index[this.Pcntr.Index_Place] % 10;
			for (int i = 0; i <= this.Pcntr.num_ident - 1; i++)
			{
				// Values 40 to 59 are treated as bombs; sc01_est_v_massive_bomb keeps a bomb from
				// being queued twice when blasts overlap.
				if (this.Pcntr.Buf_Index[this.Pcntr.Buf_ident[i]] >= 40 && this.Pcntr.Buf_Index[this.Pcntr.Buf_ident[i]] < 60 && this.Pcntr.Buf_ident[i] != this.Pcntr.Index_Place)
				{
					this.sc01_est_v_massive_bomb(this.Pcntr.Buf_ident[i]);
					if (this.f_net_v_massive == 1)
					{
						this.Pcntr.Buf_bomb_in_vzryv[this.Pcntr.num_bomb_in_vzryv] = this.Pcntr.Buf_ident[i];
						this.Pcntr.num_bomb_in_vzryv++;
					}
				}
			}
		}
		// The bomb flag is cleared and the controller removes the centre tile in both modes; the
		// centre value is zeroed only in match-3 mode.
		this.Pcntr.mas_fishka[this.Pcntr.Index_Place].GetComponent<sc01_fishka_class>().f_bomb = 0;
		this.Pcntr.delete_plitka(this.Pcntr.Index_Place, 1);
		if (this.Pcntr.f_match3 == 1)
		{
			this.Pcntr.Buf_Index[this.Pcntr.Index_Place] = 0;
		}
		GameObject gameObject = UnityEngine.Object.Instantiate<GameObject>(this.vzryv_temp);
		gameObject.SetActive(true);
		gameObject.transform.position = new Vector3(this.Pcntr.Xpos_kletka[this.Pcntr.Index_Place], this.Pcntr.Ypos_kletka[this.Pcntr.Index_Place], 180f);
		gameObject.GetComponent<sc01_vzryv_anim_class>().flag = 1;
		// Type 3 uses the lightning explosion, type 4 the dynamite particles, and every other type
		// the plain bomb explosion.
		if (this.f_type_vzryv == 3)
		{
			this.Peffect.ActivateLightingExplosion(new Vector3(this.Pcntr.Xpos_kletka[this.Pcntr.Index_Place], this.Pcntr.Ypos_kletka[this.Pcntr.Index_Place], 0f));
		}
		else if (this.f_type_vzryv == 4)
		{
			this.obj_control_particle.GetComponent<control_destroy_particle_class>().ActivateDynamitExplosion(gameObject.transform.position);
		}
		else
		{
			this.Peffect.ActivateBombExplosion(new Vector3(this.Pcntr.Xpos_kletka[this.Pcntr.Index_Place], this.Pcntr.Ypos_kletka[this.Pcntr.Index_Place], 0f));
		}
		this.find_dinamit();
		// est_stenka is reset before the loop and set again if any wall is in the blast.
		this.est_stenka = 0;
		for (int j = 0; j <= this.Pcntr.num_ident - 1; j++)
		{
			// Only ordinary pieces (values 1 to 9) other than the centre are destroyed. Cells
			// listed in the first num_scaling entries of mas_fishka_selected are left untouched.
			if (this.Pcntr.Buf_ident[j] != this.Pcntr.Index_Place && this.Pcntr.Buf_Index[this.Pcntr.Buf_ident[j]] < 10 && this.Pcntr.Buf_Index[this.Pcntr.Buf_ident[j]] > 0)
			{
				int num = 0;
				for (int k = 0; k < this.Pcntr.num_scaling; k++)
				{
					if (this.Pcntr.mas_fishka_selected[k] == this.Pcntr.Buf_ident[j])
					{
						num = 1;
					}
				}
				if (num == 0)
				{
					ManagerPackOperation.RemoveFromQueueScalingPack(this.Pcntr.mas_fishka[this.Pcntr.Buf_ident[j]], false);
					this.Pcntr.mas_fishka[this.Pcntr.Buf_ident[j]].GetComponent<element_vibration_class>().StopVibration();
					this.Pcntr.mas_fishka[this.Pcntr.Buf_ident[j]].transform.localScale = new Vector3(0.01f, 0.01f, 1f);
					// If the blast reaches the arrow piece before it has fired, it fires before
					// its tile is deleted.
					if (this.Pcntr.Buf_ident[j] == this.Pcntr.strelka_place && this.Pcntr.f_strela_shoot == 0)
					{
						this.start_shoot_strelka(this.Pcntr.Buf_ident[j]);
					}
					this.Pcntr.delete_plitka(this.Pcntr.Buf_ident[j], 1);
					GameObject gameObject2 = UnityEngine.Object.Instantiate<GameObject>(this.ball_crash);
					gameObject2.SetActive(true);
					gameObject2.transform.position = new Vector3(this.Pcntr.Xpos_kletka[this.Pcntr.Buf_ident[j]], this.Pcntr.Ypos_kletka[this.Pcntr.Buf_ident[j]], 182f);
					Color color = gameObject2.GetComponent<SpriteRenderer>().color;
					// The tint follows piece values 1 to 6, and values 7 to 9 keep the prefab
					// colour. This switch reads Buf_Index, so it must stay before the value is
					// zeroed at the end of the block.
					switch (this.Pcntr.Buf_Index[this.Pcntr.Buf_ident[j]])
					{
					case 1:
						color.r = 0f;
						color.g = 0.71f;
						color.b = 1f;
						break;
					case 2:
						color.r = 0f;
						color.g = 1f;
						color.b = 0f;
						break;
					case 3:
						color.r = 1f;
						color.g = 1f;
						color.b = 0f;
						break;
					case 4:
						color.r = 1f;
						color.g = 0f;
						color.b = 1f;
						break;
					case 5:
						color.r = 1f;
						color.g = 0f;
						color.b = 0f;
						break;
					case 6:
						color.r = 1f;
						color.g = 1f;
						color.b = 1f;
						break;
					}
					gameObject2.GetComponent<SpriteRenderer>().color = color;
					gameObject2.GetComponent<sc01_vzryv_anim_class>().flag = 1;
					ManagerPackOperation.QueueAppearDisappearSprite(gameObject2, 0.7f, 0f, false, false, false, false);
					this.Pcntr.Buf_Index[this.Pcntr.Buf_ident[j]] = 0;
				}
			}
			else if (this.Pcntr.Buf_Index[this.Pcntr.Buf_ident[j]] >= 60 && this.Pcntr.Buf_Index[this.Pcntr.Buf_ident[j]] <= 79)
			{
				this.est_stenka = 1;
				this.sc01_stena_vzryv_processing(this.Pcntr.Buf_ident[j], this.f_type_vzryv);
			}
		}
		this.sc01_sound_bomba();
		this.Pcntr.sc01_board_processing();
		// With no bombs queued, the colour memory and combination flag are reset and movement
		// resumes after 0.3 s; otherwise proverka_bomb runs after 0.2 s to process the queue.
		// Outside match-3 mode movement always resumes.
		if (this.Pcntr.f_match3 == 1)
		{
			if (this.Pcntr.num_bomb_in_vzryv == 0)
			{
				this.Pcntr.last_bomb_color = 0;
				this.Pcntr.f_est_bombs_in_combination = 0;
				base.Invoke("move_after_bomb", 0.3f);
				return;
			}
			base.Invoke("proverka_bomb", 0.2f);
			return;
		}
		else
		{
			base.Invoke("move_after_bomb", 0.3f);
		}
	}

	/// <summary>
	/// Unlocks input and resumes the controller. In match-3 mode sc01_move is called at once;
	/// otherwise uslovie_padeniya is decremented and only the call that brings it to 0 resumes,
	/// e.g. with the counter at 2 the first call leaves 1 and the second calls sc01_move.
	/// </summary>
	private void move_after_bomb()
	{
		ControlMouseEvents.UnLockMouseEvent(ControlMouseEvents.En_typeLockMouse.full, null);
		Debug.Log("UNLOCK 6 move after bomb");
		if (this.Pcntr.f_match3 == 1)
		{
			this.Pcntr.sc01_move();
			return;
		}
		this.Pcntr.uslovie_padeniya--;
		if (this.Pcntr.uslovie_padeniya == 0)
		{
			this.Pcntr.sc01_move();
		}
	}

	/// <summary>
	/// Unlocks input, then lets the controller process the bombs collected in Buf_bomb_in_vzryv.
	/// </summary>
	private void proverka_bomb()
	{
		ControlMouseEvents.UnLockMouseEvent(ControlMouseEvents.En_typeLockMouse.full, null);
		Debug.Log("UNLOCK 7 pered bomb processing esche v ataka class");
		this.Pcntr.sc01_bomb_processing();
	}

	/// <summary>
	/// Same countdown as the non-match-3 path of move_after_bomb, but applied in both modes and
	/// without unlocking input.
	/// </summary>
	private void move_after_arbalet()
	{
		Debug.Log("UNLOCK 6 move after arbalet");
		this.Pcntr.uslovie_padeniya--;
		if (this.Pcntr.uslovie_padeniya == 0)
		{
			this.Pcntr.sc01_move();
		}
	}

	/// <summary>
	/// Starts the line blast for the list from sc01_proverka_molniya. It queues bombs for chaining,
	/// removes the centre tile and spawns a horizontal and a vertical line effect; the destruction
	/// itself is deferred to molniya_processing 0.5 s later.
	/// </summary>
	public void sc01_molniya_ataka()
	{
		ManagerSound.PlaySound("molniya", 2);
		this.Pcntr.last_bomb_color = this.Pcntr.Buf_Index[this.Pcntr.Index_Place] % 10;
		if (this.Pcntr.f_match3 == 1)
		{
			this.Pcntr.last_bomb_color = this.Pcntr.Buf_Index[this.Pcntr.Index_Place] % 10;
			for (int i = 0; i <= this.Pcntr.num_ident - 1; i++)
			{
				if (this.Pcntr.Buf_Index[this.Pcntr.Buf_ident[i]] >= 40 && this.Pcntr.Buf_Index[this.Pcntr.Buf_ident[i]] < 60 && this.Pcntr.Buf_ident[i] != this.Pcntr.Index_Place)
				{
					this.sc01_est_v_massive_bomb(this.Pcntr.Buf_ident[i]);
					if (this.f_net_v_massive == 1)
					{
						this.Pcntr.Buf_bomb_in_vzryv[this.Pcntr.num_bomb_in_vzryv] = this.Pcntr.Buf_ident[i];
						this.Pcntr.num_bomb_in_vzryv++;
					}
				}
			}
		}
		this.Pcntr.mas_fishka[this.Pcntr.Index_Place].GetComponent<sc01_fishka_class>().f_bomb = 0;
		this.Pcntr.delete_plitka(this.Pcntr.Index_Place, 1);
		GameObject gameObject = UnityEngine.Object.Instantiate<GameObject>(this.vzryv_hor_temp);
		gameObject.SetActive(true);
		// The horizontal effect takes x from Xpos_kletka at the middle column index, e.g.
		// local_min_x 1 and local_max_x 8 give 7 / 2 + 1 = 4, and y from the centre.
		gameObject.transform.position = new Vector3(this.Pcntr.Xpos_kletka[(this.Pcntr.local_max_x - this.Pcntr.local_min_x) / 2 + this.Pcntr.local_min_x], this.Pcntr.Ypos_kletka[this.Pcntr.Index_Place], 180f);
		gameObject.GetComponent<sc01_molniya_anim_class>().flag = 1;
		GameObject gameObject2 = UnityEngine.Object.Instantiate<GameObject>(this.vzryv_ver_temp);
		gameObject2.SetActive(true);
		// The vertical effect takes y from a cell in the middle row, e.g. local_min_y 1,
		// local_max_y 8 and max_x 10 give 3 * 10 + 1 + 10 = 41, which is row 4, column 1.
		gameObject2.transform.position = new Vector3(this.Pcntr.Xpos_kletka[this.Pcntr.Index_Place], this.Pcntr.Ypos_kletka[(this.Pcntr.local_max_y - this.Pcntr.local_min_y) / 2 * this.Pcntr.max_x + 1 + this.Pcntr.local_min_y * this.Pcntr.max_x], 180f);
		gameObject2.GetComponent<sc01_molniya_anim_class>().flag = 1;
		base.Invoke("molniya_processing", 0.5f);
		this.obj_control_particle.GetComponent<control_destroy_particle_class>().ActivateLightingDistortion(new Vector3(this.Pcntr.Xpos_kletka[this.Pcntr.Index_Place], this.Pcntr.Ypos_kletka[this.Pcntr.Index_Place], 185f));
	}

	/// <summary>
	/// Destroys the two objects referenced by part_molniya_hor and part_molniya_ver.
	/// </summary>
	private void kill_molnii()
	{
		UnityEngine.Object.Destroy(this.part_molniya_hor);
		UnityEngine.Object.Destroy(this.part_molniya_ver);
	}

	/// <summary>
	/// Second half of the line blast, run by Invoke. It uses the same destruction loop as
	/// sc01_bomb_ataka, except that walls always take damage level 1 and est_stenka is not touched.
	/// The chain decision at the end is the same.
	/// </summary>
	private void molniya_processing()
	{
		// The sound uses f_type_vzryv as it stands now, which outside a dinamit or nuclear call is
		// 1.
		this.sc01_sound_bomba();
		this.find_dinamit();
		if (this.Pcntr.f_match3 == 1)
		{
			this.Pcntr.mas_fishka[this.Pcntr.Index_Place].transform.localScale = new Vector3(0.01f, 0.01f, 1f);
			this.Pcntr.mas_fishka[this.Pcntr.Index_Place].SetActive(false);
		}
		if (this.Pcntr.f_match3 == 1)
		{
			this.Pcntr.Buf_Index[this.Pcntr.Index_Place] = 0;
		}
		for (int i = 0; i <= this.Pcntr.num_ident - 1; i++)
		{
			if (this.Pcntr.Buf_ident[i] != this.Pcntr.Index_Place && this.Pcntr.Buf_Index[this.Pcntr.Buf_ident[i]] < 10 && this.Pcntr.Buf_Index[this.Pcntr.Buf_ident[i]] > 0)
			{
				int num = 0;
				for (int j = 0; j < this.Pcntr.num_scaling; j++)
				{
					if (this.Pcntr.mas_fishka_selected[j] == this.Pcntr.Buf_ident[i])
					{
						num = 1;
					}
				}
				if (num == 0)
				{
					ManagerPackOperation.RemoveFromQueueScalingPack(this.Pcntr.mas_fishka[this.Pcntr.Buf_ident[i]], false);
					this.Pcntr.mas_fishka[this.Pcntr.Buf_ident[i]].GetComponent<element_vibration_class>().StopVibration();
					this.Pcntr.mas_fishka[this.Pcntr.Buf_ident[i]].transform.localScale = new Vector3(0.01f, 0.01f, 1f);
					if (this.Pcntr.Buf_ident[i] == this.Pcntr.strelka_place && this.Pcntr.f_strela_shoot == 0)
					{
						this.start_shoot_strelka(this.Pcntr.Buf_ident[i]);
					}
					this.Pcntr.delete_plitka(this.Pcntr.Buf_ident[i], 1);
					GameObject gameObject = UnityEngine.Object.Instantiate<GameObject>(this.ball_crash);
					gameObject.SetActive(true);
					gameObject.transform.position = new Vector3(this.Pcntr.Xpos_kletka[this.Pcntr.Buf_ident[i]], this.Pcntr.Ypos_kletka[this.Pcntr.Buf_ident[i]], 182f);
					Color color = gameObject.GetComponent<SpriteRenderer>().color;
					switch (this.Pcntr.Buf_Index[this.Pcntr.Buf_ident[i]])
					{
					case 1:
						color.r = 0f;
						color.g = 0.71f;
						color.b = 1f;
						break;
					case 2:
						color.r = 0f;
						color.g = 1f;
						color.b = 0f;
						break;
					case 3:
						color.r = 1f;
						color.g = 1f;
						color.b = 0f;
						break;
					case 4:
						color.r = 1f;
						color.g = 0f;
						color.b = 1f;
						break;
					case 5:
						color.r = 1f;
						color.g = 0f;
						color.b = 0f;
						break;
					case 6:
						color.r = 1f;
						color.g = 1f;
						color.b = 1f;
						break;
					}
					gameObject.GetComponent<SpriteRenderer>().color = color;
					gameObject.GetComponent<sc01_vzryv_anim_class>().flag = 1;
					ManagerPackOperation.QueueAppearDisappearSprite(gameObject, 0.7f, 0f, false, false, false, false);
					this.Pcntr.Buf_Index[this.Pcntr.Buf_ident[i]] = 0;
				}
			}
			else if (this.Pcntr.Buf_Index[this.Pcntr.Buf_ident[i]] >= 60 && this.Pcntr.Buf_Index[this.Pcntr.Buf_ident[i]] <= 79)
			{
				this.sc01_stena_vzryv_processing(this.Pcntr.Buf_ident[i], 1);
			}
		}
		this.Pcntr.sc01_board_processing();
		if (this.Pcntr.f_match3 == 1)
		{
			if (this.Pcntr.num_bomb_in_vzryv == 0)
			{
				this.Pcntr.last_bomb_color = 0;
				this.Pcntr.f_est_bombs_in_combination = 0;
				base.Invoke("move_after_bomb", 0.3f);
				return;
			}
			base.Invoke("proverka_bomb", 0.2f);
			return;
		}
		else
		{
			base.Invoke("move_after_bomb", 0.3f);
		}
	}

	/// <summary>
	/// Destroys the ordinary pieces at the first num_ident_arbalet cells of Buf_ident_arbalet and
	/// hits walls with level 2, which destroys walls 60 to 63 outright. No bombs are queued; the
	/// turn ends through move_after_arbalet after 0.3 s.
	/// </summary>
	public void arbalet_ataka()
	{
		for (int i = 0; i <= this.num_ident_arbalet - 1; i++)
		{
			// The same selected-piece exclusion and tinting as the blast loops apply here.
			if (this.Pcntr.Buf_Index[this.Buf_ident_arbalet[i]] < 10 && this.Pcntr.Buf_Index[this.Buf_ident_arbalet[i]] > 0)
			{
				int num = 0;
				for (int j = 0; j < this.Pcntr.num_scaling; j++)
				{
					if (this.Pcntr.mas_fishka_selected[j] == this.Buf_ident_arbalet[i])
					{
						num = 1;
					}
				}
				if (num == 0)
				{
					ManagerPackOperation.RemoveFromQueueScalingPack(this.Pcntr.mas_fishka[this.Buf_ident_arbalet[i]], false);
					this.Pcntr.mas_fishka[this.Buf_ident_arbalet[i]].GetComponent<element_vibration_class>().StopVibration();
					this.Pcntr.mas_fishka[this.Buf_ident_arbalet[i]].transform.localScale = new Vector3(0.01f, 0.01f, 1f);
					GameObject gameObject = UnityEngine.Object.Instantiate<GameObject>(this.ball_crash);
					gameObject.SetActive(true);
					gameObject.transform.position = new Vector3(this.Pcntr.Xpos_kletka[this.Buf_ident_arbalet[i]], this.Pcntr.Ypos_kletka[this.Buf_ident_arbalet[i]], 182f);
					Color color = gameObject.GetComponent<SpriteRenderer>().color;
					switch (this.Pcntr.Buf_Index[this.Buf_ident_arbalet[i]])
					{
					case 1:
						color.r = 0f;
						color.g = 0.71f;
						color.b = 1f;
						break;
					case 2:
						color.r = 0f;
						color.g = 1f;
						color.b = 0f;
						break;
					case 3:
						color.r = 1f;
						color.g = 1f;
						color.b = 0f;
						break;
					case 4:
						color.r = 1f;
						color.g = 0f;
						color.b = 1f;
						break;
					case 5:
						color.r = 1f;
						color.g = 0f;
						color.b = 0f;
						break;
					case 6:
						color.r = 1f;
						color.g = 1f;
						color.b = 1f;
						break;
					}
					gameObject.GetComponent<SpriteRenderer>().color = color;
					gameObject.GetComponent<sc01_vzryv_anim_class>().flag = 1;
					ManagerPackOperation.QueueAppearDisappearSprite(gameObject, 0.7f, 0f, false, false, false, false);
					this.Pcntr.Buf_Index[this.Buf_ident_arbalet[i]] = 0;
				}
			}
			else if (this.Pcntr.Buf_Index[this.Buf_ident_arbalet[i]] >= 60 && this.Pcntr.Buf_Index[this.Buf_ident_arbalet[i]] <= 79)
			{
				this.sc01_stena_vzryv_processing(this.Buf_ident_arbalet[i], 2);
			}
		}
		base.Invoke("move_after_arbalet", 0.3f);
	}

	/// <summary>
	/// Sets type 4 for one call. Every read of f_type_vzryv in sc01_bomb_ataka (effect, wall
	/// damage, sound) happens before it returns, so restoring 1 afterwards does not affect the
	/// invoked follow-ups.
	/// </summary>
	public void sc01_dinamit_ataka()
	{
		this.f_type_vzryv = 4;
		this.sc01_bomb_ataka();
		this.f_type_vzryv = 1;
	}

	/// <summary>
	/// Same as the dinamit attack, with type 3.
	/// </summary>
	public void sc01_nuclear_ataka()
	{
		this.f_type_vzryv = 3;
		this.sc01_bomb_ataka();
		this.f_type_vzryv = 1;
	}

	/// <summary>
	/// Sends a wall cell to its handler by code. 60, 64, 65, 71 and 72 are destroyed through
	/// stena_60_metamorfoza, and 61 to 63 lose layers according to f_vzryv. 69 resists only level
	/// 0, 68 reacts only to level 3 and is then destroyed like 69, 70 is destroyed with a star
	/// effect, and 67 goes through stena_67_metamorfoza to the plain destruction. Any other code
	/// from 60 to 79 is left unchanged.
	/// </summary>
	private void sc01_stena_vzryv_processing(int number, int f_vzryv)
	{
		if (this.Pcntr.Buf_Index[number] == 60 || this.Pcntr.Buf_Index[number] == 64 || this.Pcntr.Buf_Index[number] == 65)
		{
			this.stena_60_metamorfoza(number, f_vzryv);
			return;
		}
		if (this.Pcntr.Buf_Index[number] == 61)
		{
			this.stena_61_metamorfoza(number, f_vzryv);
			return;
		}
		if (this.Pcntr.Buf_Index[number] == 62)
		{
			this.stena_62_metamorfoza(number, f_vzryv);
			return;
		}
		if (this.Pcntr.Buf_Index[number] == 63)
		{
			this.stena_63_metamorfoza(number, f_vzryv);
			return;
		}
		if (this.Pcntr.Buf_Index[number] == 69)
		{
			this.stena_69_metamorfoza(number, f_vzryv);
			return;
		}
		if (this.Pcntr.Buf_Index[number] == 68 && f_vzryv == 3)
		{
			this.stena_69_metamorfoza(number, f_vzryv);
			return;
		}
		if (this.Pcntr.Buf_Index[number] == 70)
		{
			this.stena_70_metamorfoza(number, f_vzryv);
			return;
		}
		if (this.Pcntr.Buf_Index[number] == 71)
		{
			this.stena_60_metamorfoza(number, f_vzryv);
			return;
		}
		if (this.Pcntr.Buf_Index[number] == 72)
		{
			this.stena_60_metamorfoza(number, f_vzryv);
			return;
		}
		if (this.Pcntr.Buf_Index[number] == 67)
		{
			this.stena_67_metamorfoza(number, f_vzryv);
		}
	}

	/// <summary>
	/// Applies damage level f_vzryv to walls in the four cells orthogonally next to number, using
	/// the same border tests as the blast patterns. The mapping matches
	/// sc01_stena_vzryv_processing, except that 67 goes straight to the plain destruction and 68 is
	/// not handled.
	/// </summary>
	public void sc01_stena_processing(int number, int f_vzryv)
	{
		int num = 0;
		if (number % this.Pcntr.max_x != this.Pcntr.local_max_x && this.Pcntr.Buf_Index[number + 1] >= 60 && this.Pcntr.Buf_Index[number + 1] <= 79)
		{
			if (this.Pcntr.Buf_Index[number + 1] == 60 || this.Pcntr.Buf_Index[number + 1] == 72 || this.Pcntr.Buf_Index[number + 1] == 71 || this.Pcntr.Buf_Index[number + 1] == 67 || this.Pcntr.Buf_Index[number + 1] == 64 || this.Pcntr.Buf_Index[number + 1] == 65)
			{
				this.stena_60_metamorfoza(number + 1, f_vzryv);
			}
			else if (this.Pcntr.Buf_Index[number + 1] == 61)
			{
				this.stena_61_metamorfoza(number + 1, f_vzryv);
			}
			else if (this.Pcntr.Buf_Index[number + 1] == 62)
			{
				this.stena_62_metamorfoza(number + 1, f_vzryv);
			}
			else if (this.Pcntr.Buf_Index[number + 1] == 63)
			{
				this.stena_63_metamorfoza(number + 1, f_vzryv);
			}
			else if (this.Pcntr.Buf_Index[number + 1] == 69)
			{
				this.stena_69_metamorfoza(number + 1, f_vzryv);
			}
			else if (this.Pcntr.Buf_Index[number + 1] == 70)
			{
				this.stena_70_metamorfoza(number + 1, f_vzryv);
			}
			num = 1;
		}
		if (number % this.Pcntr.max_x != this.Pcntr.local_min_x && this.Pcntr.Buf_Index[number - 1] >= 60 && this.Pcntr.Buf_Index[number - 1] <= 79)
		{
			if (this.Pcntr.Buf_Index[number - 1] == 60 || this.Pcntr.Buf_Index[number - 1] == 72 || this.Pcntr.Buf_Index[number - 1] == 71 || this.Pcntr.Buf_Index[number - 1] == 67 || this.Pcntr.Buf_Index[number - 1] == 64 || this.Pcntr.Buf_Index[number - 1] == 65)
			{
				this.stena_60_metamorfoza(number - 1, f_vzryv);
			}
			else if (this.Pcntr.Buf_Index[number - 1] == 61)
			{
				this.stena_61_metamorfoza(number - 1, f_vzryv);
			}
			else if (this.Pcntr.Buf_Index[number - 1] == 62)
			{
				this.stena_62_metamorfoza(number - 1, f_vzryv);
			}
			else if (this.Pcntr.Buf_Index[number - 1] == 63)
			{
				this.stena_63_metamorfoza(number - 1, f_vzryv);
			}
			else if (this.Pcntr.Buf_Index[number - 1] == 69)
			{
				this.stena_69_metamorfoza(number - 1, f_vzryv);
			}
			else if (this.Pcntr.Buf_Index[number - 1] == 70)
			{
				this.stena_70_metamorfoza(number - 1, f_vzryv);
			}
			num = 1;
		}
		if (number > (this.Pcntr.local_min_y + 1) * this.Pcntr.max_x && this.Pcntr.Buf_Index[number - this.Pcntr.max_x] >= 60 && this.Pcntr.Buf_Index[number - this.Pcntr.max_x] <= 79)
		{
			if (this.Pcntr.Buf_Index[number - this.Pcntr.max_x] == 60 || this.Pcntr.Buf_Index[number - this.Pcntr.max_x] == 72 || this.Pcntr.Buf_Index[number - this.Pcntr.max_x] == 71 || this.Pcntr.Buf_Index[number - this.Pcntr.max_x] == 67 || this.Pcntr.Buf_Index[number - this.Pcntr.max_x] == 64 || this.Pcntr.Buf_Index[number - this.Pcntr.max_x] == 65)
			{
				this.stena_60_metamorfoza(number - this.Pcntr.max_x, f_vzryv);
			}
			else if (this.Pcntr.Buf_Index[number - this.Pcntr.max_x] == 61)
			{
				this.stena_61_metamorfoza(number - this.Pcntr.max_x, f_vzryv);
			}
			else if (this.Pcntr.Buf_Index[number - this.Pcntr.max_x] == 62)
			{
				this.stena_62_metamorfoza(number - this.Pcntr.max_x, f_vzryv);
			}
			else if (this.Pcntr.Buf_Index[number - this.Pcntr.max_x] == 63)
			{
				this.stena_63_metamorfoza(number - this.Pcntr.max_x, f_vzryv);
			}
			else if (this.Pcntr.Buf_Index[number - this.Pcntr.max_x] == 69)
			{
				this.stena_69_metamorfoza(number - this.Pcntr.max_x, f_vzryv);
			}
			else if (this.Pcntr.Buf_Index[number - this.Pcntr.max_x] == 70)
			{
				this.stena_70_metamorfoza(number - this.Pcntr.max_x, f_vzryv);
			}
			num = 1;
		}
		if (number < this.Pcntr.local_max_y * this.Pcntr.max_x && this.Pcntr.Buf_Index[number + this.Pcntr.max_x] >= 60 && this.Pcntr.Buf_Index[number + this.Pcntr.max_x] <= 79)
		{
			if (this.Pcntr.Buf_Index[number + this.Pcntr.max_x] == 60 || this.Pcntr.Buf_Index[number + this.Pcntr.max_x] == 72 || this.Pcntr.Buf_Index[number + this.Pcntr.max_x] == 71 || this.Pcntr.Buf_Index[number + this.Pcntr.max_x] == 67 || this.Pcntr.Buf_Index[number + this.Pcntr.max_x] == 64 || this.Pcntr.Buf_Index[number + this.Pcntr.max_x] == 65)
			{
				this.stena_60_metamorfoza(number + this.Pcntr.max_x, f_vzryv);
			}
			else if (this.Pcntr.Buf_Index[number + this.Pcntr.max_x] == 61)
			{
				this.stena_61_metamorfoza(number + this.Pcntr.max_x, f_vzryv);
			}
			else if (this.Pcntr.Buf_Index[number + this.Pcntr.max_x] == 62)
			{
				this.stena_62_metamorfoza(number + this.Pcntr.max_x, f_vzryv);
			}
			else if (this.Pcntr.Buf_Index[number + this.Pcntr.max_x] == 63)
			{
				this.stena_63_metamorfoza(number + this.Pcntr.max_x, f_vzryv);
			}
			else if (this.Pcntr.Buf_Index[number + this.Pcntr.max_x] == 69)
			{
				this.stena_69_metamorfoza(number + this.Pcntr.max_x, f_vzryv);
			}
			else if (this.Pcntr.Buf_Index[number + this.Pcntr.max_x] == 70)
			{
				this.stena_70_metamorfoza(number + this.Pcntr.max_x, f_vzryv);
			}
			num = 1;
		}
	}

	/// <summary>
	/// Code 67 is destroyed like a plain wall.
	/// </summary>
	private void stena_67_metamorfoza(int number, int f_vzryv)
	{
		this.stena_60_metamorfoza(number, f_vzryv);
	}

	/// <summary>
	/// Destroys the wall at number whatever f_vzryv is. It clears its Buf_Index, shrinks its object
	/// and spawns a fading crash sprite plus a brownish particle burst.
	/// </summary>
	private void stena_60_metamorfoza(int number, int f_vzryv)
	{
		this.Pcntr.Buf_Index[number] = 0;
		this.Pcntr.mas_fishka[number].GetComponent<element_vibration_class>().StopVibration();
		this.Pcntr.mas_fishka[number].transform.localScale = new Vector3(0.01f, 0.01f, 1f);
		GameObject gameObject = UnityEngine.Object.Instantiate<GameObject>(this.stena_crash);
		gameObject.SetActive(true);
		gameObject.transform.position = new Vector3(this.Pcntr.Xpos_kletka[number], this.Pcntr.Ypos_kletka[number], 182f);
		Color color;
		color.r = 0.68f;
		color.g = 0.49f;
		color.b = 0.39f;
		color.a = 1f;
		this.Peffect.ActivateElementExplosion(new Vector3(this.Pcntr.Xpos_kletka[number], this.Pcntr.Ypos_kletka[number], 182f), color);
		// The Color variable is reused: first as the fixed particle tint, then as the crash
		// sprite's own colour forced to white with its alpha kept.
		color = gameObject.GetComponent<SpriteRenderer>().color;
		color.r = 1f;
		color.g = 1f;
		color.b = 1f;
		gameObject.GetComponent<SpriteRenderer>().color = color;
		gameObject.GetComponent<sc01_vzryv_anim_class>().flag = 1;
		ManagerPackOperation.QueueAppearDisappearSprite(gameObject, 0.7f, 0f, false, false, false, false);
	}

	/// <summary>
	/// Level 0 strips one layer, turning 61 into 60 and swapping the sprite; any other level
	/// destroys the wall. The crash effect plays in both cases.
	/// </summary>
	private void stena_61_metamorfoza(int number, int f_vzryv)
	{
		if (f_vzryv == 0)
		{
			this.Pcntr.Buf_Index[number] = 60;
			this.Pcntr.mas_fishka[number].GetComponent<SpriteRenderer>().sprite = this.Pcntr.mas_sprite[this.Pcntr.Buf_Index[number]];
		}
		else
		{
			this.Pcntr.Buf_Index[number] = 0;
			this.Pcntr.mas_fishka[number].GetComponent<element_vibration_class>().StopVibration();
			this.Pcntr.mas_fishka[number].transform.localScale = new Vector3(0.01f, 0.01f, 1f);
		}
		GameObject gameObject = UnityEngine.Object.Instantiate<GameObject>(this.stena_crash);
		gameObject.SetActive(true);
		gameObject.transform.position = new Vector3(this.Pcntr.Xpos_kletka[number], this.Pcntr.Ypos_kletka[number], 182f);
		Color color;
		color.r = 0.68f;
		color.g = 0.49f;
		color.b = 0.39f;
		color.a = 1f;
		this.Peffect.ActivateElementExplosion(new Vector3(this.Pcntr.Xpos_kletka[number], this.Pcntr.Ypos_kletka[number], 182f), color);
		color = gameObject.GetComponent<SpriteRenderer>().color;
		color.r = 1f;
		color.g = 1f;
		color.b = 1f;
		gameObject.GetComponent<SpriteRenderer>().color = color;
		gameObject.GetComponent<sc01_vzryv_anim_class>().flag = 1;
		ManagerPackOperation.QueueAppearDisappearSprite(gameObject, 0.7f, 0f, false, false, false, false);
	}

	/// <summary>
	/// Level 0 turns 62 into 61 and level 1 turns it into 60; any other level destroys it. E.g. a
	/// line blast (level 1) leaves a 62 wall as 60.
	/// </summary>
	private void stena_62_metamorfoza(int number, int f_vzryv)
	{
		if (f_vzryv == 0)
		{
			this.Pcntr.Buf_Index[number] = 61;
			this.Pcntr.mas_fishka[number].GetComponent<SpriteRenderer>().sprite = this.Pcntr.mas_sprite[this.Pcntr.Buf_Index[number]];
		}
		else if (f_vzryv == 1)
		{
			this.Pcntr.Buf_Index[number] = 60;
			this.Pcntr.mas_fishka[number].GetComponent<SpriteRenderer>().sprite = this.Pcntr.mas_sprite[this.Pcntr.Buf_Index[number]];
		}
		else
		{
			this.Pcntr.Buf_Index[number] = 0;
			this.Pcntr.mas_fishka[number].GetComponent<element_vibration_class>().StopVibration();
			this.Pcntr.mas_fishka[number].transform.localScale = new Vector3(0.01f, 0.01f, 1f);
		}
		GameObject gameObject = UnityEngine.Object.Instantiate<GameObject>(this.stena_crash);
		gameObject.SetActive(true);
		gameObject.transform.position = new Vector3(this.Pcntr.Xpos_kletka[number], this.Pcntr.Ypos_kletka[number], 182f);
		Color color;
		color.r = 0.68f;
		color.g = 0.49f;
		color.b = 0.39f;
		color.a = 1f;
		this.Peffect.ActivateElementExplosion(new Vector3(this.Pcntr.Xpos_kletka[number], this.Pcntr.Ypos_kletka[number], 182f), color);
		color = gameObject.GetComponent<SpriteRenderer>().color;
		color.r = 1f;
		color.g = 1f;
		color.b = 1f;
		gameObject.GetComponent<SpriteRenderer>().color = color;
		gameObject.GetComponent<sc01_vzryv_anim_class>().flag = 1;
		ManagerPackOperation.QueueAppearDisappearSprite(gameObject, 0.7f, 0f, false, false, false, false);
	}

	/// <summary>
	/// Loses one layer per level step: level 0 turns 63 into 62, level 1 into 61, and anything
	/// higher destroys it.
	/// </summary>
	private void stena_63_metamorfoza(int number, int f_vzryv)
	{
		if (f_vzryv == 0)
		{
			this.Pcntr.Buf_Index[number] = 62;
			this.Pcntr.mas_fishka[number].GetComponent<SpriteRenderer>().sprite = this.Pcntr.mas_sprite[this.Pcntr.Buf_Index[number]];
		}
		else if (f_vzryv == 1)
		{
			this.Pcntr.Buf_Index[number] = 61;
			this.Pcntr.mas_fishka[number].GetComponent<SpriteRenderer>().sprite = this.Pcntr.mas_sprite[this.Pcntr.Buf_Index[number]];
		}
		else
		{
			this.Pcntr.Buf_Index[number] = 0;
			this.Pcntr.mas_fishka[number].GetComponent<element_vibration_class>().StopVibration();
			this.Pcntr.mas_fishka[number].transform.localScale = new Vector3(0.01f, 0.01f, 1f);
		}
		GameObject gameObject = UnityEngine.Object.Instantiate<GameObject>(this.stena_crash);
		gameObject.SetActive(true);
		gameObject.transform.position = new Vector3(this.Pcntr.Xpos_kletka[number], this.Pcntr.Ypos_kletka[number], 182f);
		Color color;
		color.r = 0.68f;
		color.g = 0.49f;
		color.b = 0.39f;
		color.a = 1f;
		this.Peffect.ActivateElementExplosion(new Vector3(this.Pcntr.Xpos_kletka[number], this.Pcntr.Ypos_kletka[number], 182f), color);
		color = gameObject.GetComponent<SpriteRenderer>().color;
		color.r = 1f;
		color.g = 1f;
		color.b = 1f;
		gameObject.GetComponent<SpriteRenderer>().color = color;
		gameObject.GetComponent<sc01_vzryv_anim_class>().flag = 1;
		ManagerPackOperation.QueueAppearDisappearSprite(gameObject, 0.7f, 0f, false, false, false, false);
	}

	/// <summary>
	/// Level 0 has no effect at all, not even a crash sprite; any other level destroys the wall.
	/// </summary>
	private void stena_69_metamorfoza(int number, int f_vzryv)
	{
		if (f_vzryv == 0)
		{
			return;
		}
		this.Pcntr.Buf_Index[number] = 0;
		this.Pcntr.mas_fishka[number].GetComponent<element_vibration_class>().StopVibration();
		this.Pcntr.mas_fishka[number].transform.localScale = new Vector3(0.01f, 0.01f, 1f);
		GameObject gameObject = UnityEngine.Object.Instantiate<GameObject>(this.stena_crash);
		gameObject.SetActive(true);
		gameObject.transform.position = new Vector3(this.Pcntr.Xpos_kletka[number], this.Pcntr.Ypos_kletka[number], 182f);
		Color color;
		color.r = 0.68f;
		color.g = 0.49f;
		color.b = 0.39f;
		color.a = 1f;
		this.Peffect.ActivateElementExplosion(new Vector3(this.Pcntr.Xpos_kletka[number], this.Pcntr.Ypos_kletka[number], 182f), color);
		color = gameObject.GetComponent<SpriteRenderer>().color;
		color.r = 1f;
		color.g = 1f;
		color.b = 1f;
		gameObject.GetComponent<SpriteRenderer>().color = color;
		gameObject.GetComponent<sc01_vzryv_anim_class>().flag = 1;
		ManagerPackOperation.QueueAppearDisappearSprite(gameObject, 0.7f, 0f, false, false, false, false);
	}

	/// <summary>
	/// Destroyed like a plain wall, then stars fly from the cell toward text_kill_color.
	/// </summary>
	private void stena_70_metamorfoza(int number, int f_vzryv)
	{
		this.stena_60_metamorfoza(number, f_vzryv);
		this.obj_control_particle.GetComponent<control_destroy_particle_class>().ActivateFlyingStars(new Vector3(this.Pcntr.Xpos_kletka[number], this.Pcntr.Ypos_kletka[number], 150f), this.text_kill_color.transform.position);
	}

	/// <summary>
	/// Forwards code 71 to the plain destruction.
	/// </summary>
	private void stena_71_metamorfoza(int number, int f_vzryv)
	{
		this.stena_60_metamorfoza(number, f_vzryv);
	}

	/// <summary>
	/// Forwards code 72 to the plain destruction.
	/// </summary>
	private void stena_72_metamorfoza(int number, int f_vzryv)
	{
		this.stena_60_metamorfoza(number, f_vzryv);
	}

	private void find_dinamit()
	{
	}

	/// <summary>
	/// Lists every playable cell whose value is from 1 to 59, whose last digit equals kill_color
	/// and whose Buf_MoveState is 0, then schedules sc01_gypercub_ataka 0.1 s later. kill_color
	/// takes last_bomb_color only when that is non-zero; otherwise the previous kill_color stays.
	/// E.g. kill_color 3 matches 3, 13, 23, 43 and 53.
	/// </summary>
	public void sc01_proverka_gypercub()
	{
		this.Pcntr.num_ident = 0;
		if (this.Pcntr.last_bomb_color != 0)
		{
			this.Pcntr.kill_color = this.Pcntr.last_bomb_color;
		}
		// last_bomb_color is cleared after use, so the next chained hypercube falls back to the
		// current kill_color unless a blast sets a new colour first.
		this.Pcntr.last_bomb_color = 0;
		for (int i = this.Pcntr.local_min_y; i <= this.Pcntr.local_max_y; i++)
		{
			for (int j = this.Pcntr.local_min_x; j <= this.Pcntr.local_max_x; j++)
			{
				int num = i * this.Pcntr.max_x + j;
				if (this.Pcntr.Buf_Index[num] % 10 == this.Pcntr.kill_color && this.Pcntr.Buf_Index[num] < 60 && this.Pcntr.Buf_Index[num] > 0 && this.Pcntr.Buf_MoveState[num] == 0)
				{
					this.Pcntr.Buf_ident[this.Pcntr.num_ident] = num;
					this.Pcntr.num_ident++;
				}
			}
		}
		base.Invoke("sc01_gypercub_ataka", 0.1f);
	}

	/// <summary>
	/// Sets f_net_v_massive to 1 if digit is absent from the first num_ident entries of Buf_ident
	/// and to 0 if present; the whole list is always scanned.
	/// </summary>
	private void sc01_est_v_massive(int digit)
	{
		this.f_net_v_massive = 1;
		for (int i = 0; i <= this.Pcntr.num_ident - 1; i++)
		{
			if (this.Pcntr.Buf_ident[i] == digit)
			{
				this.f_net_v_massive = 0;
			}
		}
	}

	/// <summary>
	/// Sends one light object from the centre to each listed cell. Destruction happens in
	/// gypercub_crash_ball, once per light, which counts num_svet down. When nothing was listed,
	/// the chain or resume decision is taken here immediately.
	/// </summary>
	public void sc01_gypercub_ataka()
	{
		if (this.Pcntr.f_match3 == 1)
		{
			this.Pcntr.last_bomb_color = this.Pcntr.Buf_Index[this.Pcntr.Index_Place] % 10;
			for (int i = 0; i <= this.Pcntr.num_ident - 1; i++)
			{
				if (this.Pcntr.Buf_Index[this.Pcntr.Buf_ident[i]] >= 40 && this.Pcntr.Buf_Index[this.Pcntr.Buf_ident[i]] < 60 && this.Pcntr.Buf_ident[i] != this.Pcntr.Index_Place)
				{
					this.sc01_est_v_massive_bomb(this.Pcntr.Buf_ident[i]);
					if (this.f_net_v_massive == 1)
					{
						this.Pcntr.Buf_bomb_in_vzryv[this.Pcntr.num_bomb_in_vzryv] = this.Pcntr.Buf_ident[i];
						this.Pcntr.num_bomb_in_vzryv++;
					}
				}
			}
		}
		GameObject gameObject = UnityEngine.Object.Instantiate<GameObject>(this.vzryv_temp);
		gameObject.SetActive(true);
		gameObject.transform.position = new Vector3(this.Pcntr.Xpos_kletka[this.Pcntr.Index_Place], this.Pcntr.Ypos_kletka[this.Pcntr.Index_Place], 180f);
		gameObject.GetComponent<sc01_vzryv_anim_class>().flag = 1;
		this.Peffect.ActivateBomb9Explosion(new Vector3(this.Pcntr.Xpos_kletka[this.Pcntr.Index_Place], this.Pcntr.Ypos_kletka[this.Pcntr.Index_Place], 0f));
		this.Pcntr.delete_plitka(this.Pcntr.Index_Place, 1);
		this.num_svet = 0;
		// The centre position is captured before the centre is hidden; every light starts here.
		float num = this.Pcntr.Xpos_kletka[this.Pcntr.Index_Place];
		float num2 = this.Pcntr.Ypos_kletka[this.Pcntr.Index_Place];
		if (this.Pcntr.f_match3 == 1)
		{
			// Only here is the centre piece also removed from the scaling queue before being
			// hidden.
			ManagerPackOperation.RemoveFromQueueScalingPack(this.Pcntr.mas_fishka[this.Pcntr.Index_Place], false);
			this.Pcntr.mas_fishka[this.Pcntr.Index_Place].transform.localScale = new Vector3(0.01f, 0.01f, 1f);
			this.Pcntr.mas_fishka[this.Pcntr.Index_Place].SetActive(false);
		}
		if (this.Pcntr.f_match3 == 1)
		{
			this.Pcntr.Buf_Index[this.Pcntr.Index_Place] = 0;
		}
		for (int j = 0; j <= this.Pcntr.num_ident - 1; j++)
		{
			GameObject gameObject2 = UnityEngine.Object.Instantiate<GameObject>(this.svet_temp);
			gameObject2.transform.position = new Vector3(num, num2, 180f);
			gameObject2.SetActive(true);
			gameObject2.GetComponent<sc01_svet_class>().pos_begin = gameObject2.transform.position;
			gameObject2.GetComponent<sc01_svet_class>().pos_end = new Vector3(this.Pcntr.Xpos_kletka[this.Pcntr.Buf_ident[j]], this.Pcntr.Ypos_kletka[this.Pcntr.Buf_ident[j]], 180f);
			gameObject2.GetComponent<sc01_svet_class>().start_move();
			// place stores the target cell on the light object, which gypercub_crash_ball takes as
			// its argument.
			gameObject2.GetComponent<sc01_svet_class>().place = this.Pcntr.Buf_ident[j];
			this.num_svet++;
		}
		if (this.num_svet == 0)
		{
			if (this.Pcntr.num_bomb_in_vzryv == 0)
			{
				this.Pcntr.last_bomb_color = 0;
				this.Pcntr.f_est_bombs_in_combination = 0;
				base.Invoke("move_after_bomb", 0.3f);
				return;
			}
			base.Invoke("proverka_bomb", 0.2f);
			return;
		}
		else
		{
			// The counter is set to 2, not incremented. In non-match-3 mode the last
			// gypercub_crash_ball decrements it once and its move_after_bomb again, reaching 0 and
			// resuming.
			this.Pcntr.uslovie_padeniya = 2;
			ManagerSound.PlaySound("fly_multikolor", 2);
		}
	}

	/// <summary>
	/// Clears every playable cell whose value is below 80, including empty cells, bombs and walls,
	/// and spawns a crash sprite for each. It then clears f_est_bombs_in_combination and resumes
	/// after 0.3 s. kill_color is copied from last_bomb_color unconditionally, and delete_plitka is
	/// not called here.
	/// </summary>
	public void gypercub_kill_all()
	{
		this.Pcntr.num_ident = 0;
		this.Pcntr.kill_color = this.Pcntr.last_bomb_color;
		for (int i = this.Pcntr.local_min_y; i <= this.Pcntr.local_max_y; i++)
		{
			for (int j = this.Pcntr.local_min_x; j <= this.Pcntr.local_max_x; j++)
			{
				int num = i * this.Pcntr.max_x + j;
				if (this.Pcntr.Buf_Index[num] < 80)
				{
					this.Pcntr.mas_fishka[num].transform.localScale = new Vector3(0.01f, 0.01f, 1f);
					GameObject gameObject = UnityEngine.Object.Instantiate<GameObject>(this.ball_crash);
					gameObject.SetActive(true);
					gameObject.transform.position = new Vector3(this.Pcntr.Xpos_kletka[num], this.Pcntr.Ypos_kletka[num], 182f);
					Color color = gameObject.GetComponent<SpriteRenderer>().color;
					switch (this.Pcntr.Buf_Index[num])
					{
					case 1:
						color.r = 0f;
						color.g = 0.71f;
						color.b = 1f;
						break;
					case 2:
						color.r = 0f;
						color.g = 1f;
						color.b = 0f;
						break;
					case 3:
						color.r = 1f;
						color.g = 1f;
						color.b = 0f;
						break;
					case 4:
						color.r = 1f;
						color.g = 0f;
						color.b = 1f;
						break;
					case 5:
						color.r = 1f;
						color.g = 0f;
						color.b = 0f;
						break;
					case 6:
						color.r = 1f;
						color.g = 1f;
						color.b = 1f;
						break;
					}
					gameObject.GetComponent<SpriteRenderer>().color = color;
					gameObject.GetComponent<sc01_vzryv_anim_class>().flag = 1;
					ManagerPackOperation.QueueAppearDisappearSprite(gameObject, 0.7f, 0f, false, false, false, false);
					this.Pcntr.Buf_Index[num] = 0;
				}
			}
		}
		this.Pcntr.f_est_bombs_in_combination = 0;
		base.Invoke("move_after_bomb", 0.3f);
	}

	/// <summary>
	/// Duplicate check for the chained-bomb queue: f_net_v_massive becomes 1 if digit is not among
	/// the first num_bomb_in_vzryv entries of Buf_bomb_in_vzryv, and 0 otherwise.
	/// </summary>
	private void sc01_est_v_massive_bomb(int digit)
	{
		this.f_net_v_massive = 1;
		for (int i = 0; i <= this.Pcntr.num_bomb_in_vzryv - 1; i++)
		{
			if (this.Pcntr.Buf_bomb_in_vzryv[i] == digit)
			{
				this.f_net_v_massive = 0;
			}
		}
	}

	/// <summary>
	/// Handles one light's arrival at place. An ordinary piece there (1 to 9) is destroyed and the
	/// walls next to it take level 1 damage. A cell holding anything else is left alone but still
	/// counts, since every call decrements num_svet and the call that reaches 0 makes the chain or
	/// resume decision.
	/// </summary>
	public void gypercub_crash_ball(int place)
	{
		if (this.Pcntr.Buf_Index[place] < 10 && this.Pcntr.Buf_Index[place] > 0)
		{
			ManagerPackOperation.RemoveFromQueueScalingPack(this.Pcntr.mas_fishka[place], false);
			this.Pcntr.mas_fishka[place].GetComponent<element_vibration_class>().StopVibration();
			this.Pcntr.mas_fishka[place].transform.localScale = new Vector3(0.01f, 0.01f, 1f);
			// Neighbouring walls are damaged before the piece's value is zeroed;
			// sc01_stena_processing reads only the neighbours, so this order does not change which
			// walls are hit.
			this.sc01_stena_processing(place, 1);
			GameObject gameObject = UnityEngine.Object.Instantiate<GameObject>(this.ball_crash);
			gameObject.SetActive(true);
			gameObject.transform.position = new Vector3(this.Pcntr.Xpos_kletka[place], this.Pcntr.Ypos_kletka[place], 182f);
			Color color = gameObject.GetComponent<SpriteRenderer>().color;
			switch (this.Pcntr.Buf_Index[place])
			{
			case 1:
				color.r = 0f;
				color.g = 0.71f;
				color.b = 1f;
				break;
			case 2:
				color.r = 0f;
				color.g = 1f;
				color.b = 0f;
				break;
			case 3:
				color.r = 1f;
				color.g = 1f;
				color.b = 0f;
				break;
			case 4:
				color.r = 1f;
				color.g = 0f;
				color.b = 1f;
				break;
			case 5:
				color.r = 1f;
				color.g = 0f;
				color.b = 0f;
				break;
			case 6:
				color.r = 1f;
				color.g = 1f;
				color.b = 1f;
				break;
			}
			// delete_plitka runs after the colour switch has read Buf_Index, and the value is
			// zeroed last.
			this.Pcntr.delete_plitka(place, 1);
			gameObject.GetComponent<SpriteRenderer>().color = color;
			gameObject.GetComponent<sc01_vzryv_anim_class>().flag = 1;
			ManagerPackOperation.QueueAppearDisappearSprite(gameObject, 0.7f, 0f, false, false, false, false);
			this.Pcntr.Buf_Index[place] = 0;
		}
		if (this.Pcntr.f_match3 == 1)
		{
			this.num_svet--;
			if (this.num_svet == 0)
			{
				if (this.Pcntr.num_bomb_in_vzryv == 0)
				{
					this.Pcntr.last_bomb_color = 0;
					this.Pcntr.f_est_bombs_in_combination = 0;
					base.Invoke("move_after_bomb", 0.3f);
				}
				else
				{
					base.Invoke("proverka_bomb", 0.2f);
				}
			}
		}
		else
		{
			// In non-match-3 mode the bomb queue is not checked; uslovie_padeniya is decremented
			// here and again in move_after_bomb, e.g. 2 to 1 to 0.
			this.num_svet--;
			if (this.num_svet == 0)
			{
				this.Pcntr.uslovie_padeniya--;
				base.Invoke("move_after_bomb", 0.3f);
			}
		}
	}

	private void Update()
	{
	}

	/// <summary>
	/// Effect component taken from effect_obj in Start; the bomb, hypercube, shot and wall particle
	/// effects go through it.
	/// </summary>
	private control_effect_clearit8_class Peffect;

	public GameObject effect_obj;

	/// <summary>
	/// Controller taken from ObjCtrlMinigame in Start. It owns the board arrays (Buf_Index,
	/// Buf_MoveState, Buf_ident, mas_fishka, cell positions) that every method here reads and
	/// writes.
	/// </summary>
	private sc01_control_class Pcntr;

	private GameObject part_molniya_hor;

	private GameObject part_molniya_ver;

	/// <summary>
	/// Source of the dynamite, lightning-distortion and flying-star particle effects.
	/// </summary>
	public GameObject obj_control_particle;

	public GameObject text_kill_color;

	public GameObject trigger_lock;

	public GameObject ObjCtrlMinigame;

	public GameObject ball_crash;

	public GameObject stena_crash;

	public GameObject vzryv_temp;

	public GameObject vzryv_hor_temp;

	public GameObject vzryv_ver_temp;

	public GameObject svet_temp;

	public GameObject strelka_arbalet_temp;

	/// <summary>
	/// x1 to y4 are the end points of the four diagonal arbalet arrows and x5 to y8 those of the
	/// four straight ones; each walk overwrites them.
	/// </summary>
	private float x1;

	private float x2;

	private float x3;

	private float x4;

	private float y1;

	private float y2;

	private float y3;

	private float y4;

	private float x5;

	private float x6;

	private float x7;

	private float x8;

	private float y5;

	private float y6;

	private float y7;

	private float y8;

	/// <summary>
	/// Cells gathered by sc01_proverka_arbalet for arbalet_ataka; allocated by init_arbalet.
	/// </summary>
	private int[] Buf_ident_arbalet;

	private int num_ident_arbalet;

	/// <summary>
	/// Number of arrows spawned by the last arbalet walk, reset at the start of each walk; being
	/// public, other objects can read it.
	/// </summary>
	public int num_move_arbalet;

	/// <summary>
	/// Scratch copy of Index_Place used by the bomb, dinamit and nuclear pattern builders.
	/// </summary>
	private int number;

	private int num_not_100;

	/// <summary>
	/// Result of the two membership checks: 1 means the value was not found.
	/// </summary>
	private int f_net_v_massive;

	/// <summary>
	/// Lights from the last hypercube still to arrive; the call that brings it to 0 continues the
	/// turn.
	/// </summary>
	private int num_svet;

	/// <summary>
	/// Current blast type, also used as wall damage level: 1 ordinary bomb, 3 nuclear, 4 dinamit.
	/// </summary>
	private int f_type_vzryv;

	/// <summary>
	/// Set to 1 when the last sc01_bomb_ataka hit at least one wall cell, otherwise 0.
	/// </summary>
	private int est_stenka;
}
