using UnityEngine;


/// <summary>
/// Black layer that white_decrement_menuClass fades in during the last frames of the closing
/// animation.
/// </summary>
public class black_decrement_menuClass : MonoBehaviour,I3dScaleInitParam {

	Vector3 initial_position;
	
	#region GLOBAL INIT AND MANAGEMENT OF MENU
	/// <summary>
	/// Registered in Awake because Start deactivates the object, and the global reference must
	/// exist first.
	/// </summary>
	void Awake(){
		MainMenuGlobClass.SetReferenceBlackDecrement (gameObject);
	}
	
	void Start(){
		// save initial position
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
}
