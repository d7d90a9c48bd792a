using UnityEngine;

public class sc01_svet_class : MonoBehaviour {

    public int new_color;   //  цвет генерируемого шарика
    public int place;       //  позиция для взаимодействия

    private sc01_ataka_class Pataka;		//  управление объекта-родителя 

    public GameObject ataka_obj;		//  объект карты-атаки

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


    private int uslovie_smerti;     // переменная определяюшая условие смерти  0/-1 смерть 2 выживание

    public int flag;      //  флаг доступности данного объекта

    // параметры анимации
    private int num_sprite=1;
    
    public Sprite cat_01;
    public Sprite cat_02;
    public Sprite cat_03;
    public Sprite cat_04;
    public Sprite cat_05;
    public Sprite cat_06;
    public Sprite cat_07;
    public Sprite cat_08;
    public Sprite cat_09;
    public Sprite cat_10;
    public Sprite cat_11;
    public Sprite cat_12;
    public Sprite cat_13;
    public Sprite cat_14;
    public Sprite cat_15;
    public Sprite cat_16;
    public Sprite cat_17;
    public Sprite cat_18;
    public Sprite cat_19;
    public Sprite cat_20;
    public Sprite cat_21;
    public Sprite cat_22;
    public Sprite cat_23;
    public Sprite cat_24;
    public Sprite cat_25;
    public Sprite cat_26;
    public Sprite cat_27;
    public Sprite cat_28;
    
   private Sprite[] mas_sprite;

   private float TimeToGo;


	// Use this for initialization
	void Start () {
      Pataka=ataka_obj.GetComponent<sc01_ataka_class>();
	  // Index 0 is unused. Frames sit at 1..28, hence a length of 29.
	  mas_sprite=new Sprite[29];
      mas_sprite[1] =cat_01;                                                      
      mas_sprite[2] =cat_02;                                                      
      mas_sprite[3] =cat_03;  
      mas_sprite[4] =cat_04;  
      mas_sprite[5] =cat_05;  
      mas_sprite[6] =cat_06;  
      mas_sprite[7] =cat_07;  
      mas_sprite[8] =cat_08;  
      mas_sprite[9] =cat_09;  
      mas_sprite[10]=cat_10;  
      mas_sprite[11]=cat_11;  
      mas_sprite[12]=cat_12;  
      mas_sprite[13]=cat_13;  
      mas_sprite[14]=cat_14;  
      mas_sprite[15]=cat_15;  
      mas_sprite[16]=cat_16;  
      mas_sprite[17]=cat_17;  
      mas_sprite[18]=cat_18;  
      mas_sprite[19]=cat_19;  
      mas_sprite[20]=cat_20;  
      mas_sprite[21]=cat_21;  
      mas_sprite[22]=cat_22;  
      mas_sprite[23]=cat_23;  
      mas_sprite[24]=cat_24;  
      mas_sprite[25]=cat_25;  
      mas_sprite[26]=cat_26;  
      mas_sprite[27]=cat_27;  
      mas_sprite[28]=cat_28;  

     uslovie_smerti=2;  //  переменная определяюшая условие смерти 0 -1 смерть 2 выживание

     
	}

  public void start_move()
  {
    move_distance=Vector3.Distance(pos_begin,pos_end);
    // Speed is 6 units per second, so 3 units take 0.5 s. Equal points end the move on the first
    // frame.
    move_time=move_distance/6f;
    startMoveTime=Time.time;

    f_move=1;   //  запускаем движение шарика

    // вычисляем угол относительно координат
    angel=Mathf.Atan2(pos_begin.x-pos_end.x,pos_end.y-pos_begin.y);
    // With +90 the angle is measured from +X: moving right gives 0 and moving up gives 90.
    angel=angel*57.29578f+90;                     // 57.29578 конверсия  deg=rad*(180/3.1415926);
    gameObject.transform.rotation = Quaternion.Euler(0, 0, angel);
    
    // A flag of 1 starts the frame animation in Update.
    flag=1;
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
        // The parent is told which place was reached. Destroy takes effect after this frame, so
        // the position write below still runs.
        Pataka.gypercub_crash_ball(place);
        Destroy(this.gameObject);
      }
      // This runs on every frame of the flight.
      ManagerPackOperation.RemoveFromQueueAppearDisappearPack(this.gameObject,false);
      gameObject.transform.localPosition = pos_current_v3;
    }


    // управление анимацией 
    if(flag==1)
    {
      // At most one frame is shown per 0.02 s. After frame 28 the counter wraps to 1, so the
      // animation loops until the object is destroyed.
      if((Time.time-TimeToGo)>0.02)
      {
        GetComponent<SpriteRenderer>().sprite=mas_sprite[num_sprite];
	    num_sprite++;
	                                                 
	    if(num_sprite==29) 
	    {
          num_sprite=1;
          ManagerPackOperation.RemoveFromQueueAppearDisappearPack(this.gameObject,false);
	    }

        TimeToGo=Time.time;
      }
    }
	
  }
}
