/*
 * Registers its object with ManagerHelp as the follower that help_shift_overlay moves;
 * registration hides it.
 */
using UnityEngine;

public class help_uroven_inv_anim_class : MonoBehaviour {

	private ManagerHelp PMHelpFunc; 

	public help_uroven_inv_anim_class ()
	{
	}

	// Use this for initialization
	void Start () 
	{
		PMHelpFunc = ManagerHelp.Instance;
		
		DontDestroyOnLoad(gameObject);
		PMHelpFunc.setReferenceHelpUrovenAnim (gameObject);
	}
}
