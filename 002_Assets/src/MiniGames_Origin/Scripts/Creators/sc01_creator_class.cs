/*
 * Rotating sprite effect spawned at a cell during bonus creation. start_move queues an appear
 * animation and starts rotation. After 0.30 s disable_creator queues a disappear and stops
 * rotation, and 0.30 s later kill_creator destroys the object. The whole effect therefore lasts
 * about 0.60 s.
 */
using UnityEngine;

public class sc01_creator_class : MonoBehaviour {
	
	float TimeToGo;
	
	public int num_creator;
	
	float angel;
	
	float startMoveTime;
	int f_rabota;
	
	float move_distance;
	float move_time;
	
	float koeff;
	
	/// <summary>
	/// Starts fully transparent so that only the queued appear animation makes it visible.
	/// </summary>
	void Start () {
		
		Color tempCol = gameObject.GetComponent<SpriteRenderer>().color;
		tempCol.a = 0;
		gameObject.GetComponent<SpriteRenderer>().color = tempCol;
	
	}
	
	public void start_move()
	{
		ManagerPackOperation.QueueAppearDisappearSprite(gameObject, 0.30f, 1.0f, true, false, false, false);
		Invoke("disable_creator", 0.30f);
		
		angel = 0;
		
		ManagerPackOperation.QueueScaleSprite(gameObject, 
				                                      0.01f, 
				                                      true, 
				                                      true, 
				                                      0.55f, 
				                                      false, 
				                                      false);
		
		move_distance = 360;
		
		// One full turn takes 360 / 6 = 60 s. In the 0.30 s the effect rotates, it turns only 0.30
		// / 60 × 360 = 1.8 degrees.
		move_time = move_distance/6;;

		startMoveTime = Time.time;
		
		f_rabota = 1;
	}
	
	void disable_creator()
	{
		ManagerPackOperation.QueueAppearDisappearSprite(gameObject, 0.30f, 0.0f, false, false, false, false);
		Invoke("kill_creator", 0.30f);
		f_rabota = 0;
	}
	void kill_creator()
	{
		ManagerPackOperation.RemoveFromQueueAppearDisappearPack(gameObject, false);
		Destroy(gameObject);
	}
	
	void Update () {
			
		if(f_rabota == 1)
		{
			// koeff is the fraction of a full turn elapsed since startMoveTime. Creator 1 turns
			// with positive angles and creator 2 with negative ones. Any other num_creator keeps
			// the angle at 0.
			koeff = (Time.time - startMoveTime)/move_time;
			if(num_creator == 1)
			{
				angel = koeff * 360;
				// After a full turn the angle and start time reset, so the rotation loops.
				if(angel >= 360)
				{
						angel = 0;
						startMoveTime = Time.time;
			
					}
			}
			else if(num_creator == 2)
			{
				angel = koeff * 360 * -1;
				if(angel <= -360)
				{
						angel = 0;
						startMoveTime = Time.time;
			
					}
			}

				gameObject.transform.rotation = Quaternion.Euler(0, 0, angel);		
		}
	}
}
