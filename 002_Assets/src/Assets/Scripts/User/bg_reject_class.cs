using System.Collections;
using UnityEngine;

// Background of a rejection phrase (ManagerDialog.OpenRejection): ignores the click of the frame it opens in,
// closes when its time is up, fades the phrase out and removes itself and the phrase.
public class bg_reject_class : MonoBehaviour
{
	private float def_time_close_reject = 0.3f;

	public void DelayOneFrameForOpen()
	{
		ManagerDialog.F_opening_reject = true;
		StartCoroutine(OpenDelayProcess());
	}

	private IEnumerator OpenDelayProcess()
	{
		yield return null;
		ManagerDialog.F_opening_reject = false;
	}

	private void InvokeCloseReject()
	{
		ManagerDialog.CloseRejection();
	}

	public void StartCloseReject()
	{
		StartCoroutine(CloseRejectProcess());
	}

	private IEnumerator CloseRejectProcess()
	{
		float startTime = Time.time;
		float koef;
		while ((koef = (Time.time - startTime) / def_time_close_reject) < 1)
		{
			foreach (GameObject item in ManagerDialog.ListTextRejectStrings)
			{
				TextMesh tm = item.GetComponent<TextMesh>();
				Color color = tm.color;
				color.a = 1.0f - koef;
				tm.color = color;
			}
			yield return null;
		}
		while (ManagerDialog.ListTextRejectStrings.Count != 0)
		{
			Destroy(ManagerDialog.ListTextRejectStrings[0]);
			ManagerDialog.ListTextRejectStrings.RemoveAt(0);
		}
		ManagerDialog.PRejectBgObj = null;
		Destroy(gameObject);
	}
}
