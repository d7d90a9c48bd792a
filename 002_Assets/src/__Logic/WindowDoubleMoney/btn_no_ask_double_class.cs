/*
 * Handles the No button of the ask-double window. Start builds a font button from atlas 28
 * sprites, using one fixed color for all four states and Arial text read from the interfaces XML
 * tag "btn_no_ask_double". It registers the button under "Key_AskDouble" with
 * ManagerRenderMenuClass. A press flows money from ask_double into total and closes the window
 * when that flow ends, or closes at once when levelWin is zero.
 */
using UnityEngine;

public class btn_no_ask_double_class : MonoBehaviour {

	public Sprite SpriteNorm;
	public Sprite SpriteHover;
	public Sprite SpritePressed;
	public Sprite SpriteInActive;

	//reference
	bg_ask_double_class Pbg_ask_double_class;
	//---------------------------
	// Use this for initialization
	void Start () 
	{
		GameObject ObjBtnYesNo;
		
		buttonfont_chang_img_behav Pbuttonfont_chang_img_behav = this.gameObject.GetComponent<buttonfont_chang_img_behav>();
		ManagerRenderMenuClass.AddObjToDictionaryRendMenu("Key_AskDouble", this.gameObject);
		//grafic
		StructDefineGuiBtnWithFont InfoBtn;
		InfoBtn.SpriteNorm = this.SpriteNorm;
		InfoBtn.SpriteHover = this.SpriteHover;
		InfoBtn.SpritePressed = this.SpritePressed;
		InfoBtn.SpriteInActive = this.SpriteInActive;
		InfoBtn.numAtlas = 28;
		InfoBtn.nameNorm = "yes_no";
		InfoBtn.nameHover = "yes_no_h";
		InfoBtn.namePressed = "yes_no_d";
		InfoBtn.nameInActive = "yes_no_i";
		//lang contr
		InfoBtn.characterSize = 0.12f;
		//logic
		InfoBtn.ColorHover = new Color(0f,0.78431f,1f);
		InfoBtn.ColorInActive = new Color(0f,0.78431f,1f);
		InfoBtn.ColorNormal = new Color(0f,0.78431f,1f);
		InfoBtn.ColorPressed = new Color(0f,0.78431f,1f);
		InfoBtn.fontSize = 32;
		InfoBtn.fontStyle = FontStyle.Normal;
		InfoBtn.bCopyTag = false;
		
		//labe typefaces
		InfoBtn.bMakeAsChild = true;
		InfoBtn.fontTemplateType = En_typeFontTemplate.arial_font;
		InfoBtn.textRotation = Quaternion.identity;
		InfoBtn.posOffset = Vector3.zero;

		// When the tag cannot be read, the label is set to an empty string.
		xml_processing.ReadTagFromXmlFile(En_typeXml.interfaces,"btn_no_ask_double");
		if(xml_processing.GetLastXmlOperState())
		{
			InfoBtn.Text = xml_processing.GetXmlAttrValue("name");
		} else 
		{
			InfoBtn.Text = string.Empty;
		}

		Pbuttonfont_chang_img_behav.InitMyButton(InfoBtn);
		
		ObjBtnYesNo = Pbuttonfont_chang_img_behav.GetTitleTextObj();
		
		//scale
		button_scale_behav btnScalComp = this.gameObject.GetComponent<button_scale_behav>();
		btnScalComp.InitMyButton(0.1f, 1.07f);
		
		DontDestroyOnLoad(this.gameObject);

		// The direct parent must carry bg_ask_double_class, which both close paths use.
		Pbg_ask_double_class = this.transform.parent.GetComponent<bg_ask_double_class>();
	}//---------------------------
	
	void mOnMouseDown ()
	{
		// With levelWin at zero nothing is transferred, so the window closes immediately.
		if (ManagerGlobaLFunc.PStrCurThrowScenes.levelWin != 0) 
		{
			// The listener is added before FlowMoney starts, so the end event of this flow can
			// reach it.
			ManagerMoneyControl.EventEndFlowMoney.AddListener(OnEndFlowMoney);
			ManagerMoneyControl.FlowMoney(En_SourceMoneyFlow.ask_double,En_SourceMoneyFlow.total);
		} else {
			Pbg_ask_double_class.CloseMessage();
		}
	}//-----------------------------------

	void OnEndFlowMoney(En_SourceMoneyFlow type_source)
	{
		// EventEndFlowMoney also reports other sources. Only the end of the ask_double flow
		// removes this listener and closes the window; other flows leave it subscribed.
		if (type_source == En_SourceMoneyFlow.ask_double)
		{
			ManagerMoneyControl.EventEndFlowMoney.RemoveListener(OnEndFlowMoney);
			Pbg_ask_double_class.CloseMessage();
		}
	}
	
}
