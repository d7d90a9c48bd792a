/*
 * Registers the push-animation object with ManagerHelp and forwards OnAnimationEnd to
 * PushAnimationEnded.
 */
using UnityEngine;

public class help_push_anim_class : MonoBehaviour {

	private ManagerHelp PMHelpFunc; 

	public help_push_anim_class ()
	{
	}

	void Start () 
	{
		PMHelpFunc = ManagerHelp.Instance;

		DontDestroyOnLoad(gameObject);

		PMHelpFunc.setReferenceHelpPushAnim (gameObject);
	}

	void OnAnimationEnd()
	{
		ManagerHelp.PushAnimationEnded ();
	}
}
