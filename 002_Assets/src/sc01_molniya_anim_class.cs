/*
 * Plays five sprites in order, one step at a time, after more than 0.03 s while flag is 1, and
 * destroys the object after the third full pass.
 */
using UnityEngine;

public class sc01_molniya_anim_class : MonoBehaviour 
{
	public	int flag;
	public	int num_cykl;
	public Sprite cat_01;
	public Sprite cat_02;
	public Sprite cat_03;
	public Sprite cat_04;
	public Sprite cat_05;
	
	private Sprite[] mas_sprite;
	
	private float TimeToGo;
	private int num_sprite = 1;
	
	void Start ()
	{
		// Slot 0 is never filled; num_sprite runs from 1 to 5.
		mas_sprite = new Sprite [6];
		
		mas_sprite[1] = cat_01;
		mas_sprite[2] = cat_02;
		mas_sprite[3] = cat_03;
		mas_sprite[4] = cat_04;
		mas_sprite[5] = cat_05;
		
		num_cykl=0;
		
		return;
	}
	
	void Update()
	{	
		if ((flag == 1) && (Time.time-TimeToGo>0.03))
		{
			gameObject.GetComponent<SpriteRenderer>().sprite = mas_sprite[num_sprite];
			
			num_sprite ++;
			
			// Reaching 6 means a pass has ended, so the counter wraps back to 1.
			if (num_sprite == 6)
			{
				num_sprite = 1;
				
				num_cykl++;			
				
				if (num_cykl == 3)
				{
					Destroy(gameObject);
				}
			}
			
			TimeToGo = Time.time;
		}
	}
}
