/*
 * Opens the options menu from the minigame. It runs only while trigger_lock is inactive, at least
 * 0.11 s after the last click, with no GUI control holding the mouse and when the global manager
 * allows the options interface. It then marks that interface open, plays press feedback and
 * sounds, refreshes the option controls, shows the menu camera, locks mouse input except for the
 * options menu and prepares the options submenu.
 */
using UnityEngine;

public class sc01_trigger_menu_class : MonoBehaviour {
  private sc01_control_class Psc01_control_class;
  public GameObject ObjCtrlMinigame;

  // глобалы
  private float TimeMDownFireOnce;

  public GameObject trigger_lock;

  public Sprite reset_push;
  public Sprite reset_glow;
  public Sprite reset_normal;

  //	глобальные (default) ссылки
  private ManagerGlobaLFunc PMClobalFunc;

  //	ссылки на контролы для менюшек
  private btn_sound_mute Pbtn_sound_mute;
  private btn_music_mute Pbtn_music_mute;
  private btn_ambient_mute Pbtn_ambient_mute;
  private btn_fullscreen_contol Pbtn_fullscreen_contol;
  private btn_distortion_contol Pbtn_distortion_contol;

  void Start ()
  {
	PMClobalFunc = ManagerGlobaLFunc.Instance;

    Psc01_control_class = ObjCtrlMinigame.GetComponent<sc01_control_class>();

  }

  void OnMouseDown()
   {

     if(trigger_lock.activeSelf==true)
      return;

     if( (TimeMDownFireOnce+0.11) < Time.time)
     {
       if(GUIUtility.hotControl==0)
       {
         
	         // When CanOpenInterface refuses, nothing else in the sequence runs; only the
	         // timestamp below is updated.
	         if (ManagerGlobaLFunc.CanOpenInterface(En_maskInterface.optmenu))
	         {
	           ManagerGlobaLFunc.SetMaskOpenedInterface(true,En_maskInterface.optmenu);
	           GetComponent<SpriteRenderer>().sprite = reset_push; 
	           Invoke("reset_back", 0.2f);
	         

	            ManagerSound.PlaySound("reset",2);

				// Controls are found by object name in MainMenuGlobClass.ListOptions. The search
				// runs while any of the four checked fields is still null, and the found
				// references are reused on later opens.
				if ((Pbtn_sound_mute == null) || (Pbtn_music_mute == null) || (Pbtn_fullscreen_contol == null) || (Pbtn_distortion_contol == null))	//	get references on first time
				{
					// Objects with other names are skipped. A name that is absent from the list
					// leaves its field null.
					foreach (GameObject Lobj in MainMenuGlobClass.ListOptions)
					{
						if (Lobj.name == "sound_mute_mm_opt")
							Pbtn_sound_mute = Lobj.GetComponent<btn_sound_mute>();
						else if (Lobj.name == "music_mute_mm_opt")
							Pbtn_music_mute = Lobj.GetComponent<btn_music_mute>();
						else if (Lobj.name == "ambient_mute_mm_opt")
							Pbtn_ambient_mute = Lobj.GetComponent<btn_ambient_mute>();
						else if (Lobj.name == "fullscreen_control_mm_opt")
							Pbtn_fullscreen_contol = Lobj.GetComponent<btn_fullscreen_contol>();
						else if (Lobj.name == "explosion_distortion_mm_opt")
							Pbtn_distortion_contol = Lobj.GetComponent<btn_distortion_contol>();
					}
				}
		    Debug.Log("in mOnMouseDown " + gameObject.name);
				ManagerSound.PlaySound("click_button", 2);
		      // Each control's Before-Open method is called before the menu camera is shown.
		      Pbtn_sound_mute.SetSoundSlidersBeforeOpen();
		      Pbtn_music_mute.SetMusicSlidersBeforeOpen();
		      Pbtn_ambient_mute.SetSoundSlidersBeforeOpen();
		      Pbtn_fullscreen_contol.SetFullScreenBeforeOpen();
		      Pbtn_distortion_contol.SetDistortionBeforeOpen();

				ManagerGlobaLFunc.PMenuCamera.gameObject.SetActive(true);

				// All mouse input is locked except for the options menu. Outside main_menu, the
				// map, help and menu buttons are also locked one by one, and the diary button is
				// locked too unless the scene name contains "hog".
				ControlMouseEvents.LockMouseEvent(ControlMouseEvents.En_typeLockMouse.all_but_opt_menu);
				if (ManagerGlobaLFunc.sceneCurName != "main_menu")
				{
					ControlMouseEvents.LockMouseEvent(ControlMouseEvents.En_typeLockMouse.singleObj, ManagerGlobaLFunc.ObjBtnMap);
					if (!ManagerGlobaLFunc.sceneCurName.Contains("hog"))
						ControlMouseEvents.LockMouseEvent(ControlMouseEvents.En_typeLockMouse.singleObj, ManagerGlobaLFunc.ObjBtnDiary);
					ControlMouseEvents.LockMouseEvent(ControlMouseEvents.En_typeLockMouse.singleObj, ManagerGlobaLFunc.ObjHelpFilling_inv_anim);
					ControlMouseEvents.LockMouseEvent(ControlMouseEvents.En_typeLockMouse.singleObj, ManagerGlobaLFunc.ObjBtnMenu);
				}
				MainMenuGlobClass.PrepareForOpenSubMenu(MainMenuGlobClass.En_typeSubMenu.options);

	         }

         // The timestamp is set whenever the hotControl check passes, even if the interface could
         // not open.
         TimeMDownFireOnce=Time.time;
       }
     }
   }

  void reset_back()
  {
    GetComponent<SpriteRenderer>().sprite = reset_normal; 
  }

 void OnMouseEnter()
  {
    if(trigger_lock.activeSelf==true)
      return;

    GetComponent<SpriteRenderer>().sprite = reset_glow; 
  }

 void OnMouseExit()
  {
    GetComponent<SpriteRenderer>().sprite = reset_normal; 
  }

  void Update () {
  }
}
