using UnityEngine;

/// <summary>
/// Registers in Awake, so ManagerMoneyControl has the reference before any Start runs.
/// </summary>
public class Win_ask_double_class : MonoBehaviour {
	//---------------------------
	// Use this for initialization
	void Awake () 
	{
		//init objects references
		ManagerMoneyControl.SetReferenceMoneyFieldAskDoubleObj(this.gameObject);
	}//---------------------------
	
}
