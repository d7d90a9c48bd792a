/*
 * Toggles muting of effect sounds and shows the saved effect volume as a row of slider segments in
 * the options menu. The flag and volume sit in ManagerGlobaLFunc.PStrCurThrowScenes and reach
 * ManagerSound on each accepted click and refresh. slider_mouse_events calls DeactivateMute when
 * the player picks a segment.
 */
using UnityEngine;

public class btn_sound_mute : MonoBehaviour, I3dScaleInitParam
{
	public Sprite sp_TexMute;
	public Sprite sp_TexNoMute;
	
	SpriteRenderer sprenderComp;

	float TimeMDownFireOnce;

	GameObject[] BufObj;

	/// <summary>
	/// Run while the segments are still active, because FindGameObjectsWithTag skips inactive
	/// objects and Start methods like the one below deactivate them.
	/// </summary>
	void Awake()
	{
		BufObj = GameObject.FindGameObjectsWithTag("Tag_slider_sound_mm_opt");
	}

	void Start()
	{
		MainMenuGlobClass.ListOptions.Add(gameObject);
		DontDestroyOnLoad(gameObject);
		gameObject.SetActive(false);
		Vector2 resizeTo = new Vector2(0.5f, 0.5f);
		sprenderComp = gameObject.GetComponent<SpriteRenderer>();

		button_scale_behav script_component = gameObject.GetComponent<button_scale_behav>();
		script_component.InitMyButton(0.1f, 1.15f);
		initial_position = transform.position;
	}

	Vector3 initial_position;
	public void SetInitialParameters(Vector3 CorrectV3)
	{
		transform.position = CorrectV3 + initial_position;
		transform.localScale = Vector3.one;
	}

	void OnMouseDown()
	{
		float crntTime;

		crntTime = Time.time;
		// Repeated clicks closer than 0.07 s to the last accepted one are dropped.
		if (TimeMDownFireOnce + 0.07 < crntTime)
		{
			ManagerSound.PlaySound("click_button", 2);
			if (ManagerGlobaLFunc.PStrCurThrowScenes.soundMuting)
				ManagerGlobaLFunc.PStrCurThrowScenes.soundMuting = false;
			else
				ManagerGlobaLFunc.PStrCurThrowScenes.soundMuting = true;
			ManagerSound.SetMuteEffSounds(ManagerGlobaLFunc.PStrCurThrowScenes.soundMuting);
			SetSoundSlidersBeforeOpen();
			TimeMDownFireOnce = Time.time;
		}
	}

	//функция для того чтобы вызвать ее изначально, после того как буфферная структура была заполнена, а также
	//каждый раз, при повторном открытии опций
	public void SetSoundSlidersBeforeOpen()
	{
		if (!ManagerGlobaLFunc.PStrCurThrowScenes.soundMuting)
		{
			sprenderComp.sprite = sp_TexNoMute;
			// Rounded to the nearest tenth by the +0.5. A volume of 0.5 gives 5 and the name
			// slider_sound_part_05_mm_opt, while 1.0 gives 10 with no zero padding.
			var mSoundVol = (int)(ManagerGlobaLFunc.PStrCurThrowScenes.soundVolume * 10.0f + 0.5f);
			string rghtSldrName;
			if (mSoundVol < 10)
				rghtSldrName = "slider_sound_part_0" + mSoundVol.ToString() + "_mm_opt";
			else
				rghtSldrName = "slider_sound_part_" + mSoundVol.ToString() + "_mm_opt";
			foreach (var crntSliderObj in BufObj)
			{
				var buf_v4 = (Vector4)crntSliderObj.GetComponent<SpriteRenderer>().color;
				// Lights each segment whose name sorts before the built one. For 5,
				// slider_sound_part_04_mm_opt is lit and slider_sound_part_05_mm_opt is not.
				if (string.Compare(rghtSldrName, crntSliderObj.name) > 0)
					buf_v4.w = 1.0f;
				else
					buf_v4.w = 0.0f;
				crntSliderObj.GetComponent<SpriteRenderer>().color = buf_v4;
			}
		}
		else
		{
			// Mute hides all segments and leaves soundVolume unchanged for when mute is lifted.
			sprenderComp.sprite = sp_TexMute;
			foreach (var crntSliderObj in BufObj)
			{
				var buf_v4 = (Vector4)crntSliderObj.GetComponent<SpriteRenderer>().color;
				buf_v4.w = 0.0f;
				crntSliderObj.GetComponent<SpriteRenderer>().color = buf_v4;
			}
		}
		ManagerSound.SetMuteEffSounds(ManagerGlobaLFunc.PStrCurThrowScenes.soundMuting);
		ManagerSound.SetVolumeEffectSounds(ManagerGlobaLFunc.PStrCurThrowScenes.soundVolume);
	}

	/// <summary>
	/// Lifts the mute only; the caller updates segment alphas.
	/// </summary>
	public void DeactivateMute()
	{
		sprenderComp.sprite = sp_TexNoMute;
		ManagerGlobaLFunc.PStrCurThrowScenes.soundMuting = false;
		ManagerSound.SetMuteEffSounds(ManagerGlobaLFunc.PStrCurThrowScenes.soundMuting);
	}
}
