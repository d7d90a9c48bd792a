using UnityEngine;

public class sc01_trigger_class : MonoBehaviour {

  // глобалы
  private float TimeMDownFireOnce;
  private float TimeMUpFireOnce;
  
  private sc01_control_class Pcntr;
  public GameObject cntr_obj;

  private int index_new;
  private int index_last;

  private Vector3 cur_mouse_pos;   // текущая позиция прицела

  void Start () {
    Pcntr=cntr_obj.GetComponent<sc01_control_class>();
  }

  void OnMouseDown()
   {
     // Clicks within 0.05 s are ignored. The timer is reset even when an IMGUI control holds the
     // mouse and the click is skipped.
     if( (TimeMDownFireOnce+0.05) < Time.time)
     {
       if(GUIUtility.hotControl==0)
        {
        // получаем индекс клика мыши				
        cur_mouse_pos=Camera.main.ScreenToWorldPoint(Input.mousePosition);
        sc09mg1_get_index(cur_mouse_pos.x,cur_mouse_pos.y);


        index_last=index_new;   // фиксируем старый индекс перед нажатием для обработки перемещения снаряда
        Pcntr.sc09mg1_trigger_pressed(index_new);
       }
       TimeMDownFireOnce=Time.time;
      }
   }

  void OnMouseDrag()
   {
     // захватываем текущее положение и проверяем не ушло ли оно из зоны картинки
     cur_mouse_pos=Camera.main.ScreenToWorldPoint(Input.mousePosition);
     sc09mg1_get_index(cur_mouse_pos.x,cur_mouse_pos.y);

     // проверяем нет ли вырезки областей поля
     int min_index=Pcntr.local_min_y*Pcntr.max_x+Pcntr.local_min_x;
     int max_index=Pcntr.local_max_y*Pcntr.max_x+Pcntr.local_max_x;
     // выход из зоны разрешенного поля 
     if( (index_new%Pcntr.max_x<Pcntr.local_min_x)  || 
     (index_new%Pcntr.max_x>Pcntr.local_max_x)  ||
     (index_new<Pcntr.local_min_y*Pcntr.max_x)  ||
     (index_new>=(Pcntr.local_max_y*Pcntr.max_x+Pcntr.max_x)))     // новая зона под мышкой попадает не в игровую площадку
     {
       // Leaving the allowed columns, or the rows local_min_y..local_max_y, cancels the drag.
       Pcntr.sc09mg1_trigger_leave();
       return;
     }

      // A drop fires only when the cell under the cursor changes, from the old cell to the new
      // one.
      if(index_new!=index_last)
       {
        Pcntr.sc09mg1_trigger_drop(index_new,index_last);
        index_last=index_new;
       }
   }

  void OnMouseUp()
   {
     if( (TimeMUpFireOnce+0.05) < Time.time)
     {
       if(GUIUtility.hotControl==0)
      {
          Pcntr.sc09mg1_trigger_up();
      }
      TimeMUpFireOnce=Time.time;
     }
   }

   void OnMouseExit()
   {
     Pcntr.sc09mg1_trigger_leave();
   }

   /// <summary>
   /// Cells are Sdvig wide, and rows grow downward from the first cell centre. With Sdvig 1, first
   /// centre (0,0) and point (2.3,-1.2): x = floor(2.8) = 2, y = floor(1.7) = 1, index = 2 + max_x.
   /// </summary>
   void sc09mg1_get_index(float Xpos,float Ypos)
   {
      //примерный X номер
      int xnew=(int)(Mathf.Floor((Xpos-(Pcntr.Xpos_kletka[0]-Pcntr.Sdvig/2))/Pcntr.Sdvig));
      //примерный Y номер
      int ynew=(int)(Mathf.Floor( (Pcntr.Ypos_kletka[0]+Pcntr.Sdvig/2-Ypos)/Pcntr.Sdvig ));

      //присваиваем номер ряда
      index_new=(xnew)+(Pcntr.max_x*ynew);
   }

  void Update () {
  }
}
