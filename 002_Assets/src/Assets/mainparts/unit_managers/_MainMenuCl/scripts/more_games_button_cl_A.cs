/*
 * Two sprite buttons used on a more-games screen. Both pass four sprites and four atlas-27 names
 * to button_chang_img_behav, and set a 0.1 / 1.04 scale behaviour. A press on the first reloads
 * the "main_menu" scene. The second reads a language-specific web address from the messages XML,
 * hides itself when it finds none, and opens that address when pressed.
 */
using UnityEngine;
using System;

public class btn_more_games_exit_class : MonoBehaviour 
{
	public Sprite SpriteNorm;
	public Sprite SpriteHover;
	public Sprite SpritePressed;
	public Sprite SpriteInActive;	
		
	private ManagerGlobaLFunc PMClobalFunc;	
	
	void Start()
	{	
		PMClobalFunc = ManagerGlobaLFunc.Instance;		
		button_chang_img_behav button_pic_behaviour = (button_chang_img_behav)gameObject.GetComponent(typeof(button_chang_img_behav));		
		
		StructDefineGuiBtn strDefineGuiBtn;
		strDefineGuiBtn.SpriteNorm = SpriteNorm; 
		strDefineGuiBtn.SpriteHover = SpriteHover; 
		strDefineGuiBtn.SpritePressed = SpritePressed; 
		strDefineGuiBtn.SpriteInActive = SpriteInActive; 
		
		strDefineGuiBtn.numAtlas = 27;
		strDefineGuiBtn.nameNorm = "x";
		strDefineGuiBtn.nameHover = "x_h";
		strDefineGuiBtn.namePressed = "x_d";
		strDefineGuiBtn.nameInActive = "x_i";		
		button_pic_behaviour.InitMyButton(strDefineGuiBtn);
		
		button_scale_behav button_scale_behaviour = (button_scale_behav)gameObject.GetComponent(typeof(button_scale_behav));
		button_scale_behaviour.InitMyButton(0.1f, 1.04f);	
	}	
	///////////////////////////////////////////////////////////////////////////////
	private void mOnMouseDown()
	{			
		PMClobalFunc.ExitCurrentSceneAndLoadNext("main_menu", false, true);
	}	
}
///////////////////////////////// url_more_games_class ///////////////////////////////
public class url_more_games_class : MonoBehaviour 
{
	public Sprite SpriteNorm;
	public Sprite SpriteHover;
	public Sprite SpritePressed;
	public Sprite SpriteInActive;	
		
	private string urlGame;	
	
	void Start()
	{			
		button_chang_img_behav button_pic_behaviour = (button_chang_img_behav)gameObject.GetComponent(typeof(button_chang_img_behav));
		StructDefineGuiBtn strDefineGuiBtn;
		strDefineGuiBtn.SpriteNorm = SpriteNorm; 
		strDefineGuiBtn.SpriteHover = SpriteHover; 
		strDefineGuiBtn.SpritePressed = SpritePressed; 
		strDefineGuiBtn.SpriteInActive = SpriteInActive; 
		
		strDefineGuiBtn.numAtlas = 27;
		strDefineGuiBtn.nameNorm = "x";
		strDefineGuiBtn.nameHover = "x_h";
		strDefineGuiBtn.namePressed = "x_d";
		strDefineGuiBtn.nameInActive = "x_i";
		button_pic_behaviour.InitMyButton(strDefineGuiBtn);
		
		button_scale_behav button_scale_behaviour = (button_scale_behav)gameObject.GetComponent(typeof(button_scale_behav));
		button_scale_behaviour.InitMyButton(0.1f, 1.04f);
				
		// The tag combines the object name with a language suffix. Example: an object named "g1"
		// under German reads "tag_g1_de", and any language other than German or French reads the
		// "_en" tag.
		string tagParam = "tag_" + gameObject.name;
		
		if(UserDefinedClass.CurLanguage == "German")
		{
			tagParam += "_de";
		}
		else if (UserDefinedClass.CurLanguage == "French")
		{
			tagParam += "_fr";
		}
		else 
		{
			tagParam += "_en";
		}
		
		urlGame = String.Empty;
		xml_processing.ReadTagFromXmlFile(En_typeXml.messages, tagParam);
		if (xml_processing.GetLastXmlOperState())
		{
			urlGame = xml_processing.GetXmlAttrValue("text");
		}
		else
		{
			urlGame = String.Empty;
		}
		
		// With no address, the button is removed, so a press can never open an empty address.
		if (String.IsNullOrEmpty(urlGame)) 
		{
			gameObject.SetActive(false);
		}
		
	}	
	///////////////////////////////////////////////////////////////////////////////	
	private void mOnMouseDown()
	{			
		Application.OpenURL(urlGame);
	}	
}
