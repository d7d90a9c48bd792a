/*
 * Easy button, mode value 1, working with the normal and hard buttons over the shared
 * ManagerGlobaLFunc.PStrCurThrowScenes.DifficultMode. A click stores 1, plays the click sound and
 * asks all three buttons to redraw, so afterwards only this one shows sp_TexOn. The sibling
 * references are looked up in Awake because Start deactivates every button, and GameObject.Find
 * skips inactive objects.
 */
using UnityEngine;


public class btn_light_mm_diffclt : MonoBehaviour, I3dScaleInitParam {
	
	public	GameObject	ObjBtnPlay;
	public	Sprite		sp_TexOn;
	public	Sprite		sp_TexOff;
	
	private SpriteRenderer		sprenderComp;
	private SpriteRenderer		sprenderCompDesc;
	/// <summary>
	/// Click debounce: holds Time.time of the last accepted click.
	/// </summary>
	private float				TimeMDownFireOnce = 0.0f;
	
	private Vector3	initial_position;
	
	private btn_normal_mm_diffclt	Pbtn_normal_mm_diffclt; // an instance of the script with normal mode
	private btn_hard_mm_diffclt		Pbtn_hard_mm_diffclt;  // an instance of the script with hard mode
	
	GameObject objDesciption;
	
	/// <summary>
	/// Both sibling objects must exist and be active under these exact names, or the lookups here
	/// fail.
	/// </summary>
	void Awake () {  // Use this for initialization
		Pbtn_normal_mm_diffclt = GameObject.Find("btn_normal_mode_mm_diffclt").GetComponent<btn_normal_mm_diffclt>(); // get the script
		Pbtn_hard_mm_diffclt = GameObject.Find("btn_hard_mode_mm_diffclt").GetComponent<btn_hard_mm_diffclt>(); // get the script
	}
	
	// Use this for initialization
	void Start () {
		MainMenuGlobClass.ListDifficult.Add(this.gameObject);
		
		sprenderComp = this.gameObject.GetComponent<SpriteRenderer>();
		
		button_scale_behav buttscale = this.gameObject.GetComponent<button_scale_behav>();
		buttscale.InitMyButton(0.1f, 1.15f);
		
		this.initial_position = this.transform.position;
		
		// Shows the saved mode right away unless a new player is being created.
		if(MainMenuGlobClass.F_need_create_new_player == false) {
			this.SetLightModeBeforeOpen();
		}
		
		this.gameObject.SetActive(false);
	}
	
	public void SetInitialParameters(Vector3 CorrectV3) {
		this.transform.position = CorrectV3 + this.initial_position;
		this.transform.localScale = Vector3.one;
	}
	
	void OnMouseDown() {
		// A click is accepted only once 0.07 s have passed since the last one; for example, after
		// 2.00 s the next accepted click comes later than 2.07 s.
		if((TimeMDownFireOnce + 0.07) < Time.time) {
			// Set first so that this refresh and the sibling refreshes all see the new value.
			ManagerGlobaLFunc.PStrCurThrowScenes.DifficultMode = 1;
			ManagerSound.PlaySound("click_button", 2);
			
			this.SetLightModeBeforeOpen();
			
			Pbtn_normal_mm_diffclt.SetNormalModeBeforeOpen(); // change -> a texture and a display text on PText1_dfclt_submenu_mm a and PText2_dfclt_submenu_mm
			Pbtn_hard_mm_diffclt.SetHardModeBeforeOpen(); // change -> a texture and a display text on PText2_dfclt_submenu_mm
			
			TimeMDownFireOnce = Time.time;
			
			// A pending "run game after choosing difficulty" flag is consumed here, and the play
			// button is clicked in code.
			if(MainMenuGlobClass.F_run_game_ater_difficult == true) {
				MainMenuGlobClass.F_run_game_ater_difficult = false;
				ObjBtnPlay.GetComponent<btn_play_control>().mOnMouseDown();
			}
		}
	}
	
		
	public void SetLightModeBeforeOpen () {
		// Nothing changes while there is no current scene data.
		if(ManagerGlobaLFunc.PStrCurThrowScenes != null) {
			if(ManagerGlobaLFunc.PStrCurThrowScenes.DifficultMode == 1) { // easy
				// Only the selected button writes PText1/PText2, so the text shown always belongs
				// to the mode that is on.
				this.sprenderComp.sprite = this.sp_TexOn;
				
				xml_processing.ReadTagFromXmlFile(En_typeXml.interfaces, "easytext1_dfclt_submenu_mm");
				if(xml_processing.GetLastXmlOperState()) {
					MainMenuGlobClass.PText1_dfclt_submenu_mm.GetComponent<TextMesh>().text = xml_processing.GetXmlAttrValue("name");
				}
				xml_processing.SetParamForLocalization(MainMenuGlobClass.PText1_dfclt_submenu_mm, En_typeXml.interfaces, "easytext1_dfclt_submenu_mm", "name");
				
				xml_processing.ReadTagFromXmlFile(En_typeXml.interfaces, "easytext2_dfclt_submenu_mm");
				if(xml_processing.GetLastXmlOperState()) {
					MainMenuGlobClass.PText2_dfclt_submenu_mm.GetComponent<TextMesh>().text = xml_processing.GetXmlAttrValue("name");
				}
				xml_processing.SetParamForLocalization(MainMenuGlobClass.PText2_dfclt_submenu_mm, En_typeXml.interfaces, "easytext2_dfclt_submenu_mm", "name");
			}
			else { // middle and hard
				this.sprenderComp.sprite = this.sp_TexOff;
			}
		}
	}
}
