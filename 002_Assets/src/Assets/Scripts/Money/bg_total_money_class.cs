using UnityEngine;

/// <summary>
/// Registers this background with ManagerMoneyControl and keeps it alive across scene loads.
/// </summary>
public class bg_total_money_class : MonoBehaviour {

	// Use this for initialization
	void Start () 
   {
      ManagerMoneyControl.SetReferenceMoneyBgTotalObj( gameObject );
      DontDestroyOnLoad ( gameObject );	
	}//---void Start () 


}//--public class bg_total_money_class : MonoBehaviour 
