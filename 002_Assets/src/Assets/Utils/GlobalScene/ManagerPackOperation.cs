/*
 * Runs four kinds of time-based tweens on GameObjects: scaling, fading a SpriteRenderer or
 * TextMesh alpha, endless alpha pulsing, and a swinging rotation about the z axis. Each Queue
 * method builds a property object holding start values and Time.time, and stores it as a
 * dictionary key with the target GameObject as the value. The dictionary is created on first use,
 * and the matching F_pack flag is set. The matching tick method is then called repeatedly; it
 * reads Time.time, writes the transform or color, and drops entries whose object was destroyed.
 * Scale and fade entries leave on completion, while pulse and ripple entries stay until a
 * RemoveFromQueue method takes them out.
 */
using UnityEngine;
using System;
using System.Collections.Generic;
using System.Xml.Serialization;

public static class ManagerPackOperation
{
	/// <summary>
	/// Keys are scale_property instances compared by reference, so each queue call adds a separate
	/// entry and the same GameObject can be queued several times at once.
	/// </summary>
	static Dictionary<scale_property, GameObject> DictScaleObj;


	/// <summary>
	/// With absscale, koef becomes the final x and y scale; otherwise it multiplies the start
	/// scale. Example: take_cur_size with localScale (2,2) and koef 1.5 gives a relative target of
	/// (3,3) and an absolute target of (1.5,1.5). Does nothing for a null object.
	/// </summary>
	public static void QueueScaleSprite(GameObject gObjToScale, float koef, bool absscale, bool take_cur_size, float time_scale, bool will_disable, bool will_unvisible)
	{
		if(gObjToScale != null)
		{
			if(DictScaleObj == null){
				DictScaleObj = new Dictionary<scale_property, GameObject> ();
			}

			scale_property prop = new scale_property ();
			prop.ScaleKoef = koef;
			prop.scaleTime = time_scale;
			prop.will_disable = will_disable;
			prop.will_unvisible = will_unvisible;
			if (take_cur_size) {
				prop.InitialScale = gObjToScale.transform.localScale;
			} else {
				prop.InitialScale = Vector3.one;
			}

			if (absscale) {
				prop.targetScale.x = koef;
				prop.targetScale.y = koef;
			} else {
				prop.targetScale.x = prop.InitialScale.x * koef;
				prop.targetScale.y = prop.InitialScale.y * koef;
			}
		
			// Stamped with Time.time, so progress follows scaled game time.
			prop.startTime = Time.time;
			DictScaleObj.Add (prop, gObjToScale);
			F_pack_scale_active = true;
		}

	}

	/// <summary>
	/// Precondition: DictScaleObj exists only after the first QueueScaleSprite call, so calling
	/// this earlier throws. Progress t = (now − startTime) / scaleTime. Example: startTime 10,
	/// scaleTime 2, now 11 gives t 0.5, so a tween from (2,2) to (3,3) is at (2.5,2.5). A scaleTime
	/// of 0 makes t infinite or NaN; both fail the t &lt; 1 test, so the object snaps to its target
	/// on the first tick.
	/// </summary>
	public static void ScalingPackObjects ()
	{
		float curT = Time.time;
		float time;
		Dictionary<scale_property, GameObject> DictDelObj = null;
		List<scale_property> DestroyedKeys = null;

		foreach( KeyValuePair<scale_property, GameObject> kvp in DictScaleObj){
			scale_property res_scale_prop = kvp.Key;
			GameObject gObj = kvp.Value;

			// Destroyed objects compare equal to null in Unity. Their keys are collected and
			// removed after the loop, because removing from a Dictionary while enumerating it
			// throws InvalidOperationException.
			if(gObj == null){
				if(DestroyedKeys == null){
					DestroyedKeys = new List<scale_property> ();
				}
				DestroyedKeys.Add(res_scale_prop);
				continue;
			}
			// Inactive objects are switched back on every tick while their tween runs.
			if(!gObj.activeSelf){
				gObj.SetActive(true);
			}

			time = (curT) - (res_scale_prop.startTime);
			time /= (res_scale_prop.scaleTime);

			if (time < 1f) {
				gObj.transform.localScale = Vector3.Lerp (res_scale_prop.InitialScale, res_scale_prop.targetScale, time);
			} else {
				gObj.transform.localScale = res_scale_prop.targetScale;
				// Finished entries go into a separate dictionary for the same reason: the main
				// dictionary cannot change during the foreach.
				if (DictDelObj == null) {
					DictDelObj = new Dictionary<scale_property, GameObject> ();
				}
				DictDelObj.Add(res_scale_prop, gObj);
			}
		}

		if(DestroyedKeys != null){
			foreach(scale_property key in DestroyedKeys){
				DictScaleObj.Remove(key);
			}
		}

		if(DictDelObj != null){
			foreach( KeyValuePair<scale_property, GameObject> kvp in DictDelObj){
				scale_property tmp = kvp.Key;
				GameObject gtmp = kvp.Value;
				DictScaleObj.Remove(tmp);

				// overT is true when the object grew or kept its size and false when it shrank,
				// judged by x only.
				Boolean overT = false;
				if(tmp.InitialScale.x <= tmp.targetScale.x){
					overT = true;
				}
				// SendMessage calls onScalingPackEnd on each script on the object that defines it;
				// DontRequireReceiver means no error when none does. It runs before the optional
				// disable and hide.
				gtmp.SendMessage("onScalingPackEnd", overT, SendMessageOptions.DontRequireReceiver);
				
				if(tmp.will_disable){
					gtmp.SetActive(false);
				}
				if(tmp.will_unvisible){
					ManagerGlobaLFunc.SetVisible (gtmp, false);
				}
			}
			DictDelObj.Clear ();
		}

		// The flag is cleared only once every scale entry, finished or destroyed, has left the
		// dictionary.
		if(DictScaleObj.Count == 0){
			F_pack_scale_active = false;
		}
	
	}

	/// <summary>
	/// Removes only the first entry found for remObj, so an object queued twice keeps one entry.
	/// Returns true only when a match was found; full_remove clears everything and returns false.
	/// The break right after Remove stops enumeration before the changed dictionary is read again.
	/// </summary>
	public static bool RemoveFromQueueScalingPack(GameObject remObj, bool full_remove = false)
	{
		bool res = false;
		if(DictScaleObj != null){
			if(full_remove){
				DictScaleObj.Clear ();
			}else{
				foreach( KeyValuePair<scale_property, GameObject> kvp in DictScaleObj){
						if (object.Equals (kvp.Value, remObj)) {
							res = true;
							DictScaleObj.Remove (kvp.Key);
							break;
						}
				}
			}

			if (DictScaleObj.Count == 0) {
				F_pack_scale_active = false;
			}
		}
		return res;
	}


	/// <summary>
	/// Keyed by appear_property reference like the scale dictionary, so there is one entry per
	/// queue call.
	/// </summary>
	static Dictionary<appear_property, GameObject> DictAlphaObj;

	/// <summary>
	/// Fades from 0 to 1 without disabling or hiding at the end.
	/// </summary>
	public static void QueueSimpleAppearSprite(GameObject gObjToAlpha, float time_dis_app)
	{
		QueueAppearDisappearSprite (gObjToAlpha, time_dis_app, 1f, true, false, false, false);
	}
	
	/// <summary>
	/// Fades from 1 to 0 and optionally deactivates the object when done.
	/// </summary>
	public static void QueueSimpleDisappearSprite(GameObject gObjToAlpha, float time_dis_app, bool will_disable)
	{
		QueueAppearDisappearSprite (gObjToAlpha, time_dis_app, 0f, false, false, will_disable, false);
	}

	/// <summary>
	/// Unless take_cur_alpha is set, the start alpha is 0 for appear and 1 for disappear, whatever
	/// end_alpha is. take_cur_alpha reads the SpriteRenderer's color, so it needs that component on
	/// the object.
	/// </summary>
	public static void QueueAppearDisappearSprite (GameObject gObjToAlpha, float time_dis_app, float end_alpha, bool appearORdisappear, bool take_cur_alpha = false, bool will_disable = false, bool will_unvisible = false)
	{ // false -> disappear  true-> appear
		if(gObjToAlpha != null)
		{
			SpriteRenderer Sprite;
			Sprite = gObjToAlpha.GetComponent<SpriteRenderer>();
		
			if(DictAlphaObj == null){
				DictAlphaObj = new Dictionary<appear_property, GameObject> ();
			}
			appear_property prop = new appear_property ();
			prop.alphaTime = time_dis_app;
			prop.direction = appearORdisappear;
			prop.targetAlpha = end_alpha;
			if (take_cur_alpha) {
				prop.InitialAlpha = Sprite.color.a;
			} else if(appearORdisappear){
				prop.InitialAlpha = 0f;
			}else{
				prop.InitialAlpha = 1f;
			}

			prop.will_disable = will_disable;
			prop.will_unvisible = will_unvisible;

			prop.startTime = Time.time;

			DictAlphaObj.Add (prop, gObjToAlpha);
			F_pack_alpha_active = true;
		}
	}

	/// <summary>
	/// Same precondition and flow as ScalingPackObjects, but the color goes to a SpriteRenderer, or
	/// to a TextMesh when there is no SpriteRenderer. An object with neither still runs its timer
	/// and finishes.
	/// </summary>
	public static void DisappearAppearPackObjects ()
	{
		float curT = Time.time;
		float time;
			
		SpriteRenderer Sprite = null;
		TextMesh TextM = null;
		Color newColor = Color.white;
		
		Dictionary<appear_property, GameObject> DictDelObj = null;
		List<appear_property> DestroyedKeys = null;
		appear_property res_prop;
		GameObject gObj;

		foreach( KeyValuePair<appear_property, GameObject> kvp in DictAlphaObj){

			res_prop = kvp.Key;

			gObj = kvp.Value;
			if(gObj == null){
				if(DestroyedKeys == null){
					DestroyedKeys = new List<appear_property> ();
				}
				DestroyedKeys.Add(res_prop);
				continue;
			}
			if(!gObj.activeSelf){
				gObj.SetActive(true);
			}

			time = (curT) - (res_prop.startTime);
			time /= (res_prop.alphaTime);

			Sprite = gObj.GetComponent<SpriteRenderer>();
			if(Sprite == null){
				TextM = gObj.GetComponent<TextMesh>();
				if(TextM != null){
					newColor = TextM.color;
				}
			}else{
				newColor = Sprite.color;
			}
		
		if (time < 1f) {
			if (res_prop.direction) {
					// Both branches give the same linear value, InitialAlpha + t·(targetAlpha −
					// InitialAlpha). Example: disappear from 1 to 0 with alphaTime 2, 0.5 s in,
					// gives t 0.25 and alpha 0.75.
					newColor.a = (time) * (res_prop.targetAlpha - res_prop.InitialAlpha) + (res_prop.InitialAlpha);
			} else {
					newColor.a = (res_prop.InitialAlpha) - time * (res_prop.InitialAlpha - res_prop.targetAlpha);
			}
			if(Sprite != null){
				Sprite.color = newColor;
			}else if(TextM != null){
				TextM.color = newColor;
			}
		}else{
				// On completion alpha is set exactly to targetAlpha, so a late frame leaves no
				// overshoot.
				newColor.a = res_prop.targetAlpha;
				if(Sprite != null){
					Sprite.color = newColor;
				}else if(TextM != null){
					TextM.color = newColor;
				}


				if(DictDelObj == null){
					DictDelObj = new Dictionary<appear_property, GameObject> (); 
				}
				DictDelObj.Add(res_prop, gObj);
			}
		}

		if(DestroyedKeys != null){
			foreach(appear_property key in DestroyedKeys){
				DictAlphaObj.Remove(key);
			}
		}
		
			if(DictDelObj != null){
				foreach(KeyValuePair<appear_property, GameObject> kvp in DictDelObj){
					res_prop = kvp.Key;
					gObj = kvp.Value;
					DictAlphaObj.Remove(res_prop);
				
					// The end message follows direction, not whether alpha actually rose.
					if(res_prop.direction){
						gObj.SendMessage("onAppearPackEnd", SendMessageOptions.DontRequireReceiver);
					}else{
						gObj.SendMessage("onDisappearPackEnd", SendMessageOptions.DontRequireReceiver);
					}

					if(res_prop.will_disable){
						gObj.SetActive(false);
					}

					if(res_prop.will_unvisible){
						ManagerGlobaLFunc.SetVisible (gObj, false);
					}
				}
			}

		if (DictAlphaObj.Count == 0) {
			F_pack_alpha_active = false;
		}
	}

	/// <summary>
	/// Like RemoveFromQueueScalingPack, it removes only the first matching entry, but it returns
	/// nothing.
	/// </summary>
	public static void RemoveFromQueueAppearDisappearPack(GameObject remObj, bool full_remove)
	{
		if(DictAlphaObj != null){
			if(full_remove){
				DictAlphaObj.Clear ();
			}else{
				foreach( KeyValuePair<appear_property, GameObject> kvp in DictAlphaObj){
					if (object.Equals (kvp.Value, remObj)) {
						DictAlphaObj.Remove (kvp.Key);
						break;
					}
				}
			}

			if (DictAlphaObj.Count == 0) {
				F_pack_alpha_active = false;
			}
		}
	}

	static Dictionary<pulse_property, GameObject> DictPulseObj;
	/// <summary>
	/// Needs a SpriteRenderer on the object. Unless take_cur_alpha is set, the sprite's alpha is
	/// set to startAlpha at once. If that alpha already equals the bound the pulse would head
	/// toward, the direction is flipped so the first half-cycle moves; this check uses the
	/// startAlpha argument.
	/// </summary>
	public static void QueuePulseSprite (GameObject gObjForPulse, float time_appear, float time_disappear, float up_alpha, float low_alpha, bool bstart_direction, bool take_cur_alpha, float startAlpha)
	{
		if(gObjForPulse != null)
		{
			SpriteRenderer Sprite;
			Sprite = gObjForPulse.GetComponent<SpriteRenderer>();
		
			if(DictPulseObj == null){
				DictPulseObj = new Dictionary<pulse_property, GameObject> ();
			}
		
			pulse_property prop = new pulse_property ();
			prop.direction = bstart_direction;
			prop.timeAppear = time_appear;
			prop.timeDisAppear = time_disappear;
			prop.upAlpha = up_alpha;
			prop.lowAlpha = low_alpha;
			Color tcolor;
			if(!take_cur_alpha){
				tcolor = Sprite.color;
				tcolor.a = startAlpha;
				Sprite.color = tcolor;
				prop.startAlpha = startAlpha;
			}else{
				prop.startAlpha = Sprite.color.a;
			}
			if ((up_alpha == startAlpha && prop.direction) || (low_alpha == startAlpha && !(prop.direction)))
				prop.direction = !(prop.direction);

			// The key is a reference, so setting startTime after Add still updates the stored
			// entry.
			DictPulseObj.Add (prop, gObjForPulse);
		
			prop.startTime = Time.time;
		
			F_pack_pulse_active = true;
		}
	}

	/// <summary>
	/// Entries never finish; they flip direction at each bound. This tick never clears
	/// F_pack_pulse_active; only RemoveFromQueuePulsePack does. It also needs a SpriteRenderer on
	/// every queued object.
	/// </summary>
	public static void PulsePackObjects ()
	{
		float curT = Time.time;
		float time;
		SpriteRenderer Sprite;
		Color tcolor;
		List<pulse_property> DestroyedKeys = null;

		foreach(KeyValuePair<pulse_property, GameObject> kvp in DictPulseObj){
			pulse_property res_prop = kvp.Key;
		
			GameObject gObj = kvp.Value;
			if(gObj == null){
				if(DestroyedKeys == null){
					DestroyedKeys = new List<pulse_property> ();
				}
				DestroyedKeys.Add(res_prop);
				continue;
			}

			Sprite = gObj.GetComponent<SpriteRenderer>();
			if(!gObj.activeSelf){
				gObj.SetActive(true);
			}
			tcolor = Sprite.color;
		
			if(res_prop.direction){
				time = (curT) - (res_prop.startTime);
				// The full timeAppear covers a rise from 0 to upAlpha, so a partial rise takes a
				// proportional share. Example: timeAppear 2, startAlpha 0.5, upAlpha 1 gives 2·(1
				// − 0.5) = 1 s.
				time /= (res_prop.timeAppear * (1f - res_prop.startAlpha / res_prop.upAlpha)); 
				if(time < 1f){
						tcolor.a = (res_prop.startAlpha) + (res_prop.upAlpha - res_prop.startAlpha) * time;
				}else{
						tcolor.a = res_prop.upAlpha;
						// Reaching the top resets startAlpha and startTime, so the next fall is
						// timed from this moment and from upAlpha.
						res_prop.direction = false;
						res_prop.startAlpha = res_prop.upAlpha;
						res_prop.startTime = Time.time;
				}
			}else{
				time = (curT) - (res_prop.startTime);
				// The fall time is scaled by 1 − lowAlpha/startAlpha. Example: timeDisAppear 1,
				// startAlpha 1, lowAlpha 0.2 gives 0.8 s to reach 0.2.
				time /= (res_prop.timeDisAppear * (1f - res_prop.lowAlpha / res_prop.startAlpha));

				if(time < 1f){
						tcolor.a = (res_prop.startAlpha) - (res_prop.startAlpha - res_prop.lowAlpha) * time;
				}else{
						tcolor.a = res_prop.lowAlpha;
						res_prop.direction = true;
						res_prop.startAlpha = res_prop.lowAlpha;
						res_prop.startTime = Time.time;
				}
			}
		
			Sprite.color = tcolor;
		}

		if(DestroyedKeys != null){
			foreach(pulse_property key in DestroyedKeys){
				DictPulseObj.Remove(key);
			}
		}
	}

	public static void RemoveFromQueuePulsePack(GameObject remObj, bool full_remove)
	{
		if(DictPulseObj != null){
			if(full_remove){
				DictPulseObj.Clear ();
			}else{
				foreach( KeyValuePair<pulse_property, GameObject> kvp in DictPulseObj){
					if (object.Equals (kvp.Value, remObj)) {
						DictPulseObj.Remove (kvp.Key);
						break;
					}
				}
			}

			if (DictPulseObj.Count == 0) {
				F_pack_pulse_active = false;
			}
		}
	}


	static Dictionary<ripple_property, GameObject> DictRippleObj; 
	/// <summary>
	/// Sets up a swing around start_axis_angle on z. For each side, a constant acceleration is
	/// derived so the speed goes from the start speed to the end speed just as the max angle is
	/// reached: time = angle / mean speed, and acceleration = speed change / time. Example:
	/// max_angle_right 30 with speeds 20 to 10 gives time 2 and acceleration −5, and 20·2 − 5·4/2 =
	/// 30.
	/// </summary>
	public static void QueueRippleDamping (GameObject gObjForRipple, float start_axis_angle, float max_angle_right, float max_angle_left, float start_right_speed, float start_left_speed, float end_right_speed, float end_left_speed, bool bstart_direction)
	{ // false -> left start true -> right start
		bool f_right_dir = true;
		if(gObjForRipple != null)
		{
		if(DictRippleObj == null){
			DictRippleObj = new Dictionary<ripple_property, GameObject> ();
		}

		ripple_property prop = new ripple_property ();
		prop.start_axis_angle = start_axis_angle;
		prop.max_angle_left = max_angle_left;
		prop.max_angle_right = max_angle_right;
		prop.end_left_speed = end_left_speed;
		prop.end_right_speed = end_right_speed;
		prop.start_left_speed = start_left_speed;
		prop.start_right_speed = start_right_speed;

		float a = 	(prop.max_angle_right) / ((prop.end_right_speed + prop.start_right_speed) / 2f);
		prop.right_acceleration = (prop.end_right_speed - prop.start_right_speed) / a;
		a = 		(prop.max_angle_left) / ((prop.end_left_speed + prop.start_left_speed) / 2f);
		prop.left_acceleration = (prop.end_left_speed - prop.start_left_speed) / a;

		// State 1 starts swinging left and state 0 starts swinging right.
		if (!bstart_direction) {
			prop.state = 1;
		} else if (bstart_direction == f_right_dir) {
			prop.state = 0;
		}
		DictRippleObj.Add (prop, gObjForRipple);
		
		prop.startTime = Time.time;
		
		F_pack_ripple_active = true;
		}
	}
	/// <summary>
	/// Four states per entry: 0 swings right (z decreases), 1 swings left (z increases), and 2 and
	/// 3 return to start_axis_angle from the right or the left. Each state change restarts
	/// startTime. Needs DictRippleObj to exist, does not reactivate objects, and never clears
	/// F_pack_ripple_active.
	/// </summary>
	public static void RipplePackObjects ()
	{
		float time;
		float curAngle;
		List<ripple_property> DestroyedKeys = null;
		foreach( KeyValuePair<ripple_property, GameObject> kvp in DictRippleObj){
			ripple_property res_prop = kvp.Key;
			GameObject gObj = kvp.Value;
			if(gObj == null){
				if(DestroyedKeys == null){
					DestroyedKeys = new List<ripple_property> ();
				}
				DestroyedKeys.Add(res_prop);
				continue;
			}

			time = Time.time - res_prop.startTime;
			switch (res_prop.state) {
			case 0: //current right direction
				// The angle swept since the state began, from s = v0·t + a·t²/2; g is the fraction
				// of the max angle reached.
				curAngle = res_prop.start_right_speed * time + res_prop.right_acceleration * time * time / 2f;
				float g = curAngle / res_prop.max_angle_right;
				if(g >= 1f){
					gObj.transform.rotation = Quaternion.Euler(0f, 0f, res_prop.start_axis_angle - curAngle);
					res_prop.startTime = Time.time;
					res_prop.state = 2;
				}else{
					gObj.transform.rotation = Quaternion.Euler(0f, 0f, res_prop.start_axis_angle - g * res_prop.max_angle_right);
				}
				break;
			case 1: //current left direction
				curAngle = res_prop.start_left_speed * time + res_prop.left_acceleration * time * time / 2f;
				float g2 = curAngle / res_prop.max_angle_left;
				if(g2 >= 1f){
					gObj.transform.rotation = Quaternion.Euler(0f, 0f, res_prop.start_axis_angle + res_prop.max_angle_left);
					res_prop.startTime = Time.time;
					res_prop.state = 3;

				}else{
					gObj.transform.rotation = Quaternion.Euler(0f, 0f, res_prop.start_axis_angle + g2 * res_prop.max_angle_left);
				}
				break;
			case 2: //back from right to middle
				// The return starts at the end speed and speeds up by the size of the outward
				// acceleration. In the example above, 10t + 2.5t² reaches 30 at t 2.
				curAngle = res_prop.end_right_speed * time + Mathf.Abs(res_prop.right_acceleration) * time * time / 2f;
				float g3 = curAngle / res_prop.max_angle_right;
				if(g3 >= 1f){
					gObj.transform.rotation = Quaternion.Euler(0f, 0f, res_prop.start_axis_angle);
					res_prop.startTime = Time.time;
					// After returning to the middle, the swing goes left only if the left side has
					// a positive max angle; otherwise it repeats to the right.
					if(res_prop.max_angle_left > 0f){
						res_prop.state = 1;
					}else{
						res_prop.state = 0;
					}
				}else{
					gObj.transform.rotation = Quaternion.Euler(0f, 0f, res_prop.start_axis_angle - res_prop.max_angle_right + curAngle);
				}
				break;
			case 3: //back from left to middle
				curAngle = res_prop.end_left_speed * time + Mathf.Abs(res_prop.left_acceleration) * time * time / 2f;
				float g4 = curAngle / res_prop.max_angle_left;
				if(g4 >= 1f){
					gObj.transform.rotation = Quaternion.Euler(0f, 0f, res_prop.start_axis_angle);
					res_prop.startTime = Time.time;
					// Mirror of the right-return case: the swing goes right only if
					// max_angle_right is positive.
					if(res_prop.max_angle_right > 0f){
						res_prop.state = 0;
					}else{
						res_prop.state = 1;
					}
				}else{
					gObj.transform.rotation = Quaternion.Euler(0f, 0f, res_prop.start_axis_angle + res_prop.max_angle_left - curAngle);
				}
				break;
			}
			
		
		}

		if(DestroyedKeys != null){
			foreach(ripple_property key in DestroyedKeys){
				DictRippleObj.Remove(key);
			}
		}
	}
	/// <summary>
	/// Same single-entry removal as the other RemoveFromQueue methods.
	/// </summary>
	public static void RemoveFromQueueRipplePack(GameObject remObj, bool full_remove)
	{
		if(DictRippleObj != null){
			if(full_remove){
				DictRippleObj.Clear ();
			}else{
				foreach( KeyValuePair<ripple_property, GameObject> kvp in DictRippleObj){
					if (object.Equals (kvp.Value, remObj)) {
						DictRippleObj.Remove (kvp.Key);
						break;
					}
				}
			}

			if (DictRippleObj.Count == 0) {
				F_pack_ripple_active = false;
			}
		}
	}


	/// <summary>
	/// Each flag goes true when an entry is queued. It goes false when its dictionary is found
	/// empty after a removal, or, for scale and alpha, after a tick.
	/// </summary>
	public static bool F_pack_scale_active;
	public static bool F_pack_alpha_active;
	public static bool F_pack_pulse_active;
	public static bool F_pack_ripple_active;

}

	/// <summary>
	/// Per-entry state for a scale tween. ScaleKoef is stored, but the tick reads only the
	/// precomputed targetScale.
	/// </summary>
	public class scale_property{
		public float ScaleKoef;
		public float scaleTime;
		public bool will_disable;
		public bool will_unvisible;
		public Vector3 InitialScale;
		public Vector3 targetScale;
		public float startTime;
		public scale_property(){
			ScaleKoef = 0f;
			scaleTime = 0f;
			will_disable = false;
			will_unvisible = false;
			InitialScale = Vector3.zero;
			targetScale = Vector3.zero;
			startTime = 0f;
		}
	}

	
	/// <summary>
	/// Per-entry state for a fade; direction true means appear and picks the end message.
	/// </summary>
	public class appear_property{
		public float alphaTime;
		public bool will_disable;
		public bool will_unvisible;
		public float InitialAlpha;
		public float targetAlpha;
		public bool direction;
		public float startTime;
		public appear_property(){
			alphaTime = 0f;
			will_disable = false;
			will_unvisible = false;
			InitialAlpha = 0f;
			targetAlpha = 1f;
			direction = false;
			startTime = 0f;
		}
	}

	/// <summary>
	/// Per-entry state for a pulse. startAlpha, direction and startTime are rewritten at each turn,
	/// so they describe only the current half-cycle.
	/// </summary>
	public class pulse_property{
		public float lowAlpha;
		public float upAlpha;
		public bool direction;
		public float startTime;
		public float timeAppear;
		public float timeDisAppear;
		public float startAlpha;
		public pulse_property(){
			lowAlpha = 0f;
			upAlpha = 1f;
			direction = true;
			startTime = 0f;
			timeAppear = 1f;
			timeDisAppear = 1f;
		}
	}
	
	/// <summary>
	/// Per-entry state for a swing. state holds 0 to 3 as handled by RipplePackObjects, and the two
	/// accelerations are filled in by QueueRippleDamping.
	/// </summary>
	public class ripple_property{
		public float start_axis_angle;
		public float max_angle_right;
		public float max_angle_left;
		public float start_right_speed;
		public float start_left_speed;
		public float end_right_speed;
		public float end_left_speed;
		public float startTime;
		public int state;
		
		public float right_acceleration;
		public float left_acceleration;
		public float cur_angle_pos;
		public float time_rotate;

	}
