/*
 * Eight credit-screen labels that share one pattern. In Start each adds its GameObject to
 * MainMenuGlobClass.ListCredits and stores its scene position. It then fills its TextMesh from the
 * interfaces XML tag named after the class, hands that tag to the localization setup and hides
 * itself. SetInitialParameters then puts the label back at the stored position plus an offset,
 * with unit scale. The classes differ only in the tag they read.
 */
using UnityEngine;

// NOTE: menu

public class man2_graphic_cred_submenu_mm_class : MonoBehaviour, I3dScaleInitParam {
	/// <summary>
	/// Captured in Start before the object is hidden; every later SetInitialParameters offset is
	/// added to this base, so nothing may overwrite it after Start.
	/// </summary>
	private Vector3 initial_position;
	
	// Use this for initialization
	void Start() {
		// The object is listed whatever the XML read below returns.
		MainMenuGlobClass.ListCredits.Add(this.gameObject);
		this.initial_position = this.transform.position;
		
		// The outcome is fetched afterwards through calls that take no tag, so these three calls
		// must stay together and in this order, with no other read between them.
		xml_processing.ReadTagFromXmlFile(En_typeXml.interfaces, "man2_graphic_cred_submenu_mm");
		if(xml_processing.GetLastXmlOperState()) {
			this.gameObject.GetComponent<TextMesh>().text = xml_processing.GetXmlAttrValue("name");
		}
		else {
			// On a failed read the label is blanked instead of keeping the text the prefab held.
			this.gameObject.GetComponent<TextMesh>().text = string.Empty;
		}
		// Uses the same tag and attribute as the read above, so both stay in step if the tag is
		// renamed.
		xml_processing.SetParamForLocalization(this.gameObject, En_typeXml.interfaces, "man2_graphic_cred_submenu_mm", "name");
		// Hidden only after its text is set, so the label starts invisible but already filled.
		this.gameObject.SetActive(false);
	}
	
	/// <summary>
	/// Example: stored position (1, 2, 0) and CorrectV3 (0, -5, 0) give (1, -3, 0); scale is reset
	/// to one whatever it was before.
	/// </summary>
	public void SetInitialParameters(Vector3 CorrectV3) {
		this.transform.position = CorrectV3 + this.initial_position;
		this.transform.localScale = Vector3.one;
	}
}


/// <summary>
/// Same pattern as the class above, reading the tag man2_music_cred_submenu_mm into its own
/// TextMesh.
/// </summary>
public class man2_music_cred_submenu_mm_class : MonoBehaviour, I3dScaleInitParam {
	private Vector3 initial_position;
	
	// Use this for initialization
	void Start() {
		MainMenuGlobClass.ListCredits.Add(this.gameObject);
		this.initial_position = this.transform.position;
		
		xml_processing.ReadTagFromXmlFile(En_typeXml.interfaces, "man2_music_cred_submenu_mm");
		if(xml_processing.GetLastXmlOperState()) {
			this.gameObject.GetComponent<TextMesh>().text = xml_processing.GetXmlAttrValue("name");
		}
		else {
			this.gameObject.GetComponent<TextMesh>().text = string.Empty;
		}
		xml_processing.SetParamForLocalization(this.gameObject, En_typeXml.interfaces, "man2_music_cred_submenu_mm", "name");
		this.gameObject.SetActive(false);
	}
	
	public void SetInitialParameters(Vector3 CorrectV3) {
		this.transform.position = CorrectV3 + this.initial_position;
		this.transform.localScale = Vector3.one;
	}
}


/// <summary>
/// Same pattern again, with the tag man3_graphic_cred_submenu_mm; blank text on a failed read.
/// </summary>
public class man3_graphic_cred_submenu_mm_class : MonoBehaviour, I3dScaleInitParam {
	private Vector3 initial_position;
	
	// Use this for initialization
	void Start() {
		MainMenuGlobClass.ListCredits.Add(this.gameObject);
		this.initial_position = this.transform.position;
		
		xml_processing.ReadTagFromXmlFile(En_typeXml.interfaces, "man3_graphic_cred_submenu_mm");
		if(xml_processing.GetLastXmlOperState()) {
			this.gameObject.GetComponent<TextMesh>().text = xml_processing.GetXmlAttrValue("name");
		}
		else {
			this.gameObject.GetComponent<TextMesh>().text = string.Empty;
		}
		xml_processing.SetParamForLocalization(this.gameObject, En_typeXml.interfaces, "man3_graphic_cred_submenu_mm", "name");
		this.gameObject.SetActive(false);
	}
	
	public void SetInitialParameters(Vector3 CorrectV3) {
		this.transform.position = CorrectV3 + this.initial_position;
		this.transform.localScale = Vector3.one;
	}
}


/// <summary>
/// Same pattern, with the tag man3_music_cred_submenu_mm; listed in ListCredits like the others.
/// </summary>
public class man3_music_cred_submenu_mm_class : MonoBehaviour, I3dScaleInitParam {
	private Vector3 initial_position;
	
	// Use this for initialization
	void Start() {
		MainMenuGlobClass.ListCredits.Add(this.gameObject);
		this.initial_position = this.transform.position;
		
		xml_processing.ReadTagFromXmlFile(En_typeXml.interfaces, "man3_music_cred_submenu_mm");
		if(xml_processing.GetLastXmlOperState()) {
			this.gameObject.GetComponent<TextMesh>().text = xml_processing.GetXmlAttrValue("name");
		}
		else {
			this.gameObject.GetComponent<TextMesh>().text = string.Empty;
		}
		xml_processing.SetParamForLocalization(this.gameObject, En_typeXml.interfaces, "man3_music_cred_submenu_mm", "name");
		this.gameObject.SetActive(false);
	}
	
	public void SetInitialParameters(Vector3 CorrectV3) {
		this.transform.position = CorrectV3 + this.initial_position;
		this.transform.localScale = Vector3.one;
	}
}


/// <summary>
/// Same pattern, with the tag man4_music_cred_submenu_mm; hidden at the end of Start.
/// </summary>
public class man4_music_cred_submenu_mm_class : MonoBehaviour, I3dScaleInitParam {
	private Vector3 initial_position;
	
	// Use this for initialization
	void Start() {
		MainMenuGlobClass.ListCredits.Add(this.gameObject);
		this.initial_position = this.transform.position;
		
		xml_processing.ReadTagFromXmlFile(En_typeXml.interfaces, "man4_music_cred_submenu_mm");
		if(xml_processing.GetLastXmlOperState()) {
			this.gameObject.GetComponent<TextMesh>().text = xml_processing.GetXmlAttrValue("name");
		}
		else {
			this.gameObject.GetComponent<TextMesh>().text = string.Empty;
		}
		xml_processing.SetParamForLocalization(this.gameObject, En_typeXml.interfaces, "man4_music_cred_submenu_mm", "name");
		this.gameObject.SetActive(false);
	}
	
	public void SetInitialParameters(Vector3 CorrectV3) {
		this.transform.position = CorrectV3 + this.initial_position;
		this.transform.localScale = Vector3.one;
	}
}


/// <summary>
/// Same pattern, with the tag music_cred_submenu_mm and the same offset placement.
/// </summary>
public class music_cred_submenu_mm_class : MonoBehaviour, I3dScaleInitParam {
	private Vector3 initial_position;
	
	// Use this for initialization
	void Start() {
		MainMenuGlobClass.ListCredits.Add(this.gameObject);
		this.initial_position = this.transform.position;
		
		xml_processing.ReadTagFromXmlFile(En_typeXml.interfaces, "music_cred_submenu_mm");
		if(xml_processing.GetLastXmlOperState()) {
			this.gameObject.GetComponent<TextMesh>().text = xml_processing.GetXmlAttrValue("name");
		}
		else {
			this.gameObject.GetComponent<TextMesh>().text = string.Empty;
		}
		xml_processing.SetParamForLocalization(this.gameObject, En_typeXml.interfaces, "music_cred_submenu_mm", "name");
		this.gameObject.SetActive(false);
	}
	
	public void SetInitialParameters(Vector3 CorrectV3) {
		this.transform.position = CorrectV3 + this.initial_position;
		this.transform.localScale = Vector3.one;
	}
}


/// <summary>
/// Same pattern, with the tag program_cred_submenu_mm and the same localization registration.
/// </summary>
public class program_cred_submenu_mm_class : MonoBehaviour, I3dScaleInitParam {
	private Vector3 initial_position;
	
	// Use this for initialization
	void Start() {
		MainMenuGlobClass.ListCredits.Add(this.gameObject);
		this.initial_position = this.transform.position;
		
		xml_processing.ReadTagFromXmlFile(En_typeXml.interfaces, "program_cred_submenu_mm");
		if(xml_processing.GetLastXmlOperState()) {
			this.gameObject.GetComponent<TextMesh>().text = xml_processing.GetXmlAttrValue("name");
		}
		else {
			this.gameObject.GetComponent<TextMesh>().text = string.Empty;
		}
		xml_processing.SetParamForLocalization(this.gameObject, En_typeXml.interfaces, "program_cred_submenu_mm", "name");
		this.gameObject.SetActive(false);
	}
	
	public void SetInitialParameters(Vector3 CorrectV3) {
		this.transform.position = CorrectV3 + this.initial_position;
		this.transform.localScale = Vector3.one;
	}
}


/// <summary>
/// Same pattern, with the tag title_cred_submenu_mm; like its siblings, it needs a TextMesh on the
/// same object.
/// </summary>
public class title_cred_submenu_mm_class : MonoBehaviour, I3dScaleInitParam {
	private Vector3 initial_position;
	
	// Use this for initialization
	void Start() {
		MainMenuGlobClass.ListCredits.Add(this.gameObject);
		this.initial_position = this.transform.position;
		
		xml_processing.ReadTagFromXmlFile(En_typeXml.interfaces, "title_cred_submenu_mm");
		if(xml_processing.GetLastXmlOperState()) {
			this.gameObject.GetComponent<TextMesh>().text = xml_processing.GetXmlAttrValue("name");
		}
		else {
			this.gameObject.GetComponent<TextMesh>().text = string.Empty;
		}
		xml_processing.SetParamForLocalization(this.gameObject, En_typeXml.interfaces, "title_cred_submenu_mm", "name");
		this.gameObject.SetActive(false);
	}
	
	public void SetInitialParameters(Vector3 CorrectV3) {
		this.transform.position = CorrectV3 + this.initial_position;
		this.transform.localScale = Vector3.one;
	}
}
