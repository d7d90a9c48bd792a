/*
 * Shows the level-restart panel. A click at least 0.11 s after the last one, with no GUI control
 * holding the mouse, plays press feedback, moves the controller's bg_restart to the camera's x and
 * y, and activates it.
 */
using UnityEngine;

public class sc01_trigger_reset_level : MonoBehaviour {
  private sc01_control_class Psc01_control_class;
  public  GameObject m_camera;        //   для задания позиции объекта
  public GameObject ObjCtrlMinigame;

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
    Psc01_control_class = ObjCtrlMinigame.GetComponent<sc01_control_class>();
  }

  void OnMouseDown()
   {
     if( (TimeMDownFireOnce+0.11) < Time.time)
     {
       if(GUIUtility.hotControl==0)
       {
         GetComponent<SpriteRenderer>().sprite = reset_push; 
         Invoke("reset_back", 0.2f);

         ManagerSound.PlaySound("reset",2);

         // bg_restart keeps its own z, so its depth is unchanged while it is centred on the
         // camera.
         Psc01_control_class.bg_restart.transform.position=new Vector3(m_camera.transform.position.x,m_camera.transform.position.y,Psc01_control_class.bg_restart.transform.position.z);

         Psc01_control_class.bg_restart.SetActive(true);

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
