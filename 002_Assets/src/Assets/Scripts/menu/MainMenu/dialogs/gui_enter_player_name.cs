/*
 * Draws a fading IMGUI dialog where the player types a name for a profile row. OpenEnterNameDialog
 * picks the target profile, resets the fade counter and computes the scale factors. OnGUI then
 * moves alphaBlendingSt through Opening, Opened, Closing and Closed, drawing every control under a
 * GUI.matrix scaled from a reference resolution. Typed text goes into an off-screen transparent
 * text field, loses its line breaks, and is mirrored into a visible field and the profile's
 * TextMesh. OK rejects duplicate names before selecting the profile, Cancel makes the row
 * disappear, and reaching Closed runs OnCloseEnterNameDialog.
 */
using System.Collections;
using UnityEngine;

public class gui_enter_player_name : MonoBehaviour
{

    /// <summary>
    /// Keys passed to FormGuiRectEnterNameDlg to get each control's rectangle; any value outside
    /// its cases gets a 1x1 rectangle.
    /// </summary>
    public enum En_Type_Gui_Element
    {
        
        btn_cancel = 0,
		btn_ok,
    	bg_enter,
    	text_field,
    	same_name,
        btn_dummy_over,
        title,
        group
    };

    GUIStyle PguiStyleBtnOk;
	GUIStyle PguiStyleBtnCancel;
  	GUIStyle PguiStyleBgEnter;
 	
 	 public GUIStyle PguiStyleTextEnter;
 	 GUIStyle PguiStyleTextEnterMod;
 	 GUIStyle PguiStyleLabelNameExist;
 	 public GUIStyle PguiStyleLabelTitle;


	public Texture2D TexBgEnterName;

	public Texture2D TexBtnOkCancelNorm;
	public Texture2D TexBtnOkCancelHover;
	public Texture2D TexBtnOkCancelPressed;
    public Texture2D TexBtnOkCancelInactive;

    /// <summary>
    /// Gate the OK and Cancel handlers in OnGUI; SetBtnActive always changes each flag together
    /// with that button's textures, so the look and the behaviour match.
    /// </summary>
    bool BtnOkIsActive;
    bool BtnCancelIsActive;


	/// <summary>
	/// textPlayerNameInt holds the raw text of the hidden input field; textPlayerName is that text
	/// with \n and \r removed, and it is what gets checked for duplicates and displayed.
	/// </summary>
	string textPlayerName = string.Empty;
	string textPlayerNameCopy = string.Empty;
	string textPlayerNameInt = string.Empty;

    /// <summary>
    /// Set from AnalysIfNameAlReadyExist when another visible, non-entered profile already shows
    /// the typed name; while true, OnGUI shows the c_NameExist label.
    /// </summary>
    bool bShowNameEqual;

    /// <summary>
    /// The profile row being named, chosen in OpenEnterNameDialog; OK, Cancel and the Opened state
    /// all use it, so OpenEnterNameDialog must run before any of them.
    /// </summary>
    player_mm_profileClass compProfileClass;

	/// <summary>
	/// Ratios of screen size to the reference resolution, set in OpenEnterNameDialog and used for
	/// GUI.matrix, the group position and the input font size.
	/// </summary>
	float koef_scale_X;
	float koef_scale_Y;

	/// <summary>
	/// Localized texts loaded from the XML tables in Start and again in UpdateTextOnLocalization; a
	/// failed lookup leaves the previous value in place.
	/// </summary>
	[HideInInspector]
	public string c_NameExist = string.Empty;
	[HideInInspector]
	public string c_OkBtn = string.Empty;
	[HideInInspector]
	public string c_CancelBtn = string.Empty;
	[HideInInspector] 
	public string c_TitleBg = string.Empty;
	




	public enum EnDlgState
	{
		Closed,
		Opening,
		Closing,
		Opened
	}
	/// <summary>
	/// Fade state that OnGUI reads on each call; OpenEnterNameDialog starts Opening, the OK and
	/// Cancel handlers start Closing, and OnGUI advances both to their end states.
	/// </summary>
	public EnDlgState alphaBlendingSt;

	/// <summary>
	/// Alpha change per OnGUI call, and OnGUI may run several times per frame. At 0.03, the fade-in
	/// reaches full opacity on the 34th step, since 34 × 0.03 = 1.02.
	/// </summary>
	const float alphaStep = 0.03f;


    // Use this for initialization
    void Awake () {

		// Starts closed, so OnGUI draws nothing until OpenEnterNameDialog is called.
		alphaBlendingSt=EnDlgState.Closed;
        
    }
	
	void Start () {

        // Use this for initialization
        BtnOkIsActive = true;
        // OK and Cancel share the same three state textures with white, 26-point, centered text;
        // SetBtnActive later swaps them for the inactive texture.
        PguiStyleBtnOk = new GUIStyle();

        PguiStyleBtnOk.normal.background = (Texture2D)TexBtnOkCancelNorm;
        PguiStyleBtnOk.hover.background = (Texture2D)TexBtnOkCancelHover;
        PguiStyleBtnOk.active.background = (Texture2D)TexBtnOkCancelPressed;

        PguiStyleBtnOk.fontSize = 26;
        PguiStyleBtnOk.normal.textColor = new Color(1.0f, 1.0f, 1.0f);
        PguiStyleBtnOk.hover.textColor = new Color(1.0f, 1.0f, 1.0f);
        PguiStyleBtnOk.active.textColor = new Color(1.0f, 1.0f, 1.0f);

        PguiStyleBtnOk.alignment = TextAnchor.MiddleCenter;
        PguiStyleBtnOk.imagePosition = ImagePosition.ImageAbove;

        BtnCancelIsActive = true;
        PguiStyleBtnCancel = new GUIStyle();

        PguiStyleBtnCancel.normal.background = (Texture2D)TexBtnOkCancelNorm;
        PguiStyleBtnCancel.hover.background = (Texture2D)TexBtnOkCancelHover;
        PguiStyleBtnCancel.active.background = (Texture2D)TexBtnOkCancelPressed;

        PguiStyleBtnCancel.fontSize = 26;
        PguiStyleBtnCancel.normal.textColor = new Color(1.0f, 1.0f, 1.0f);
        PguiStyleBtnCancel.hover.textColor = new Color(1.0f, 1.0f, 1.0f);
        PguiStyleBtnCancel.active.textColor = new Color(1.0f, 1.0f, 1.0f);

        PguiStyleBtnCancel.alignment = TextAnchor.MiddleCenter;
        PguiStyleBtnCancel.imagePosition = ImagePosition.ImageAbove;

        PguiStyleBgEnter = new GUIStyle();
		PguiStyleBgEnter.imagePosition=ImagePosition.ImageOnly;

		// string.Empty - Пустая строка, то же, что и ""
		textPlayerName=string.Empty;
		textPlayerNameInt=string.Empty;


		bShowNameEqual=false;


		// Each lookup reads one tag and takes attribute 0 only if the read succeeded; otherwise
		// the string stays empty.
		xml_processing.ReadTagFromXmlFile(En_typeXml.messages,"CText_name_already_exists");
		if(xml_processing.GetLastXmlOperState())
		{
			c_NameExist=xml_processing.GetXmlAttrValue(0);
		}

		xml_processing.ReadTagFromXmlFile(En_typeXml.interfaces,"btn_ok_profile_submenu_mm");
		if(xml_processing.GetLastXmlOperState())
		{
			c_OkBtn=xml_processing.GetXmlAttrValue(0);
		}

		xml_processing.ReadTagFromXmlFile(En_typeXml.interfaces,"btn_cancel_profile_submenu_mm");
		if(xml_processing.GetLastXmlOperState())
		{
			c_CancelBtn=xml_processing.GetXmlAttrValue(0);
		}

		xml_processing.ReadTagFromXmlFile(En_typeXml.interfaces,"text_bg_entername_profile_mm");
		if(xml_processing.GetLastXmlOperState())
		{
			c_TitleBg=xml_processing.GetXmlAttrValue(0);
		}

		// Registers this object globally so that other menu code can reach the dialog.
		MainMenuGlobClass.SetReferenceEnterNameDummyObj(gameObject);

		PguiStyleLabelTitle = new GUIStyle();

	  	PguiStyleLabelTitle.fontSize=28;
	  	PguiStyleLabelTitle.fontStyle=FontStyle.BoldAndItalic;
		PguiStyleLabelTitle.normal.textColor=new Color(1.0f,1.0f,1.0f);
		PguiStyleLabelTitle.hover.textColor=new Color(1.0f,1.0f,1.0f);
		PguiStyleLabelTitle.active.textColor=new Color(1.0f,1.0f,1.0f);
		PguiStyleLabelTitle.alignment=TextAnchor.MiddleCenter;

		PguiStyleLabelNameExist= new GUIStyle();

    	PguiStyleLabelNameExist.fontSize=16;
    	PguiStyleLabelNameExist.normal.textColor=Color.yellow;


		// When a new player must be created, the profile submenu opens on its own; the coroutine
		// defers that call to the end of the current frame instead of making it inside Start.
		if(MainMenuGlobClass.F_need_create_new_player==true)
		{
			StartCoroutine(OpenProfileMenuOnStart());
		}


	}


	/// <summary>
	/// Repeats the four lookups from Start so the labels follow a language change; the styles are
	/// not rebuilt.
	/// </summary>
	public void UpdateTextOnLocalization()
	{
		xml_processing.ReadTagFromXmlFile(En_typeXml.messages,"CText_name_already_exists");
		if(xml_processing.GetLastXmlOperState())
		{
			c_NameExist=xml_processing.GetXmlAttrValue(0);
		}

		xml_processing.ReadTagFromXmlFile(En_typeXml.interfaces,"btn_ok_profile_submenu_mm");
		if(xml_processing.GetLastXmlOperState())
		{
			c_OkBtn=xml_processing.GetXmlAttrValue(0);
		}

		xml_processing.ReadTagFromXmlFile(En_typeXml.interfaces,"btn_cancel_profile_submenu_mm");
		if(xml_processing.GetLastXmlOperState())
		{
			c_CancelBtn=xml_processing.GetXmlAttrValue(0);
		}

		xml_processing.ReadTagFromXmlFile(En_typeXml.interfaces,"text_bg_entername_profile_mm");
		if(xml_processing.GetLastXmlOperState())
		{
			c_TitleBg=xml_processing.GetXmlAttrValue(0);
		}

	}



	IEnumerator OpenProfileMenuOnStart()
	{
		yield return new  WaitForEndOfFrame();
		MainMenuGlobClass.PrepareForOpenSubMenu(MainMenuGlobClass.En_typeSubMenu.profile);
	}


	/// <summary>
	/// An active button gets the normal, hover and pressed textures; an inactive one shows
	/// TexBtnOkCancelInactive in all three states, so it looks the same when hovered or pressed.
	/// OnGUI calls this on every draw.
	/// </summary>
	public void SetBtnActive(bool bOk, bool bCancel)
	{

		if(bOk)
		{

        	BtnOkIsActive = true;
	        PguiStyleBtnOk.normal.background = (Texture2D)TexBtnOkCancelNorm;
	        PguiStyleBtnOk.hover.background = (Texture2D)TexBtnOkCancelHover;
	        PguiStyleBtnOk.active.background = (Texture2D)TexBtnOkCancelPressed;

	    }
	    else
	    {
        	BtnOkIsActive = false;
	        PguiStyleBtnOk.normal.background = (Texture2D)TexBtnOkCancelInactive;
	        PguiStyleBtnOk.hover.background = (Texture2D)TexBtnOkCancelInactive;
	        PguiStyleBtnOk.active.background = (Texture2D)TexBtnOkCancelInactive;

	    }

		if(bCancel)
		{

        	BtnCancelIsActive = true;
	        PguiStyleBtnCancel.normal.background = (Texture2D)TexBtnOkCancelNorm;
	        PguiStyleBtnCancel.hover.background = (Texture2D)TexBtnOkCancelHover;
	        PguiStyleBtnCancel.active.background = (Texture2D)TexBtnOkCancelPressed;
	    }
	    else
	    {
        	BtnCancelIsActive = false;
	        PguiStyleBtnCancel.normal.background = (Texture2D)TexBtnOkCancelInactive;
	        PguiStyleBtnCancel.hover.background = (Texture2D)TexBtnOkCancelInactive;
	        PguiStyleBtnCancel.active.background = (Texture2D)TexBtnOkCancelInactive;

	    }
	}

	/// <summary>
	/// Resets the warning and arms the fade-in. The loop stops at the first profile in entered
	/// state; if none is entered, compProfileClass is left on the last item in the list.
	/// </summary>
	public void OpenEnterNameDialog()
	{


		bShowNameEqual=false;

		alphaBlendingSt=EnDlgState.Opening;

        f_starting_opening = true;

        countProcessAlpha = 0;


		foreach (GameObject ItemObj in MainMenuGlobClass.ListPlayersProfile)
	    {

	        compProfileClass = ItemObj.GetComponent<player_mm_profileClass>();

	       	if (compProfileClass.GetEnteredPlayerState () == true)
	        {
	           break;
	        }


	    }


		// int Screen.height        высота разрешения экрана
		// int Screen.width         ширина разрешения экрана

	    if (ManagerGlobaLFunc.WideScreenMode==true)
        {
			// With koef_scale_X = 2, for example, each reference unit drawn in OnGUI covers 2
			// screen pixels. Widescreen mode divides by a different reference width, while the
			// height ratio always uses DEF_ResY.
			koef_scale_X = (float)Screen.width / (float)UserDefinedClass.DEF_ResX_wide_shabl;
		}
		else
		{
			koef_scale_X = (float)Screen.width / (float)UserDefinedClass.DEF_ResX;
		}



		koef_scale_Y = (float)Screen.height / (float)UserDefinedClass.DEF_ResY;

		



	}


	/// <summary>
	/// Starts the fade-out and asks the profile row to run its disappear path (direction 2 with
	/// disappear set), which removes the unconfirmed profile.
	/// </summary>
	void PressCancelEnterNameDialog()
	{

		alphaBlendingSt=EnDlgState.Closing;

		countProcessAlpha=0;

		// Удалить текущий неподтверждённый игрок
        compProfileClass.SetChangeStateAndPosition(2, false, true); 

	}



	/// <summary>
	/// Re-runs the duplicate check at press time. Only a unique name starts the fade-out and
	/// selects the profile, which opens that player and rebuilds the inventory; on a duplicate the
	/// dialog stays open with the warning shown.
	/// </summary>
	void PressOkEnterNameDialog()
	{

		bShowNameEqual=AnalysIfNameAlReadyExist();

		if(bShowNameEqual==false)
		{
			alphaBlendingSt=EnDlgState.Closing;

			countProcessAlpha=0;

			compProfileClass.SetSelectedPlayerState(true);
		}


	}

	/// <summary>
	/// Returns true if any other visible, non-entered profile row already shows textPlayerName. An
	/// empty name never counts as a duplicate, and on a match bShowNameEqual is also set here.
	/// </summary>
	bool AnalysIfNameAlReadyExist()
	{

        player_mm_profileClass PlProfCl;

		bool bRes=false;
        foreach (GameObject ItemObj in MainMenuGlobClass.ListPlayersProfile)
        {

            PlProfCl = ItemObj.GetComponent<player_mm_profileClass>();

            // Первоначальное видимое состояние Render не даёт 
            // сравнивать по-тексту с самим собой
            if ((PlProfCl.compRender.enabled == true) && (PlProfCl.GetEnteredPlayerState() == false))
            {
				// string.Compare without options is a culture-sensitive, case-sensitive
				// comparison, so "Bob" and "bob" count as different names.
				if ((textPlayerName.Length != 0)
				&& (string.Compare(PlProfCl.compTextMesh.text, textPlayerName) == 0))
				{
					bShowNameEqual = true;
					bRes=true;
					break;
				}
            }
        }

        return bRes;
	}

	/// <summary>
	/// Runs when the fade-out reaches Closed. It re-enables the tagged main-menu buttons, clears
	/// the typed text so the next opening starts empty, and notifies the new-profile and
	/// delete-profile buttons.
	/// </summary>
	void OnCloseEnterNameDialog()
	{

		GameObject [] Mmbtnarr = GameObject.FindGameObjectsWithTag("Tag_mm_btn");
		//send message to all               
		foreach (GameObject ItemBtn in Mmbtnarr)
		{
			ItemBtn.GetComponent<buttonfont_chang_img_behav>().SetInActive(true);
		}


		textPlayerName=string.Empty;
		textPlayerNameInt=string.Empty;

		GameObject.Find("btn_new_mm_profile").
            GetComponent<btn_new_mm_profile>().
			OnCloseEnterNameDialog();

		GameObject.Find("btn_delete_mm_profile").
            GetComponent<btn_delete_mm_profile>().
			OnCloseEnterNameDialog();
	}




	/// <summary>
	/// Rectangles are in reference-resolution units relative to the group, because OnGUI draws them
	/// under a scaled GUI.matrix inside BeginGroup.
	/// </summary>
	Rect FormGuiRectEnterNameDlg(En_Type_Gui_Element type)
    {

        Rect rr;

        switch(type)
        {

	        case En_Type_Gui_Element.bg_enter:  
	                     rr = new Rect(0f, 0f, 442.0f, 215.0f);
	                     break;
	        case En_Type_Gui_Element.btn_cancel: 
	                     rr = new Rect(262.0f, 140.0f, 120.0f, 32.0f);
	                     break;       
	        case En_Type_Gui_Element.btn_ok:    
	                     rr = new Rect(50.0f, 140.0f, 120.0f, 32.0f);
	                     break;
	        case En_Type_Gui_Element.same_name:     
	                     rr = new Rect(35f, 104f, 260f, 30f);
	                     break;
	        case En_Type_Gui_Element.text_field:  

	                    // The text field sits 2 units lower when there is no scene settings object
	                    // or that object is in fullscreen mode.
	                    if((ManagerGlobaLFunc.PStrCurThrowScenes==null) 
	                    || (ManagerGlobaLFunc.PStrCurThrowScenes.fullScreen==true))
	                    {
	                     rr = new Rect(35f, 67.0f, 360.0f, 40.0f);
	                 	}
	                 	else
	                 	{
	                     rr = new Rect(35f, 65.0f, 360.0f, 40.0f);
	                    
	                    }

	                     break;

	        case  En_Type_Gui_Element.btn_dummy_over:  
	        			// ВНИМАНИЕ при изменении высоты диалога следует менять и высоту dummy - иначе не будет работать кнопка Отказа
	                     rr = new Rect(0f, 0f,442.0f, 193.0f);
	                     break;

	        case  En_Type_Gui_Element.title:  
	                     rr = new Rect(20f, 10.0f,390f, 50.0f);
	                     break;

	        // Dividing by the scale cancels GUI.matrix, so the group's top-left corner lands at
	        // half the screen width and a quarter of the screen height. On a 1600x900 screen with
	        // scales 2 and 1.5, x = 1600/4 = 400 units, scaled to 800 px, and y = 900/6 = 150
	        // units, scaled to 225 px.
	        case  En_Type_Gui_Element.group:  
	  						// Screen.height        высота разрешения экрана
    						// Screen.width                     ширина разрешения экрана

	                      rr= new Rect(Screen.width/(2*koef_scale_X),
	                                    Screen.height/(4*koef_scale_Y),
	                                    442.0f, 215.0f);

	                     break;

	       default:     rr = new Rect(0f, 0f, 1f, 1f);
                     break;                    

        }

        return rr;

    }

    /// <summary>
    /// f_starting_opening makes the first Opening call start from alpha 0; countProcessAlpha counts
    /// OnGUI calls since the current fade began.
    /// </summary>
    private bool f_starting_opening;
    private int countProcessAlpha;

	void OnGUI () 
    {


		bool bShowEnterNameDialog = false;

		Color tmpcolor = GUI.color;

		// On iPhone the whole group is drawn 30 units higher.
		int YKoef=0;
		if (Application.platform== RuntimePlatform.IPhonePlayer)
		{
			YKoef=30;
		}

        if (f_starting_opening == true)
        {
            f_starting_opening = false;
            tmpcolor.a = 0.0f;
        }

		switch(alphaBlendingSt)
		{

			// Copies the typed name into the profile's TextMesh on every call, so the row shows
			// the name live.
			case EnDlgState.Opened:

				bShowEnterNameDialog=true;

				compProfileClass.compTextMesh.text=textPlayerName;

				break;

			// Alpha rises by alphaStep on each call; once the product reaches 1.0, alpha is
			// clamped and the state becomes Opened.
			case EnDlgState.Opening:     

					if( countProcessAlpha * alphaStep >=1.0f)
					{
						tmpcolor.a=1.0f;
						alphaBlendingSt=EnDlgState.Opened;
					}
					else
					{
						tmpcolor.a = countProcessAlpha * alphaStep;
						countProcessAlpha++;
					}

				GUI.color=tmpcolor;
        		bShowEnterNameDialog =true;

				break;

			// Alpha falls from 1.0 by alphaStep on each call. When the product reaches the current
			// GUI alpha, the state becomes Closed and the close handler runs; the controls are
			// still drawn on that final call.
			case EnDlgState.Closing:  

					if( (tmpcolor.a - countProcessAlpha * alphaStep)<=0.0f)
					{
						tmpcolor.a=0.0f;
						alphaBlendingSt=EnDlgState.Closed;

						OnCloseEnterNameDialog();

					}
					else
					{
						tmpcolor.a =1.0f - countProcessAlpha * alphaStep;
					
					}

				GUI.color=tmpcolor;
				countProcessAlpha++;
        		bShowEnterNameDialog =true;
        		break;

			case EnDlgState.Closed: 
					bShowEnterNameDialog =false;
	        		break;


		}

		if(bShowEnterNameDialog==true)
		{
	        // Scales all following IMGUI drawing from reference units to screen pixels.
	        GUI.matrix = Matrix4x4.TRS(Vector3.zero, Quaternion.identity,
	                                                 new Vector3(koef_scale_X, koef_scale_Y, 1));



	        Rect rct = FormGuiRectEnterNameDlg(En_Type_Gui_Element.group);

			rct.y-=YKoef;
	        GUI.BeginGroup(rct);

	        // OK is enabled only for a non-empty name. Cancel is disabled while a new player must
	        // be created, so the dialog can then only be left by entering a name.
	        if (textPlayerName.Length != 0)
	        {

	        	if(MainMenuGlobClass.F_need_create_new_player==false)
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
	        	if(MainMenuGlobClass.F_need_create_new_player==false)
				{
					SetBtnActive(false, true);
				}
				else
				{
					SetBtnActive(false, false);
				}
	        }

			// A fresh style is copied from the skin's text field on each call, and the font grows
			// at half the rate above scale 1. koef_scale_Y = 1.5 gives 30 × 1.25 = 37.5, stored as
			// 37, while 0.8 gives 24.
			PguiStyleTextEnterMod=new GUIStyle(GUI.skin.textField);

			if(koef_scale_Y>1.0f)
			{

				PguiStyleTextEnterMod.fontSize =(int)((float)30*(1.0f + (koef_scale_Y-1.0f)/2.0f)/2.0f*2); 
			}
			else
			{

				PguiStyleTextEnterMod.fontSize =(int)((float)30*koef_scale_Y/2.0f*2); 
			}

			PguiStyleTextEnterMod.alignment=TextAnchor.LowerCenter;

			GUI.Label (FormGuiRectEnterNameDlg(En_Type_Gui_Element.bg_enter), TexBgEnterName, PguiStyleBgEnter);



	         if (GUI.Button(FormGuiRectEnterNameDlg(En_Type_Gui_Element.btn_ok), 
	         				c_OkBtn, PguiStyleBtnOk))
	         {
	            // A click acts only at full opacity and only if the button is active, so presses
	            // during a fade do nothing.
	            if (GUI.color.a == 1.0f)
	            {
	            	if(BtnOkIsActive) 
	            	{
						Debug.Log("btn ok pressed") ;
	            		PressOkEnterNameDialog();
	            	}
	            }
	         }                            


	         if (GUI.Button(FormGuiRectEnterNameDlg(En_Type_Gui_Element.btn_cancel), 
	         				c_CancelBtn, PguiStyleBtnCancel))
	         {
	            if (GUI.color.a == 1.0f)
	            {
	            	if(BtnCancelIsActive) 
	            	{
						Debug.Log("btn cancel pressed") ;
	            		PressCancelEnterNameDialog();
	            	}
	            }
	         }  
	         
		


            // Every key event re-runs the duplicate check, so the warning follows the typing.
            if (Event.current.type == EventType.KeyDown
            || Event.current.type == EventType.KeyUp)
            {
				bShowNameEqual=AnalysIfNameAlReadyExist();

				Debug.Log("type = " + Event.current.type + " keyCode = " + Event.current.keyCode);
            }




	         // The hidden field gets a fixed control name so it can be given keyboard focus.
	         GUI.SetNextControlName ("TextNameInt");
	         GUI.FocusControl("TextNameInt");  
        

            // Return and Enter key events are consumed and the hidden field is skipped for that
            // event, so no line break is typed into the name; the Replace calls below strip any
            // that still get in.
            if ((Event.current.type == EventType.KeyDown
            || Event.current.type == EventType.KeyUp)
            && ((Event.current.keyCode == KeyCode.Return) || (Event.current.keyCode == KeyCode.KeypadEnter)))
            {
	            Event.current.Use();
            }
            else
            {

					Color tmpcolor1 = GUI.color;


					Color PcurTextColor = GUI.color;
					PcurTextColor.a=0.0f;
	            	GUI.color=PcurTextColor;
					// The actual input field is drawn far off-screen with alpha 0 and limited to
					// 11 characters; the previous GUI color is restored right after.
					textPlayerNameInt = GUI.TextField(new Rect(7000, 7000, 360.0F, 40.0F), 
					                                  textPlayerNameInt, 
					                                  11,
					                                  PguiStyleTextEnterMod);     

	                GUI.color=tmpcolor1;

            }

			textPlayerName=textPlayerNameInt.Replace("\n", string.Empty);
			textPlayerName=textPlayerName.Replace("\r", string.Empty);

	         GUI.SetNextControlName ("TextName");
			 GUI.FocusControl("TextName");  
	         // The visible field's return value is discarded, so it only displays textPlayerName.
	         // MoveTextEnd on the keyboard-focused editor state keeps the caret at the end of the
	         // text.
	         TextEditor te = (TextEditor)GUIUtility.GetStateObject(typeof(TextEditor), GUIUtility.keyboardControl);
	         if(te != null)
	         {
		     	textPlayerNameCopy=textPlayerName;
				te.MoveTextEnd();
	         	GUI.TextField(FormGuiRectEnterNameDlg(En_Type_Gui_Element.text_field), 
				                                  textPlayerName, 
				                                  11, 
				                                  PguiStyleTextEnterMod);   

				te.MoveTextEnd();

	         }

	         GUI.Label(FormGuiRectEnterNameDlg(En_Type_Gui_Element.title),
	                   c_TitleBg,
	                   PguiStyleLabelTitle);

	        // The warning label shows while the latest check found a duplicate.
	        if(bShowNameEqual==true)
	        {
				GUI.Label(FormGuiRectEnterNameDlg(En_Type_Gui_Element.same_name),c_NameExist,PguiStyleLabelNameExist);
	        }

	        // A transparent, empty button covering the dialog down to y = 193, drawn last; its
	        // click result is ignored.
	        GUI.Button(FormGuiRectEnterNameDlg(En_Type_Gui_Element.btn_dummy_over),
	         				string.Empty, PguiStyleBgEnter); 

	        // Заканчиваем рисование всех элементов
	        GUI.EndGroup();

	   }


    }



}
