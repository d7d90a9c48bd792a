/*
 * Sets up a sprite-only shop button from atlas 27. A click closes any open submenu and leaves the
 * main menu for the shop_bandit scene through the global manager.
 */
using UnityEngine;

public class btn_shop_control_mm_class : MonoBehaviour
{

	public Sprite SpriteNorm;
	public Sprite SpriteHover;
	public Sprite SpritePressed;
	public Sprite SpriteInActive;

	ManagerGlobaLFunc PMClobalFunc;

	void Start()
	{
		PMClobalFunc = ManagerGlobaLFunc.Instance;

		StructDefineGuiBtn BtnParams;
		button_chang_img_behav PButton = gameObject.GetComponent<button_chang_img_behav>();

		BtnParams.SpriteNorm = SpriteNorm;
		BtnParams.SpriteHover = SpriteHover;
		BtnParams.SpritePressed = SpritePressed;
		BtnParams.SpriteInActive = SpriteInActive;
		// This button uses plain sprite names and has no caption, so it takes StructDefineGuiBtn
		// rather than the font variant.
		BtnParams.numAtlas = 27;
		BtnParams.nameNorm = "x";
		BtnParams.nameHover = "x_h";
		BtnParams.namePressed = "x_d";
		BtnParams.nameInActive = "x_i";
		PButton.InitMyButton(BtnParams);

		button_scale_behav ButtonScalePars = gameObject.GetComponent<button_scale_behav>();
		ButtonScalePars.InitMyButton(0.1f, 1.04f);
	}

	void mOnMouseDown()
	{

		// Any open submenu is closed before the scene change starts.
		if(MainMenuGlobClass.CurOpenSubMenu != MainMenuGlobClass.En_typeSubMenu.empty)
		{
			MainMenuGlobClass.PrepareForOpenSubMenu(MainMenuGlobClass.En_typeSubMenu.empty); // force to close opened submenu

		}
		PMClobalFunc.ExitCurrentSceneAndLoadNext("shop_bandit", false, true);
	}
}
