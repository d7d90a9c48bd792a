/*
 * Moves the camera object and thirty screen objects together from pos_begin to pos_end at a
 * constant speed. Start collects the objects, some of them from sc01_control_class, into
 * mas_move_obj; start_move records where each one starts and ends and sets f_move; Update then
 * interpolates every frame and, once the time is used up, snaps everything to its end position and
 * hands control back to sc01_control_class through a call chosen by kamera_move_index.
 * set_init_places moves the camera back to x = 0, y = 0 and shifts the objects by the same amount.
 */
using UnityEngine;

public class sc01_kamera_move_class : MonoBehaviour 
{
	private sc01_ataka_class Pataka;
	public GameObject ataka_obj;
	
	private sc01_control_class Pcntr;
	
	public GameObject ObjCtrlMinigame	;
	
	public GameObject  trigger_lock		;
	public GameObject  overlay_up		;	
	public GameObject  overlay_left		;
	public GameObject  overlay_right		;
	public GameObject  background		;
	public GameObject  cherta_ver		;
	public GameObject  cherta_hor		;
	public GameObject  cherta_horizont_high	;
	public GameObject  cherta_vertikal_right	;
	public GameObject  dark_ekran		;
	public GameObject  info			;
	public GameObject  button_menu		;
	public GameObject  button_help		;
	public GameObject  button_reset		;
	public GameObject  strelka_direction	;
	public GameObject  help_fon		;
	
	private	float	dist;
	private	float	koeff;
	
	/// <summary>
	/// Set to 1 by start_move and back to 0 when the move ends; Update does nothing while it is 0.
	/// </summary>
	public	int f_move;
	public	Vector3 pos_begin;
	public	Vector3 pos_end;
	private	Vector3 pos_current_v3;
	private float startMoveTime;
	private float move_distance;
	private float move_time;
	
	/// <summary>
	/// Parallel to mas_move_obj: slot i holds the start and end position of object i.
	/// </summary>
	private Vector3[] pos_begin_obj;
	private Vector3[] pos_end_obj;
	private GameObject[] mas_move_obj;
	public	int flag;
	private float TimeToGo;
	private int moving_obj;

	private float	delta_x;
	private float	delta_y;
	
	/// <summary>
	/// Pcntr.mas_cvetok_small needs at least ten filled entries here, and start_move needs this
	/// method to have run, since it builds the arrays.
	/// </summary>
	void Start ()
	{
		Pataka = ataka_obj.GetComponent<sc01_ataka_class>();
		Pcntr = ObjCtrlMinigame.GetComponent<sc01_control_class>();
		
		//кол-во объектов, которые двигаются (30)
		moving_obj=30;
		
		mas_move_obj = new GameObject [moving_obj];
		pos_begin_obj = new Vector3 [moving_obj];
		pos_end_obj = new Vector3 [moving_obj];
		
		mas_move_obj[0] = overlay_up;
		mas_move_obj[1] = overlay_left;
		mas_move_obj[2] = overlay_right;
		mas_move_obj[3] = background;
		mas_move_obj[4] = cherta_ver;
		mas_move_obj[5] = cherta_hor;
		mas_move_obj[6] = cherta_horizont_high;
		mas_move_obj[7] = cherta_vertikal_right;
		mas_move_obj[8] = dark_ekran;
		mas_move_obj[9] = info;
		mas_move_obj[10] = button_menu;
		mas_move_obj[11] = button_help;
		mas_move_obj[12] = strelka_direction;
		mas_move_obj[13] = help_fon;
		
		mas_move_obj[14] = Pcntr.mas_cvetok_small[0];
		mas_move_obj[15] = Pcntr.mas_cvetok_small[1];
		mas_move_obj[16] = Pcntr.mas_cvetok_small[2];
		mas_move_obj[17] = Pcntr.mas_cvetok_small[3];
		mas_move_obj[18] = Pcntr.mas_cvetok_small[4];
		mas_move_obj[19] = Pcntr.mas_cvetok_small[5];
		mas_move_obj[20] = Pcntr.mas_cvetok_small[6];
		mas_move_obj[21] = Pcntr.mas_cvetok_small[7];
		mas_move_obj[22] = Pcntr.mas_cvetok_small[8];
		mas_move_obj[23] = Pcntr.mas_cvetok_small[9];
		
		mas_move_obj[24] = Pcntr.medal;
		mas_move_obj[25] = Pcntr.granica_down;		
		mas_move_obj[26] = Pcntr.granica_left;	
		mas_move_obj[27] = Pcntr.granica_right;	
		mas_move_obj[28] = Pcntr.granica_up;		
		// Of the thirty objects, fourteen come from this component's fields, ten from
		// mas_cvetok_small, and the medal, four borders and button_reset from Pcntr or this
		// component.
		mas_move_obj[29] = button_reset;
	}
	
	/// <summary>
	/// pos_begin and pos_end have to be set before this is called; the camera is not moved to
	/// pos_begin here, but the first Update puts it there, since koeff is then near 0.
	/// </summary>
	public void start_move()
	{
		int	i;

        move_distance = Vector3.Distance(pos_begin,pos_end);
		if (Pcntr.kamera_move_index == 1) 
		{
        	// Duration is distance divided by a speed chosen by kamera_move_index: 300 for index
        	// 1, 10 for index 2, 3 for anything else; a 600-unit move takes 2 seconds at index 1.
        	move_time = move_distance / 300;
		}
		else if (Pcntr.kamera_move_index == 2) 
		{
        	move_time = move_distance / 10;
		}
		else
		{
        	move_time = move_distance / 3;
		}
		startMoveTime = Time.time;
		
		f_move = 1;
		
		// Each object ends at its current position moved by the camera's x and y change; z stays
		// the same.
		for (i = 0; i<moving_obj; i++)
		{
			pos_begin_obj[i]=mas_move_obj[i].transform.position;
			pos_end_obj[i]=mas_move_obj[i].transform.position;
			
			pos_end_obj[i].x=pos_end_obj[i].x+pos_end.x-pos_begin.x;
			pos_end_obj[i].y=pos_end_obj[i].y+pos_end.y-pos_begin.y;
		}
	}

	/// <summary>
	/// Subtracts the camera's x and y from every object and then zeroes them on the camera, so
	/// positions relative to the camera stay the same.
	/// </summary>
	public void set_init_places()
	{
		int	i;

		delta_x = gameObject.transform.position.x;
		delta_y = gameObject.transform.position.y;

		for (i = 0; i<moving_obj; i++)
		{
			mas_move_obj[i].transform.position = new Vector3((mas_move_obj[i].transform.position.x - delta_x), 
			                                                 (mas_move_obj[i].transform.position.y - delta_y), 
			                                                 (mas_move_obj[i].transform.position.z));
		}

		gameObject.transform.position = new Vector3(0, 0, gameObject.transform.position.z);
	}
	
	void Update()
	{	
		int i;
		
		if (f_move == 1)
		{	
        	// When the distance is 0, move_time is 0 and koeff is infinite or NaN; both fail the
        	// koeff < 1 test, so the move ends on its first Update.
        	koeff = (Time.time - startMoveTime) / move_time;
			
        	if (koeff < 1)
        	{           
            	pos_current_v3 = Vector3.Lerp(pos_begin, pos_end, koeff);
            	gameObject.transform.localPosition = pos_current_v3;
			
				for (i = 0; i<moving_obj; i++)
				{
					pos_current_v3 = Vector3.Lerp(pos_begin_obj[i],pos_end_obj[i], koeff);
					mas_move_obj[i].transform.localPosition = pos_current_v3;
				}
        	}
        	else
        	{
				// Every branch snaps the objects to their end positions; they differ only in the
				// call made afterwards.
				if (Pcntr.kamera_move_index == 1)
				{
					pos_current_v3 = pos_end;
					gameObject.transform.localPosition = pos_current_v3;
					
					for (i = 0; i<moving_obj; i++)
					{
						pos_current_v3 = pos_end_obj[i];
						mas_move_obj[i].transform.localPosition = pos_current_v3;
					}

					// f_move is cleared before the callback, so a callback that calls start_move
					// leaves the new move running.
					f_move = 0;
					Pcntr.sc01_kamera_move_down();
				}
				else if (Pcntr.kamera_move_index == 2) 
				{
					pos_current_v3 = pos_end;
					gameObject.transform.localPosition = pos_current_v3;
					
					for (i = 0; i<moving_obj; i++)
					{
						pos_current_v3 = pos_end_obj[i];
						mas_move_obj[i].transform.localPosition = pos_current_v3;
					}

					f_move = 0;
					Pcntr.sc01_kamera_move_up();
				}
				else
				{
					pos_current_v3 = pos_end;
					gameObject.transform.localPosition = pos_current_v3;
					
					for (i = 0; i<moving_obj; i++)
					{
						pos_current_v3 = pos_end_obj[i];
						mas_move_obj[i].transform.localPosition = pos_current_v3;
					}
					
					f_move=0;
					// Only this branch unlocks the mouse and sets f_end_camera_move before asking
					// the controller to finish and process the board.
					ControlMouseEvents.UnLockMouseEvent(ControlMouseEvents.En_typeLockMouse.full, null);
					Pcntr.f_end_camera_move = 1;
					Pcntr.sc01_control_comlete();
					Pcntr.sc01_board_processing();
				}
        	}
		}
	}
}
