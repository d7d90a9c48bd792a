using System.Collections;
using UnityEngine;

// The intro video on "VideoQuadScr": plays the movie of its material and, when it ends or is skipped
// (btn_skip_video_class), stops it and leaves, once, for the scene that follows the video.
public class VideoClass : MonoBehaviour
{
	private MovieTexture PMovieTexture;

	IEnumerator Start()
	{
		PMovieTexture = (MovieTexture)GetComponent<Renderer>().material.mainTexture;
		PMovieTexture.Play();
		while (PMovieTexture.isPlaying)
		{
			yield return null;
		}
		CloseVideoPlaying();
	}

	public void CloseVideoPlaying()
	{
		if (!enabled) return;
		enabled = false;
		StopAllCoroutines();
		PMovieTexture.Stop();
		ManagerGlobaLFunc.Instance.ExitCurrentSceneAndLoadNext(UserDefinedClass.GetSceneNameAfterVideo(UserDefinedClass.GetNameVideoFile()), false, true);
	}
}
