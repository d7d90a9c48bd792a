/*
 * Sets the ask-double question text from the interfaces XML tag "double_double_money", or to a
 * single space when the tag cannot be read.
 */
using UnityEngine;

public class question_ask_double_class : MonoBehaviour {
	
	//---------------------------
	// Use this for initialization
	void Start () 
	{
		xml_processing.ReadTagFromXmlFile(En_typeXml.interfaces,"double_double_money");
		if(xml_processing.GetLastXmlOperState())
		{
			this.gameObject.GetComponent<TextMesh>().text = xml_processing.GetXmlAttrValue ("name");
		} else
		{
			this.gameObject.GetComponent<TextMesh>().text = " ";
		}
	}//---------------------------
	
}
