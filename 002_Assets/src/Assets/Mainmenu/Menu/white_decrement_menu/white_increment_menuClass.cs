using UnityEngine;
using System.Collections;
using System.Collections.Generic;


/// <summary>
/// White panel played while a menu opens. It grows from a thin strip to full height, fading in and
/// then out.
/// </summary>
public class white_increment_menuClass : MonoBehaviour, I3dScaleInitParam {


	float initial_size_y;
	Vector3 initial_position;

	#region GLOBAL INIT AND MANAGEMENT OF MENU
	void Awake(){
		MainMenuGlobClass.SetReferenceWhiteIncrement (gameObject);
	}
	
	void Start(){
		// save initial scale and position
		initial_size_y = GetComponent<Renderer>().bounds.size.y;
		initial_position = transform.position; 
		// do not delete on change scene
		DontDestroyOnLoad(this.gameObject);
		// set unactive because we turn it on only when we need
		gameObject.SetActive(false);
	}
	#endregion
	
	
	#region HELP FUNCTIONS
	// correct correspondance of mouse position and finger position
	public void SetInitialParameters(Vector3 CorrectV3){
		transform.position = CorrectV3 + initial_position;
		transform.localScale = Vector3.one;
	}
	#endregion

	/// <summary>
	/// Frame 1 sets the y scale to the first step and raises the centre by half the full height.
	/// With a centred pivot, the strip therefore starts at the top edge of the full-size panel.
	/// Later frames add a step and lower the centre by half the gained height, keeping the top edge
	/// fixed. The frame-1 shift assumes the panel starts where SetInitialParameters put it.
	/// </summary>
	void Update(){
		Vector3 scale_v3 = Vector3.one;
		if (MainMenuGlobClass.F_3d_scale_Increase_active) {
			// save initial value
			Vector3 pos = transform.position;
			// first we increase width of the menu then return back
			if ( MainMenuGlobClass.counterFrames_3d_scale == 1 ){
				scale_v3.y = MainMenuGlobClass.delta_scale3d_koef_y;
				transform.localScale = scale_v3;
				pos.y += initial_size_y / 2;
			}
			else {
				scale_v3 = transform.localScale;
				scale_v3.y = scale_v3.y + MainMenuGlobClass.delta_scale3d_koef_y;
				pos.y -= MainMenuGlobClass.delta_scale3d_y / 2;
				// creat effect of transparency when menu is appearing
				// alpha chanel
				Vector4 temp_f3 = GetComponent<SpriteRenderer>().color;
				// Fades in over the first 40% of frames (2.5*c/N reaches 1 at 0.4N), stays opaque
				// until half way, then fades to 0 by 90%. Example N=20: c=4 gives 0.5, c=8 gives
				// 1, c=15 gives 0.375, c=18 gives 0. Outside these ranges the alpha keeps its last
				// value.
				if (MainMenuGlobClass.counterFrames_3d_scale <= MainMenuGlobClass.count_frames_in_3d_scale * 0.4f) {
					temp_f3.w = 2.5f * MainMenuGlobClass.counterFrames_3d_scale / MainMenuGlobClass.count_frames_in_3d_scale;
					GetComponent<SpriteRenderer>().color = temp_f3;
				}
				else if (MainMenuGlobClass.count_frames_in_3d_scale / 2 < MainMenuGlobClass.counterFrames_3d_scale &&
				         MainMenuGlobClass.counterFrames_3d_scale <= MainMenuGlobClass.count_frames_in_3d_scale * 0.9f) {
					temp_f3.w = 1f - (MainMenuGlobClass.counterFrames_3d_scale - MainMenuGlobClass.count_frames_in_3d_scale / 2) * 2.5f / MainMenuGlobClass.count_frames_in_3d_scale;
					GetComponent<SpriteRenderer>().color = temp_f3;
				}
			}
			// set changed value of scale and position to the object
			transform.localScale = scale_v3;
			transform.position = pos;
		}
	}
	
	
	// Fuctions to change scale and return back menu
	// it called for every animation frame what makes animation playing  
	public IEnumerator IncCounterFrames3dScale(){
		// main cycle to change value for animation scaling
		while (true){
			// if animation finished, cte process of changing scale
			// do initialisation variables for future open and close animation 
			// all menu object make unactive or close for real and mouse interaction in region of menu again start to close current menu, then turn to open menu if Current procedure open the menu
			MainMenuGlobClass.counterFrames_3d_scale++;
			// Unlike the close loop, this one never exits early. The counter must start below
			// count_frames_in_3d_scale, or this exact match is never met.
			if (MainMenuGlobClass.counterFrames_3d_scale == MainMenuGlobClass.count_frames_in_3d_scale){
				// iterate through list of gameobject and make action  
				foreach(GameObject pMenuPartObj in MainMenuGlobClass.ListIncrease){
					// current object menu may be active or not active
					pMenuPartObj.SetActive(true);
					// make parent object non-zero in order to allow future scaling with none change of size and position of these objects.
					pMenuPartObj.transform.parent = null;
					// make collider component active if the sprite is visible, otherwise hide the object
					var PmenuCollider = pMenuPartObj.GetComponent<Collider2D>();
					var PmenuSpRender = pMenuPartObj.GetComponent<SpriteRenderer>();
					// Parts with a disabled SpriteRenderer are deactivated again. Parts without a
					// SpriteRenderer stay active, with their collider left as it was.
					if (PmenuCollider != null && PmenuSpRender != null && PmenuSpRender.enabled) PmenuCollider.enabled = true;
					else if (PmenuSpRender != null && !PmenuSpRender.enabled) pMenuPartObj.SetActive(false);
				}
				gameObject.SetActive(false);
				// if the procedure is changing modern adjustable menu to opening set of a menus in scale3d then call callback when scaling is finished
				if (MainMenuGlobClass.F_3d_scale_Increase_active) {
					// The flag is cleared before OnScale3dOpened runs, so the callback already
					// sees the open animation as finished.
					MainMenuGlobClass.F_3d_scale_Increase_active = false;
					MainMenuGlobClass.OnScale3dOpened();
				}
				MainMenuGlobClass.F_3d_scale_Decrease_active = false;
				// unlock mouse even region occupated with a menu
				ControlMouseEvents.UnLockMouseEvent (ControlMouseEvents.En_typeLockMouse.full);
				// Finishes a close that was cut short: the close loop exits without cleanup once
				// an open begins, so the ListDecrease parts are hidden here. This path does not
				// touch the menu camera or the all_but_opt_menu lock.
				if (MainMenuGlobClass.ListDecrease.Count != 0){
					// iterate through list of gameobject and make action  
					foreach(GameObject pMenuPartObj in MainMenuGlobClass.ListDecrease){
						// make parent object non-zero in order to allow future scaling with none change of size and position of these objects.
						pMenuPartObj.transform.parent = null;
						// make collider component unactive
						var PmenuCollider = pMenuPartObj.GetComponent<Collider2D>();
						if (PmenuCollider != null) PmenuCollider.enabled = false;
						// get all components to receive some certain components to make some additional action according to 
						var Acomponents = pMenuPartObj.GetComponents<MonoBehaviour>(); 
						foreach(var component in Acomponents){
							if (string.Compare(component.GetType().ToString(),"button_scale_behav") != 0 && 
							    string.Compare(component.GetType().ToString(),"button_chang_img_behav") != 0){
								((I3dScaleInitParam) component).SetInitialParameters (MainMenuGlobClass.CorrectionMenuPosV3);
								break;
							}
						}
						// make menu object inactive
						pMenuPartObj.SetActive(false);
					}
					// set initial position and relation to the object of mouse manipulator 
					SetInitialParameters(MainMenuGlobClass.CorrectionMenuPosV3);
				}
				break;
			}
			// Calculate deviation of real scale from initial scale
			if (MainMenuGlobClass.counterFrames_3d_scale < (MainMenuGlobClass.count_frames_in_3d_scale/2)){
				// Same triangular step as in the close animation; over N frames the steps add up
				// to about the full height.
				MainMenuGlobClass.delta_scale3d_y = 4 * MainMenuGlobClass.counterFrames_3d_scale / (float) MainMenuGlobClass.count_frames_in_3d_scale * initial_size_y / (float) MainMenuGlobClass.count_frames_in_3d_scale;
			}
			else{
				MainMenuGlobClass.delta_scale3d_y = 4 * (MainMenuGlobClass.count_frames_in_3d_scale - MainMenuGlobClass.counterFrames_3d_scale) / (float) MainMenuGlobClass.count_frames_in_3d_scale * initial_size_y / (float) MainMenuGlobClass.count_frames_in_3d_scale;
			}
			MainMenuGlobClass.delta_scale3d_koef_y = MainMenuGlobClass.delta_scale3d_y / initial_size_y;
			yield return new WaitForEndOfFrame();
		}
	}
}
