/*
 * Only keeps its object alive across scene loads.
 */
using UnityEngine;

public class help_trig_dummy_mclick_class : MonoBehaviour { 

	public help_trig_dummy_mclick_class ()
	{
	}
	
	void Start () 
	{
		DontDestroyOnLoad(gameObject);
	}
}
