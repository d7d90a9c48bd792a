using UnityEngine;
using System.Collections;
using System.Collections.Generic;


/// <summary>
/// White panel played while a menu closes. It shrinks in height, fades out, and fades in the black
/// layer.
/// </summary>
public class white_decrement_menuClass : MonoBehaviour, I3dScaleInitParam {

	float initial_size_y;
	Vector3 initial_position;

	#region GLOBAL INIT AND MANAGEMENT OF MENU
	void Awake(){
		MainMenuGlobClass.SetReferenceWhiteDecrement (gameObject);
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
	/// Runs only while the close flag is set. Frame 1 resets the scale to 1. Each later frame takes
	/// delta_scale3d_koef_y off the y scale and lowers the centre by half the lost height, so with
	/// a centred pivot the bottom edge stays put.
	/// </summary>
	void Update(){
		Vector3 scale_v3 = Vector3.one;
		if (MainMenuGlobClass.F_3d_scale_Decrease_active) {
			// save initial value
			Vector3 pos = transform.position;
			// first we increase width of the menu then return back
			if ( MainMenuGlobClass.counterFrames_3d_scale == 1 ){
				transform.localScale = scale_v3;
			}
			else {
				scale_v3 = transform.localScale;
				scale_v3.y = scale_v3.y - MainMenuGlobClass.delta_scale3d_koef_y;
				// correcu the position to make effect of growing from the top to down
				pos.y -= MainMenuGlobClass.delta_scale3d_y / 2;
			}
			// creat effect of transparency when menu is disappearing
			// alpha chanel
			Vector4 temp_f3 = GetComponent<SpriteRenderer>().color;
			// Alpha is untouched up to frame 9. These thresholds are fixed frame numbers, not
			// fractions of count_frames_in_3d_scale. Frames 10..18 rise from 1/12 to 0.75. After
			// frame 18 the panel loses about 0.0925 per frame, while the black layer gains 10/36
			// per frame and is clamped to 1 from frame 22.
			if (MainMenuGlobClass.counterFrames_3d_scale > 9) {
				if (MainMenuGlobClass.counterFrames_3d_scale <= 18) {
					temp_f3.w = 3.0f * (MainMenuGlobClass.counterFrames_3d_scale - 9) / 36f;
					GetComponent<SpriteRenderer>().color = temp_f3;
				}
				else {
					temp_f3.w = 0.75f - 3.33f * (MainMenuGlobClass.counterFrames_3d_scale - 18) / 36f;
					GetComponent<SpriteRenderer>().color = temp_f3;
					// if menu disappearing then black backround is appearing
					temp_f3.w = 10f * (MainMenuGlobClass.counterFrames_3d_scale - 18) / 36f;
					if (temp_f3.w > 1 ) temp_f3.w = 1;
					MainMenuGlobClass.PObjblack_decrement.GetComponent<SpriteRenderer>().color = temp_f3;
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
			// Advances one animation frame per loop and waits for the end of the frame. If an open
			// animation starts meanwhile, the loop exits at once without hiding anything.
			if (!MainMenuGlobClass.F_3d_scale_Increase_active){
				MainMenuGlobClass.counterFrames_3d_scale++;
				// if animation finished, cte process of changing scale
				// do initialisation variables for future open and close animation 
				// all menu object make unactive or close for real and mouse interaction in region of menu again start to close current menu, then turn to open menu if Current procedure open the menu
				if (MainMenuGlobClass.counterFrames_3d_scale == MainMenuGlobClass.count_frames_in_3d_scale){
					MainMenuGlobClass.F_3d_scale_Decrease_active = false;
					// unlock mouse even region occupated with a menu
					ControlMouseEvents.UnLockMouseEvent (ControlMouseEvents.En_typeLockMouse.full);
					
					// Parts are hidden, the panel is repositioned and the menu camera is turned
					// off only when ListDecrease has entries.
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
							// Calls SetInitialParameters on the first MonoBehaviour that is
							// neither button_scale_behav nor button_chang_img_behav. That
							// component must implement I3dScaleInitParam, or the cast throws.
							// GetType().ToString() gives the full type name, so the match holds
							// only for types outside a namespace.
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
						// make main materone object unactive
						ManagerGlobaLFunc.PMenuCamera.gameObject.SetActive(false);
						// make interaction with the mouse again for background and other main menu objects
						if (ManagerGlobaLFunc.sceneCurName != "main_menu"){
							ControlMouseEvents.UnLockMouseEvent (ControlMouseEvents.En_typeLockMouse.all_but_opt_menu);
						}
					}
					break;
				}
				// Calculate deviation of real scale from initial scale
				if (MainMenuGlobClass.counterFrames_3d_scale < (MainMenuGlobClass.count_frames_in_3d_scale/2)){
					// Triangular profile: the step peaks at 2*H/N at mid-animation, and the steps
					// over all frames add up to about H. Example N=20, H=2: the step is 0.02*c
					// before frame 10 and 0.02*(20-c) from frame 10 on. The sum over frames 1..19
					// is 0.9 + 1.1 = 2.0.
					MainMenuGlobClass.delta_scale3d_y = 4 * MainMenuGlobClass.counterFrames_3d_scale / (float) MainMenuGlobClass.count_frames_in_3d_scale * initial_size_y / (float) MainMenuGlobClass.count_frames_in_3d_scale;
				}
				else{
					MainMenuGlobClass.delta_scale3d_y = 4 * (MainMenuGlobClass.count_frames_in_3d_scale - MainMenuGlobClass.counterFrames_3d_scale) / (float) MainMenuGlobClass.count_frames_in_3d_scale * initial_size_y / (float) MainMenuGlobClass.count_frames_in_3d_scale;
				}
				// The same step expressed as a fraction of the full height, which Update applies
				// directly to the y scale.
				MainMenuGlobClass.delta_scale3d_koef_y = MainMenuGlobClass.delta_scale3d_y / initial_size_y;
				yield return new WaitForEndOfFrame();
			}
			// this code need for the case of continuous closing and opening menu in one cycle of one frame. 
			// we close menu but then we open it. In this case we make exit from cycle if required.
			else {
				break;
			}
		}
	}
}
