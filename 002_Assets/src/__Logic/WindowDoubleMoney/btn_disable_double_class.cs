/*
 * Toggles whether the double game is offered. The sprite mirrors
 * ManagerGlobaLFunc.PStrCurThrowScenes.b_enable_double_game, and each accepted click flips that
 * flag, plays a click sound and swaps the sprite. SetBeforeOpen re-syncs the sprite with the flag.
 */
using UnityEngine;

public class btn_disable_double_class : MonoBehaviour {
	
	public Sprite sp_TexOn;
	public Sprite sp_TexOff;
	
	SpriteRenderer sprenderComp;
	float TimeMDownFireOnce;
	//---------------------------
	// Use this for initialization
	void Start () 
	{
		this.sprenderComp = this.gameObject.GetComponent<SpriteRenderer>();
		if(ManagerGlobaLFunc.PStrCurThrowScenes.b_enable_double_game)
		{
			this.sprenderComp.sprite = this.sp_TexOn;
		} else 
		{
			this.sprenderComp.sprite = this.sp_TexOff;
		}
		//scale
		button_scale_behav btnScalComp = this.gameObject.GetComponent<button_scale_behav>();
		btnScalComp.InitMyButton(0.1f, 1.1f);
	}//---------------------------

	void OnMouseDown ()
	{
		// Clicks less than 0.07 s after the last accepted one are ignored, so one press cannot
		// toggle the flag twice.
		if(this.TimeMDownFireOnce + 0.07f < Time.time)
		{
			ManagerSound.PlaySound("click_button", 2);

			if(ManagerGlobaLFunc.PStrCurThrowScenes.b_enable_double_game)
			{
				//exec click
				ManagerGlobaLFunc.PStrCurThrowScenes.b_enable_double_game = false;
				this.sprenderComp.sprite = this.sp_TexOff;
			} else 
			{
				//exec click
				ManagerGlobaLFunc.PStrCurThrowScenes.b_enable_double_game = true;
				this.sprenderComp.sprite = this.sp_TexOn;
			}
			this.TimeMDownFireOnce = Time.time;
		}
	}//-----------------------------------

	public void SetBeforeOpen()
	{
		// Start may not have run yet when this is called, so the renderer is fetched here if still
		// null.
		if(sprenderComp == null)
		{
			this.sprenderComp = this.gameObject.GetComponent<SpriteRenderer>();
		}
		
		if(ManagerGlobaLFunc.PStrCurThrowScenes.b_enable_double_game)
		{
			this.sprenderComp.sprite = this.sp_TexOn;
		} else 
		{
			this.sprenderComp.sprite = this.sp_TexOff;
		}
	}//-----------------------------------
	
}
