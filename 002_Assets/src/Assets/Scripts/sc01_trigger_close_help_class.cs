/*
 * Page button for the help screen. A click at least 0.11 s after the last one, with no GUI control
 * holding the mouse, plays a sound, shows the pressed sprite for 0.2 s and asks the help object
 * for its next page. Hovering shows the glow sprite.
 */
using UnityEngine;

public class sc01_trigger_close_help_class : MonoBehaviour {
  private sc01_help_class Psc01_help_class;
  public GameObject ObjCtrlHelp;

  // глобалы
  private float TimeMDownFireOnce;

  public Sprite reset_push;
  public Sprite reset_glow;
  public Sprite reset_normal;

  //	глобальные (default) ссылки
  private ManagerGlobaLFunc PMClobalFunc;

  void Start ()
  {
	PMClobalFunc = ManagerGlobaLFunc.Instance;

    Psc01_help_class = ObjCtrlHelp.GetComponent<sc01_help_class>();
  }

  void OnMouseDown()
   {
     if( (TimeMDownFireOnce+0.11) < Time.time)
     {

      if(GUIUtility.hotControl==0)
      {
        ManagerSound.PlaySound("reset",2);
        GetComponent<SpriteRenderer>().sprite = reset_push; 
        Invoke("reset_back", 0.2f);
        Psc01_help_class.next_page();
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
    GetComponent<SpriteRenderer>().sprite = reset_glow; 
  }

 void OnMouseExit()
  {
    GetComponent<SpriteRenderer>().sprite = reset_normal; 
  }

  void Update () {
  }
}
