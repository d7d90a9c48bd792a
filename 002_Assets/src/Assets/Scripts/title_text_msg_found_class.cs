/*
 * Fills this persistent TextMesh from the name attribute of the title_msg_found interface tag; a
 * failed XML read leaves the text unchanged.
 */
using UnityEngine;

public class title_text_msg_found_class : MonoBehaviour
{
    
    // Use this for initialization
    void Start()
    {
        DontDestroyOnLoad(gameObject);

        xml_processing.ReadTagFromXmlFile(En_typeXml.interfaces, "title_msg_found");
        if (xml_processing.GetLastXmlOperState())
        {
            GetComponent<TextMesh>().text = xml_processing.GetXmlAttrValue("name");

        }
    }
}
