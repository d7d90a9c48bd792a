/*
 * Registers a credits line in the shared credits list and fills its TextMesh from the
 * design_cred_submenu_mm tag, or empties it if the read fails. It then registers the line for
 * localization, hides it, and later repositions it relative to its original spot.
 */
using System.Diagnostics; // For Debug
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.SceneManagement;//Scenemanager

public class design_cred_submenu_mm_class : MonoBehaviour, I3dScaleInitParam
{
	private Vector3 initial_position;

	void Start()
	{
		MainMenuGlobClass.ListCredits.Add(gameObject);
		initial_position = transform.position;

		xml_processing.ReadTagFromXmlFile(En_typeXml.interfaces, "design_cred_submenu_mm");
		if (xml_processing.GetLastXmlOperState())
		{
			gameObject.GetComponent<TextMesh>().text = xml_processing.GetXmlAttrValue("name");
		}
		else
		{
			gameObject.GetComponent<TextMesh>().text = string.Empty;
		}
		xml_processing.SetParamForLocalization(gameObject, En_typeXml.interfaces, "design_cred_submenu_mm", "name");

		gameObject.SetActive(false);
	}
	/// <summary>
	/// Adds the offset to the position recorded in Start, so repeated calls don't accumulate.
	/// Example: a start of (2,1,0) and an offset of (0,-3,0) give (2,-2,0).
	/// </summary>
	public void SetInitialParameters(Vector3 CorrectV3)
	{
		transform.position = CorrectV3 + initial_position;
		transform.localScale = new Vector3(1.0f,1.0f,1.0f);
	}
}
