using UnityEngine;

public class sc01_win_move_class : MonoBehaviour {

	private float dist;			//  расстояние между позициями
	private float koeff;		//  множитель времени	//  линейной интерполции пути

    public int f_move;  //  0-стоим  1-двигаемся

    public Vector3 pos_begin;          //  начальная позиция движения
    public Vector3 pos_end;            //  конечная позиция движения
    private Vector3 pos_current_v3;     //  позиция в текущий момент

    private float startMoveTime;   //  время начала движения
    private float move_distance;   //  расстояние к которому надо двигаться
    private float move_time;       //  время которое надо двигаться

    // Use this for initialization
	void Start () {
	}

  public void start_move()
  {
    move_distance=Vector3.Distance(pos_begin,pos_end);
    // Speed is 1 unit per second, so the distance in units equals the seconds of travel.
    move_time=move_distance/1f;
    startMoveTime=Time.time;
    f_move=1;   //  запускаем движение 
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
      }
      else 
      {
        pos_current_v3=pos_end;
        f_move=0;
        // Arrival fully unlocks mouse input, then removes the object from the queue and destroys
        // it. The final localPosition still applies this frame.
        ControlMouseEvents.UnLockMouseEvent(ControlMouseEvents.En_typeLockMouse.full);
        ManagerPackOperation.RemoveFromQueueAppearDisappearPack(this.gameObject,false);
        Destroy(this.gameObject);
      }
      gameObject.transform.localPosition = pos_current_v3;
    }
  }
}
