/*
 * Each hint point records its starting z for ManagerHelp, registers itself in Start according to
 * its GameObject name, persists across scene loads and then deactivates itself until a hint
 * activates it. The two additional points get an Animator with a controller loaded from Resources
 * if they have none. OnEndShowHelpHint deactivates the object through a coroutine that first waits
 * one frame.
 */
using UnityEngine;
using System.Collections;

public class help_point_class : MonoBehaviour {

	private ManagerHelp PMHelpFunc; 

	private Animator animator_comp;

	public float initial_position_z;

	public help_point_class()
	{
	}

	// Use this for initialization
	void Start () 
	{
		// Read before the object is ever moved; ManagerHelp uses this z when it positions hints.
		initial_position_z = transform.position.z;

		PMHelpFunc = ManagerHelp.Instance;
		
		DontDestroyOnLoad(gameObject);
		if (gameObject.name == "help_point_main1")
		{
			animator_comp = gameObject.GetComponent<Animator> ();
			PMHelpFunc.setReferenceHelpMainPoint1(gameObject );
		}
		else if (gameObject.name == "help_point_main2")
		{
			animator_comp = gameObject.GetComponent<Animator> ();
			PMHelpFunc.setReferenceHelpMainPoint2 (gameObject);
		}
		else if (gameObject.name == "help_point_additional1")
		{
			animator_comp = gameObject.GetComponent<Animator> ();
			if (animator_comp == null)
			{
				animator_comp = gameObject.AddComponent<Animator>();
				RuntimeAnimatorController c = (RuntimeAnimatorController)Resources.Load ("Animations/Persist/Help/help_point_main1", typeof(RuntimeAnimatorController));
				animator_comp.runtimeAnimatorController = c;
			}
			PMHelpFunc.setReferenceHelpAdditionalPoint1 (gameObject);
		}
		else
		{
			animator_comp = gameObject.GetComponent<Animator> ();
			if (animator_comp == null)
			{
				animator_comp = gameObject.AddComponent<Animator>();
				RuntimeAnimatorController c = (RuntimeAnimatorController)Resources.Load ("Animations/Persist/Help/help_point_main2", typeof(RuntimeAnimatorController));
				animator_comp.runtimeAnimatorController = c;
			}
			PMHelpFunc.setReferenceHelpAdditionalPoint2 (gameObject);
		}

		// The object stays inactive until ShowHelpHintMain or ShowHelpHintAdditional calls
		// SetActive(true).
		gameObject.SetActive (false);
	}

	void OnEndShowHelpHint() 
	{
		StartCoroutine(DelayedEndShowHelpHint());
	}

	private IEnumerator DelayedEndShowHelpHint() 
	{
		yield return null;
		gameObject.SetActive (false);
	}
}
