/*
 * Keeps a restore button untagged and inactive from the first frame. A click only logs and plays
 * the click sound, and language changes resize its caption.
 */
using UnityEngine;

public class btn_restore_control : MonoBehaviour 
{
	public Sprite SpriteNorm;
	public Sprite SpriteHover;
	public Sprite SpritePressed;
	public Sprite SpriteInActive;

	GameObject TextObj;

	ManagerGlobaLFunc PMClobalFunc;

	void Start ()
	{
		gameObject.tag = "Untagged";
		gameObject.SetActive(false);
	}

	void mOnMouseDown()
	{
		if (UserDefinedClass.b_USE_LOG)
			Debug.Log("in mOnMouseDown " + gameObject.name);
		ManagerSound.PlaySound("click_button", 2);

	}
	/// <summary>
	/// Every case keeps the caption raised by 0.1 on y. Example: Russian gives a character size of
	/// 0.098 and a font size of 22, and French falls to the default of 0.12 and 28.
	/// </summary>
	void UpdateOnLangChanging(System.Object newLang)
	{
		switch ((string)newLang)
		{
			case "English":
				gameObject.GetComponent<buttonfont_chang_img_behav>().SetTextParam(0.12f, 28, new Vector3(0.0f,0.1f,0.0f));
				break;
			case "Russian":
				gameObject.GetComponent<buttonfont_chang_img_behav>().SetTextParam(0.098f, 22, new Vector3(0.0f,0.1f,0.0f));
				break;
			case "German":
				gameObject.GetComponent<buttonfont_chang_img_behav>().SetTextParam(0.088f, 24, new Vector3(0.0f,0.1f,0.0f));
				break;
			default:
				gameObject.GetComponent<buttonfont_chang_img_behav>().SetTextParam(0.12f, 28, new Vector3(0.0f,0.1f,0.0f));
				break;
		}
	}
}
