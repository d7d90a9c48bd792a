/*
 * Options-menu label whose Start lists it in MainMenuGlobClass.ListOptions. It fills its TextMesh
 * from the ambientname_opt_submenu_mm tag, or blanks it on a failed read, and then hides itself.
 */
using UnityEngine;

public class ambientname_opt_submenu_mm : MonoBehaviour, I3dScaleInitParam {
	private Vector3 initial_position;
	
	// Use this for initialization
	void Start () {
		MainMenuGlobClass.ListOptions.Add(this.gameObject);
		// Kept across scene loads, unlike the credit labels, so its stored position and text
		// outlive this scene.
		MonoBehaviour.DontDestroyOnLoad(this.gameObject);
		
		this.initial_position = this.transform.position;
		
		xml_processing.ReadTagFromXmlFile(En_typeXml.interfaces, "ambientname_opt_submenu_mm");
		if(xml_processing.GetLastXmlOperState()) {
			gameObject.GetComponent<TextMesh>().text = xml_processing.GetXmlAttrValue("name");
		}
		else {
			gameObject.GetComponent<TextMesh>().text = string.Empty;
		}
		xml_processing.SetParamForLocalization(this.gameObject, En_typeXml.interfaces, "ambientname_opt_submenu_mm", "name");
		this.gameObject.SetActive(false);
	}

	public void SetInitialParameters(Vector3 CorrectV3) {
		this.transform.position = CorrectV3 + this.initial_position;
		this.transform.localScale = Vector3.one;
	}
}
