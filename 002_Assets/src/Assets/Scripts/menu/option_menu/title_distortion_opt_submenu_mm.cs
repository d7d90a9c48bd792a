/*
 * Menu-item title for the distortion option. In Start it registers with
 * MainMenuGlobClass.ListOptions, survives scene loads, takes its caption from XML, registers for
 * localization and hides itself.
 */
using UnityEngine;
using System.Xml.Serialization;
using UI2DSprite = UnityEngine.UI.Image;

public class title_distortion_opt_submenu_mm : MonoBehaviour, I3dScaleInitParam
{
	Vector3 initial_position;

	// Use this for initialization
	void Start ()
	{
		MainMenuGlobClass.ListOptions.Add (gameObject);
		// DontDestroyOnLoad keeps this object, and the ListOptions entry added just above, alive
		// across scene changes.
		DontDestroyOnLoad (gameObject);
		initial_position = transform.position;

		// взятие из xml названия пункта меню
		xml_processing.ReadTagFromXmlFile (En_typeXml.interfaces, 
										"distortion_opt_submenu_mm");
		if (xml_processing.GetLastXmlOperState ()) {
			gameObject.GetComponent<TextMesh>().text = xml_processing.GetXmlAttrValue ("name");
		}
		else {
			gameObject.GetComponent<TextMesh>().text = string.Empty;
		}
		xml_processing.SetParamForLocalization (gameObject, En_typeXml.interfaces,
									"distortion_opt_submenu_mm", "name");
		gameObject.SetActive(false);
	}

	//////////////////////////////////////////////
	///  set the initial parameters
	//////////////////////////////////////////////
	public void SetInitialParameters(Vector3 CorrectV3)
	{
		// Adds CorrectV3 to the position captured in Start, so repeated calls do not build up
		// offsets.
		transform.position = CorrectV3 + initial_position;
		transform.localScale = Vector3.one;
	}

} // end of class title_distortion_opt_submenu_mm
