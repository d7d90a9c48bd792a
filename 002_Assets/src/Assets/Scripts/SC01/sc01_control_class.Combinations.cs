/*
 * Scans the working rectangle of a flat, row-major board for shapes of pieces whose codes match in
 * the last digit, passes each shape to a creator method, and then decides whether to remove
 * triples, finish the move or undo a swap. Buf_provereno marks cells that are excluded or already
 * claimed, so each cell joins at most one shape per pass. The search writes a shape code from 1 to
 * 26 into Combination at the shape's smallest index. A second sweep turns each code into a cell
 * list in Buf_ident with num_ident and calls gypercub_creator, molniya_creator or bomba_creator,
 * while triples are collected in Buf_ident_tri. The closing branches read F_est_troiki,
 * f_create_bomb, f_after_change and change_ended to choose between kill_tri, sc01_control_comlete
 * and a delayed sc01_return.
 */
using UnityEngine;

public partial class sc01_control_class : sceneTemplateClass
{
	//<summary>
	// Поиск всех возможных собранных комбинаций после последнего передвижения
	//</summary>
	public void find_combination()
	{
		int local_begin, local_end;	
		int i;
		
		// A flat index is row * max_x + column, and every loop below walks all indices from
		// local_begin to local_end. That range includes cells of the middle rows that lie left or
		// right of the rectangle. Example: max_x = 10, local_min_y = 1 and local_min_x = 1 give
		// local_begin = 11.
		local_begin = local_min_y * max_x + local_min_x;
		// With local_max_y = 8 and local_max_x = 8 the example ends at 88. When num_move_to_change
		// is not 0, the method returns right after this, and Combination, the flags and all the
		// closing branches are left untouched.
		local_end =	local_max_y * max_x + local_max_x;

		//Выходим если спец игра
		if (num_move_to_change != 0) return;
				
		//Готовим массив провереннных позиций и массиво перемещений для поиска комбинаций. Перемещенные и провереннные не подходят
		for (i = local_begin; (i <= local_end); i++)
		{
			// Combination is cleared over the whole range so that codes from an earlier pass
			// cannot reach the creator sweep.
			Combination[i] = 0;				//по умолчанию нет множеств из 3-4 предметов
			
			// Cells with a code of 60 or more, empty cells and code 100 are flagged in advance.
			// The member tests below require a flag sum of zero, so these cells can never join a
			// shape. Codes below 60 other than 0 stay available, and they compare by last digit
			// only: 4, 14 and 54 count as equal.
			if ((Buf_Index[i] >= 60) ||		//нельзя комбинировать порталы
				(Buf_Index[i] == 0) ||					//нельзя комбинировать без предмета
				(Buf_Index[i] == 100))		//нельзя комбинировать пропеллер
			{
				Buf_provereno[i] = 1;	
			}
			else
			{
				// Flags are only 0 or 1 here, so a sum of the flags over a shape's members is 0
				// exactly when none of them is taken.
				Buf_provereno[i] = 0;	
			}
		}

		//ищем возможные комбинации
		for (i = local_begin; (i <= local_end); i++)
		{
			// An anchor must be unflagged, have a zero Buf_MoveState and lie in the column span
			// from local_begin's column to local_end's column. Every offset below is positive
			// (given max_x of at least 3), so a later anchor can never claim this cell. That is
			// why the anchor's own flag is never set when a shape matches.
			if ((Buf_provereno[i] == 0) &&									//нет еще dcjhjnyf
			    (Buf_MoveState[i] == 0) &&									//нет движения у фишки
			    ((i % max_x) >= (local_begin % max_x)) &&					//колонка рабочая
			    ((i % max_x) <= (local_end % max_x)))						//строка тоже
			{
				// Shapes are tried in a fixed order from seven cells down to triples, and the
				// first match wins, so cells that fit a bigger shape are not also reported as a
				// smaller one. Row limits have the form i < local_min_x + max_x * (local_max_y -
				// k), which allows k + 1 further rows. Example: max_x = 10, local_min_x = 1,
				// local_max_y = 8, k = 1 needs i below 71, which puts the anchor in row 6 at most,
				// so i + 2 * max_x still falls in row 8.
				if ((i % max_x) >= (local_min_x + 2) &&					//Позиция подходит для треугольника. Две левых
				    (i % max_x) <= (local_min_x + screen_size_x - 3) &&				//две правые
				    (i < (local_min_x + max_x * (local_max_y - 1))) &&			//занятие верхней строки не надо
				    (Buf_Index[i] % 10 == Buf_Index[i + max_x] % 10) &&			//Центр   совпадает	
				    (Buf_Index[i] % 10 == Buf_Index[i + 2 * max_x] % 10) &&		
				    (Buf_Index[i] % 10 == Buf_Index[i + 2 * (max_x) + 1] % 10) &&
				    (Buf_Index[i] % 10 == Buf_Index[i + 2 * (max_x) + 2] % 10) &&
				    (Buf_Index[i] % 10 == Buf_Index[i + 2 * (max_x) - 1] % 10) &&
				    (Buf_Index[i] % 10 == Buf_Index[i + 2 * (max_x) - 2] % 10) &&
				    (Buf_provereno[i + max_x] + Buf_provereno[i + 2 * max_x] +
				     Buf_provereno[i + 2 * max_x + 1] + Buf_provereno[i + 2 * max_x + 2] +
				     Buf_provereno[i + 2 * max_x - 1] + Buf_provereno[i + 2 * max_x - 2] == 0) &&
				    (Buf_MoveState[i + max_x] + Buf_MoveState[i + 2 * max_x] +
				     Buf_MoveState[i + 2 * max_x + 1] + Buf_MoveState[i + 2 * max_x + 2] +
				     Buf_MoveState[i + 2 * max_x - 1] + Buf_MoveState[i + 2 * max_x - 2] == 0))
				{
					// Code 1 is the anchor plus the next two cells of its column, with two cells
					// on each side of the last one: seven cells. A right bound of local_min_x +
					// screen_size_x - n leaves n - 1 columns to the right, and a left bound of
					// local_min_x + n leaves n columns to the left. With local_min_x = 1 and
					// screen_size_x = 8, the anchor column here must be 3 to 6.
					Buf_provereno[i + max_x] = 1;			//фишка 2 строки проверена
					Buf_provereno[i + 2 * max_x] = 1;		//фишка 3 строки проверена
					Buf_provereno[i + 2 * max_x + 1] = 1;	//проверено
					Buf_provereno[i + 2 * max_x + 2] = 1;	//проверено
					Buf_provereno[i + 2 * max_x - 1] = 1;	//проверено
					Buf_provereno[i + 2 * max_x - 2] = 1;	//проверено
					Combination[i] = 1;		//треугольник найден
												
				}
				else if ( 
					(i % max_x <= (local_min_x + screen_size_x - 3)) && 					//Позиция подходит для гиперкуба из 5 фишек. Четыре правые
					(i < (local_min_x + max_x * (local_max_y - 3))) &&			//Занятие подходит
					(Buf_Index[i] % 10 == Buf_Index[i + max_x] % 10) &&
					(Buf_Index[i] % 10 == Buf_Index[i + 2 * (max_x)] % 10) &&
					(Buf_Index[i] % 10 == Buf_Index[i + 2 * (max_x) + 1] % 10) &&
					(Buf_Index[i] % 10 == Buf_Index[i + 2 * (max_x) + 2] % 10) &&
					(Buf_Index[i] % 10 == Buf_Index[i + 3 * (max_x)] % 10) &&
					(Buf_Index[i] % 10 == Buf_Index[i + 4 * (max_x)] % 10) &&
					(Buf_provereno[i + max_x] + Buf_provereno[i + 2 * max_x] +
					 Buf_provereno[i + 2 * max_x + 1] + Buf_provereno[i + 2 * max_x + 2] +
					 Buf_provereno[i + 3 * max_x] + Buf_provereno[i + 4 * max_x] == 0) &&
					(Buf_MoveState[i + max_x] + Buf_MoveState[i + 2 * max_x] +
					 Buf_MoveState[i + 2 * max_x + 1] + Buf_MoveState[i + 2 * max_x + 2] +
					 Buf_MoveState[i + 3 * max_x] + Buf_MoveState[i + 4 * max_x] == 0))
				{
					// Code 2 is a run of five down the anchor's column with two extra cells right
					// of its middle cell (i + 2 * max_x + 1 and + 2), seven cells in all. A row
					// limit with k = 3 leaves four further rows.
					Buf_provereno[i + max_x] = 1;
					Buf_provereno[i + 2 * max_x] = 1;				
					Buf_provereno[i + 2 * max_x + 1] = 1;	
					Buf_provereno[i + 2 * max_x + 2] = 1;	
					Buf_provereno[i + 3 * max_x] = 1;	
					Buf_provereno[i + 4 * max_x] = 1;	
					Combination[i] = 2;
				}
				else if ( 
					(i % max_x >= local_min_x + 2) && 					//Позиция подходит для гиперкуба из 5 фишек. Четыре левых
					(i < local_min_x + max_x * (local_max_y - 3)) &&				//Занятие подходит
					(Buf_Index[i] % 10 == Buf_Index[i + max_x] % 10) &&
					(Buf_Index[i] % 10 == Buf_Index[i + 2 * (max_x)] % 10) &&
					(Buf_Index[i] % 10 == Buf_Index[i + 2 * (max_x) - 1] % 10) &&
					(Buf_Index[i] % 10 == Buf_Index[i + 2 * (max_x) - 2] % 10) &&
					(Buf_Index[i] % 10 == Buf_Index[i + 3 * (max_x)] % 10) &&
					(Buf_Index[i] % 10 == Buf_Index[i + 4 * (max_x)] % 10) &&
					(Buf_provereno[i + max_x] + Buf_provereno[i + 2 * max_x] +
					 Buf_provereno[i + 2 * max_x - 1] + Buf_provereno[i + 2 * max_x - 2] +
					 Buf_provereno[i + 3 * max_x] + Buf_provereno[i + 4 * max_x] == 0) &&
					(Buf_MoveState[i + max_x] + Buf_MoveState[i + 2 * max_x] +
					 Buf_MoveState[i + 2 * max_x - 1] + Buf_MoveState[i + 2 * max_x - 2] +
					 Buf_MoveState[i + 3 * max_x] + Buf_MoveState[i + 4 * max_x] == 0))
				{
					// Code 3 mirrors code 2, with the two extra cells left of the middle cell.
					Buf_provereno[i + max_x] = 1;
					Buf_provereno[i + 2 * max_x] = 1;				
					Buf_provereno[i + 2 * max_x - 1] = 1;	
					Buf_provereno[i + 2 * max_x - 2] = 1;	
					Buf_provereno[i + 3 * max_x] = 1;	
					Buf_provereno[i + 4 * max_x] = 1;	
					Combination[i] = 3;
				}
				else if ( 
								
					(i % max_x <= (local_min_x + screen_size_x - 5)) &&		//Позиция подходит для гиперкуба из 7 фишек.
					(i < (local_min_x + max_x * (local_max_y - 1))) &&			//Занятие подходит
					(Buf_Index[i] % 10 == Buf_Index[i + 1] % 10) &&				
					(Buf_Index[i] % 10 == Buf_Index[i + 2] % 10) &&
					(Buf_Index[i] % 10 == Buf_Index[i + 3] % 10) &&
					(Buf_Index[i] % 10 == Buf_Index[i + 4] % 10) &&
					(Buf_Index[i] % 10 == Buf_Index[i + max_x + 2] % 10) &&
					(Buf_Index[i] % 10 == Buf_Index[i + 2 * (max_x) + 2] % 10) &&
					(Buf_provereno[i + 1] + Buf_provereno[i + 2] +
					 Buf_provereno[i + 3] + Buf_provereno[i + 4] +
					 Buf_provereno[i + max_x + 2] +
					 Buf_provereno[i + 2 * max_x + 2] == 0) && 
					(Buf_MoveState[i + 1] + Buf_MoveState[i + 2] +
					 Buf_MoveState[i + 3] + Buf_MoveState[i + 4] +
					 Buf_MoveState[i + max_x + 2] +
					 Buf_MoveState[i + 2 * max_x + 2] == 0))
				{
					// Code 4 is a run of five along the anchor's row plus the next two cells in
					// the column of its middle cell (i + 2), seven cells. A right bound with 5
					// leaves four columns to the right.
					Buf_provereno[i + 1] = 1;
					Buf_provereno[i + 2] = 1;
					Buf_provereno[i + 3] = 1;
					Buf_provereno[i + 4] = 1;
					Buf_provereno[i + max_x + 2] = 1;
					Buf_provereno[i + 2 * max_x + 2] = 1;
					Combination[i] = 4;
				}
				else if (
					(i < (local_min_x + max_x * (local_max_y - 3))) &&			//Для пяти подряд по вертикали. Занятие подходит
					(Buf_Index[i] % 10 == Buf_Index[i + max_x] % 10) &&					//подходит
					(Buf_Index[i] % 10 == Buf_Index[i + 2 * max_x] % 10) &&		
					(Buf_Index[i] % 10 == Buf_Index[i + 3 * max_x] % 10) &&			
					(Buf_Index[i] % 10 == Buf_Index[i + 4 * max_x] % 10) &&				
					(Buf_provereno[i + max_x] + Buf_provereno[i + 2 * max_x] +				
					 Buf_provereno[i + 3 * max_x] + Buf_provereno[i + 4 * max_x] == 0) &&
					(Buf_MoveState[i + max_x] + Buf_MoveState[i + 2 * max_x] +
					 Buf_MoveState[i + 3 * max_x] + Buf_MoveState[i + 4 * max_x] == 0))
				{					
					// Code 5 is five in the anchor's column. It needs no column bound because
					// every member shares the anchor's column.
					Buf_provereno[i + max_x] = 1;	
					Buf_provereno[i + 2 * max_x] = 1;				
					Buf_provereno[i + 3 * max_x] = 1;	
					Buf_provereno[i + 4 * max_x] = 1;	
					Combination[i] = 5;						
				}
				else if (
					(i % max_x <= (local_min_x + screen_size_x - 5)) &&		//Позиция подходит для гиперкуба из 5 фишек. По горизонтали.
					(Buf_Index[i] % 10 == Buf_Index[i + 1] % 10) &&				
					(Buf_Index[i] % 10 == Buf_Index[i + 2] % 10) &&
					(Buf_Index[i] % 10 == Buf_Index[i + 3] % 10) &&
					(Buf_Index[i] % 10 == Buf_Index[i + 4] % 10) &&
					(Buf_provereno[i + 1] + Buf_provereno[i + 2] +
					 Buf_provereno[i + 3] + Buf_provereno[i + 4] == 0) &&
					(Buf_MoveState[i + 1] + Buf_MoveState[i + 2] +
					 Buf_MoveState[i + 3] + Buf_MoveState[i + 4] == 0))
				{
					// Code 6 is five along the anchor's row and needs no row limit. Its right
					// bound keeps i + 4 from wrapping into the start of the next row of the flat
					// array.
					Buf_provereno[i + 1] = 1;
					Buf_provereno[i + 2] = 1;
					Buf_provereno[i + 3] = 1;
					Buf_provereno[i + 4] = 1;
					Combination[i] = 6;
				}
				else if (
					(i % max_x >= local_min_x + 2) && 					//Позиция подходит для молнии. Две левых
					(i < local_min_x + max_x * (local_max_y - 2)) &&				//Занятие подходит
					(Buf_Index[i] % 10 == Buf_Index[i + max_x] % 10) &&
					(Buf_Index[i] % 10 == Buf_Index[i + 2 * (max_x)] % 10) &&
					(Buf_Index[i] % 10 == Buf_Index[i + 3 * (max_x)] % 10) &&
					(Buf_Index[i] % 10 == Buf_Index[i + 2 * (max_x) - 1] % 10) &&
					(Buf_Index[i] % 10 == Buf_Index[i + 2 * (max_x) - 2] % 10) &&	
					(Buf_provereno[i + max_x] + Buf_provereno[i + 2 * max_x] +
					 Buf_provereno[i + 3 * max_x] +
					 Buf_provereno[i + 2 * max_x - 1] + Buf_provereno[i + 2 * max_x - 2] == 0) &&
					(Buf_MoveState[i + max_x] + Buf_MoveState[i + 2 * max_x] +
					 Buf_MoveState[i + 3 * max_x] +
					 Buf_MoveState[i + 2 * max_x - 1] + Buf_MoveState[i + 2 * max_x - 2] == 0))
				{
					// Codes 7 to 14 are six-cell shapes: a run of four with an arm of two. Code 7
					// runs four down the column, with the arm left of the third cell (i + 2 *
					// max_x - 1 and - 2).
					Buf_provereno[i + max_x] = 1;			
					Buf_provereno[i + 2 * max_x] = 1;	
					Buf_provereno[i + 3 * max_x] = 1;	
					
					Buf_provereno[i + 2 * max_x - 1] = 1;	
					Buf_provereno[i + 2 * max_x - 2] = 1;	
					Combination[i] = 7;											
				}
				else if (
					(i % max_x >= (local_min_x + 2)) && 					//Позиция подходит для молнии влево вертикаль
					(i < local_min_x + max_x * (local_max_y - 2)) &&				//Занятие подходит
					(Buf_Index[i] % 10 == Buf_Index[i + max_x] % 10) &&
					(Buf_Index[i] % 10 == Buf_Index[i + 2 * (max_x)] % 10) &&
					(Buf_Index[i] % 10 == Buf_Index[i + 3 * (max_x)] % 10) &&
					(Buf_Index[i] % 10 == Buf_Index[i + max_x - 1] % 10) &&			
					(Buf_Index[i] % 10 == Buf_Index[i + max_x - 2] % 10) &&	
					(Buf_provereno[i + max_x] + Buf_provereno[i + 2 * max_x] +
					 Buf_provereno[i + 3 * max_x] +
					 Buf_provereno[i + max_x - 1] + Buf_provereno[i + max_x - 2] == 0) &&
					(Buf_MoveState[i + max_x] + Buf_MoveState[i + 2 * max_x] +
					 Buf_MoveState[i + 3 * max_x] +
					 Buf_MoveState[i + max_x - 1] + Buf_MoveState[i + max_x - 2] == 0))
				{
					// Code 8 uses the same run of four, with the two-cell arm left of its second
					// cell.
					Buf_provereno[i + max_x] = 1;
					Buf_provereno[i + 2 * max_x] = 1;	
					Buf_provereno[i + 3 * max_x] = 1;	
					
					Buf_provereno[i + max_x - 1] = 1;		
					Buf_provereno[i + max_x - 2] = 1;		
					Combination[i] = 8;											
				}
				else if (
					(i % max_x <= (local_min_x + screen_size_x - 3)) && 					//Позиция подходит для молнии вправо вертикаль
					(i < local_min_x + max_x * (local_max_y - 2)) &&				//Занятие подходит
					(Buf_Index[i] % 10 == Buf_Index[i + max_x] % 10) &&
					(Buf_Index[i] % 10 == Buf_Index[i + 2 * (max_x)] % 10) &&
					(Buf_Index[i] % 10 == Buf_Index[i + 3 * (max_x)] % 10) &&
					(Buf_Index[i] % 10 == Buf_Index[i + 2 * (max_x) + 1] % 10) &&		
					(Buf_Index[i] % 10 == Buf_Index[i + 2 * (max_x) + 2] % 10) &&
					(Buf_provereno[i + max_x] + Buf_provereno[i + 2 * max_x] +
					 Buf_provereno[i + 3 * max_x] +
					 Buf_provereno[i + 2 * max_x + 1] + Buf_provereno[i + 2 * max_x + 2] == 0) &&
					(Buf_MoveState[i + max_x] + Buf_MoveState[i + 2 * max_x] +
					 Buf_MoveState[i + 3 * max_x] +
					 Buf_MoveState[i + 2 * max_x + 1] + Buf_MoveState[i + 2 * max_x + 2] == 0))
				{
					// Code 9 has the two-cell arm right of the third cell.
					Buf_provereno[i + max_x] = 1;	
					Buf_provereno[i + 2 * max_x] = 1;	
					Buf_provereno[i + 3 * max_x] = 1;	
					
					Buf_provereno[i + 2 * max_x + 1] = 1;	
					Buf_provereno[i + 2 * max_x + 2] = 1;	
					Combination[i] = 9;											
				}
				else if (
					(i % max_x <= (local_min_x + screen_size_x - 3)) && 					//Позиция подходит для молнии  в право cлева напрво
					(i < local_min_x + max_x * (local_max_y - 2)) &&				//Занятие подходит
					(Buf_Index[i] % 10 == Buf_Index[i + max_x] % 10) &&
					(Buf_Index[i] % 10 == Buf_Index[i + 2 * (max_x)] % 10) &&
					(Buf_Index[i] % 10 == Buf_Index[i + 3 * (max_x)] % 10) &&
					(Buf_Index[i] % 10 == Buf_Index[i + max_x + 1] % 10) &&		
					(Buf_Index[i] % 10 == Buf_Index[i + max_x + 2] % 10) &&				
					(Buf_provereno[i + max_x] + Buf_provereno[i + 2 * max_x] +
					 Buf_provereno[i + 3 * max_x] +
					 Buf_provereno[i + max_x + 1] + Buf_provereno[i + max_x + 2] == 0) &&
					(Buf_MoveState[i + max_x] + Buf_MoveState[i + 2 * max_x] +
					 Buf_MoveState[i + 3 * max_x] +
					 Buf_MoveState[i + max_x + 1] + Buf_MoveState[i + max_x + 2] == 0))
				{
					// Code 10 has the two-cell arm right of the second cell.
					Buf_provereno[i + max_x] = 1;	
					Buf_provereno[i + 2 * max_x] = 1;	
					Buf_provereno[i + 3 * max_x] = 1;	
					
					Buf_provereno[i + max_x + 1] = 1;	
					Buf_provereno[i + max_x + 2] = 1;	
					Combination[i] = 10;											
				}
				else if (
					(i % max_x >= (local_min_x + 2)) && 	(i % max_x <= (local_min_x + screen_size_x - 2)) &&		//Позиция подходит для молнии  в право сверху слева
					(i < local_min_x + max_x * (local_max_y - 1)) &&				//Занятие подходит
					(Buf_Index[i] % 10 == Buf_Index[i + max_x] % 10) &&
					(Buf_Index[i] % 10 == Buf_Index[i + 2 * (max_x)] % 10) &&
					(Buf_Index[i] % 10 == Buf_Index[i + 2 * (max_x) - 1] % 10) &&
					(Buf_Index[i] % 10 == Buf_Index[i + 2 * (max_x) - 2] % 10) &&		
					(Buf_Index[i] % 10 == Buf_Index[i + 2 * (max_x) + 1] % 10) &&				
					(Buf_provereno[i + max_x] + Buf_provereno[i + 2 * max_x] +
					 Buf_provereno[i + 2 * max_x - 1] + Buf_provereno[i + 2 * max_x - 2] +
					 Buf_provereno[i + 2 * max_x + 1] == 0) &&
					(Buf_MoveState[i + max_x] + Buf_MoveState[i + 2 * max_x] +
					 Buf_MoveState[i + 2 * max_x - 1] + Buf_MoveState[i + 2 * max_x - 2] +
					 Buf_MoveState[i + 2 * max_x + 1] == 0))
				{
					// Code 11 is three down the column with three cells across its last one, at
					// columns -2 to +1. That is why its bounds leave two columns to the left and
					// one to the right.
					Buf_provereno[i + max_x] = 1;			
					Buf_provereno[i + 2 * max_x] = 1;	
					
					Buf_provereno[i + 2 * max_x - 1] = 1;	
					Buf_provereno[i + 2 * max_x - 2] = 1;	
						
					Buf_provereno[i + 2 * max_x + 1] = 1;			
					Combination[i] = 11;											
				}
				else if (
					(i % max_x >= (local_min_x + 1)) && (i % max_x <= (local_min_x + screen_size_x - 3)) &&		//Позиция подходит для молнии  в право сверху справа
					(i < local_min_x + max_x * (local_max_y - 1)) &&				//Занятие подходит
					(Buf_Index[i] % 10 == Buf_Index[i + max_x] % 10) &&
					(Buf_Index[i] % 10 == Buf_Index[i + 2 * (max_x)] % 10) &&
					(Buf_Index[i] % 10 == Buf_Index[i + 2 * (max_x) - 1] % 10) &&
					(Buf_Index[i] % 10 == Buf_Index[i + 2 * (max_x) + 2] % 10) &&		
					(Buf_Index[i] % 10 == Buf_Index[i + 2 * (max_x) + 1] % 10) &&				
					(Buf_provereno[i + max_x] + Buf_provereno[i + 2 * max_x] +
					 Buf_provereno[i + 2 * max_x - 1] + Buf_provereno[i + 2 * max_x + 2] +
					 Buf_provereno[i + 2 * max_x + 1] == 0) &&
					(Buf_MoveState[i + max_x] + Buf_MoveState[i + 2 * max_x] +
					 Buf_MoveState[i + 2 * max_x - 1] + Buf_MoveState[i + 2 * max_x + 2] +
					 Buf_MoveState[i + 2 * max_x + 1] == 0))
				{
					// Code 12 is the mirror of code 11: one cell left and two cells right of the
					// last cell.
					Buf_provereno[i + max_x] = 1;	
					Buf_provereno[i + 2 * max_x] = 1;	
					
					Buf_provereno[i + 2 * max_x - 1] = 1;	
					Buf_provereno[i + 2 * max_x + 2] = 1;	
						
					Buf_provereno[i + 2 * max_x + 1] = 1;			
					Combination[i] = 12;											
				}
				else if (
					(i % max_x <= (local_min_x + screen_size_x - 4)) &&		//Позиция подходит для молнии из 5 фишек горизонтально слева с выходом вверх.					
					(i < local_min_x + max_x * (local_max_y - 1)) &&				//Занятие подходит
					(Buf_Index[i] % 10 == Buf_Index[i + 1] % 10) &&					//подходит
					(Buf_Index[i] % 10 == Buf_Index[i + 2] % 10) &&		
					(Buf_Index[i] % 10 == Buf_Index[i + 3] % 10) &&					
					(Buf_Index[i] % 10 == Buf_Index[i + max_x + 2] % 10) &&				
					(Buf_Index[i] % 10 == Buf_Index[i + 2 * max_x + 2] % 10) &&				
					(Buf_provereno[i + 1] + Buf_provereno[i + 2] +				
					 Buf_provereno[i + 3] + 										
					 Buf_provereno[i + max_x + 2] +
					 Buf_provereno[i + 2 * max_x + 2] == 0) &&
					(Buf_MoveState[i + 1] + Buf_MoveState[i + 2] +
					 Buf_MoveState[i + 3] +
					 Buf_MoveState[i + max_x + 2] +
					 Buf_MoveState[i + 2 * max_x + 2] == 0))
				{					
					// Code 13 is four along the row with the next two cells in the column of the
					// third one (i + 2). A right bound with 4 leaves three columns.
					Buf_provereno[i + 1] = 1;	
					Buf_provereno[i + 2] = 1;	
					Buf_provereno[i + 3] = 1;
					Buf_provereno[i + max_x + 2] = 1;				
					Buf_provereno[i + 2 * max_x + 2] = 1;	
					Combination[i] = 13;	
				}					
				else if (
					(i % max_x <= (local_min_x + screen_size_x - 4)) && 					//Позиция подходит для молнии из 5 фишек горизонтально слева с выходом вниз.
					(i < local_min_x + max_x * (local_max_y - 1)) &&				//Занятие подходит
					(Buf_Index[i] % 10 == Buf_Index[i + 1] % 10) &&					//подходит
					(Buf_Index[i] % 10 == Buf_Index[i + 2] % 10) &&		
					(Buf_Index[i] % 10 == Buf_Index[i + 3] % 10) &&					
					(Buf_Index[i] % 10 == Buf_Index[i + max_x + 1] % 10) &&
					(Buf_Index[i] % 10 == Buf_Index[i + 2 * max_x + 1] % 10) &&
					(Buf_provereno[i + 1] + Buf_provereno[i + 2] +				
					 Buf_provereno[i + 3] + 			
					 Buf_provereno[i + max_x + 1] +
					 Buf_provereno[i + 2 * max_x + 1] == 0) && 
					(Buf_MoveState[i + 1] + Buf_MoveState[i + 2] +
					 Buf_MoveState[i + 3] +
					 Buf_MoveState[i + max_x + 1] +
					 Buf_MoveState[i + 2 * max_x + 1] == 0))
				{										
					// Code 14 is the same run of four, with the two extra cells in the column of
					// the second one (i + 1).
					Buf_provereno[i + 1] = 1;	
					Buf_provereno[i + 2] = 1;	
					Buf_provereno[i + 3] = 1;		
					Buf_provereno[i + max_x + 1] = 1;	
					Buf_provereno[i + 2 * max_x + 1] = 1;	
					Combination[i] = 14;	
				}
				else if (
					(i < local_min_x + max_x * (local_max_y - 2)) &&				//Четыре вертикально   
					(Buf_Index[i] % 10 == Buf_Index[i + max_x] % 10) &&					//подходит
					(Buf_Index[i] % 10 == Buf_Index[i + 2 * max_x] % 10) &&
					(Buf_Index[i] % 10 == Buf_Index[i + 3 * max_x] % 10) &&					
					(Buf_provereno[i + max_x] +
					 Buf_provereno[i + 2 * max_x] +
					 Buf_provereno[i + 3 * max_x] == 0) && 
					(Buf_MoveState[i + max_x] + Buf_MoveState[i + 2 * max_x] +
					 Buf_MoveState[i + 3 * max_x] == 0))
				{										
					// Codes 15 and 16, four down the column or four along the row, are the only
					// shapes later passed to bomba_creator.
					Buf_provereno[i + max_x] = 1;	
					Buf_provereno[i + 2 * max_x] = 1;	
					Buf_provereno[i + 3 * max_x] = 1;		
					
					Combination[i] = 15;
				}
				else if (
					(i % max_x <= (local_min_x + screen_size_x - 4)) && 					//Четыре горизонтально   
					(Buf_Index[i] % 10 == Buf_Index[i + 1] % 10) &&					//подходит
					(Buf_Index[i] % 10 == Buf_Index[i + 2] % 10) &&		
					(Buf_Index[i] % 10 == Buf_Index[i + 3] % 10) &&					
					(Buf_provereno[i + 1] + Buf_provereno[i + 2] +				
					 Buf_provereno[i + 3] == 0) && 
					(Buf_MoveState[i + 1] + Buf_MoveState[i + 2] +
					 Buf_MoveState[i + 3] == 0))
				{
					// Code 16 needs no row limit. Its right bound keeps i + 3 inside the anchor's
					// row.
					Buf_provereno[i + 1] = 1;	
					Buf_provereno[i + 2] = 1;	
					Buf_provereno[i + 3] = 1;					
					Combination[i] = 16;
				}
				else if (
					(i % max_x >= (local_min_x + 2)) && 					//Позиция подходит для молнии из 4 фишек горизонтально слева с выходом вверх.					
					(i < local_min_x + max_x * (local_max_y - 1)) &&				//Занятие подходит
					(Buf_Index[i] % 10 == Buf_Index[i + max_x] % 10) &&					//подходит
					(Buf_Index[i] % 10 == Buf_Index[i + 2 * max_x] % 10) &&		
					(Buf_Index[i] % 10 == Buf_Index[i + 2 * max_x - 1] % 10) &&					
					(Buf_Index[i] % 10 == Buf_Index[i + 2 * max_x - 2] % 10) &&
					(Buf_provereno[i + max_x] + Buf_provereno[i + 2 * max_x] +				
					 Buf_provereno[i + 2 * max_x - 1] + 										
					 Buf_provereno[i + 2 * max_x - 2] == 0) &&
					(Buf_MoveState[i + max_x] + Buf_MoveState[i + 2 * max_x] +
					 Buf_MoveState[i + 2 * max_x - 1] +
					 Buf_MoveState[i + 2 * max_x - 2] == 0))
				{					
					// Codes 17 to 24 are five-cell corner and T shapes made of two runs of three
					// that share one cell. Code 17 is three down the column with two cells left of
					// the last one.
					Buf_provereno[i + max_x] = 1;	
					Buf_provereno[i + 2 * max_x] = 1;	
					Buf_provereno[i + 2 * max_x - 1] = 1;
					Buf_provereno[i + 2 * max_x - 2] = 1;					
					Combination[i] = 17;	
				}			
				else if (
					(i % max_x >= (local_min_x + 2)) && 					//Позиция подходит для молнии из 4 фишек горизонтально слева с выходом вниз.
					(i < local_min_x + max_x * (local_max_y - 1)) &&				//Занятие подходит
					(Buf_Index[i] % 10 == Buf_Index[i + max_x] % 10) &&					//подходит
					(Buf_Index[i] % 10 == Buf_Index[i + 2 * max_x] % 10) &&		
					(Buf_Index[i] % 10 == Buf_Index[i + max_x - 1] % 10) &&					
					(Buf_Index[i] % 10 == Buf_Index[i + max_x - 2] % 10) &&	
					(Buf_provereno[i + max_x] + Buf_provereno[i + 2 * max_x] +				
					 Buf_provereno[i + max_x - 1] + 		
					 Buf_provereno[i + max_x - 2] == 0) &&
					(Buf_MoveState[i + max_x] + Buf_MoveState[i + 2 * max_x] +
					 Buf_MoveState[i + max_x - 1] +
					 Buf_MoveState[i + max_x - 2] == 0))
				{					
					// Code 18 is three down the column with two cells left of the middle one.
					Buf_provereno[i + max_x] = 1;	
					Buf_provereno[i + 2 * max_x] = 1;	
					Buf_provereno[i + max_x - 1] = 1;	
					Buf_provereno[i + max_x - 2] = 1;	
					Combination[i] = 18;	
				}
				else if (
					(i % max_x <= (local_min_x + screen_size_x - 3)) && 					//Позиция подходит для молнии из 4 фишек горизонтально вправо с выходом вверх.
					(i < local_min_x + max_x * (local_max_y - 1)) &&				//Занятие подходит
					(Buf_Index[i] % 10 == Buf_Index[i + 1] % 10) &&					//подходит
					(Buf_Index[i] % 10 == Buf_Index[i + 2] % 10) &&		
					(Buf_Index[i] % 10 == Buf_Index[i + max_x + 2] % 10) &&					
					(Buf_Index[i] % 10 == Buf_Index[i + 2 * max_x + 2] % 10) &&
					(Buf_provereno[i + 1] + Buf_provereno[i + 2] +			
					 Buf_provereno[i + max_x + 2] +
					 Buf_provereno[i + 2 * max_x + 2] == 0) && 
					(Buf_MoveState[i + 1] + Buf_MoveState[i + 2] +
					 Buf_MoveState[i + max_x + 2] +
					 Buf_MoveState[i + 2 * max_x + 2] == 0))
				{			
					// Code 19 is three along the row with the next two cells in the last one's
					// column.
					Buf_provereno[i + 1] = 1;	
					Buf_provereno[i + 2] = 1;	
					Buf_provereno[i + max_x + 2] = 1;			
					Buf_provereno[i + 2 * max_x + 2] = 1;	
					Combination[i] = 19;	
				}			
				else if (
					(i % max_x >= (local_min_x + 1)) && (i % max_x <= (local_min_x + screen_size_x - 2)) &&	//Позиция подходит для молнии из 4 фишек горизонтально вправо с выходом вниз.
					(i < local_min_x + max_x * (local_max_y - 1)) &&				//Занятие подходит
					(Buf_Index[i] % 10 == Buf_Index[i + max_x] % 10) &&					//подходит
					(Buf_Index[i] % 10 == Buf_Index[i + 2 * max_x] % 10) &&		
					(Buf_Index[i] % 10 == Buf_Index[i + 2 * max_x + 1] % 10) &&					
					(Buf_Index[i] % 10 == Buf_Index[i + 2 * max_x - 1] % 10) &&
					(Buf_provereno[i + max_x] + Buf_provereno[i + 2 * max_x] +				
					 Buf_provereno[i + 2 * max_x + 1] + 		
					 Buf_provereno[i + 2 * max_x - 1] == 0) &&
					(Buf_MoveState[i + max_x] + Buf_MoveState[i + 2 * max_x] +
					 Buf_MoveState[i + 2 * max_x + 1] +
					 Buf_MoveState[i + 2 * max_x - 1] == 0))
				{					
					// Code 20 is three down the column with one cell on each side of the last one,
					// so its bounds leave one column each way.
					Buf_provereno[i + max_x] = 1;	
					Buf_provereno[i + 2 * max_x] = 1;	
					Buf_provereno[i + 2 * max_x + 1] = 1;	
					Buf_provereno[i + 2 * max_x - 1] = 1;	
					Combination[i] = 20;	
				}
				else if (
					(i % max_x >= (local_min_x + 1)) && (i % max_x <= (local_min_x + screen_size_x - 3)) &&	//Позиция подходит для молнии из 4 фишек горизонтально вправо с выходом вверх.
					(i < local_min_x + max_x * (local_max_y - 1)) &&				//Занятие подходит
					(Buf_Index[i] % 10 == Buf_Index[i + 1] % 10) &&					
					(Buf_Index[i] % 10 == Buf_Index[i + 2] % 10) &&	
					(Buf_Index[i] % 10 == Buf_Index[i + max_x + 1] % 10) &&					
					(Buf_Index[i] % 10 == Buf_Index[i + 2 * max_x + 1] % 10) &&
					(Buf_provereno[i + 1] + Buf_provereno[i + 2] +				
					 Buf_provereno[i + max_x + 1] +
					 Buf_provereno[i + 2 * max_x + 1] == 0) && 
					(Buf_MoveState[i + 1] + Buf_MoveState[i + 2] +
					 Buf_MoveState[i + max_x + 1] +
					 Buf_MoveState[i + 2 * max_x + 1] == 0))
				{			
					// Code 21 is three along the row with the next two cells in the middle one's
					// column.
					Buf_provereno[i + 1] = 1;	
					Buf_provereno[i + 2] = 1;	
					Buf_provereno[i + max_x + 1] = 1;	
					Buf_provereno[i + 2 * max_x + 1] = 1;	
					Combination[i] = 21;	
				}			
				else if (
					(i % max_x <= (local_min_x + screen_size_x - 3)) && 					//Позиция подходит для молнии из 4 фишек горизонтально вправо с выходом вверх.
					(i < local_min_x + max_x * (local_max_y - 1)) &&				//Занятие подходит
					(Buf_Index[i] % 10 == Buf_Index[i + 1] % 10) &&					
					(Buf_Index[i] % 10 == Buf_Index[i + 2] % 10) &&	
					(Buf_Index[i] % 10 == Buf_Index[i + max_x] % 10) &&					
					(Buf_Index[i] % 10 == Buf_Index[i + 2 * max_x] % 10) &&
					(Buf_provereno[i + 1] + Buf_provereno[i + 2] +				
					 Buf_provereno[i + max_x] +
					 Buf_provereno[i + 2 * max_x] == 0) && 
					(Buf_MoveState[i + 1] + Buf_MoveState[i + 2] +
					 Buf_MoveState[i + max_x] +
					 Buf_MoveState[i + 2 * max_x] == 0))
				{			
					// Code 22 is three along the row and three down the column, meeting at the
					// anchor.
					Buf_provereno[i + 1] = 1;	
					Buf_provereno[i + 2] = 1;	
					Buf_provereno[i + max_x] = 1;	
					Buf_provereno[i + 2 * max_x] = 1;	
					Combination[i] = 22;	
				}			
				else if (
					(i % max_x <= (local_min_x + screen_size_x - 3)) && 					//Позиция подходит для молнии из 4 фишек горизонтально вправо с выходом вверх.
					(i < local_min_x + max_x * (local_max_y - 1)) &&				//Занятие подходит
					(Buf_Index[i] % 10 == Buf_Index[i + max_x + 1] % 10) &&			//подходит
					(Buf_Index[i] % 10 == Buf_Index[i + max_x + 2] % 10) &&	
					(Buf_Index[i] % 10 == Buf_Index[i + max_x] % 10) &&					
					(Buf_Index[i] % 10 == Buf_Index[i + 2 * max_x] % 10) &&
					(Buf_provereno[i + max_x + 1] + Buf_provereno[i + max_x + 2] +				
					 Buf_provereno[i + max_x] +
					 Buf_provereno[i + 2 * max_x] == 0) && 
					(Buf_MoveState[i + max_x + 1] + Buf_MoveState[i + max_x + 2] +
					 Buf_MoveState[i + max_x] +
					 Buf_MoveState[i + 2 * max_x] == 0))
				{			
					// Code 23 is three down the column with two cells right of the middle one.
					Buf_provereno[i + max_x + 1] = 1;	
					Buf_provereno[i + max_x + 2] = 1;	
					Buf_provereno[i + max_x] = 1;	
					Buf_provereno[i + 2 * max_x] = 1;	
					Combination[i] = 23;	
				}			
				else if (
					(i % max_x <= (local_min_x + screen_size_x - 3)) && 					//Позиция подходит для молнии из 4 фишек горизонтально вправо с выходом вверх.
					(i < local_min_x + max_x * (local_max_y - 1)) &&				//Занятие подходит
					(Buf_Index[i] % 10 == Buf_Index[i + max_x] % 10) &&
					(Buf_Index[i] % 10 == Buf_Index[i + 2 * max_x] % 10) &&	
					(Buf_Index[i] % 10 == Buf_Index[i + 2 * max_x + 1] % 10) &&					
					(Buf_Index[i] % 10 == Buf_Index[i + 2 * max_x + 2] % 10) &&
					(Buf_provereno[i + max_x] + Buf_provereno[i + 2 * max_x] +				
					 Buf_provereno[i + 2 * max_x + 1] +
					 Buf_provereno[i + 2 * max_x + 2] == 0) && 
					(Buf_MoveState[i + max_x] + Buf_MoveState[i + 2 * max_x] +
					 Buf_MoveState[i + 2 * max_x + 1] +
					 Buf_MoveState[i + 2 * max_x + 2] == 0))
				{			
					// Code 24 is three down the column with two cells right of the last one.
					Buf_provereno[i + max_x] = 1;	
					Buf_provereno[i + 2 * max_x] = 1;	
					Buf_provereno[i + 2 * max_x + 1] = 1;
					Buf_provereno[i + 2 * max_x + 2] = 1;
					Combination[i] = 24;	
				}			
				else if (
					(i < local_min_x + max_x * (local_max_y - 1)) &&				//Тройка вертикально
					(Buf_Index[i] % 10 == Buf_Index[i + max_x] % 10) &&					//подходит
					(Buf_Index[i] % 10 == Buf_Index[i + 2 * max_x] % 10) &&							
					(Buf_provereno[i + max_x] +
					 Buf_provereno[i + 2 * max_x] == 0) && 
					(Buf_MoveState[i + max_x] + Buf_MoveState[i + 2 * max_x] == 0))
				{		
					// Code 25, a vertical triple, is tried only after every larger shape has
					// failed for this anchor.
					Buf_provereno[i + max_x] = 1;	
					Buf_provereno[i + 2 * max_x] = 1;	
					Combination[i] = 25;
				}
				else if (
					(i % max_x <= (local_min_x + screen_size_x - 3)) && 					//Тройка горизонтально вправо
					(Buf_Index[i] % 10 == Buf_Index[i + 1] % 10) &&			//подходит
					(Buf_Index[i] % 10 == Buf_Index[i + 2] % 10) &&					
					(Buf_provereno[i + 1] + Buf_provereno[i + 2] == 0) && 
					(Buf_MoveState[i + 1] + Buf_MoveState[i + 2] == 0))
				{			
					// Code 26, a horizontal triple, comes last. A cell already taken by an earlier
					// anchor's shape has its flag set, so it cannot be counted again here.
					Buf_provereno[i + 1] = 1;	
					Buf_provereno[i + 2] = 1;	
					Combination[i] = 26;
				}			
			}
		}
	
		// These values are cleared before the creator sweep, and the creators run inside that
		// sweep. Any value f_fishka_uchavstvuet_v_sborke holds when it is read further down was
		// therefore set during this sweep.
		ident_counter = 0;
		F_est_troiki = 0;
		f_est_bombs_in_combination = 0;
		creator_color_index = 0;
		f_fishka_uchavstvuet_v_sborke = 0;	

		// Anchors are visited in increasing index order, so shapes reach the creators in that
		// order.
		for (i = local_begin; (i <= local_end); i++)
		{
			if (
				((i % max_x) >= (local_begin % max_x)) && 
				((i % max_x) <= (local_end % max_x))) 
			{
				// Each case copies the shape's cells into Buf_ident, anchor first and in search
				// order, then sets num_ident to their count before the call. Buf_ident is
				// overwritten by the next shape, so a creator has to use it during its own call.
				switch (Combination[i])
				{
					// Codes 1 to 6, with seven cells or five in a line, go to gypercub_creator.
					// num_ident is 7 or 5.
					case 1:
						Buf_ident[0] = i;
						Buf_ident[1] = i + max_x;			
						Buf_ident[2] = i + 2 * max_x;
						Buf_ident[3] = i + 2 * max_x + 1;
						Buf_ident[4] = i + 2 * max_x + 2;
						Buf_ident[5] = i + 2 * max_x - 1;
						Buf_ident[6] = i + 2 * max_x - 2;
						num_ident = 7;
						gypercub_creator();
						break;
					case 2:
						Buf_ident[0] = i;
						Buf_ident[1] = i + max_x;		
						Buf_ident[2] = i + 2 * max_x;
						Buf_ident[3] = i + 2 * max_x + 1;
						Buf_ident[4] = i + 2 * max_x + 2;
						Buf_ident[5] = i + 3 * max_x;
						Buf_ident[6] = i + 4 * max_x;
						num_ident = 7;
						gypercub_creator();
						break;
					case 3:
						Buf_ident[0] = i;
						Buf_ident[1] = i + max_x;			
						Buf_ident[2] = i + 2 * max_x;
						Buf_ident[3] = i + 2 * max_x - 1;
						Buf_ident[4] = i + 2 * max_x - 2;
						Buf_ident[5] = i + 3 * max_x;
						Buf_ident[6] = i + 4 * max_x;
						num_ident = 7;
						gypercub_creator();
						break;
					case 4:
						Buf_ident[0] = i;
						Buf_ident[1] = i + 1;			
						Buf_ident[2] = i + 2;
						Buf_ident[3] = i + 3;
						Buf_ident[4] = i + 4;
						Buf_ident[5] = i + max_x + 2;
						Buf_ident[6] = i + 2 * max_x + 2;
						num_ident = 7;
						gypercub_creator();
						break;
					case 5:
						Buf_ident[0] = i;
						Buf_ident[1] = i + max_x;			
						Buf_ident[2] = i + 2 * max_x;
						Buf_ident[3] = i + 3 * max_x;
						Buf_ident[4] = i + 4 * max_x;
						num_ident = 5;
						gypercub_creator();
						break;
					case 6:
						Buf_ident[0] = i;
						Buf_ident[1] = i + 1;			
						Buf_ident[2] = i + 2;
						Buf_ident[3] = i + 3;
						Buf_ident[4] = i + 4;
						num_ident = 5;
						gypercub_creator();
						break;
					// Codes 7 to 14 (six cells) and 17 to 24 (five cells) go to molniya_creator,
					// and num_ident tells it which size it got.
					case 7:
						Buf_ident[0] = i;
						Buf_ident[1] = i + max_x;			
						Buf_ident[2] = i + 2 * max_x;
						Buf_ident[3] = i + 3 * max_x;
						Buf_ident[4] = i + 2 * max_x - 1;
						Buf_ident[5] = i + 2 * max_x - 2;
						num_ident = 6;
						molniya_creator();
						break;
					case 8:
						Buf_ident[0] = i;
						Buf_ident[1] = i + max_x;			
						Buf_ident[2] = i + 2 * max_x;
						Buf_ident[3] = i + 3 * max_x;
						Buf_ident[4] = i + max_x - 1;
						Buf_ident[5] = i + max_x - 2;
						num_ident = 6;
						molniya_creator();
						break;
					case 9:
						Buf_ident[0] = i;
						Buf_ident[1] = i + max_x;			
						Buf_ident[2] = i + 2 * max_x;	
						Buf_ident[3] = i + 3 * max_x;	
						Buf_ident[4] = i + 2 * max_x + 1;
						Buf_ident[5] = i + 2 * max_x + 2;
						num_ident = 6;
						molniya_creator();
						break;
					case 10:
						Buf_ident[0] = i;
						Buf_ident[1] = i + max_x;			
						Buf_ident[2] = i + 2 * max_x;	
						Buf_ident[3] = i + 3 * max_x;	
						Buf_ident[4] = i + max_x + 1;
						Buf_ident[5] = i + max_x + 2;
						num_ident = 6;
						molniya_creator();
						break;
					case 11:
						Buf_ident[0] = i;
						Buf_ident[1] = i + max_x;			
						Buf_ident[2] = i + 2 * max_x;	
						Buf_ident[3] = i + 2 * max_x - 1;	
						Buf_ident[4] = i + 2 * max_x - 2;
						Buf_ident[5] = i + 2 * max_x + 1;
						num_ident = 6;
						molniya_creator();
						break;
					case 12:
						Buf_ident[0] = i;
						Buf_ident[1] = i + max_x;			
						Buf_ident[2] = i + 2 * max_x;	
						Buf_ident[3] = i + 2 * max_x - 1;	
						Buf_ident[4] = i + 2 * max_x + 2;
						Buf_ident[5] = i + 2 * max_x + 1;
						num_ident = 6;
						molniya_creator();
						break;
					case 13:
						Buf_ident[0] = i;
						Buf_ident[1] = i + 1;			
						Buf_ident[2] = i + 2;	
						Buf_ident[3] = i + 3;	
						Buf_ident[4] = i + max_x + 2;
						Buf_ident[5] = i + 2 * max_x + 2;
						num_ident = 6;
						molniya_creator();
						break;
					case 14:
						Buf_ident[0] = i;
						Buf_ident[1] = i + 1;			
						Buf_ident[2] = i + 2;	
						Buf_ident[3] = i + 3;	
						Buf_ident[4] = i + max_x + 1;
						Buf_ident[5] = i + 2 * max_x + 1;
						num_ident = 6;
						molniya_creator();
						break;					
					// Codes 15 and 16 go to bomba_creator with num_ident = 4.
					case 15:
						Buf_ident[0] = i;
						Buf_ident[1] = i + max_x;
						Buf_ident[2] = i + 2 * max_x;
						Buf_ident[3] = i + 3 * max_x;
						num_ident = 4;
						bomba_creator();
						break;
					case 16:
						Buf_ident[0] = i;
						Buf_ident[1] = i + 1;
						Buf_ident[2] = i + 2;
						Buf_ident[3] = i + 3;
						num_ident = 4;
						bomba_creator();
						break;
					case 17:
						Buf_ident[0] = i;
						Buf_ident[1] = i + max_x;			
						Buf_ident[2] = i + 2 * max_x;	
						Buf_ident[3] = i + 2 * max_x - 1;	
						Buf_ident[4] = i + 2 * max_x - 2;
						num_ident = 5;
						molniya_creator();
						break;
					case 18:
						Buf_ident[0] = i;
						Buf_ident[1] = i + max_x;			
						Buf_ident[2] = i + 2 * max_x;
						Buf_ident[3] = i + max_x - 1;
						Buf_ident[4] = i + max_x - 2;
						num_ident = 5;
						molniya_creator();
						break;
					case 19:
						Buf_ident[0] = i;
						Buf_ident[1] = i + 1;			
						Buf_ident[2] = i + 2;
						Buf_ident[3] = i + max_x + 2;			
						Buf_ident[4] = i + 2 * max_x + 2;
						num_ident = 5;
						molniya_creator();
						break;
					case 20:
						Buf_ident[0] = i;
						Buf_ident[1] = i + max_x;			
						Buf_ident[2] = i + 2 * max_x;	
						Buf_ident[3] = i + 2 * max_x + 1;	
						Buf_ident[4] = i + 2 * max_x - 1;
						num_ident = 5;
						molniya_creator();
						break;
					case 21:
						Buf_ident[0] = i;
						Buf_ident[1] = i + 1;			
						Buf_ident[2] = i + 2;
						Buf_ident[3] = i + max_x + 1;			
						Buf_ident[4] = i + 2 * max_x + 1;
						num_ident = 5;
						molniya_creator();
						break;
					case 22:
						Buf_ident[0] = i;
						Buf_ident[1] = i + 1;			
						Buf_ident[2] = i + 2;
						Buf_ident[3] = i + max_x;			
						Buf_ident[4] = i + 2 * max_x;
						num_ident = 5;
						molniya_creator();
						break;
					case 23:
						Buf_ident[0] = i;
						Buf_ident[1] = i + max_x + 1;			
						Buf_ident[2] = i + max_x + 2;
						Buf_ident[3] = i + max_x;			
						Buf_ident[4] = i + 2 * max_x;
						num_ident = 5;
						molniya_creator();
						break;
					case 24:
						Buf_ident[0] = i;
						Buf_ident[1] = i + max_x;			
						Buf_ident[2] = i + 2 * max_x;
						Buf_ident[3] = i + 2 * max_x + 1;			
						Buf_ident[4] = i + 2 * max_x + 2;
						num_ident = 5;
						molniya_creator();
						break;
					// Triples are not handed to a creator. Their three cells are appended to
					// Buf_ident_tri starting at ident_counter, which grows by three each time.
					// Example: a vertical triple and then a horizontal one fill entries 0 to 5 and
					// leave ident_counter at 6.
					case 25:
							Buf_ident_tri[ident_counter] = i;
							Buf_ident_tri[ident_counter + 1] = i + max_x; 
							Buf_ident_tri[ident_counter + 2] = i + 2 * max_x;
							ident_counter = ident_counter + 3;
							// F_est_troiki records that at least one triple was stored, and it
							// drives the branches below.
							F_est_troiki = 1;
						break;
					case 26:
							Buf_ident_tri[ident_counter] = i;
							Buf_ident_tri[ident_counter + 1] = i + 1; 
							Buf_ident_tri[ident_counter + 2] = i + 2;
							ident_counter = ident_counter + 3;
							F_est_troiki = 1;
						break;
				}
			}
		}

		// When f_after_change and change_ended are both 1, the triples keep the move only if one
		// of their cells equals FirstIndex or SecondIndex. If none does, the flags are cleared and
		// sc01_return is scheduled.
		if ((F_est_troiki == 1) && (f_create_bomb == 0))//есть ли тройки (горизонт. или вертик.) без создания бомб
		{
			if ((f_after_change == 1) && (change_ended == 1))
			{
				int f_index_of_changed_finded = 0;
				// Every stored triple cell is checked, and a single hit is enough.
				for (int a1=0; a1<ident_counter; a1++)
				{
					if ((Buf_ident_tri[a1] == FirstIndex)||((Buf_ident_tri[a1] == SecondIndex)))
					{
						f_index_of_changed_finded = 1;
					}
				}
				if (f_index_of_changed_finded == 0)
				{	
				change_ended = 0;
				f_after_change = 0;
				// Mouse events are locked fully before the delayed sc01_return. The number in the
				// log text tells which branch did it.
				ControlMouseEvents.LockMouseEvent(ControlMouseEvents.En_typeLockMouse.full);
				Debug.Log("LOCK 10 pered nachalom return v find combination");
				// Invoke calls sc01_return by name after 0.01 seconds, so it runs after this
				// method has finished. Renaming sc01_return breaks this call only at run time.
				Invoke("sc01_return", 0.01f);
				}
				else
					{
					// A triple went through one of the two indices, so only f_after_change is
					// cleared and change_ended stays as it is.
					f_after_change = 0;	
				    }
			}
			
			// kill_tri runs whenever num_move is 0, even right after sc01_return has been
			// scheduled above.
			if (num_move == 0)
			{
				kill_tri();
			}
		}
				
		// With no triple and no bomb-making match, a pending change is undone through sc01_return.
		// Otherwise sc01_control_comlete is called.
		if ((F_est_troiki == 0) && (f_create_bomb == 0))//нет троек (горизонт. или вертик.) и без создания бомб
		{	
			//если раньше была замена - то отменяем
			if ((f_after_change == 1) && (change_ended == 1))
			{
			change_ended = 0;
			f_after_change = 0;
			ControlMouseEvents.LockMouseEvent(ControlMouseEvents.En_typeLockMouse.full);
			Debug.Log("LOCK 2 pered nachalom return v find combination");
			Invoke("sc01_return", 0.01f);
			}
			else
			{
			// Reached when nothing matched and no change is waiting to be checked.
			sc01_control_comlete();
			}
		}

		// With a bomb-making match but no triple, the pending change is kept when
		// f_fishka_uchavstvuet_v_sborke is 1. This method clears that flag before the creator
		// sweep and does not set it itself.
		if ((F_est_troiki == 0) && (f_create_bomb == 1))//нет троек (горизонт. или вертик.), но с создания бомб
		{
			if ((f_after_change == 1) && (change_ended == 1))
			{
				int f_index_of_changed_finded = 0;
				for (int a1=0; a1<ident_counter; a1++)
				{
					if ((Buf_ident_tri[a1] == FirstIndex)||((Buf_ident_tri[a1] == SecondIndex)))
					{
						f_index_of_changed_finded = 1;
					}
				}
				if (f_fishka_uchavstvuet_v_sborke == 1)
				{
					f_index_of_changed_finded = 1;
				}
				if (f_index_of_changed_finded == 0)
				{
					change_ended = 0;
					f_after_change = 0;
					ControlMouseEvents.LockMouseEvent(ControlMouseEvents.En_typeLockMouse.full);
					Debug.Log("LOCK 12 pered nachalom return v find combination");
					Invoke("sc01_return", 0.01f);
				}
			}
		}
		else
		{
		 // This else covers every other combination of the two flags. After this if-else,
		 // f_after_change is 0 whenever the bomb-only case does not apply.
		 f_after_change = 0;
		}

		if ((F_est_troiki == 1) && (f_create_bomb == 1))
		{
				if ((f_after_change == 1) && (change_ended == 1))
				{	
				int f_index_of_changed_finded = 0;
				for (int a1=0; a1<ident_counter; a1++)
				{
					if ((Buf_ident_tri[a1] == FirstIndex)||((Buf_ident_tri[a1] == SecondIndex)))
					{
						f_index_of_changed_finded = 1;
					}
				}
				if (f_fishka_uchavstvuet_v_sborke == 1)
				{
					f_index_of_changed_finded = 1;
				}
				if (f_index_of_changed_finded == 0)
				{
				change_ended = 0;
				f_after_change = 0;
				ControlMouseEvents.LockMouseEvent(ControlMouseEvents.En_typeLockMouse.full);
				Debug.Log("LOCK 13 pered nachalom return v find combination");
				Invoke("sc01_return", 0.01f);
				}
				else
					{
					f_after_change = 0;	
				    }
				}
		}
		else
		{
			 // f_after_change is cleared the same way in every case except triples together with a
			 // bomb-making match.
			 f_after_change = 0;
		}
	}

}
