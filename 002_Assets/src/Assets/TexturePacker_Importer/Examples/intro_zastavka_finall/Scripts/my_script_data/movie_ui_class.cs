using UnityEngine;
using System.Collections;

/*
 
 Данный класс нужно использовать как компонон-скрипт, для
 объекта гуи (или плоского квада, тогда менять в одном месте на UI.RawImage
 и Renderer), содержащего текстуру-видео
 
 
 */

//получаем компонент рендерер или уи,присоединенный к данному
//объекту, далее, в цикле  проверяем isPlaying,  читаем документацию


public class movie_ui_class : MonoBehaviour {

	//ссылка на класс, в котором будут соответствующие методы-«обработчики»
	public GameObject objCallBack;
	//через какие интервалы выполнять проверку
	public float durat_time;
	//для плоских rawImage - для плоских, повернутых перпедникулярно Z  - Renderer
	public bool b_use_gui_video;
	
	public int numMiniPlan = -1; //по умолчанию не используется мини квадра для плавного проигрывания видео, если видео не циклическое
	/*=========================*/
	private string[] bufPartName;
	private MovieTexture PMovieTexture;
	
	//-------------------------------------------------------------//
	IEnumerator Start() 
	{
		if (b_use_gui_video) 
		{
			PMovieTexture = (MovieTexture)this.GetComponent<UnityEngine.UI.RawImage>().texture;
		} else
		{
			PMovieTexture = (MovieTexture)this.GetComponent<Renderer>().material.mainTexture;
		}
	while (true)
		{
		// Wait until playback begins, then check again after every durat_time seconds.
		while (!PMovieTexture.isPlaying)
			{
				yield return null;
			}
			yield return new WaitForSeconds(durat_time); 
			// Only a non-looping movie ends this loop; a looping movie is polled forever.
			if (PMovieTexture.loop == false)
			{
				//пересылаем имя объекта для удобства
				bufPartName = System.Text.RegularExpressions.Regex.Split(this.gameObject.name, "__");
				if (objCallBack != null)
				{//какому объекту отправлять сообщение
				objCallBack.SendMessage("OnEndPlayMovie", bufPartName[1], SendMessageOptions.DontRequireReceiver);
				}
				//соответствующий метод
				if (b_use_gui_video == true)
				{
					ManagerVideo.StopPlayVideoGui(bufPartName[1]);
				} else ManagerVideo.StopPlayVideo(bufPartName[1]);
				break; //выходим
			}
	} //конец while
	}
}//----------------------------------------------------
