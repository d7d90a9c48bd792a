/*
 * Fills its TextMesh with the double-game toggle label from the interfaces XML tag
 * "disable_double_game", and leaves it empty when the tag cannot be read.
 */
using UnityEngine;

public class text_disable_double_game_class : MonoBehaviour {

	//---------------------------
	// Use this for initialization
	void Start () 
	{
		xml_processing.ReadTagFromXmlFile(En_typeXml.interfaces,"disable_double_game");
		if(xml_processing.GetLastXmlOperState())
		{
			this.gameObject.GetComponent<TextMesh>().text = xml_processing.GetXmlAttrValue ("name");
		} else 
		{
			this.gameObject.GetComponent<TextMesh>().text = string.Empty;
		}
	}//---------------------------
	
	// Update is called once per frame
	void Update () 
	{
	}//---------------------------
}
