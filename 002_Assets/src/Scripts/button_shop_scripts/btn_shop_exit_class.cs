/*
 * Sets up the shop's exit button, with atlas 27 sprites and the scale behaviour. Pressing it loads
 * the "main_menu" scene unless a confirmation dialog is assigned and open.
 */
using UnityEngine;

public class btn_shop_exit_class : MonoBehaviour {
	public Sprite SpriteNorm;
	public Sprite SpriteHover;
	public Sprite SpritePressed;
	public Sprite SpriteInActive;
	
	public confirm_buy_dialog_shop_class Pconfirm_buy_dialog_shop_class = null;
	private ManagerGlobaLFunc PMClobalFunc;
	
	// Use this for initialization
	void Start () {
		PMClobalFunc = ManagerGlobaLFunc.Instance;
		
		StructDefineGuiBtn btnStart;
		button_chang_img_behav p_chbhvr = gameObject.GetComponent<button_chang_img_behav>();

		btnStart.SpriteNorm =     SpriteNorm;
		btnStart.SpriteHover =    SpriteHover;
		btnStart.SpritePressed =  SpritePressed;
		btnStart.SpriteInActive = SpriteInActive;
		btnStart.numAtlas = 27;
		
		btnStart.nameNorm =        "x";
		btnStart.nameHover =       "x_h";
		btnStart.namePressed =     "x_d";
		btnStart.nameInActive =    "x_i";
		
		p_chbhvr.InitMyButton(btnStart);
		
		button_scale_behav p_szhvr = gameObject.GetComponent<button_scale_behav>();
	    p_szhvr.InitMyButton(0.1f, 1.04f);
	}
	
	private void mOnMouseDown() {
		// With no dialog assigned, exit is always allowed. A dialog that is appearing, open or
		// requested to appear blocks it.
		if((Pconfirm_buy_dialog_shop_class == null) ||
			!Pconfirm_buy_dialog_shop_class.IsAskBuyMenuOpened())
		{
	      PMClobalFunc.ExitCurrentSceneAndLoadNext("main_menu");
		}
	}
}
