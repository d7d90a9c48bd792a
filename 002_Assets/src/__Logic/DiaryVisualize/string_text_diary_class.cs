/*
 * Fades diary text labels in and out. Start caches the position and TextMesh, keeps the object
 * across scene loads, registers it with ManagerDiary in a slot chosen by object name, and hides
 * it. Each fade resets a step counter and runs a coroutine that changes alpha over 18 frames.
 */
using UnityEngine;
using System.Collections;

public class string_text_diary_class : MonoBehaviour {
	public Vector3 initial_position;
	int CountStepTranspar;
	TextMesh textmesh_comp;
	// Use this for initialization
	void Start () 
	{
		this.initial_position = this.transform.position;
		this.textmesh_comp = this.gameObject.GetComponent<TextMesh>();
		DontDestroyOnLoad(this.gameObject);
		switch(this.gameObject.name)
		{
		case "NumDiaryPage1L":
			ManagerDiary.SetReferencePage1LNumber(this.gameObject);
			break;
		case "NumDiaryPage1R":
			ManagerDiary.SetReferencePage1RNumber(this.gameObject);
			break;
		case "NumDiaryPage2L":
			ManagerDiary.SetReferencePage2LNumber(this.gameObject);
			break;
		case "NumDiaryPage2R":
			ManagerDiary.SetReferencePage2RNumber(this.gameObject);
			break;
		case "Label_Num_slider_diary":
			ManagerDiary.SetReferenceTextDescSlider(this.gameObject);
			break;
		default:
			// Any name not listed above is registered as a text row of page 1.
			ManagerDiary.SetReferenceRowTextPage1(this.gameObject);
			break;
		}
		this.gameObject.SetActive(false);
	}

	public void StartToAlphaOne()
	{
		this.CountStepTranspar = 0;
		StartCoroutine(this.AlphaToOneProcess());
	}

	IEnumerator AlphaToOneProcess()
	{
		while(true)
		{
			this.CountStepTranspar++;
			Color ccolor = this.textmesh_comp.color;
			// Step 1 sets alpha to 1/18 and step 17 to 17/18. Step 18 sets it to exactly 1 and
			// stops, so the fade lasts 18 frames.
			if(this.CountStepTranspar >= 18)
			{
				ccolor.a = 1f;
				this.textmesh_comp.color = ccolor;
				break;
			}
			ccolor.a = this.CountStepTranspar/18f;
			this.textmesh_comp.color = ccolor;
			yield return null;
		}
	}

	public void StartToAlphaZero()
	{
		this.CountStepTranspar = 0;
		StartCoroutine(this.AlphaToZeroProcess());
	}

	IEnumerator AlphaToZeroProcess()
	{
		while(true)
		{
			this.CountStepTranspar++;
			Color ccolor = this.textmesh_comp.color;
			if(this.CountStepTranspar >= 18)
			{
				ccolor.a = 0f;
				this.textmesh_comp.color = ccolor;
				break;
			}
			// Mirrors the fade-in: step 1 gives 17/18, step 17 gives 1/18, and step 18 sets 0 and
			// stops.
			ccolor.a = (18-this.CountStepTranspar)/18f;
			this.textmesh_comp.color = ccolor;
			yield return null;
		}
	}
}
