/*
 * Title label of the difficulty screen. Start adds it to MainMenuGlobClass.ListDifficult, stores
 * its position and loads its text from the title_dfclt_submenu_mm tag, leaving it empty on a
 * failed read, then hides it.
 */
using UnityEngine;

public class title_dfclt_submenu_mm_class : MonoBehaviour, I3dScaleInitParam {
	private Vector3 initial_position;
	
	// Use this for initialization
	void Start() {
		MainMenuGlobClass.ListDifficult.Add(this.gameObject);
		this.initial_position = this.transform.position;
		
		xml_processing.ReadTagFromXmlFile(En_typeXml.interfaces, "title_dfclt_submenu_mm");
		if(xml_processing.GetLastXmlOperState()) {
			this.gameObject.GetComponent<TextMesh>().text = xml_processing.GetXmlAttrValue("name");
		}
		else {
			this.gameObject.GetComponent<TextMesh>().text = string.Empty;
		}
		// Registers the same tag and attribute used above with the localization setup.
		xml_processing.SetParamForLocalization(this.gameObject, En_typeXml.interfaces, "title_dfclt_submenu_mm", "name");
		this.gameObject.SetActive(false);
	}
	
	public void SetInitialParameters(Vector3 CorrectV3) {
		this.transform.position = CorrectV3 + this.initial_position;
		this.transform.localScale = Vector3.one;
	}
}
