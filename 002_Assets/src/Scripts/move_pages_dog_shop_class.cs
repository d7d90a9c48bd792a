/*
 * Slides dog shop page 1 sideways by 13.66 units, at a speed shaped by an animation curve.
 * ShowDogShopPage1 and ShowDogShopPage2 only set the start x, the target, the speed and the moving
 * flag. Update then locks mouse events, moves the page each frame until it has covered the full
 * distance, and unlocks them. Page 2 is parented to this object while moving so it travels along.
 * At the end of the move page 2 is handed back to the shop controller.
 */
using UnityEngine;
using UnityEngine.UI;

public class move_pages_dog_shop_class : MonoBehaviour {
	private enum En_state_move {s_idle, s_move};
	public AnimationCurve curveSpeedScreen;
	public shop_dog_control_class Pshop_dog_control_class;
	public bandit_control_shop_class Pbandit_control_shop_class;
	
	private En_state_move state = En_state_move.s_idle;
	/// <summary>
	/// Full slide distance, also the x where page 1 waits off-screen to the right.
	/// </summary>
	private const float def_distance_move = 13.66f;
	
	private Vector3 init_pos_v3 = new Vector3();
	private Vector3 targ_pos_v3 = new Vector3();
	private float start_speed = 9f;
	private bool b_moving = false;
	private bool b_closed = false;
	private float start_pos_x;
	
	// Use this for initialization
	void Start () {
		state = En_state_move.s_idle;
		
		init_pos_v3 = gameObject.transform.position;
		// Same y and z as placed in the scene, with x moved to 13.66.
		init_pos_v3.x = def_distance_move;
		
		b_moving = false;
	}
	
	public void ShowDogShopPage1(float speed) {
		// Already at x = 0, so only the closed flag is cleared and nothing moves.
		if(gameObject.transform.position.x == 0f)
		{
			b_closed = false;
			return;
		}
		
		if(!b_moving)
		{
			gameObject.SetActive(true);
			Pshop_dog_control_class.ObjBgPage2.transform.parent = transform;
			
			// When closed or right of centre, the page jumps to x 13.66 and slides to 0; the check
			// below then sees x > 0 and is skipped.
			if(b_closed || gameObject.transform.position.x > 0f)
			{
				gameObject.transform.position = init_pos_v3;
				start_pos_x = init_pos_v3.x;
				targ_pos_v3 = init_pos_v3;
				targ_pos_v3.x -= def_distance_move;
				b_moving = true;
			}	

			// When left of centre it slides right by the full distance, e.g. from −13.66 to 0.
			if(gameObject.transform.position.x < 0f)
			{
				start_pos_x = gameObject.transform.position.x;
				targ_pos_v3 = gameObject.transform.position;
				targ_pos_v3.x += def_distance_move;
				b_moving = true;
			}
		
			start_speed = speed;
		}
	}
	
	public void ShowDogShopPage2(float speed) {
		
		if(b_closed)
		{
			return;
		}
		
		// Only when page 2 is right of the origin and page 1 is centred does page 1 move left by
		// 13.66 and carry page 2 into view.
		if(Pshop_dog_control_class.ObjBgPage2.transform.position.x > 0f)
		{
			if(gameObject.transform.position.x == 0f)
			{
				Pshop_dog_control_class.ObjBgPage2.transform.parent = transform;
				Pshop_dog_control_class.ObjBgPage2.SetActive(true);
				start_pos_x = gameObject.transform.position.x;
				targ_pos_v3 = gameObject.transform.position;
				targ_pos_v3.x -= def_distance_move;
				start_speed = speed;
				b_moving = true;
			}
		}
	}
	
	// Update is called once per frame
	void Update () {
		float rastStartEnd, tmp_speed, cur_rast;
		
		switch(state)
		{
		case En_state_move.s_idle:
			if(b_moving)
			{
				// Mouse events stay locked for the whole slide and are unlocked only when it ends.
				ControlMouseEvents.LockMouseEvent();
				state = En_state_move.s_move;
			}
			break;
		case En_state_move.s_move:
			// Progress is the fraction of the distance covered. Example: after 6.83 units it is
			// 0.5, so the speed is start_speed × curve(0.5).
			cur_rast = Mathf.Abs(gameObject.transform.position.x - start_pos_x);
			rastStartEnd = Mathf.Clamp01(cur_rast/def_distance_move);
			tmp_speed = start_speed * curveSpeedScreen.Evaluate(rastStartEnd); //location speed
			gameObject.transform.position = Vector3.MoveTowards(gameObject.transform.position, targ_pos_v3, tmp_speed * Time.deltaTime);
			
			// MoveTowards never passes the target, so progress ends at 1 exactly when the target
			// is reached.
			if(Mathf.Approximately(rastStartEnd, 1f)) //check full stop
			{
				state = En_state_move.s_idle;
				b_closed = false;
				b_moving = false;
				Pshop_dog_control_class.ObjBgPage2.transform.parent = Pshop_dog_control_class.transform;
				ControlMouseEvents.UnLockMouseEvent();
			}
			break;
		}
	}
}
