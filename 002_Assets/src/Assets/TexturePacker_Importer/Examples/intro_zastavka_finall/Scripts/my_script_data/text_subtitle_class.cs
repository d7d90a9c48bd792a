using System.Xml.Serialization;
using UnityEngine;

public class text_subtitle_class : MonoBehaviour 
{
	private TextMesh compTextMesh;
	private bool F_start_fade_in; //флаг начала увеличения альфа
	private bool F_start_fade_out; //флаг начала уменьшения
	private float startTime; //время начала анимации фейда
	private float durationTime; //время продолжения фейда
	/*=======================================*/
	void Start () 
	{
		compTextMesh = this.gameObject.GetComponent<TextMesh>();
		// compTextMesh is set only in Start, so a fade call before Start has run finds it unset.
		this.gameObject.SetActive (false); //выключаем
	}
	//-------------------
	public void StartFadeIn(float duration) //увеличить до 1 за данное время
	{
		// Fades in from alpha 0 and cancels any fade-out in progress.
		F_start_fade_in = true;
		F_start_fade_out = false; //на всякий случай
		durationTime = duration;
		startTime = Time.time;
		
		Color color = compTextMesh.color;
		color.a = 0f;
		compTextMesh.color = color;
	}
	//-------------------------
	public void StartFadeOut(float duration) //уменьшить до 0 за данное время
	{
		F_start_fade_out = true;
		F_start_fade_in = false; //на всякий случай
		durationTime = duration;
		startTime = Time.time; //фиксация времени начала - startTime
		
		Color color = compTextMesh.color;
		color.a = 1f;
		compTextMesh.color = color;
	}
	//------------------------
	void Update () 
	{
		if (F_start_fade_in == true)
		{
			Color color = compTextMesh.color;
			float u = Time.time - startTime ;
			// A duration of zero or less jumps to the final alpha on the first Update.
			if (u < durationTime)
			{//интерполяция через данный промежуток времени
				// Linear alpha: 0.5 s into a 2 s fade gives 0.25.
				color.a = u/durationTime;
			} else 
			{
				color.a = 1f;
				F_start_fade_in = false; //интерполяция завершена
			}
			compTextMesh.color = color;
		} else if (F_start_fade_out == true) 
		{//уменьшаем
			Color color = compTextMesh.color;
			float u = Time.time - startTime ;
			if (u < durationTime)
			{//интерполяция через данный промежуток времени
				color.a = 1.0f - u/durationTime;
			} else 
			{
				color.a = 0f;
				F_start_fade_out = false; //интерполяция завершена
			}
			compTextMesh.color = color;
		}
	}
}
