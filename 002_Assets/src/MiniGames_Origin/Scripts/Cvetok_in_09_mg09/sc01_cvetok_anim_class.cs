/*
 * Flower sprite that plays a seven-frame bloom and can count down a timer shared with
 * sc01_control_class. Update plays the frames and runs the countdown, and both share TimeToGo.
 * When the timer reaches zero, or when cvetok_set_complete finds the flower not completed, it
 * shows the smert sprite and hides the matching field object.
 */
using UnityEngine;

public class sc01_cvetok_anim_class : MonoBehaviour {
	
	public Sprite smert;
	
	int num_sprite = 1;
	
	public int num_cvetok;
	int f_raspustilsya;
	
	public int f_timer;
	public int timer;
	
	public Sprite cat_01;
	public Sprite cat_02;
	public Sprite cat_03;
	public Sprite cat_04;
	public Sprite cat_05;
	public Sprite cat_06;
	public Sprite cat_07;
	
	public int f_anim;
	
	SpriteRenderer spRend;
	
	Sprite[] mas_sprite; 
	float TimeToGo;
	
	public GameObject num_text;	
	
	sc01_control_class Pcntr;
	
	public GameObject ObjCtrlMinigame;
	
	void Start () {
		
		f_raspustilsya = 0;
		
		// Only slots 1–7 are filled, which matches the 1-based frame counter num_sprite.
		mas_sprite = new Sprite[9];
		
		mas_sprite[1] = cat_01;
		mas_sprite[2] = cat_02;
		mas_sprite[3] = cat_03;
		mas_sprite[4] = cat_04;
		mas_sprite[5] = cat_05;
		mas_sprite[6] = cat_06;
		mas_sprite[7] = cat_07;
		
		spRend = GetComponent<SpriteRenderer>();
		
		Pcntr = ObjCtrlMinigame.GetComponent<sc01_control_class>();	
		
		f_timer = 0;
		
		// Child 1 is the countdown text, shown only when a starting timer is set. Child 0 is shown
		// only once the flower has bloomed.
		num_text = gameObject.transform.GetChild(1).gameObject;	
		
		if(timer == 0)
		{
			num_text.SetActive(false);
		}
		else
		{
			num_text.SetActive(true);
		}
	}
	
	public void cvetok_set_complete()
	{
		// Completion code 1 means bloomed. Any other value, including 2 set by the timer, shows
		// the dead flower.
		if(Pcntr.buf_cvetok_complete[num_cvetok] == 1)
		{
			gameObject.GetComponent<SpriteRenderer>().sprite = mas_sprite[7];
			f_raspustilsya = 1;
			gameObject.transform.GetChild(0).gameObject.SetActive(true);
		}
		else
		{
			gameObject.GetComponent<SpriteRenderer>().sprite = smert;
			f_raspustilsya = 0;
			gameObject.transform.GetChild(0).gameObject.SetActive(false);
			
			Pcntr.mas_fish_pole[num_cvetok].SetActive(false);
		}
		num_sprite = 1;
	}
	
	public void cvetok_set_init()
	{
		gameObject.GetComponent<SpriteRenderer>().sprite = mas_sprite[1];
		f_raspustilsya = 0;
		gameObject.transform.GetChild(0).gameObject.SetActive(false);
		gameObject.transform.GetChild(1).gameObject.SetActive(false);
		
		num_sprite = 1;
	}
	
	void Update()
	{
		// About every 0.05 s the next frame is shown. After frame 7, num_sprite reaches 8, which
		// stops the animation and marks the flower as bloomed. The full bloom takes about 0.35 s.
		if((f_anim == 1) && (f_raspustilsya == 0) && (Time.time - TimeToGo > 0.05))
		{
			gameObject.GetComponent<SpriteRenderer>().sprite = mas_sprite[num_sprite];
			num_sprite++;
			if(num_sprite == 8)
			{
				f_anim = 0;
				num_sprite = 1;
				f_raspustilsya = 1;
			}
			
			TimeToGo = Time.time;
		}
			
		if(f_timer == 1)
		{
			// About once a second, the local timer and the controller's buf_cvetok_time entry both
			// count down by one. At zero, completion is set to 2 and the flower dies.
			if(Time.time - TimeToGo > 1)
			{
				timer--;
				Pcntr.buf_cvetok_time[num_cvetok]--;
				
				num_text.GetComponent<TextMesh>().text = timer.ToString();
				
				TimeToGo = Time.time;
				
				if(timer == 0)
				{
					f_timer = 0;
						
					Pcntr.buf_cvetok_complete[num_cvetok] = 2;
						
					gameObject.GetComponent<SpriteRenderer>().sprite = smert;
					
					ManagerSound.PlaySound("cvetok_isdoh", 2);
					
					num_text.SetActive(false);
						
					Pcntr.mas_fish_pole[num_cvetok].SetActive(false);
				}
			}
		}
	}
}
