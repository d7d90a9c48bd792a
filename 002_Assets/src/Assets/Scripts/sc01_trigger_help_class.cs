/*
 * Opens the minigame help screen. While trigger_lock is inactive, a click at least 0.11 s after
 * the last one, with no GUI control holding the mouse, plays the press feedback. It then picks the
 * background sprite from the controller's f_match3 flag, activates help_fon and calls its
 * help_begin.
 */
using UnityEngine;

public class sc01_trigger_help_class : MonoBehaviour {
  private sc01_control_class Psc01_control_class;
  public GameObject ObjCtrlMinigame;

  // глобалы
  private float TimeMDownFireOnce;

  public GameObject help_fon;   // объект хранит ссылку на объект с заднем фоном и всеми страницами описания

  public Sprite reset_push;
  public Sprite reset_glow;
  public Sprite reset_normal;

  //	глобальные (default) ссылки
  private ManagerGlobaLFunc PMClobalFunc;

  public GameObject trigger_lock;

  void Start ()
  {
	PMClobalFunc = ManagerGlobaLFunc.Instance;

    Psc01_control_class = ObjCtrlMinigame.GetComponent<sc01_control_class>();
  }

  void OnMouseDown()
   {
     // An active trigger_lock blocks clicks and the hover glow, but OnMouseExit still restores the
     // normal sprite.
     if(trigger_lock.activeSelf==true)
      return;

     if( (TimeMDownFireOnce+0.11) < Time.time)
     {
      if(GUIUtility.hotControl==0)
      {

        GetComponent<SpriteRenderer>().sprite = reset_push; 
        Invoke("reset_back", 0.2f);
        ManagerSound.PlaySound("reset",2);

        // An f_match3 of 0 picks help_fon; any other value picks help_fon_m3.
        if(Psc01_control_class.f_match3==0)
            help_fon.GetComponent<SpriteRenderer>().sprite = Psc01_control_class.help_fon;     
        else
            help_fon.GetComponent<SpriteRenderer>().sprite = Psc01_control_class.help_fon_m3;     
        
        help_fon.SetActive(true);
        help_fon.GetComponent<sc01_help_class>().help_begin();
      }
      // The timestamp is updated even when hotControl blocks the click.
      TimeMDownFireOnce=Time.time;
     }
   }

  void reset_back()
  {
    GetComponent<SpriteRenderer>().sprite = reset_normal; 
  }

 void OnMouseEnter()
  {
    if(trigger_lock.activeSelf==true)
      return;

    GetComponent<SpriteRenderer>().sprite = reset_glow; 
  }

 void OnMouseExit()
  {
    GetComponent<SpriteRenderer>().sprite = reset_normal; 
  }

  void Update () {
  }
}
