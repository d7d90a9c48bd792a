using System.Collections;
using UnityEngine;

// The tutorial window opened by ManagerDialog.OpenTutorial: a text from the tutorial XML, an arrow pointing at
// something and, when asked for, the Ok/Cancel buttons. Closing fades it out and tells the scene which button closed it.
public class bg_tutorial_class : MonoBehaviour
{
	public TextMesh TextTutorial;
	public Transform ArrowTutorial;
	public GameObject ObjOkCancelButtons;
	private float def_time_close_tutorial = 0.3f;

	void Awake()
	{
		ManagerDialog.SetReferenceObjBgTutor(gameObject);
		DontDestroyOnLoad(gameObject);
		gameObject.SetActive(false);
	}

	public void StartOpenTutorial(string tag_name, Vector2 win_pos_v2, Vector2 arrow_pos_v2, Vector3 arrow_angle, bool b_OkCancelEnabled)
	{
		StopAllCoroutines();
		transform.position = new Vector3(win_pos_v2.x, win_pos_v2.y, transform.position.z);
		ArrowTutorial.position = new Vector3(arrow_pos_v2.x, arrow_pos_v2.y, ArrowTutorial.position.z);
		ArrowTutorial.eulerAngles = arrow_angle;
		ObjOkCancelButtons.SetActive(b_OkCancelEnabled);
		xml_processing.ReadTagFromXmlFile(En_typeXml.tutorial, tag_name);
		TextTutorial.text = xml_processing.GetLastXmlOperState() ? xml_processing.GetXmlAttrValue("text") : string.Empty;
		SetAlpha(1f);
	}

	public void StartCloseTutorial(string btn_press_name)
	{
		StopAllCoroutines();
		StartCoroutine(CloseTutorialProcess(btn_press_name));
	}

	public void FastCloseTutorial()
	{
		StopAllCoroutines();
		gameObject.SetActive(false);
	}

	private IEnumerator CloseTutorialProcess(string btn_press_name)
	{
		float startTime = Time.time;
		float koef;
		while ((koef = (Time.time - startTime) / def_time_close_tutorial) < 1)
		{
			SetAlpha(1.0f - koef);
			yield return null;
		}
		gameObject.SetActive(false);
		ManagerGlobaLFunc.OnTutorialClosedHandler(btn_press_name);
	}

	private void SetAlpha(float alpha)
	{
		foreach (SpriteRenderer sr in GetComponentsInChildren<SpriteRenderer>())
		{
			Color color = sr.color;
			color.a = alpha;
			sr.color = color;
		}
		foreach (TextMesh tm in GetComponentsInChildren<TextMesh>())
		{
			Color color = tm.color;
			color.a = alpha;
			tm.color = color;
		}
	}
}

// The Ok or Cancel button of the tutorial window: its title is the tutorial text under its own name; a press closes the
// window with that name.
public class btn_tutorial_class : MonoBehaviour
{
	void Start()
	{
		xml_processing.ReadTagFromXmlFile(En_typeXml.tutorial, gameObject.name);
		GetComponentInChildren<TextMesh>().text = xml_processing.GetLastXmlOperState() ? xml_processing.GetXmlAttrValue("text") : string.Empty;
	}

	void OnMouseDown()
	{
		ManagerDialog.CloseTutorial(gameObject.name);
	}
}
