/*
 * Handles clicks on one volume segment of the options menu. The segment's name selects the channel
 * (sound, music or ambient) and, through its last digit, the volume level. The click stores the
 * level in ManagerGlobaLFunc.PStrCurThrowScenes, sends it to ManagerSound and unmutes the matching
 * mute button. It then relights that channel's segments up to the clicked one.
 */
using System.Collections.Generic;
using UnityEngine;

public class slider_mouse_events : MonoBehaviour, I3dScaleInitParam
{
	Vector3 initial_position;

	btn_music_mute Pbtn_music_mute;
	btn_sound_mute Pbtn_sound_mute;
	btn_ambient_mute Pbtn_ambient_mute;

	float TimeMDownFireOnce;

	/// <summary>
	/// Done in Awake, since GameObject.Find skips inactive objects and the mute buttons deactivate
	/// themselves in Start.
	/// </summary>
	void Awake()
	{
		Pbtn_music_mute = GameObject.Find("music_mute_mm_opt").GetComponent<btn_music_mute>();
		Pbtn_sound_mute = GameObject.Find("sound_mute_mm_opt").GetComponent<btn_sound_mute>();
		Pbtn_ambient_mute = GameObject.Find("ambient_mute_mm_opt").GetComponent<btn_ambient_mute>();
	}

	void Start()
	{
		MainMenuGlobClass.ListOptions.Add(gameObject);
		DontDestroyOnLoad(gameObject);
		gameObject.SetActive(false);
		initial_position = transform.position;
		button_scale_behav script_component = gameObject.GetComponent<button_scale_behav>();
		script_component.InitMyButton(0.1f, 1.15f);
	}

	public void SetInitialParameters(Vector3 CorrectV3)
	{
		transform.position = CorrectV3 + initial_position;
		transform.localScale = Vector3.one;
	}

	void OnMouseDown()
	{
		string posStr;
		int iposbuf;
		GameObject[] BufObj = null;

		string crntObjgeName = gameObject.name;

		float crntTime;

		crntTime = Time.time;
		if (TimeMDownFireOnce + 0.07 < crntTime)
		{
			if (crntObjgeName.Contains("slider"))
			{
				// Cuts the name at _mm_opt and parses only the last remaining character. For
				// example, slider_sound_part_02_mm_opt gives "2", and the volume becomes (2+1)/10
				// = 0.3, so levels run from 0.1 to 1.0. A name lacking _mm_opt makes IndexOf
				// return -1 and Remove throw.
				posStr = crntObjgeName.Remove(crntObjgeName.IndexOf("_mm_opt"));
				posStr = posStr.Substring(posStr.Length - 1);
				iposbuf = int.Parse(posStr);
				// The checks run in order, so a name containing "sound" is handled as sound even
				// if it also contains another keyword.
				if (crntObjgeName.Contains("sound"))
				{
					BufObj = GameObject.FindGameObjectsWithTag("Tag_slider_sound_mm_opt");
					ManagerGlobaLFunc.PStrCurThrowScenes.soundVolume = (iposbuf + 1.0f) / 10.0f;
					ManagerSound.SetVolumeEffectSounds(ManagerGlobaLFunc.PStrCurThrowScenes.soundVolume);
					// Picking a level also clears that channel's mute.
					Pbtn_sound_mute.DeactivateMute();
				}
				else if (crntObjgeName.Contains("music"))
				{
					BufObj = GameObject.FindGameObjectsWithTag("Tag_slider_music_mm_opt");
					ManagerGlobaLFunc.PStrCurThrowScenes.musicVolume = (iposbuf + 1.0f) / 10.0f;
					ManagerSound.SetVolumeBgMusic(ManagerGlobaLFunc.PStrCurThrowScenes.musicVolume);
					Pbtn_music_mute.DeactivateMute();
				}
				else if (crntObjgeName.Contains("ambient"))
				{
					BufObj = GameObject.FindGameObjectsWithTag("Tag_slider_ambient_mm_opt");
					ManagerGlobaLFunc.PStrCurThrowScenes.ambientVolume = (iposbuf + 1.0f) / 10.0f;
					ManagerSound.SetVolumeLoopSounds(ManagerGlobaLFunc.PStrCurThrowScenes.ambientVolume);
					Pbtn_ambient_mute.DeactivateMute();
				}
				if (BufObj != null)
				{
					foreach (var crntSliderObj in BufObj)
					{
						var BufColor = (Vector4)crntSliderObj.GetComponent<SpriteRenderer>().color;
						// Lights the clicked segment and those whose names sort before it. With
						// 0.3 stored, the mute button's refresh later builds the _03 name and
						// lights names before it, which gives the same segments lit here.
						if (string.Compare(crntObjgeName, crntSliderObj.name) >= 0)
							BufColor.w = 1.0f;
						else
							BufColor.w = 0.0f;
						crntSliderObj.GetComponent<SpriteRenderer>().color = BufColor;
					}
				}
			}
			// Updated even when the name contains no "slider", so the debounce applies to every
			// click.
			TimeMDownFireOnce = Time.time;
		}
	}
}
