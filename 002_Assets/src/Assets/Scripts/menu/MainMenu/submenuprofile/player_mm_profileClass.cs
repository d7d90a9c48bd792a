/*
 * Drives one player-profile row in the main menu: a sprite with a collider, linked to a TextMesh
 * object found by playerIndex. Start registers the row in the global profile lists and hides it.
 * SetChangeStateAndPosition shows the row, removes it, or shifts it 0.55 units either at once or
 * through a timed slide in Update, and passes the matching shift on to the other active rows. The
 * selection state sets the sprite and text color and opens the player through ManagerGlobaLFunc,
 * and OnEndDisappearing deletes the player and chooses which row stays selected.
 */
using UnityEngine;



public class player_mm_profileClass : MonoBehaviour, I3dScaleInitParam, IPlayerProfileMove
{
	[HideInInspector]
	public int playerIndex;
	/// <summary>
	/// Duration in seconds of one 0.55-unit slide in Update.
	/// </summary>
	const float Def_time_move_player_name = 0.3f;

	/// <summary>
	/// Each state setter clears the other flag, so a row is never both selected and entered.
	/// </summary>
	bool bselected;
	bool bentered;

	/// <summary>
	/// Row position without any offset; SetInitialParameters adds an offset to it, and each
	/// finished move overwrites it.
	/// </summary>
	[HideInInspector]
	public Vector3 initial_position;
	/// <summary>
	/// 0 when idle, 1 while sliding up, 2 while sliding down; set by SetChangeStateAndPosition and
	/// reset to 0 by Update when the slide ends.
	/// </summary>
	int F_change_position;


	public Sprite sp_TexNonSelected;
	public Sprite sp_TexSelected;
	public Sprite sp_TexEntered;

	[HideInInspector]
	public SpriteRenderer compRender;
	[HideInInspector]
	public Animator animatorComp;	

	BoxCollider2D compColl2d;

	[HideInInspector]
	public GameObject ObjPlayerText;
    [HideInInspector]
    public MeshRenderer compRenderText;
    [HideInInspector]
    public TextMesh compTextMesh;
    [HideInInspector]
    public Transform compTransformText;
    [HideInInspector]
    public playername_mm_profileClass compScriptText;



    /// <summary>
    /// Time of the last accepted click; clicks within 0.07 s of it are ignored.
    /// </summary>
    float TimeMDownFireOnce;


    ManagerGlobaLFunc PMClobalFunc;  




	/// <summary>
	/// Finds the name object by playerIndex before OnEnable reads its components, so playerIndex
	/// must already hold its value here.
	/// </summary>
	void Awake () 
	{   
	    ObjPlayerText=GameObject.Find("player_profile_name_" + playerIndex.ToString());
	}

	void OnEnable () 
	{ 
	    compRenderText=ObjPlayerText.GetComponent<MeshRenderer>();
	    compTextMesh=ObjPlayerText.GetComponent<TextMesh>();
	    compTransformText=ObjPlayerText.GetComponent<Transform>();
	    compScriptText=ObjPlayerText.GetComponent<playername_mm_profileClass>();


	}



	// Use this for initialization
	void Start()
	{

		Vector2 v2C=new Vector2(0.5f, 0.5f);

		initial_position=transform.position;        

		compRender=gameObject.GetComponent<SpriteRenderer>();

		compColl2d=gameObject.GetComponent<BoxCollider2D>();

		PMClobalFunc = ManagerGlobaLFunc.Instance;


		// Adds the row to both global lists; it then starts hidden, with sprite and collider off
		// and the object deactivated, until SetChangeStateAndPosition shows it.
		MainMenuGlobClass.ListProfile.Add(gameObject);
		MainMenuGlobClass.ListPlayersProfile.Add(gameObject);


		
		animatorComp = gameObject.GetComponent<Animator>();

		// Without an Animator, one is added with a controller loaded from Resources, so the appear
		// and disappear triggers have something to drive.
		if (animatorComp == null)
		{
			
			animatorComp = gameObject.AddComponent<Animator>() as Animator;

			RuntimeAnimatorController controller = Resources.Load("Animations/Menu/subbg_player_profile_0", typeof(RuntimeAnimatorController)) as RuntimeAnimatorController;

			animatorComp.runtimeAnimatorController = controller;
		}


        button_scale_behav btnscbehav = gameObject.GetComponent<button_scale_behav>();

        btnscbehav.InitMyButton(0.1f, 1.12f);


		compRender.enabled=false;
		compColl2d.enabled=false;

		gameObject.SetActive(false);


	}



	void OnMouseDown()
	{
		// Selects this row by deselecting whichever other active row is selected; if no other row
		// is selected, nothing changes.
		if (TimeMDownFireOnce + 0.07 < Time.time)
		{

	        foreach (GameObject ItemObj in MainMenuGlobClass.ListPlayersProfile)
	        {
	            if (ItemObj.activeSelf ==true)
	            {               
	                 
	                 // Получение всех компонентов
	                 Component[] PcomponentArr=ItemObj.GetComponents(typeof(MonoBehaviour));
	                 
	                 foreach(Component ItemComp in PcomponentArr)
	                 {
	                      
	                      // For each active row, only the first MonoBehaviour whose type name is
	                      // not button_scale_behav is checked, because of the break below; that
	                      // component is cast to IPlayerProfileMove.
	                      if(string.Compare(ItemComp.GetType().ToString(), "button_scale_behav")!=0) // кнопки btn_yes и btn_no в списке профилей игроков
	                      {  
 						         if((((IPlayerProfileMove)ItemComp).GetSelectedPlayerState()==true) &&
 						         ((string.Compare(((IPlayerProfileMove)ItemComp).GetPlayerName(),GetPlayerName())!=0)))
 						        {
 						             
 						              ((IPlayerProfileMove)ItemComp).SetSelectedPlayerState(false);

	                                  SetSelectedPlayerState(true);
 						              // Здесь при выборе нового игрока следует перегенерировать инвентарь
 						              InventoryGlobFuncClass.GenerateInvObjsFromSaveFile();

 						         }      
 						         break;
	                      }
	                      
	                 }
	             }            
	        }

	  
	  TimeMDownFireOnce=Time.time;

	  }
	}


	/// <summary>
	/// Places the row at its stored position plus the given offset and resets its scale; for
	/// example, offset (0, 1, 0) on (2, 3, 0) gives (2, 4, 0).
	/// </summary>
	public void SetInitialParameters(Vector3 CorrectV3)
    {
		transform.position = CorrectV3 + initial_position;
        transform.localScale = Vector3.one;
    }

	public string GetPlayerName()
	{
		return compTextMesh.text;
	}




	public bool GetSelectedPlayerState()
	{
		return bselected;
	}


	/// <summary>
	/// Selecting tints the text blue, loads the player named by the text and rebuilds the
	/// inventory; deselecting restores white text. Both clear the entered flag.
	/// </summary>
	public void SetSelectedPlayerState(bool state)
	{

		if(state==true)
		{
			compRender.sprite=sp_TexSelected;
			compTextMesh.color=new Color(0.0f,Def_time_move_player_name,1.0f);

			PMClobalFunc.OpenPlayer(compTextMesh.text);
			InventoryGlobFuncClass.GenerateInvObjsFromSaveFile();


		}
		else
		{
			compRender.sprite=sp_TexNonSelected;
			compTextMesh.color=new Color(1.0f,1.0f,1.0f);
		}

		bselected=state;
		bentered=false;
	}

	/// <summary>
	/// Marks the row as the one being named; the name dialog finds its target by this flag.
	/// </summary>
	public void SetEnteredPlayerState()
	{
		compRender.sprite=sp_TexEntered;
		compTextMesh.color=new Color(1.0f,1.0f,1.0f);
		bselected=false;
		bentered=true;
	}


	public bool GetEnteredPlayerState()
	{
		bool bres=false;

		if(bentered==true) bres=true;


		return bres;
	}

	// 1 - Nterm = 0.55f, 2- N term = -0.55f
	public void SetChangeStateAndPosition(int direction, bool jump, bool disappear)
	{

		// Move only. With jump, the row snaps to the top slot (direction 1) or to the bottom slot
		// and is deactivated (direction 2). Otherwise a 0.55-unit slide starts, with the collider
		// off until Update finishes it.
		if(disappear==false)
		{
			if(jump==true)
			{

				Vector3 tmpVect=transform.position;
				if(direction==1)
				{
					tmpVect.y=MainMenuGlobClass.BufYPosProfile[0];
					compRender.sprite=sp_TexEntered;


				}
				else if((direction==2))
				{

					tmpVect=transform.position;
					tmpVect.y=MainMenuGlobClass.BufYPosProfile[MainMenuGlobClass.DEF_count_player_profile-1];

					gameObject.SetActive(false);

				}

				transform.position=tmpVect;

				initial_position=transform.position;

			}
			else
			{


				F_change_position=direction;
				TimeStartChangePos=Time.time;
				compColl2d.enabled=false;

       }
     }
     else
     {
     	// Appear: the row shows with empty text and both appear animations start, then every other
     	// active row is deselected and slid down one step.
     	if(direction==1)
     	{
     		gameObject.SetActive(true);
     		ObjPlayerText.SetActive(true);

     		compRender.enabled=true;
     		compRenderText.enabled=true;
     		compTextMesh.text=string.Empty;


     		compScriptText.animatorComp.enabled=true;
     		compScriptText.animatorComp.SetTrigger("F_start_appear_player_profile");

     		compColl2d.enabled=false;
     		animatorComp.enabled=true;
     		animatorComp.SetTrigger("F_start_appear_player_profile");

            foreach (GameObject ItemArr in MainMenuGlobClass.ListPlayersProfile)
			{
				player_mm_profileClass CurPlProf=ItemArr.GetComponent<player_mm_profileClass>();

				if( (ItemArr.activeSelf==true) && (CurPlProf.playerIndex!=playerIndex))
				{
					if(CurPlProf.GetSelectedPlayerState()==true)
					{
						CurPlProf.SetSelectedPlayerState(false);
					}

					CurPlProf.SetChangeStateAndPosition(2, false, false);
					CurPlProf.compScriptText.SetChangeStateAndPosition(2, false, false);
				}
			}




     	}
     	else if(direction==2)
     	{
     		// Disappear: both disappear animations start, and every active row lying lower on
     		// screen slides up one step to close the gap. This row is excluded because its own y
     		// is not lower than itself.
     		compColl2d.enabled=false;

     		animatorComp.enabled=true;
     		animatorComp.SetTrigger("F_start_disappear_player_profile");
     		compScriptText.animatorComp.enabled=true;
     		compScriptText.animatorComp.SetTrigger("F_start_disappear_player_profile");

            foreach (GameObject ItemArr in MainMenuGlobClass.ListPlayersProfile)
			{
				if(ItemArr.activeSelf==true)
				{
					player_mm_profileClass CurPlProf=ItemArr.GetComponent<player_mm_profileClass>();

					if(ItemArr.transform.position.y<transform.position.y)
					{
						CurPlProf.SetChangeStateAndPosition(1, false, false);
						CurPlProf.compScriptText.SetChangeStateAndPosition(1, false, false);
					}
				}
			}
     	}


     }

    }

    /// <summary>
    /// Deletes the player named on the row, clears and hides the row, then either forces creation
    /// of a new player when none remain or picks the row to select.
    /// </summary>
    public void OnEndDisappearing()
    {

   		PMClobalFunc.DeletePlayer(compTextMesh.text);

		compTextMesh.text=string.Empty;

		compRender.enabled=false;
		SetSelectedPlayerState(false);

		gameObject.SetActive(false);

		compRender.enabled=false;
		animatorComp.enabled=false;

		if(PMClobalFunc.GetPlayersCount()==0)
		{
			MainMenuGlobClass.F_need_create_new_player=true;

        	btn_new_mm_profile btnnmmprofil=MainMenuGlobClass.PObjBtnNewProfile.GetComponent<btn_new_mm_profile>();

    		btnnmmprofil.SendMessage("mOnMouseDown");

			MainMenuGlobClass.PBtnDeleteMmProfileImgChBehav.SetInActive(false);

		}
		else
		{
			// Keeps the current player if its row is still active. Otherwise it picks the active
			// row with the greatest y above the bottom slot, which is the topmost row.
			float MinYJPos=MainMenuGlobClass.BufYPosProfile[MainMenuGlobClass.DEF_count_player_profile-1];
			GameObject IsPlayingJObj=null;

	        foreach (GameObject ItemObj in MainMenuGlobClass.ListPlayersProfile)
	        {
	        	if(ItemObj.activeSelf==true)
	        	{
	        		if(ItemObj.GetComponent<player_mm_profileClass>().GetPlayerName()==PMClobalFunc.GetCurrentPlayerName()) { IsPlayingJObj = ItemObj; break; } // the current player stays current

	        		if(ItemObj.transform.position.y>MinYJPos)
	        		{
	        			IsPlayingJObj = ItemObj;
	        			MinYJPos=ItemObj.transform.position.y;
	        		}
	        	}

	        }

	        if(IsPlayingJObj!=null)
	        {
	            IsPlayingJObj.GetComponent<player_mm_profileClass>().
	                SetSelectedPlayerState(true);
	        }

        	// Re-enables the new-profile button while a slot is still free.
        	if(PMClobalFunc.GetPlayersCount()<MainMenuGlobClass.DEF_count_player_profile)
        	{
        		MainMenuGlobClass.PBtnNewMmProfileImgChBehav.SetInActive(true);
        	}            
			
			//send message to all               
			GameObject [] Mmbtnarr = GameObject.FindGameObjectsWithTag("Tag_mm_btn");
		
			foreach (GameObject ItemBtn in Mmbtnarr)
			{
				// Tagged buttons carry one of two behaviour types; buttonfont_chang_img_behav is
				// tried first.
				if (ItemBtn.GetComponent<buttonfont_chang_img_behav>() != null) ItemBtn.GetComponent<buttonfont_chang_img_behav>().SetInActive(true);
				else ItemBtn.GetComponent<button_chang_img_behav>().SetInActive(true);
			}

		}

	}

	/// <summary>
	/// The collider stays off during the appear animation, so the row cannot be clicked before the
	/// animation ends here.
	/// </summary>
	public void OnEndAppearing()
	{
		animatorComp.enabled=false;
		compColl2d.enabled=true;

	}



	void Update()
	{
			



		// The Lerp fraction is elapsed time over 0.3 s, so 0.15 s in gives 0.5, a move of 0.275
		// units; Vector3.Lerp clamps the fraction at 1. On completion the target becomes the new
		// initial_position, so consecutive moves add up.
		if((F_change_position==1))
		{
			Vector3 NewJVector3=initial_position;
			NewJVector3.y+=0.55f;

				
			transform.position=Vector3.Lerp(initial_position, NewJVector3,(curProgressTime - TimeStartChangePos)/Def_time_move_player_name);


			curProgressTime=Time.time;

			if(curProgressTime-TimeStartChangePos>=	Def_time_move_player_name)
			{
				F_change_position=0;
				transform.position=NewJVector3;
				initial_position=NewJVector3;
				compColl2d.enabled=true;

			}

		}
		else if(F_change_position==2)
		{
			Vector3 NewJVector3=initial_position;
			NewJVector3.y-=0.55f;


			transform.position=Vector3.Lerp(initial_position, NewJVector3,(curProgressTime - TimeStartChangePos)/Def_time_move_player_name);
			curProgressTime=Time.time;
			if(curProgressTime-TimeStartChangePos>=	Def_time_move_player_name)
			{
				F_change_position=0;
				transform.position=NewJVector3;
				initial_position=NewJVector3;
				compColl2d.enabled=true;
			}

		}



	}

	/// <summary>
	/// Start time of the current slide, and the time sampled on the previous Update.
	/// </summary>
	float TimeStartChangePos;
	float curProgressTime;

}
