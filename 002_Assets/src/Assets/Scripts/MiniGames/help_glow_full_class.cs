using UnityEngine;

public class help_glow_full_class : MonoBehaviour 
{
  
  //	глобальные ссылки
  private ManagerHelp PMHelpFunc;
	void Start () 
  {
    PMHelpFunc = ManagerHelp.Instance;
	  DontDestroyOnLoad(gameObject);


    PMHelpFunc.setReferenceHelpGlowFull(gameObject);  
	}
  	
  public void StartShowGlowFull() // вызывается менеджером при активации свечения
  {
    // The trigger name must match the Animator parameter.
    gameObject.GetComponent<Animator>().SetTrigger("F_start_animation");
  }
  
  /// <summary>
  /// An animation event calls this when the glow clip ends.
  /// </summary>
  private void OnAnimationEnd()   // получаем событие конца анимации
  {
    ManagerHelp.GlowFullShowEnded();
  }
  
}
