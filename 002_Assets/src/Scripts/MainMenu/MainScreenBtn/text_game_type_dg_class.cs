/*
 * Fills this object's TextMesh with a localized game type label, choosing the match3 tag when the
 * object's name contains match3 and the chains tag otherwise. It then registers the object so that
 * language changes can refresh the label.
 */
using UnityEngine;

namespace Assets._GAME.Scripts.MainMenu.MainScreenBtn
{
	public class text_game_type_dg_class : MonoBehaviour
	{
		void Start()
		{
			TextMesh PTxtMesh = GetComponent<TextMesh>();

			if (gameObject.name.Contains("match3"))
			{
				xml_processing.ReadTagFromXmlFile(En_typeXml.interfaces, "text_type_game_dg_match3");
				xml_processing.SetParamForLocalization(gameObject, En_typeXml.interfaces, "text_type_game_dg_match3", "name");
				// If the XML read failed, the TextMesh keeps whatever text it already had.
				if (xml_processing.GetLastXmlOperState())
				{
					PTxtMesh.text = xml_processing.GetXmlAttrValue("name");
				}
			}
			else
			{
				xml_processing.ReadTagFromXmlFile(En_typeXml.interfaces, "text_type_game_dg_chains");
				xml_processing.SetParamForLocalization(gameObject, En_typeXml.interfaces, "text_type_game_dg_chains", "name");
				if (xml_processing.GetLastXmlOperState())
				{
					PTxtMesh.text = xml_processing.GetXmlAttrValue("name");
				}
			}
		}
	}
}
