using UnityEngine;

public class sc01_strelka_class : MonoBehaviour {

    public GameObject trigger_lock;
    public GameObject main_camera;       //  ссылка на объект main_camera

    public int direction;   //  направление стрелки 1-в начальное положение 2-возврат в первоначальное

    private sc01_ataka_class Pataka;

    public GameObject ataka_obj;

	private float dist;			//  расстояние между позициями
	private float koeff;		//  множитель времени	//  линейной интерполции пути

    public int f_move;  //  0-стоим  1-двигаемся

    public Vector3 pos_begin;          //  начальная позиция стрелки
    public Vector3 pos_end;            //  конечная позиция стрелки
    private Vector3 pos_current_v3;     //  позиция стрелки в текущий момент

    private float startMoveTime;   //  время начала движения
    private float move_distance;   //  расстояние к которому надо двигаться
    private float move_time;       //  время которое надо двигаться

    private float angel;           //  угол наклона надписи

    public int flag;      //  флаг доступности данного объекта

    private float TimeToGo;

	// Use this for initialization
	void Start () {
      Pataka=ataka_obj.GetComponent<sc01_ataka_class>();
	}

  public void start_move()
  {
    move_distance=Vector3.Distance(pos_begin,pos_end);
    // Speed is 10 units per second, so a distance of 5 takes 0.5 s. When the two points are equal,
    // koeff is never below 1 and the move ends on the first frame.
    move_time=move_distance/10f;
    startMoveTime=Time.time;

    f_move=1;   //  запускаем стрелку вперед 

  }

  public void comeback()
  {
    pos_begin=gameObject.transform.position;
    // The return point is a fixed offset from the camera. The arrow's own z is kept.
    pos_end=new Vector3(main_camera.transform.position.x-1.03f,main_camera.transform.position.y+3.32f,gameObject.transform.position.z);
    start_move();
    ManagerPackOperation.RemoveFromQueueScalingPack(this.gameObject,false);
    ManagerPackOperation.QueueScaleSprite(this.gameObject,0.45f,true,true,1f,false,false);
  }

	// Update is called once per frame
	void Update () {
    if(f_move==1)
    {
      // вычисляем линейную интерполяцию
      koeff=(Time.time-startMoveTime)/move_time;

      if(koeff<1)
      {
        pos_current_v3=Vector3.Lerp(pos_begin,pos_end,koeff);
        gameObject.transform.localPosition = pos_current_v3;
      }
      else 
      {
        pos_current_v3=pos_end;
        f_move=0;
        gameObject.transform.localPosition = pos_current_v3;
        // direction 1 means outbound: the return trip starts 0.5 s after arrival. Arriving with
        // any other value fully unlocks mouse input.
        if(direction==1)
        {
          direction=2;
          Invoke("comeback",0.5f);
        }
        else
        {
          ControlMouseEvents.UnLockMouseEvent(ControlMouseEvents.En_typeLockMouse.full);
        }
      }
    }
  }
}
