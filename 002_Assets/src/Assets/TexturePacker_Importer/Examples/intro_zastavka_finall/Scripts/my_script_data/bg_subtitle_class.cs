using UnityEngine;
/*
 * Класс высчитывает scale.x для заднего спрайта,
 * генерируемого в реальном времени для его корректного
 * отображения, как заднего фона к субтитрам
 */
public class bg_subtitle_class : MonoBehaviour 
{
	//------------------------------//
	void Start () 
	{
		float bufWidth = this.gameObject.GetComponent<SpriteRenderer> ().bounds.size.x; //ширина квадрата (width of squad)
		Vector3 BufScale = this.transform.localScale;
		// Stretch x to the camera's full view width, 2*size*aspect; size 5, aspect 1.6 and sprite
		// width 2 multiply x by 8.
		BufScale.x *= (2f*Camera.main.orthographicSize*Camera.main.aspect)/bufWidth;
		this.transform.localScale = BufScale;
		this.gameObject.SetActive (false); //выключаем
	}

}//--------------------------------конец класса
