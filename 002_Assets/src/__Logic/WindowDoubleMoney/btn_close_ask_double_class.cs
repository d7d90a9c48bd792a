/*
 * Sets up the close button of the ask-double window. Start gives button_chang_img_behav its four
 * sprites and atlas 27 names, sets the hover scale and finds the parent bg_ask_double_class. A
 * press through mOnMouseDown starts the window's closing fade and flows the level_win money into
 * total.
 */
using UnityEngine;

public class btn_close_ask_double_class : MonoBehaviour {
	
	public Sprite SpriteNorm;
	public Sprite SpriteHover;
	public Sprite SpritePressed;
	public Sprite SpriteInActive;
	bg_ask_double_class Pbg_ask_double_class;
	//---------------------------
	// Use this for initialization
	void Start () 
	{
		StructDefineGuiBtn InfoBtn;
		button_chang_img_behav Pbutton_chang_img_behav = this.gameObject.GetComponent<button_chang_img_behav>();
		//grafic
		InfoBtn.SpriteNorm = this.SpriteNorm;
		InfoBtn.SpriteHover = this.SpriteHover;
		InfoBtn.SpritePressed = this.SpritePressed;
		InfoBtn.SpriteInActive = this.SpriteInActive;
		InfoBtn.numAtlas = 27;
		InfoBtn.nameNorm = "x";
		InfoBtn.nameHover = "x_h";
		InfoBtn.namePressed = "x_d";
		InfoBtn.nameInActive = "x_i";
		Pbutton_chang_img_behav.InitMyButton(InfoBtn);
		
		//scale
		button_scale_behav btnScalComp = this.gameObject.GetComponent<button_scale_behav>();
		btnScalComp.InitMyButton(0.1f, 1.07f);
		
		// The direct parent must carry bg_ask_double_class, since mOnMouseDown calls CloseMessage
		// on it.
		Pbg_ask_double_class = this.transform.parent.GetComponent<bg_ask_double_class>();
	}//---------------------------
	
	void mOnMouseDown ()
	{
		Pbg_ask_double_class.CloseMessage();
		ManagerMoneyControl.FlowMoney(En_SourceMoneyFlow.level_win, En_SourceMoneyFlow.total);
	}//-----------------------------------
	
}
