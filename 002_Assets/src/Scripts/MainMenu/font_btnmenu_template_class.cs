/*
 * Registers a font template object under one of three MainMenuGlobClass references chosen by exact
 * name, with unknown names going to the button menu template. It keeps the object across scene
 * loads and hides it.
 */
using UnityEngine;

public class font_btnmenu_template_class : MonoBehaviour
{
	void Awake()
	{
		if (gameObject.name == "Text3dArialFontTemplate")
		{
			MainMenuGlobClass.SetReferenceFontArialTeplateObj(gameObject);
		}
		else if ((gameObject.name == "Text3dGeorgeFontTemplate"))
		{
			MainMenuGlobClass.SetReferenceFontGeorgiaTeplateObj(gameObject);
		}
		else
		{
			MainMenuGlobClass.SetReferenceFontBtnMenuTeplateObj(gameObject);
		}

		DontDestroyOnLoad(gameObject);
		gameObject.SetActive(false);
	}
}
