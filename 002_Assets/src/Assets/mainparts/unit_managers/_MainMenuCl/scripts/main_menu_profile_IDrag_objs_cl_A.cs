/*
 * Builds the profile submenu of the main menu and its enter-name dialog. Most 3D parts record
 * their scene position when they start, register in MainMenuGlobClass, load localized TextMesh
 * text and then hide themselves. Later, SetInitialParameters places each part at a correction
 * offset plus that recorded position, with unit scale. The player-name object slides up or down
 * one profile slot, or jumps straight to the first or last slot. ui_enter_player_name fades a
 * canvas dialog in and out, locks the mouse during each fade, copies the typed name onto the
 * selected profile's TextMesh and blocks OK while that name duplicates another visible profile.
 */
using UnityEngine;
using System;
using System.Collections;
using System.Collections.Generic;

///////////////////////////////// player_name_in_mm_profile_cl /////////////////////////////////
public class playername_mm_profileClass : MonoBehaviour, I3dScaleInitParam
{
	/// <summary>
	/// Taken from the object, or created with a controller loaded from Resources when the object
	/// has none.
	/// </summary>
	public Animator animatorComp;
	
	/// <summary>
	/// Slide direction read by Update: 1 moves up, 2 moves down, 0 or any other value leaves the
	/// object still.
	/// </summary>
	int F_change_position;
	/// <summary>
	/// Time.time when the current slide began; Update measures progress from it.
	/// </summary>
	float TimeStartChangePos;
	
	/// <summary>
	/// Time.time stored by the previous Update of a slide, so each frame's lerp uses the time from
	/// the frame before.
	/// </summary>
	float curProgressTime;
	
	/// <summary>
	/// Base that SetInitialParameters adds its offset to; it is also the start point of a slide and
	/// moves to the end point when a slide finishes.
	/// </summary>
	public Vector3 initial_position;
	
	/// <summary>
	/// Duration of one slide in seconds.
	/// </summary>
	const float	Def_time_move_player_name = 0.30f;
	
	///////////////////////////////////////////////////////////////////////////////
	void Start()
	{		
		animatorComp = (Animator)gameObject.GetComponent(typeof(Animator));
		if (animatorComp == null) 
		{
			animatorComp = gameObject.AddComponent(typeof(Animator)) as Animator;
			RuntimeAnimatorController anim = Resources.Load("Animations/Menu/subbg_player_profile_0", typeof(RuntimeAnimatorController)) as RuntimeAnimatorController;
			animatorComp.runtimeAnimatorController = anim;				
		}
		// Registering happens before the object deactivates itself, so the menu can still find and
		// show it later.
		MainMenuGlobClass.ListProfile.Add(gameObject);	
		
		// Recorded before hiding, so SetInitialParameters works from the position placed in the
		// scene.
		initial_position = transform.position;
		MeshRenderer meshrend = (MeshRenderer)gameObject.GetComponent(typeof(MeshRenderer));
		meshrend.enabled = false;
		gameObject.SetActive(false);
	}
	///////////////////////////////////////////////////////////////////////////////	
	public void SetInitialParameters(Vector3 CorrectV3)
	{
		// Example: recorded (1, 2, 0) with offset (0.5, 0, 0) gives (1.5, 2, 0); repeated calls do
		// not add up, but a finished slide or jump changes the base.
		transform.position = CorrectV3 + initial_position;
		transform.localScale = Vector3.one;
	}
	///////////////////////////////////////////////////////////////////////////////
	public void SetChangeStateAndPosition(int direction, bool jump, bool disappear)
	{
		// A jump moves at once and sets the new base. Direction 1 takes the Y of the first
		// buffered slot, direction 2 takes the last slot, and any other value keeps the current
		// position.
		if (jump)
		{
			Vector3 new_pos = transform.position;
			if (direction == 1)
			{
				new_pos.y = MainMenuGlobClass.BufYPosProfile[0];		
			}
			else if (direction == 2)
			{
				new_pos = transform.position;
				new_pos.y = MainMenuGlobClass.BufYPosProfile[MainMenuGlobClass.DEF_count_player_profile-1];					
			}
			transform.position = new_pos;
			initial_position = transform.position;
		}
		else
		{
			// Without a jump, the move is only stored here, and Update animates it over the
			// following frames.
			F_change_position = direction;
			TimeStartChangePos = Time.time;	
			
		}
	}
	///////////////////////////////////////////////////////////////////////////////
	public void OnEndDisappearing()
	{	
		// The object hides only when the enter-name dialog reports Closed; otherwise it stays
		// active with its animator running.
		if (MainMenuGlobClass.Pgui_enter_player_name.alphaBlendingSt == gui_enter_player_name.EnDlgState.Closed)
		{
			animatorComp.enabled = false;
			gameObject.SetActive(false);
		}
	}
	///////////////////////////////////////////////////////////////////////////////
	public void OnEndAppearing()
	{
		
	}	
	///////////////////////////////////////////////////////////////////////////////
	void Update()
	{
		// Direction 1 lerps from the base toward a point 0.55 higher. Example: 0.15 s into the
		// slide, t is 0.5 and the object has risen 0.275. Vector3.Lerp clamps t to 0..1.
		if (F_change_position == 1)
		{
			Vector3 startPos = initial_position;
			startPos.y += 0.55f;
			transform.position = Vector3.Lerp(initial_position, startPos, (curProgressTime - TimeStartChangePos) / Def_time_move_player_name);				
			curProgressTime = Time.time;			
			// Once 0.30 s have passed, the exact end point is set and becomes the new base, so the
			// next slide starts from the slot just reached.
			if(curProgressTime - TimeStartChangePos >= Def_time_move_player_name)
			{
				F_change_position = 0;
				transform.position = startPos;
				initial_position = startPos;
			}					
		}
		else if (F_change_position == 2)
		{
			// Direction 2 mirrors the upward case, moving 0.55 lower over the same time.
			Vector3 endPos = initial_position;
			endPos.y -= 0.55f;
			transform.position = Vector3.Lerp(initial_position, endPos, (curProgressTime - TimeStartChangePos) / Def_time_move_player_name);				
			curProgressTime = Time.time;			
			if(curProgressTime - TimeStartChangePos >= Def_time_move_player_name)
			{
				F_change_position = 0;
				transform.position = endPos;
				initial_position = endPos;
			}				
		}
	}
}
///////////////////////////////// text_on_btns_profiles_mm /////////////////////////////////
public class text_on_btns_profiles_mm_class : MonoBehaviour, I3dScaleInitParam
{
	private Vector3 initial_position;
	/// <summary>
	/// Awake records the position before any Start can call SetInitialParameters on this part.
	/// </summary>
	void Awake()
	{
		initial_position = transform.position;
	}
	
	public void SetInitialParameters(Vector3 CorrectV3)
	{
		transform.position = CorrectV3 + initial_position;
		transform.localScale = Vector3.one;
	}	
}
///////////////////////////////// text1_bg_delete_profile_mm_class /////////////////////////////////
public class text1_bg_delete_profile_mm_class : MonoBehaviour, I3dScaleInitParam
{
	private Vector3 initial_position;
	
	void Start()
	{
		// The reference is registered, and the object later deactivates itself; text falls back to
		// an empty string when the XML tag cannot be read.
		MainMenuGlobClass.SetReference_text1bg_delete_profile(gameObject);
		initial_position = transform.position;
		
		xml_processing.ReadTagFromXmlFile(En_typeXml.interfaces, "text1_bg_delete_profile_mm");
		if (xml_processing.GetLastXmlOperState())
		{
			((TextMesh)gameObject.GetComponent(typeof(TextMesh))).text = xml_processing.GetXmlAttrValue("name");
		}
		else
		{
			((TextMesh)gameObject.GetComponent(typeof(TextMesh))).text = String.Empty;
		}
		// Registers the object so that its text can be replaced when the language changes.
		xml_processing.SetParamForLocalization(gameObject, En_typeXml.interfaces, "text1_bg_delete_profile_mm", "name");
		gameObject.SetActive(false);
	}
	
	public void SetInitialParameters(Vector3 CorrectV3)
	{
		transform.position = CorrectV3 + initial_position;
		transform.localScale = Vector3.one;
	}	
}
///////////////////////////////// text2_bg_delete_profile_mm_class /////////////////////////////////
public class text2_bg_delete_profile_mm_class : MonoBehaviour, I3dScaleInitParam
{
	private Vector3 initial_position;
	
	void Start()
	{
		// Same pattern as the first delete-profile text, but reads its own XML tag.
		MainMenuGlobClass.SetReference_text2bg_delete_profile(gameObject);
		initial_position = transform.position;
		
		xml_processing.ReadTagFromXmlFile(En_typeXml.interfaces, "text2_bg_delete_profile_mm");
		if (xml_processing.GetLastXmlOperState())
		{
			((TextMesh)gameObject.GetComponent(typeof(TextMesh))).text = xml_processing.GetXmlAttrValue("name");
		}
		else
		{
			((TextMesh)gameObject.GetComponent(typeof(TextMesh))).text = String.Empty;
		}
		xml_processing.SetParamForLocalization(gameObject, En_typeXml.interfaces, "text2_bg_delete_profile_mm", "name");
		gameObject.SetActive(false);
	}
	
	public void SetInitialParameters(Vector3 CorrectV3)
	{
		transform.position = CorrectV3 + initial_position;
		transform.localScale = Vector3.one;
	}	
}
///////////////////////////////// title_profile_submenu_mm /////////////////////////////////
public class title_profile_submenu_mm_class : MonoBehaviour, I3dScaleInitParam
{
	[HideInInspector] public Vector3 initial_position;
	
	void Start()
	{
		// Registered in the same profile list as the player name, so it is shown and hidden
		// together with it.
		MainMenuGlobClass.ListProfile.Add(gameObject);
		initial_position = transform.position;
		
		xml_processing.ReadTagFromXmlFile(En_typeXml.interfaces, "title_profile_submenu_mm");
		if (xml_processing.GetLastXmlOperState())
		{
			((TextMesh)gameObject.GetComponent(typeof(TextMesh))).text = xml_processing.GetXmlAttrValue("name");
		}
		else
		{
			((TextMesh)gameObject.GetComponent(typeof(TextMesh))).text = String.Empty;
		}
		xml_processing.SetParamForLocalization(gameObject, En_typeXml.interfaces, "title_profile_submenu_mm", "name");
		gameObject.SetActive(false);
	}
	
	public void SetInitialParameters(Vector3 CorrectV3)
	{
		transform.position = CorrectV3 + initial_position;
		transform.localScale = Vector3.one;
	}	
}
///////////////////////////////// menu_profile_title_cl /////////////////////////////////
public class TitleProfileMenuClass : MonoBehaviour, I3dScaleInitParam
{
	[HideInInspector] private Vector3 initial_position;
	///////////////////////////////////////////////////////////////////////////////
	void Start()
	{
		// Registers the title, records its position and hides it, with no text set here.
		MainMenuGlobClass.ListProfile.Add(gameObject);		
		initial_position = transform.position;
		gameObject.SetActive(false);
	}
	///////////////////////////////////////////////////////////////////////////////
	public void SetInitialParameters(Vector3 CorrectV3)
	{
		transform.position = CorrectV3 + initial_position;
		transform.localScale = Vector3.one;
	}
}
///////////////////////////////// ui_enter_player_name /////////////////////////////////
public class ui_enter_player_name : MonoBehaviour
{
	public CanvasGroup PCanGroup;	
	
	public UnityEngine.UI.InputField InpEnterName;
	public UnityEngine.UI.Text Ptext_already_exist;
	public UnityEngine.UI.Text Ptext_title_enter_name;
	public UnityEngine.UI.Button BtnOk;
	public UnityEngine.UI.Button BtnCancel;	
	
	public UnityEngine.UI.Text textBtnOk;
	public UnityEngine.UI.Text textBtnCancel;	
	
	public btn_new_mm_profile Pbtn_new_mm_profile;
	public btn_delete_mm_profile Pbtn_delete_mm_profile;
	
	/// <summary>
	/// Fade duration of the dialog, in seconds.
	/// </summary>
	private float def_time_open = 0.30f;	
	
	/// <summary>
	/// True from the start of opening until the closing fade ends; IsOpen reports it.
	/// </summary>
	private bool b_enter_name_is_open;	
	private float startTime;
	
	private string textPlayerName;
	/// <summary>
	/// Set while the typed name matches another profile; OK does nothing while it is set.
	/// </summary>
	private bool bShowNameEqual;
	
	/// <summary>
	/// b_opening and b_closing guard the fades, and open or close requests that arrive during
	/// either fade are ignored.
	/// </summary>
	private bool b_opening;
	private bool b_closing;
	
	private string c_NameExist = String.Empty;
	private string c_OkBtn = String.Empty;
	private string c_CancelBtn = String.Empty;
	private string c_TitleBg = String.Empty;
	
	/// <summary>
	/// Profile whose TextMesh shows the typed name; chosen when the dialog opens.
	/// </summary>
	private player_mm_profileClass compProfileClass;
	///////////////////////////////////////////////////////////////////////////////
	void Start ()
	{
		MainMenuGlobClass.SetReferenceCanvasEnterName(gameObject);
		
		// Each localized string stays empty if its tag cannot be read.
		xml_processing.ReadTagFromXmlFile(En_typeXml.messages, "CText_name_already_exists");
		if (xml_processing.GetLastXmlOperState())
		{
			c_NameExist = xml_processing.GetXmlAttrValue(0);
		}
		xml_processing.ReadTagFromXmlFile(En_typeXml.interfaces, "btn_ok_profile_submenu_mm");
		if (xml_processing.GetLastXmlOperState())
		{
			c_OkBtn = xml_processing.GetXmlAttrValue(0);
		}
		xml_processing.ReadTagFromXmlFile(En_typeXml.interfaces, "btn_cancel_profile_submenu_mm");
		if (xml_processing.GetLastXmlOperState())
		{
			c_CancelBtn = xml_processing.GetXmlAttrValue(0);
		}		
		xml_processing.ReadTagFromXmlFile(En_typeXml.interfaces, "text_bg_entername_profile_mm");
		if (xml_processing.GetLastXmlOperState())
		{
			c_TitleBg = xml_processing.GetXmlAttrValue(0);
		}	
		
		Ptext_already_exist.text = c_NameExist;
		Ptext_title_enter_name.text = c_TitleBg;
		
		textBtnOk.text = c_OkBtn;
		textBtnCancel.text = c_CancelBtn;
		
		Ptext_already_exist.gameObject.SetActive(false);
		
		InpEnterName.ActivateInputField();
		
		bShowNameEqual = false;
		b_opening = false;
		b_closing = false;
	
		startTime = Time.time;
		
		PCanGroup = (CanvasGroup)this.GetComponent(typeof(CanvasGroup));
		
		// When a new player must be created, the object stays active for one frame, and then the
		// coroutine hides it and opens the profile submenu; otherwise it hides at once.
		if (MainMenuGlobClass.F_need_create_new_player)
		{
			StartCoroutine(OpenProfileMenuOnStart());	
		}
		
		b_enter_name_is_open = false;
		if (!MainMenuGlobClass.F_need_create_new_player)
			this.gameObject.SetActive(false);		
	}
	///////////////////////////////////////////////////////////////////////////////
	public bool IsOpen()
	{
		return b_enter_name_is_open;	
	}
	///////////////////////////////////////////////////////////////////////////////
	IEnumerator OpenProfileMenuOnStart()
	{
		yield return new WaitForEndOfFrame();
		this.gameObject.SetActive(false);
		MainMenuGlobClass.PrepareForOpenSubMenu(MainMenuGlobClass.En_typeSubMenu.profile);
	}
	///////////////////////////////////////////////////////////////////////////////
	public void UpdateTextOnLocalization()
	{
		// Unlike Start, a failed read here keeps the previously loaded string rather than clearing
		// it.
		xml_processing.ReadTagFromXmlFile(En_typeXml.messages, "CText_name_already_exists");
		if (xml_processing.GetLastXmlOperState())
		{
			c_NameExist = xml_processing.GetXmlAttrValue(0);
		}
		xml_processing.ReadTagFromXmlFile(En_typeXml.interfaces, "btn_ok_profile_submenu_mm");
		if (xml_processing.GetLastXmlOperState())
		{
			c_OkBtn = xml_processing.GetXmlAttrValue(0);
		}
		xml_processing.ReadTagFromXmlFile(En_typeXml.interfaces, "btn_cancel_profile_submenu_mm");
		if (xml_processing.GetLastXmlOperState())
		{
			c_CancelBtn = xml_processing.GetXmlAttrValue(0);
		}		
		xml_processing.ReadTagFromXmlFile(En_typeXml.interfaces, "text_bg_entername_profile_mm");
		if (xml_processing.GetLastXmlOperState())
		{
			c_TitleBg = xml_processing.GetXmlAttrValue(0);
		}		
		Ptext_already_exist.text = c_NameExist;
		Ptext_title_enter_name.text = c_TitleBg;
		textBtnOk.text = c_OkBtn;
		textBtnCancel.text = c_CancelBtn;
	}
	///////////////////////////////////////////////////////////////////////////////
	public void OpenEnterNameDialog()
	{
		if (!b_opening && !b_closing)
		{
			b_opening = true;
			b_enter_name_is_open = true;
			
			// The input is cleared before activation, so a name from an earlier use does not
			// appear in the field.
			InpEnterName.text = String.Empty;			
			this.gameObject.SetActive(true);
			ControlMouseEvents.LockMouseEvent(ControlMouseEvents.En_typeLockMouse.full, null);
			
			startTime = Time.time;
			// Picks the first profile that reports the entered-player state; if none does, the
			// last profile in the list is kept.
			foreach (GameObject en_profile in MainMenuGlobClass.ListPlayersProfile)
			{
				compProfileClass = (player_mm_profileClass)en_profile.GetComponent(typeof(player_mm_profileClass));
				if (compProfileClass.GetEnteredPlayerState())
					break;
			}
		}
	}
	///////////////////////////////////////////////////////////////////////////////
	private void CloseEnterNameDialog()
	{
		if (!b_closing && !b_opening)
		{
			b_closing = true;
			ControlMouseEvents.LockMouseEvent(ControlMouseEvents.En_typeLockMouse.full, null);
			startTime = Time.time;
		}
	}
	///////////////////////////////////////////////////////////////////////////////
	void Update()
	{
		if (b_opening)
		{
			// Alpha rises linearly. Example: 0.15 s after opening, it is 0.15 / 0.30 = 0.5.
			// Clamp01 returns exactly 1 once the ratio reaches 1, so the equality test ends the
			// fade.
			PCanGroup.alpha = Mathf.Clamp01((Time.time - startTime) / def_time_open);
			if (PCanGroup.alpha == 1.0f)
			{
				InpEnterName.ActivateInputField();
				b_opening = false;
				// When a new player is forced, both buttons start disabled until a name is typed.
				if (MainMenuGlobClass.F_need_create_new_player)
				{
					SetBtnActive(false, false);
				}
				ControlMouseEvents.UnLockMouseEvent(ControlMouseEvents.En_typeLockMouse.full, null);
			}
		}
		else if (b_closing)
		{
			// Closing runs the same curve in reverse, and the dialog deactivates only after the
			// alpha reaches exactly 0.
			PCanGroup.alpha = Mathf.Clamp01(1.0f - (Time.time - startTime) / def_time_open);
			if (PCanGroup.alpha == 0.0f)
			{
				ControlMouseEvents.UnLockMouseEvent(ControlMouseEvents.En_typeLockMouse.full, null);
				b_closing = false;
				b_enter_name_is_open = false;
				
				// Called before SetActive(false), so the menu buttons are re-enabled while this
				// object is still active.
				OnCloseEnterNameDialog();
				this.gameObject.SetActive(false);
			}
		}
	}
	///////////////////////////////////////////////////////////////////////////////
	private bool AnalysIfNameAlReadyExist()
	{
		player_mm_profileClass selectedProfile;
		bool b_name_exist = false;
		
		foreach (GameObject profile_en in MainMenuGlobClass.ListPlayersProfile)
		{
			selectedProfile = (player_mm_profileClass)profile_en.GetComponent(typeof(player_mm_profileClass));
			// Only visible profiles other than the one being edited are compared, and an empty
			// name never counts as a duplicate.
			if (selectedProfile.compRender.enabled && !selectedProfile.GetEnteredPlayerState() && textPlayerName.Length != 0)
			{
				// String.Compare uses the current culture and is case-sensitive, so names that
				// differ only in case are not duplicates.
				if (String.Compare(selectedProfile.compTextMesh.text, textPlayerName) == 0)
				{
					// This method only sets the flag; OnInputChanged clears it when no match is
					// found.
					bShowNameEqual = true;
					b_name_exist = true;
					break;
				}
			}
		}
		return b_name_exist;
	}	
	///////////////////////////////////////////////////////////////////////////////
	public void SetBtnActive(bool bOk, bool bCancel)
	{
		if (bOk)
		{
			BtnOk.interactable = true;
		}
		else
		{
			BtnOk.interactable = false;
		}
		if (bCancel)
		{
			BtnCancel.interactable = true;
		}
		else
		{
			BtnCancel.interactable = false;
		}
	}
	///////////////////////////////////////////////////////////////////////////////
	public void OnInputChanged()
	{		
		textPlayerName = InpEnterName.text;
		// The name is copied onto the profile only after the opening fade has ended, not while it
		// runs.
		if (!b_opening && b_enter_name_is_open)
		{
			compProfileClass.compTextMesh.text = textPlayerName;			
		}			
		if (AnalysIfNameAlReadyExist())
		{			
			Ptext_already_exist.gameObject.SetActive(true);
			bShowNameEqual = true;
		}
		else
		{
			Ptext_already_exist.gameObject.SetActive(false);
			bShowNameEqual = false;
		}
		
		// OK is enabled only for a non-empty name. Cancel is disabled while a new player is
		// forced. Example: typing "A" with a forced new player gives OK on and Cancel off.
		if (textPlayerName.Length != 0)
		{
			if (!MainMenuGlobClass.F_need_create_new_player)
			{
				SetBtnActive(true, true);
			}
			else
			{
				SetBtnActive(true, false);
			}
		}
		else 
		{
			if (!MainMenuGlobClass.F_need_create_new_player)
			{
				SetBtnActive(false, true);
			}
			else
			{
				SetBtnActive(false, false);
			}
		}		
	}

	///////////////////////////////////////////////////////////////////////////////
	public void OnPressedOkBtn()
	{
		// A duplicate name leaves the dialog open and the profile unselected.
		if (!bShowNameEqual)
		{
			compProfileClass.SetSelectedPlayerState(true);			
			CloseEnterNameDialog();			
		}
	}
	///////////////////////////////////////////////////////////////////////////////
	public void OnPressedCancelBtn()
	{		
		compProfileClass.compTextMesh.text = String.Empty;
		// Clears the typed name and starts a downward slide of the edited profile, using direction
		// 2 without a jump.
		compProfileClass.SetChangeStateAndPosition(2, false, true);		
		CloseEnterNameDialog();
	}
	///////////////////////////////////////////////////////////////////////////////
	private void OnCloseEnterNameDialog()
	{
		// Each object tagged Tag_mm_btn must carry one of the two image behaviours; the font
		// variant is used when present.
		GameObject[] buttons = GameObject.FindGameObjectsWithTag("Tag_mm_btn");
		foreach (GameObject button in buttons)
		{
			buttonfont_chang_img_behav compBtnFont = (buttonfont_chang_img_behav)button.GetComponent(typeof(buttonfont_chang_img_behav));
			if (compBtnFont != null)
			{
				compBtnFont.SetInActive(true);
			}
			else
			{
				button_chang_img_behav compBtn = (button_chang_img_behav)button.GetComponent(typeof(button_chang_img_behav));
				compBtn.SetInActive(true);
			}
		}
		
		Pbtn_new_mm_profile.OnCloseEnterNameDialog();
		Pbtn_delete_mm_profile.OnCloseEnterNameDialog();
	}
}
