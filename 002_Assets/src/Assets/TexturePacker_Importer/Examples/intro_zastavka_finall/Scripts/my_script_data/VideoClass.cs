using System.Collections;
using System.Globalization;
using UnityEngine;

// The intro video scene's script, on the quad "VideoQuadScr": plays the movie named by UserDefinedClass.GetNameVideoFile on its
// material, with the movie's sound at the music volume and the subtitles of the Video/Intro XML (sub01, sub02 ...: start, fade_in,
// end, fade_out in seconds, text) faded in and out over their background. When the movie ends or is skipped (btn_skip_video_class)
// the fade covers it and the scene after the video follows, once. The video scene has no background music.
public class VideoClass : sceneTemplateClass
{
	public text_subtitle_class TextSubtitle;
	public GameObject ObjBgSubtitle;
	public GameObject ObjFadeVideo;

	private MovieTexture PMovieTexture;
	private AudioSource PMovieSound;

	void Awake()
	{
		ManagerGlobaLFunc.RegisterSceneOnLoad(this);
	}

	IEnumerator Start()
	{
		PMovieTexture = Resources.Load("Video/" + UserDefinedClass.GetNameVideoFile(), typeof(MovieTexture)) as MovieTexture;
		GetComponent<Renderer>().material.mainTexture = PMovieTexture;
		PMovieSound = GetComponent<AudioSource>();
		PMovieSound.clip = PMovieTexture.audioClip;
		PMovieSound.volume = ManagerGlobaLFunc.PStrCurThrowScenes.musicMuting ? 0f : ManagerGlobaLFunc.PStrCurThrowScenes.musicVolume;
		PMovieSound.Play();
		PMovieTexture.Play();
		StartCoroutine(ShowSubtitles());
		while (PMovieTexture.isPlaying)
		{
			yield return null;
		}
		CloseVideoPlaying();
	}

	IEnumerator ShowSubtitles()
	{
		float startTime = Time.time;
		for (int num = 1; ; num++)
		{
			xml_processing.ReadTagFromXmlFile(En_typeXml.intro_video, "sub" + num.ToString("00"));
			if (!xml_processing.GetLastXmlOperState())
			{
				yield break;
			}
			float start = SubtitleTime("start"), fadeIn = SubtitleTime("fade_in"), end = SubtitleTime("end"), fadeOut = SubtitleTime("fade_out");
			TextSubtitle.GetComponent<TextMesh>().text = xml_processing.GetXmlAttrValue("text");
			yield return new WaitForSeconds(startTime + start - Time.time);
			TextSubtitle.gameObject.SetActive(true);
			ObjBgSubtitle.SetActive(true);
			TextSubtitle.StartFadeIn(fadeIn);
			yield return new WaitForSeconds(startTime + end - Time.time);
			TextSubtitle.StartFadeOut(fadeOut);
			yield return new WaitForSeconds(fadeOut);
			TextSubtitle.gameObject.SetActive(false);
			ObjBgSubtitle.SetActive(false);
		}
	}

	static float SubtitleTime(string attrName)
	{
		return float.Parse(xml_processing.GetXmlAttrValue(attrName), CultureInfo.InvariantCulture);
	}

	public void CloseVideoPlaying()
	{
		if (!enabled) return;
		enabled = false;
		StopAllCoroutines();
		PMovieTexture.Stop();
		PMovieSound.Stop();
		TextSubtitle.gameObject.SetActive(false);
		ObjBgSubtitle.SetActive(false);
		ObjFadeVideo.SetActive(true);
		ManagerGlobaLFunc.Instance.ExitCurrentSceneAndLoadNext(UserDefinedClass.GetSceneNameAfterVideo(UserDefinedClass.GetNameVideoFile()), false, true);
	}

	public override bool HelpHintPressing()
	{
		return false;
	}

	public override int GetNextSpecialBgMusic(En_type_ending_bg prevStopping)
	{
		return -2; // the movie has its own sound
	}
}
