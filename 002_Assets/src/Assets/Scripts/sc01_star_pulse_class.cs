/*
 * Makes the sprite pulse by queuing scale changes, switching the target between 0.5 and 1 each
 * time onScalingPackEnd runs.
 */
using UnityEngine;

public class sc01_star_pulse_class : MonoBehaviour {

   private int f_dir;

	void Start () {
	  f_dir=0;
	  // Clears this object's pending scaling before queuing the first shrink to 0.5.
	  ManagerPackOperation.RemoveFromQueueScalingPack(this.gameObject,false);
	  ManagerPackOperation.QueueScaleSprite(this.gameObject,0.5f,true,true,0.6f,false,false);
	}

    // Событие остановки листабельного зума
    void onScalingPackEnd()
    {
      // An f_dir of 0 means the last target was 0.5, so the next one is 1.
      if(f_dir==0)
      {
        f_dir=1;
        ManagerPackOperation.QueueScaleSprite(this.gameObject,1f,true,true,0.6f,false,false);
      }
      else
      {
        f_dir=0;
        ManagerPackOperation.QueueScaleSprite(this.gameObject,0.5f,true,true,0.6f,false,false);
      }
    }

	void Update () {
	
	}
}
