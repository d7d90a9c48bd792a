using UnityEngine;

/// <summary>
/// Registers this background with ManagerMoneyControl and keeps it alive across scene loads.
/// </summary>
public class bg_level_win_class : MonoBehaviour {

	// Use this for initialization
	void Start () 
   {
      ManagerMoneyControl.SetReferenceLevelWinBgObj( gameObject );
      DontDestroyOnLoad ( gameObject );	 	
	}//---void Start () 
}//---public class bg_level_win_class : MonoBehaviour 
