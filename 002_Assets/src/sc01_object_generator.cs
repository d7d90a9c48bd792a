/*
 * Fills the shared colour buffer of the control component with random values for a new field and
 * finds runs of three equal colours. GenerateColors_sc01 first calls generate_bonus_interval,
 * which picks index windows where fewer colours are used. It then fills the empty cells of the row
 * holding start_2 and every later cell, rerolling in match-3 mode any colour that would complete a
 * run of three. SovpadenieControl scans a fixed block of cells and appends each horizontal or
 * vertical triple to Buf_Equal through sc01m3_controlI. Start must run before either public
 * method, because every method reads the control through Pcntr.
 */
using UnityEngine;

public class sc01_object_generator : MonoBehaviour 
{
	private sc01_control_class Pcntr;
	
	public GameObject  	cntr_obj;
	
	// начальная позиция для начала генерации поля
	public int 	start_1;
	public int 	start_2;
	
	private int 	F_sovpadenie; 
	//переменные для хранения определенного сочетания цветов на конкретный подуровень 
	private int st1,st2,st3;
	private int val1,val2,val3;
	private int min1,min2,min3;

	private int temp_random_color;
	
	void Start ()
	{
		// Every other method reads and writes the field through this cached component.
		Pcntr = cntr_obj.GetComponent<sc01_control_class>();
	}
	
	private void generate_bonus_interval()
	{
		int rnd_temp;
		
		// Fields under 2200 cells keep their previous window values.
		if (Pcntr.total < 2200)
		{
			return;
		}

		if (Pcntr.total>=2200 && Pcntr.max_sub_level <= 2800)
		{
			// Integer Random.Range excludes its upper bound, so st1 lies in 500..799 and val1 in
			// 400..499.
			st1 = Random.Range(500,800)		;
			val1 = Random.Range(400,500); 
			rnd_temp=Random.Range(0,10);
			// Ten outcomes with six below 6 give a 60% chance of removing two colours and 40% of
			// removing one.
			if (rnd_temp <6) min1 = 2;
			else min1 = 1;

			st2 = Random.Range(1400,1600)		;
			val2 = Random.Range(400,500); 
			rnd_temp=Random.Range(0,10);
			if (rnd_temp <6) min2 = 2;
			else min2 = 1;
		}
		
		if (Pcntr.total>2800)
		{
			st1 = Random.Range(500,800)		;
			val1 = Random.Range(400,500); 
			rnd_temp=Random.Range(0,10);
			if (rnd_temp <6) min1 = 2;
			else min1 = 1;
			
			st2 = Random.Range(1400,1600)		;
			val2 = Random.Range(400,500); 
			rnd_temp=Random.Range(0,10);
			if (rnd_temp <6) min2 = 2;
			else min2 = 1;
			
			// Only fields over 2800 cells get a third window, and the fill loop checks the same
			// total before using it.
			st3 = Random.Range(1900,2000)		;
			val3 = Random.Range(400,500); 
			rnd_temp=Random.Range(0,10);
			if (rnd_temp <6) min3 =2;
			else min3 = 1;
		}
	}

	public void GenerateColors_sc01()
	{
		int i;
		int num_random_colors_temp;

		int amount_colors=7;
		
		if (Pcntr.f_match3 == 1)
		{
			if (Pcntr.level == 3 )  Pcntr.num_random_colors = 6;
			if (Pcntr.level == 5 )  Pcntr.num_random_colors = 6;
			if (Pcntr.level == 9 )  Pcntr.num_random_colors = 6;
			if (Pcntr.level == 12 ) Pcntr.num_random_colors = 6;
			if (Pcntr.level == 15 ) Pcntr.num_random_colors = 6;
			if (Pcntr.level == 18 ) Pcntr.num_random_colors = 6;
			if (Pcntr.level == 21 ) Pcntr.num_random_colors = 6;
			if (Pcntr.level == 23 ) Pcntr.num_random_colors = 6;
			if (Pcntr.level == 27 ) Pcntr.num_random_colors = 6;
			if (Pcntr.level == 30 ) Pcntr.num_random_colors = 6;
			if (Pcntr.level == 33 ) Pcntr.num_random_colors = 6;
			if (Pcntr.level == 36 ) Pcntr.num_random_colors = 6;
			if (Pcntr.level == 39 ) Pcntr.num_random_colors = 6;
		}
		
		num_random_colors_temp = Pcntr.num_random_colors;
		
		if (ManagerGlobaLFunc.PStrCurThrowScenes.game_mode == 2)
			amount_colors=8;
		
		generate_bonus_interval();
		
		// Row index of start_2, so the first loop runs to the start of the following row. With
		// max_x 9 and start_2 20, the row is 2 and i goes from 21 to 27.
		int ostatok = start_2/Pcntr.max_x;
		
		// Colours run from 1 to num_random_colors minus 1, so 0 can mark a cell as still empty,
		// and only such cells are filled.
		Pcntr.Buf_Index[start_1] = Random.Range(1,Pcntr.num_random_colors);
		Pcntr.Buf_Index[start_2] = Random.Range(1,Pcntr.num_random_colors);
		
		for (i=start_2+1; i<= (Pcntr.max_x)*(ostatok+1);i++) // заполняем первые строки
		{
			if ( Pcntr.Buf_Index[i] == 0 )
			{
				// These two offsets from start_2 take a colour with no reroll.
				if (i!=(start_2+Pcntr.max_x) && i!=(start_2+2*Pcntr.max_x+1))
				{
					Pcntr.Buf_Index[i]=Random.Range(1,Pcntr.num_random_colors);
					if (Pcntr.f_match3 == 1)
					{
						F_sovpadenie = 1;
						while (F_sovpadenie == 1)
						{
							F_sovpadenie = 0;
							// Rerolls until the cell does not repeat both of its two left
							// neighbours.
							if ((Pcntr.Buf_Index[i]==Pcntr.Buf_Index[i-1]) && (Pcntr.Buf_Index[i]==Pcntr.Buf_Index[i-2]))
							{
								F_sovpadenie = 1;
								Pcntr.Buf_Index[i]=Random.Range(1,Pcntr.num_random_colors);
							}
						}	
					}
				}
				else Pcntr.Buf_Index[i]=Random.Range(1,Pcntr.num_random_colors);
				
			}
		}
		
		for (i=((Pcntr.max_x)*(ostatok+1))+1; i <= Pcntr.total-1;i++)
		{
			if (Pcntr.f_match3 == 0)
			{
				// Inside a window [st, st+val) the colour count drops by min. For example, st1
				// 600, val1 450, min1 2 and 7 colours give colours 1..4 for cells 600..1049, and
				// the count returns to 7 from 1050.
				if (Pcntr.max_sub_level>110 && Pcntr.max_sub_level<=200)
				{
					if (i>=st1) 		Pcntr.num_random_colors = amount_colors-min1;
					if (i>=(st1+val1)) 	Pcntr.num_random_colors = amount_colors;
					if (i>=st2) 		Pcntr.num_random_colors = amount_colors-min2;
					if (i>=(st2+val2)) 	Pcntr.num_random_colors = amount_colors;
				}	
				
				if (Pcntr.max_sub_level>200)
				{
					if (i>=st1) 		Pcntr.num_random_colors = amount_colors-min1;
					if (i>=(st1+val1)) 	Pcntr.num_random_colors = amount_colors;
					if (i>=st2) 		Pcntr.num_random_colors = amount_colors-min2;
					if (i>=(st2+val2)) 	Pcntr.num_random_colors = amount_colors;
					if (Pcntr.total>2800 && i>=st3) 		Pcntr.num_random_colors = amount_colors-min3;
					if (Pcntr.total>2800 && i>=(st3+val3)) 	Pcntr.num_random_colors = amount_colors;
				}	
			}
			
			if ( Pcntr.Buf_Index[i] == 0 )
			{
				// Cells in the first two columns have no two left neighbours in the same row, so
				// they are checked only against the two cells above.
				if (i % Pcntr.max_x == 0 || i % Pcntr.max_x == 1)
				{
					Pcntr.Buf_Index[i]=Random.Range(1,Pcntr.num_random_colors);
					if (Pcntr.f_match3 == 1)
					{
						F_sovpadenie = 1;
						while (F_sovpadenie == 1)
						{
							F_sovpadenie = 0;
							if (   (Pcntr.Buf_Index[i]==Pcntr.Buf_Index[i-Pcntr.max_x])
							    && (Pcntr.Buf_Index[i]==Pcntr.Buf_Index[i-2*Pcntr.max_x])
							    )
							{
								F_sovpadenie = 1;
								Pcntr.Buf_Index[i]=Random.Range(1,Pcntr.num_random_colors);
							}
						}	
					}
				}
				else
				{	
					Pcntr.Buf_Index[i]=Random.Range(1,Pcntr.num_random_colors);
					if (Pcntr.f_match3 == 1)
					{
						F_sovpadenie = 1;
						while (F_sovpadenie == 1)
						{
							F_sovpadenie = 0;
							// Other cells reroll while they complete either a vertical or a
							// horizontal triple.
							if (	(   (Pcntr.Buf_Index[i]==Pcntr.Buf_Index[i-Pcntr.max_x])
							     	 && (Pcntr.Buf_Index[i]==Pcntr.Buf_Index[i-2*Pcntr.max_x]))
							    ||  (   (Pcntr.Buf_Index[i]==Pcntr.Buf_Index[i-1])
							         	&& (Pcntr.Buf_Index[i]==Pcntr.Buf_Index[i-2]))
							    )
							{
								F_sovpadenie = 1;
								Pcntr.Buf_Index[i]=Random.Range(1,Pcntr.num_random_colors);
							}
						}	
					}
				}
			}
		}
		
		if (Pcntr.f_match3 == 1) 
		{
			// Restores the colour count that was in place before the window and level changes. In
			// match-3 mode levels 3, 15, 18 and 30 then switch to 7 colours.
			Pcntr.num_random_colors = num_random_colors_temp;
			if (Pcntr.level == 30) Pcntr.num_random_colors = 7;
			if (Pcntr.level == 15) Pcntr.num_random_colors = 7;
			if (Pcntr.level == 18) Pcntr.num_random_colors = 7;
			if (Pcntr.level == 3) Pcntr.num_random_colors = 7;
		}
		else
		{
			Pcntr.num_random_colors = num_random_colors_temp;
		}
	}

	public void SovpadenieControl()
	{
		int i;
		
		F_sovpadenie = 1;
		
		if (F_sovpadenie == 1)
		{
			F_sovpadenie = 0;
			// The match list is rebuilt from empty on each call.
			Pcntr.num_mas_equal = 0;
			
			// Seven blocks of seven start cells, each 9 apart, leave room for the i+1 and i+2
			// neighbours in every horizontal check.
			for (i=0; i<=6; i++)
			{
				sc01m3_controlI(i);
			}
			
			for (i=9; i<=15; i++)
			{
				sc01m3_controlI(i);
			}
			
			for (i=18; i<=24; i++)
			{
				sc01m3_controlI(i);
			}
			
			for (i=27; i<=33; i++)
			{
				sc01m3_controlI(i);
			}
			
			for (i=36; i<=42; i++)
			{
				sc01m3_controlI(i);
			}
			
			for (i=45; i<=51; i++)
			{
				sc01m3_controlI(i);
			}
			
			for (i=54; i<=60; i++)
			{
				sc01m3_controlI(i);
			}
		}		
	}
	
	private void sc01m3_controlI(int i)
	{
		// A cell that belongs to several triples is appended once for each triple, so Buf_Equal
		// can hold duplicates.
		if ( 	(Pcntr.Buf_Index[i] == Pcntr.Buf_Index[i+1])
		     	&& (Pcntr.Buf_Index[i] == Pcntr.Buf_Index[i+2])
		   )
		{
			F_sovpadenie = 1;
			Pcntr.Buf_Equal[Pcntr.num_mas_equal]	= i;
			Pcntr.Buf_Equal[Pcntr.num_mas_equal+1]	= i+1;
			Pcntr.Buf_Equal[Pcntr.num_mas_equal+2]	= i+2;
			
			Pcntr.num_mas_equal += 3;
		}
		
		if ( 	(Pcntr.Buf_Index[i] == Pcntr.Buf_Index[i+Pcntr.max_x])
		     	&& (Pcntr.Buf_Index[i] == Pcntr.Buf_Index[i+2*Pcntr.max_x])
		   )
		{
			F_sovpadenie = 1;
			
			Pcntr.Buf_Equal[Pcntr.num_mas_equal]				= i;
			Pcntr.Buf_Equal[Pcntr.num_mas_equal+1]	= i+Pcntr.max_x  ;
			Pcntr.Buf_Equal[Pcntr.num_mas_equal+2]	= i+2*Pcntr.max_x;
			
			Pcntr.num_mas_equal += 3;
		}
	}
	
	void Update() 
	{
	}
}
