/*
 * At start, sets this object's TextMesh to the name attribute of the dealer_card interface XML
 * tag, or to an empty string when the read fails.
 */
using UnityEngine;

public class text_dealer_double_class : MonoBehaviour
{
	// Use this for initialization
	void Start () 
    {
        xml_processing.ReadTagFromXmlFile(En_typeXml.interfaces, "dealer_card");
        if (xml_processing.GetLastXmlOperState())
        {
            gameObject.GetComponent<TextMesh>().text = xml_processing.GetXmlAttrValue("name");
        }
        else
        {
            gameObject.GetComponent<TextMesh>().text = string.Empty;
        }
    }
}
