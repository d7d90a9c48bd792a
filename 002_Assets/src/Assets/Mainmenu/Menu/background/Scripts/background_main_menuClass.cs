using UnityEngine;

/// <summary>
/// Background collider of the main menu. A click on it closes the open sub menu unless the click
/// lands inside the menu bounds or a profile dialog is in use.
/// </summary>
public class background_main_menuClass : sceneTemplateClass {

	ManagerGlobaLFunc PMClobalFunc;
	float TimeMDownFireOnce;
	string st_video_index;
	string st_video2_index;
	
	#region INIT BEFORE STARTING MENU
	/// <summary>
	/// Clears the lists and render-menu keys left from an earlier visit to this scene, so
	/// re-entering the main menu does not duplicate entries. The scene is registered only after
	/// this cleanup.
	/// </summary>
	void Awake(){
		// remove old data if any
		if (MainMenuGlobClass.ListCredits.Count != 0) MainMenuGlobClass.ListCredits.RemoveRange (0,MainMenuGlobClass.ListCredits.Count);
		if (MainMenuGlobClass.ListDifficult.Count != 0) MainMenuGlobClass.ListDifficult.RemoveRange (0,MainMenuGlobClass.ListDifficult.Count);
		if (MainMenuGlobClass.ListProfile.Count != 0) MainMenuGlobClass.ListProfile.RemoveRange (0,MainMenuGlobClass.ListProfile.Count);
		if (MainMenuGlobClass.ListPlayersProfile.Count != 0) MainMenuGlobClass.ListPlayersProfile.RemoveRange (0,MainMenuGlobClass.ListPlayersProfile.Count);
		ManagerRenderMenuClass.RemoveKeyFromDictionaryRendMenu (MainMenuGlobClass.BufNameSubMenu[(int)MainMenuGlobClass.En_typeSubMenu.profile]);
		ManagerRenderMenuClass.RemoveKeyFromDictionaryRendMenu (MainMenuGlobClass.BufNameSubMenu[(int)MainMenuGlobClass.En_typeSubMenu.difficult]);
		ManagerRenderMenuClass.RemoveKeyFromDictionaryRendMenu (MainMenuGlobClass.BufNameSubMenu[(int)MainMenuGlobClass.En_typeSubMenu.credits]);
		ManagerGlobaLFunc.RegisterSceneOnLoad (this);
	}
	#endregion
	
	#region INIT MENU BACKGROUND
	void Start () {
		// PStrCurThrowScenes can be null, so it is checked before UseTutorial is read.
		if (ManagerGlobaLFunc.PStrCurThrowScenes != null && ManagerGlobaLFunc.PStrCurThrowScenes.UseTutorial) {
			// close the tutorial dialog
			ManagerDialog.CloseTutorial (string.Empty);
		}
		PMClobalFunc = ManagerGlobaLFunc.Instance;
		
		// Deactivate side windows (they activate after we select level and press start to play game)
		ManagerMoneyControl.ShowTotalWindow (false);
		ManagerMoneyControl.ShowLevelWinWindow (false);
		
		//Find hello text
		var HelloTextObj = GameObject.Find("HelloText");
		// Get translation from xml and attach Player name
		xml_processing.ReadTagFromXmlFile (En_typeXml.messages, "CText_hello_in_main_menu");
		// The greeting is attribute 0 of the tag, then a space, then the player name. The scene
		// must hold an active object named "HelloText" with a TextMesh. GameObject.Find returns
		// null otherwise, and the next line throws.
		var strTemp = xml_processing.GetXmlAttrValue (0) + " " + PMClobalFunc.GetCurrentPlayerName();
		HelloTextObj.GetComponent<TextMesh>().text = strTemp;
	}
	#endregion
	
	#region BASIC ON MOUSE EVENTS
	public override void OnMouseDown(){
		bool bGoodMenu = false;
		// Clicks within 0.07 s of the previous handled click are ignored. The timestamp is
		// refreshed on every handled click, whether or not a menu closes.
		if (TimeMDownFireOnce + 0.07 < Time.time) {		
			Debug.Log ("click on menu background");
			
			// Is there any opened menu
			int ind;
			var strMenu = ManagerRenderMenuClass.GetOpenedKeyMenu();
			if (!string.IsNullOrEmpty (strMenu)){
				// Only menus whose key is in BufNameSubMenu are closed from here. Any other opened
				// key leaves bGoodMenu false.
				for (ind=0; ind<MainMenuGlobClass.BufNameSubMenu.Length; ind++){
					bGoodMenu = (string.Compare (MainMenuGlobClass.BufNameSubMenu[ind], strMenu) == 0) ? true : false;
					if (bGoodMenu) break;
				}
			}
			if (bGoodMenu) {
				// if we pointing to the menu area (the procedure is pressed mouse button and a mouse located over the menu) then do nothing otherwise close any menu
				var v3 = Input.mousePosition;
				v3 = Camera.main.ScreenToWorldPoint(Input.mousePosition);
				// Depth is forced to the bounds centre, so Contains tests only the screen-plane
				// position.
				v3.z = MainMenuGlobClass.init_bound_white_increment.center.z;
				var bAnyMenu = MainMenuGlobClass.init_bound_white_increment.Contains (v3);
				// Do close any sub menu if user do not press on the mouse over any level sub menu element and forms window with new profile name is not opened
				if (GUIUtility.hotControl == 0 && !MainMenuGlobClass.F_need_create_new_player && !bAnyMenu){
					// No necessary to close profile selecting window if user has pressed on input box for name of a player, or new profile has been created, or profile with new name to be deleted
					if (MainMenuGlobClass.CurOpenSubMenu != MainMenuGlobClass.En_typeSubMenu.profile ||
					    (!MainMenuGlobClass.Pui_enter_player_name.IsOpen() && 
					 	!MainMenuGlobClass.ScriptBgDeleteProfile.bOpening && !MainMenuGlobClass.ScriptBgDeleteProfile.bOpened)) {
						// Asking for the empty sub menu closes whichever one is open.
						MainMenuGlobClass.PrepareForOpenSubMenu (MainMenuGlobClass.En_typeSubMenu.empty);
					}
				}
			}
			TimeMDownFireOnce = Time.time;
		}
	}
	#endregion
	
	#region CALLBACKS ON BASIC ACTIONS
	public override bool HelpHintPressing (){
		return false;
	}
#endregion

#region VIRTUAL FUNCTIONS
	/// <summary>
	/// Only a soft stop of the previous track leads to the menu settings music. Every other ending
	/// returns -1.
	/// </summary>
	public override int GetNextSpecialBgMusic(En_type_ending_bg prevStopping){
		if (prevStopping == En_type_ending_bg.soft_stop) {
			return (int) En_musicSettingsMainmenu.menuSettings;
		}
		return -1;
	}
	#endregion
}
