/*
 * MonoBehaviours for the money display objects. At Start each one registers its own GameObject
 * with ManagerMoneyControl and calls DontDestroyOnLoad so the object persists across scene loads.
 * The two title classes first fill their TextMesh from a tag in the interfaces XML file, then
 * register that text for localization.
 */
using UnityEngine;


public class text_level_win_class : MonoBehaviour 
{
	void Start () 
	{
        xml_processing.ReadTagFromXmlFile(En_typeXml.interfaces, "level_win_money");
        // The read state is checked before the attribute is taken, so a failed read blanks the
        // title instead of using a value from the failed lookup.
        if (xml_processing.GetLastXmlOperState() == false) { gameObject.GetComponent<TextMesh>().text = string.Empty; }
        else { gameObject.GetComponent<TextMesh>().text = (xml_processing.GetXmlAttrValue("name")); }

        xml_processing.SetParamForLocalization(gameObject, En_typeXml.interfaces, "level_win_money", "name");
        ManagerMoneyControl.SetReferenceLevelWinTitleObj(gameObject);
        DontDestroyOnLoad(gameObject);
	}
}


public class text_total_money_class : MonoBehaviour 
{
	void Start () 
	{
        xml_processing.ReadTagFromXmlFile(En_typeXml.interfaces, "total_money");
        if (xml_processing.GetLastXmlOperState() == false) { gameObject.GetComponent<TextMesh>().text = string.Empty; }
        else { gameObject.GetComponent<TextMesh>().text = (xml_processing.GetXmlAttrValue("name")); }
		xml_processing.SetParamForLocalization(gameObject, En_typeXml.interfaces, "total_money", "name");
	
		ManagerMoneyControl.SetReferenceMoneyTextTotalObj(gameObject);
		DontDestroyOnLoad(gameObject);
	}
}


public class value_gaming_win_class : MonoBehaviour 
{
    void Start()
    {
        // Registering here makes this object the field that ManagerMoneyControl.FlowMoney uses for
        // a gaming_win source, and the one RefreshVisibleGamingWinValue writes to.
        ManagerMoneyControl.SetReferenceGamingFieldWinObj(gameObject);
        DontDestroyOnLoad(gameObject);
    }

    void Update()
    {

    }
}

public class value_level_win_class : MonoBehaviour 
{
	void Start () 
	{
        DontDestroyOnLoad(gameObject);
        ManagerMoneyControl.SetReferenceLevelFieldWinObj(gameObject);
	}
}


public class value_total_money_class : MonoBehaviour 
{
	void Start () 
	{
        DontDestroyOnLoad(gameObject);
        ManagerMoneyControl.SetReferenceMoneyFieldTotalObj(gameObject);
	}
}
