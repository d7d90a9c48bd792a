/*
 * On start, subscribes to liquid_control_class's static end-of-cell-filling event and logs the
 * number of each cell that finishes filling.
 */
using UnityEngine;

public class test_event : MonoBehaviour 
{
  // ссылки
	private liquid_control_class Pliquid_control_class;

	void Start () 
  {
    // подписываемся на событие окончания заполнения ячейки
    liquid_control_class.EventEndCellFilling.AddListener(CallBackFill);
    Pliquid_control_class=gameObject.GetComponent<liquid_control_class>();
	}
  
  void CallBackFill(int num_cell)
  {
    Debug.Log("end fill cell = "+num_cell);
  }
	
  
  void Update () {
	
	}
}
