/*
 * Registers this persistent object with the help and global managers as the help button. On a
 * click, it asks the global manager for a flag, plays a sound and passes the flag to the help
 * manager.
 */
using UnityEngine;

public class btn_help_pressing : MonoBehaviour 
{

  // глобалы
  private static float TimeMDownFireOnce;

  //	глобальные ссылки
  private ManagerHelp PMHelpFunc;
  private ManagerGlobaLFunc PMClobalFunc;

	void Start () 
  {
    TimeMDownFireOnce=Time.time;

    PMHelpFunc = ManagerHelp.Instance;
	  PMClobalFunc = ManagerGlobaLFunc.Instance;

	  DontDestroyOnLoad(gameObject);


    PMHelpFunc.setReferenceHelpIdleAnim(gameObject);
	  PMClobalFunc.SetReferenceObjHelpFilling_inv_anim(gameObject);
	}

  void OnMouseDown()
  {
    // The timestamp is static and shared by all instances, so a click within 0.07 s of the last
    // accepted one is ignored.
    if( (TimeMDownFireOnce+0.07) < Time.time)
    {
      TimeMDownFireOnce=Time.time;
      
	    bool Lflag = ManagerGlobaLFunc.HelpPressingHandler();

      ManagerSound.PlaySound("help",2);
      ManagerHelp.PressHelpButton(Lflag);     
    }
  }

}
