/*
 * Keeps this object across scene loads and registers it with the help manager as the fill overlay.
 */
using UnityEngine;

public class help_fill_overlay : MonoBehaviour 
{
  
  //	глобальные ссылки
  private ManagerHelp PMHelpFunc;

	void Start () 
  {
    PMHelpFunc = ManagerHelp.Instance;
	  DontDestroyOnLoad(gameObject);


    PMHelpFunc.setReferenceHelpFillOverlay(gameObject);     
	}
  	
}
