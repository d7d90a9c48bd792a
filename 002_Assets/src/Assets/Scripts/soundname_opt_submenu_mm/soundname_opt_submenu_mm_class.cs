/*
 * Options caption for the sound setting. At Start it reads its TextMesh text from the interfaces
 * XML, or uses an empty string on failure. It registers in ListOptions, persists across scene
 * loads and deactivates itself.
 */
using UnityEngine;

public class soundname_opt_submenu_mm_class : MonoBehaviour, I3dScaleInitParam
{
	Vector3 initial_position;

	void Start()
	{
		MainMenuGlobClass.ListOptions.Add(gameObject);
		DontDestroyOnLoad(gameObject);
		// Base position for SetInitialParameters offsets.
		initial_position = transform.position;
		xml_processing.ReadTagFromXmlFile(En_typeXml.interfaces, "soundname_opt_submenu_mm");
		if (xml_processing.GetLastXmlOperState())
			gameObject.GetComponent<TextMesh>().text = xml_processing.GetXmlAttrValue("name");
		else
			gameObject.GetComponent<TextMesh>().text = string.Empty;
		xml_processing.SetParamForLocalization(gameObject, En_typeXml.interfaces, "soundname_opt_submenu_mm", "name");
		gameObject.SetActive(false);
	}

	public void SetInitialParameters(Vector3 CorrectV3)
	{
		transform.position = CorrectV3 + initial_position;
		transform.localScale = Vector3.one;
	}
}
