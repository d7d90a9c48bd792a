using UnityEngine;

public class sc01_svet_clearit_class : MonoBehaviour {

    public int new_color;   //  цвет генерируемого шарика
    public int new_place;       //  позиция для взаимодействия

    private sc01_control_class Pcntr;		//  управление основной логикой минигры
    public GameObject ObjCtrlMinigame;		//  чей объект управляет логикой минигры

	//  позиции установки шарика

	private float dist;			//  расстояние между позициями
	private float koeff;		//  множитель времени	//  линейной интерполции пути

    public int f_move;  //  0-стоим  1-двигаемся

    public Vector3 pos_begin;          //  начальная позиция вспышки
    public Vector3 pos_end;            //  конечная позиция вспышки
    private Vector3 pos_current_v3;     //  позиция вспышки в текущий момент

    private float startMoveTime;   //  время начала движения
    private float move_distance;   //  расстояние к которому надо двигаться
    private float move_time;       //  время которое надо двигаться

    private float angel;           //  угол наклона вспышки

    // Use this for initialization
	void Start () {
      Pcntr=ObjCtrlMinigame.GetComponent<sc01_control_class>();
      // The object starts fully transparent. Only alpha is changed; the colour channels are kept.
      Color old_color = GetComponent<SpriteRenderer>().color;
      old_color.a = 0.000f;
      GetComponent<SpriteRenderer>().color = old_color;
	}

  public void start_move()
  {
    move_distance=Vector3.Distance(pos_begin,pos_end);
    // Speed is 5.5 units per second, so 11 units take 2 s.
    move_time=move_distance/5.5f;
    startMoveTime=Time.time;

    f_move=1;   //  запускаем движение шарика

    // вычисляем угол относительно координат
    angel=Mathf.Atan2(pos_begin.x-pos_end.x,pos_end.y-pos_begin.y);
    // There is no +90 here: moving up gives 0 and moving right gives -90, which suits a sprite
    // drawn pointing along +Y.
    angel=angel*57.29578f;                     // 57.29578 конверсия  deg=rad*(180/3.1415926);
    
    gameObject.transform.rotation = Quaternion.Euler(0, 0, angel);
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
        // On arrival the controller creates the ball with the stored colour and place, then this
        // flight object goes away.
        Pcntr.sc01_generate_crash_ball(new_color,new_place);
        Destroy(this.gameObject);
      }
      ManagerPackOperation.RemoveFromQueueAppearDisappearPack(this.gameObject,false);
      gameObject.transform.localPosition = pos_current_v3;
    }
  }
}
