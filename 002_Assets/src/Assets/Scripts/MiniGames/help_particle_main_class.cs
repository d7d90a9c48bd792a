/*
 * Keeps this object across scene loads, registers it with the help manager as the main particle
 * object, and then deactivates it.
 */
using UnityEngine;

public class help_particle_main_class : MonoBehaviour 
{
  

  //	глобальные ссылки
  private ManagerHelp PMHelpFunc;

	void Start () 
  {
    PMHelpFunc = ManagerHelp.Instance;
	  DontDestroyOnLoad(gameObject);

      PMHelpFunc.setReferenceHelpParticleMain(gameObject);  
      gameObject.SetActive(false);
	}

  void Update () 
  {
	
	}
}
