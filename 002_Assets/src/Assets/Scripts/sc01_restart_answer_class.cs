using UnityEngine;

// The answers on the level's restart panel (sc01_control_class.bg_restart, shown by sc01_trigger_reset_level, asking
// "Restart the level? The progress will be lost."): yes starts the level anew as the level menu starts a level, no puts
// the panel away.
public class sc01_restart_answer_class : MonoBehaviour {
  public bool b_restart;
  public GameObject ObjCtrlMinigame;

  public Sprite reset_push;
  public Sprite reset_glow;
  public Sprite reset_normal;

  private float TimeMDownFireOnce;

  void OnMouseDown()
   {
     if( (TimeMDownFireOnce+0.11) < Time.time)
     {
       if(GUIUtility.hotControl==0)
       {
         GetComponent<SpriteRenderer>().sprite = reset_push;
         Invoke("reset_back", 0.2f);
         ManagerSound.PlaySound("reset",2);

         sc01_control_class Psc01_control_class = ObjCtrlMinigame.GetComponent<sc01_control_class>();
         Psc01_control_class.bg_restart.SetActive(false);
         if (b_restart)
         {
           ManagerGlobaLFunc.PStrCurThrowScenes.is_level_menu = Psc01_control_class.level;
           ManagerGlobaLFunc.Instance.ExitCurrentSceneAndLoadNext("scene01", false, true);
         }
       }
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
}
