using UnityEngine;

public class fade_video_class : MonoBehaviour {
	/*=======================================*/
	void Start () 
	{
		float sizeOrtho;
		float	WH_width;
		float	WH_height;
		
		WH_width = this.GetComponent <Renderer>().bounds.size.x ; //ширина квадрата (width of squad)
		WH_height = this.GetComponent <Renderer>().bounds.size.y ;  //высота квадрата (height of squad)
		sizeOrtho = Camera.main.orthographicSize;  //вертикальный мирового объема камеры
		Vector3 scale;
		scale = this.transform.localScale;
		// Scale so the quad covers the whole camera view, 2*size*aspect wide and 2*size high; size
		// 5 on a 1-unit quad gives y scale 10.
		scale.x = 2f*(Camera.main.aspect*sizeOrtho/WH_width)*this.transform.localScale.x;
		scale.y =2f*(sizeOrtho/WH_height)*this.transform.localScale.y;
		this.transform.localScale = scale;
		
		this.gameObject.SetActive(false); //выключаем
	}
	
	
}
