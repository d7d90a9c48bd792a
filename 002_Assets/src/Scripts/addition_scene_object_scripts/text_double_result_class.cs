/*
 * Shows the result of a double round on this object's TextMesh. Start reads four interface strings
 * from XML and then clears the text. SetTextDoubleResult later shows one of those strings, chosen
 * by En_double_result.
 */
using UnityEngine;

public class text_double_result_class : MonoBehaviour {

	#region Enum
	public enum En_double_result {empty, choose, loose, win, retake}
	#endregion

	#region Private Data
	/// <summary>
	/// Each string stays empty if its XML tag cannot be read, so that result shows blank text.
	/// </summary>
	string c_you_loose = string.Empty;
	string c_you_win = string.Empty;
	string c_retake = string.Empty;
	string c_choose_card = string.Empty;

	#endregion

	#region Monobehaviour Events
	void Start () {
		// Each value is taken from the "name" attribute only when GetLastXmlOperState reports that
		// the preceding read succeeded.
		xml_processing.ReadTagFromXmlFile(En_typeXml.interfaces, "you_loose_double");
		if(xml_processing.GetLastXmlOperState())
			c_you_loose = xml_processing.GetXmlAttrValue("name");
		xml_processing.ReadTagFromXmlFile(En_typeXml.interfaces, "you_win_double");
		if(xml_processing.GetLastXmlOperState())
			c_you_win = xml_processing.GetXmlAttrValue("name");
		xml_processing.ReadTagFromXmlFile(En_typeXml.interfaces, "retake_double");
		if(xml_processing.GetLastXmlOperState())
			c_retake = xml_processing.GetXmlAttrValue("name");
		xml_processing.ReadTagFromXmlFile(En_typeXml.interfaces, "choose_card_double");
		if(xml_processing.GetLastXmlOperState())
			c_choose_card = xml_processing.GetXmlAttrValue("name");

		gameObject.GetComponent<TextMesh>().text = string.Empty;
	}
	#endregion

	#region Public Function
	/// <summary>
	/// A value outside the enum matches no case and leaves the current text unchanged.
	/// </summary>
	public void SetTextDoubleResult(En_double_result result)
	{
		switch(result)
		{
		case En_double_result.empty:
			gameObject.GetComponent<TextMesh>().text = string.Empty;
			break;
		case En_double_result.choose:
			gameObject.GetComponent<TextMesh>().text = c_choose_card;
			break;
		case En_double_result.loose:
			gameObject.GetComponent<TextMesh>().text = c_you_loose;
			break;
		case En_double_result.win:
			gameObject.GetComponent<TextMesh>().text = c_you_win;
			break;
		case En_double_result.retake:
			gameObject.GetComponent<TextMesh>().text = c_retake;
			break;
		}
	}
	#endregion
}
