using UnityEngine;
using System.Collections.Generic;
using System.Xml.Serialization;

/// <summary>
/// Language picker. When closed, only the selected language shows, in the top slot. Opening reveals
/// the other buttons one after another below it. Picking one moves it to the top slot and reloads
/// the localization.
/// </summary>
public class languages_class: MonoBehaviour {
	
	[HideInInspector]
	public Vector3 pos_first_btn_lang_v3;
	//This template object has all properties of every other language button
	public GameObject ObjTemplateBtnLanguage;

	// The list contain set of launguage buttons placed in right colomn which are hiding.
	List<GameObject> ListBtnLanguage = null;
	
	bool b_opened = false;
	bool b_opening = false;
	bool b_closing = false;

	int hashTagSelectedLang;
	bool b_btn_pressed = false;
	
	bool b_after_close_need_unlock = false;
	
	/// <summary>
	/// The row step is height_btn plus this gap. Example: a 0.5-high button puts row i at the
	/// template's y minus 0.65*i.
	/// </summary>
	const float def_delta_add_height_btn = 0.15f;
	float height_btn;


	#region INIT FUNCTIONS
	void Start(){
		// lockable variable to omit every event of press by the mouse when all buttons are moving now
		b_opened = false;
		b_opening = false;
		b_closing = false;
		b_btn_pressed = false;
		b_after_close_need_unlock = false;
		
		#region if only one language of interface that no need to show this setting
		// With a single language nothing is built, so ListBtnLanguage stays null and no button
		// appears. ListLangReadable and ListLangDirectory must match in length and order, since
		// index i reads both.
		if (ManagerGlobaLFunc.CountLocalLang > 1) {
			// now we set the button with index which corresponds to the setting of User
			hashTagSelectedLang = UserDefinedClass.LanguageReadableForMan.GetHashCode ();
			// prepare parameters and create buttons to loglanguages
			// height of the button 
			height_btn = ObjTemplateBtnLanguage.GetComponent<SpriteRenderer> ().bounds.size.y;
			// create new set of language buttons
			ListBtnLanguage = new List<GameObject>();
			for (int i = 0; i < ManagerGlobaLFunc.ListLangReadable.Count; i++) {
				// Create button from a template object with this language to work with it and get control information about the button
				#region create button and place on right area of menu
				// create new button
				ListBtnLanguage.Add((GameObject)Instantiate (ObjTemplateBtnLanguage));
				//Name the object as it will be in xml file
				ListBtnLanguage[i].name = "btn_lang_" + ManagerGlobaLFunc.ListLangDirectory[i];
				//Place the button at right position
				Vector3 posButton = ObjTemplateBtnLanguage.transform.position;
				// we move a button from the right column down here
				posButton.y -= (height_btn + def_delta_add_height_btn) * i;
				// set new position
				ListBtnLanguage [i].transform.position = posButton;
				// make correct parent of this obj to make active and inactive simultaneously with this parent obj.
				ListBtnLanguage [i].transform.parent = ObjTemplateBtnLanguage.transform.parent;
				#endregion
				
				#region Trying to fill out all fields on the button. After this it will be ready to work.
				// Get necessary class with all methods for this button
				var PbtnLang = ListBtnLanguage[i].GetComponent<btn_select_lang_class> ();
				// determine all necessary fields on the button
				PbtnLang.InitButton();
				// set text on the button as a current language
				PbtnLang.ObjTextOnButton.GetComponent<TextMesh>().text = ManagerGlobaLFunc.ListLangReadable [i];
				// set sprite of the flag which corresponds to the current language
				string nameFlag = "Images/Menu/Localization/flag_" + ManagerGlobaLFunc.ListLangDirectory [i];
				// A missing flag asset gives null from the as-cast, which leaves the flag empty
				// rather than throwing.
				PbtnLang.SpRendFlagOnButton.sprite = Resources.Load (nameFlag,typeof(Sprite)) as Sprite;
				// set this button in correct order of xml language to work in future
				PbtnLang.num_lang_in_xml  = i;
				// now we set all control variables on the button
				PbtnLang.InitButton();
				#endregion
			}
			// now we open only one button which correspond to the User setting
			if (ManagerGlobaLFunc.NumLocalLang != 0 ){
				// set this button to the top right corner of the set
				Vector3 posButton = ListBtnLanguage [0].transform.position;
				// Moves the selected button k to the top slot, with buttons 0..k-1 each taking the
				// next one's slot. Example k=2: button 0 goes to row 1, button 1 to row 2, button
				// 2 to row 0, and the rest stay. Ascending order matters, because each slot is
				// read before that button moves.
				for (int i=0; i<ManagerGlobaLFunc.NumLocalLang; i++){
					ListBtnLanguage [i].transform.position = ListBtnLanguage [i + 1].transform.position;
				}
				ListBtnLanguage [ManagerGlobaLFunc.NumLocalLang].transform.position = posButton;
				ListBtnLanguage [ManagerGlobaLFunc.NumLocalLang].SetActive (true);
			}
			else{ // otherwise set default button (top right corner) to active
				ListBtnLanguage [0].SetActive (true);
			}
		}
		#endregion
	}
	#endregion
	//Called when the button is pressed by the mouse
	public void OpenSetOfLangButtons(GameObject gObjBtn, btn_select_lang_class Pbtn_select_lang_class){
		// Set first, so LateUpdate in this frame does not treat the press as a click outside the
		// set.
		b_btn_pressed = true;
		// we do nothing if that object was pressed earlier
		if (!b_opened && !b_closing && !b_opening) {
			// to block of pressing another same button
			b_opening = true;
			// Only the first non-selected button is revealed here; CallBackOnBtnAppear chains the
			// rest. Mouse input stays locked until the last one has appeared.
			if (ManagerGlobaLFunc.NumLocalLang != 0){
				// main button
				ManagerPackOperation.QueueAppearDisappearSprite (ListBtnLanguage [0], 0.1f, 1, true, false, false, false);
				// text on the button of the main button
				ManagerPackOperation.QueueAppearDisappearSprite (ListBtnLanguage [0].GetComponent<btn_select_lang_class> ().ObjTextOnButton, 0.2f, 1, true, false, false, false);
				// image of the main button
				ManagerPackOperation.QueueAppearDisappearSprite (ListBtnLanguage [0].GetComponent<btn_select_lang_class> ().SpRendFlagOnButton.gameObject, 0.2f, 1, true, false, false, false);
			}
			else{ // otherwise show next button relative to main one
				ManagerPackOperation.QueueAppearDisappearSprite (ListBtnLanguage [1], 0.1f, 1, true, false, false, false);
				ManagerPackOperation.QueueAppearDisappearSprite (ListBtnLanguage [1].GetComponent<btn_select_lang_class> ().ObjTextOnButton, 0.2f, 1, true, false, false, false);
				ManagerPackOperation.QueueAppearDisappearSprite (ListBtnLanguage [1].GetComponent<btn_select_lang_class> ().SpRendFlagOnButton.gameObject, 0.2f, 1, true, false, false, false);
			}
			// lock on mouse interaction
			ControlMouseEvents.LockMouseEvent (ControlMouseEvents.En_typeLockMouse.full);
		} // If a set of buttons already opened then Main button was pressed and currently unpack the set of buttons
		else if (b_opened) {
			// Pressing the selected button only closes the set. Any other button swaps slots with
			// it and becomes the selection.
			for (int i = 0; i < ManagerGlobaLFunc.ListLangReadable.Count; i++) {
				//Seek the button which was m pressed
				if ( gObjBtn.Equals(ListBtnLanguage[i]) ){
					// if the language setting differs from existed then change Main button (left top corner) according to this setting.
					if (ManagerGlobaLFunc.NumLocalLang != i ){
						//change the places of button in two columns of the buttons
						Vector3 posButton = ListBtnLanguage [i].transform.position;
						ListBtnLanguage [i].transform.position = ListBtnLanguage [ManagerGlobaLFunc.NumLocalLang].transform.position;
						ListBtnLanguage [ManagerGlobaLFunc.NumLocalLang].transform.position = posButton;
						// Change globale variables and xml variables
						UserDefinedClass.CurLanguage = ManagerGlobaLFunc.ListLangDirectory[i];
						// NumLocalLang must change before CloseSetOfLangButton, which hides every
						// button except that index.
						ManagerGlobaLFunc.NumLocalLang = i;
						ManagerGlobaLFunc.PStrCurThrowScenes.num_lang = i;
						// now apply new language everywhere and for all objects
						xml_processing.ChangeLocalization();
					}
					CloseSetOfLangButton();
					break;
				}
			}
		}
	}
	// Hide every button except Main button as if combine all buttons in one main button
	void CloseSetOfLangButton(){
		// need to unlock mouse event
		b_after_close_need_unlock = true;
		// we hide set of buttons, so, no necessary set the return value
		b_opened = false;
		// b_closing blocks new presses until CallBackOnBtnDisAppear runs. Colliders of hidden
		// buttons are disabled at once, so they cannot be clicked mid-animation.
		b_closing = true;
		// hide all language buttons except main with a bit delay of text and flag on every button to show effect of packing all button in one main
		for (int i=0; i<ManagerGlobaLFunc.ListLangReadable.Count; i++){
			if (i != ManagerGlobaLFunc.NumLocalLang){ 
				// main object of button
				ManagerPackOperation.QueueAppearDisappearSprite (ListBtnLanguage[i], 0.1f, 0, false, false, false, false);
				// text of button
				ManagerPackOperation.QueueAppearDisappearSprite (ListBtnLanguage[i].GetComponent<btn_select_lang_class>().ObjTextOnButton, 0.2f, 0, false, false, false, false);
				// image of flag					
				ManagerPackOperation.QueueAppearDisappearSprite (ListBtnLanguage[i].GetComponent<btn_select_lang_class>().SpRendFlagOnButton.gameObject, 0.2f, 0, false, false, false, false);
				ListBtnLanguage[i].GetComponent<BoxCollider2D> ().enabled = false;
			}
		}
		ControlMouseEvents.LockMouseEvent (ControlMouseEvents.En_typeLockMouse.full);
	}
	
	#region INTERNAL FUNCTIONS
	//Callback called after some button will show up from hide. (with a bit delay from the prev button in the set of buttons)
	public void CallBackOnBtnAppear (GameObject gObjBtn){
		// since button moved up need to active mouse event
		gObjBtn.GetComponent<BoxCollider2D>().enabled = true;
		for (int i=0; i<ManagerGlobaLFunc.ListLangReadable.Count; i++){
			// find this button in list
			if (ListBtnLanguage[i].Equals(gObjBtn)){
				// Show next button in the set
				int next_index = i + 1;
				// Skips the selected index. Example with 4 languages and selection 2: the order is
				// 0, 1, 3. After 3 the next index, 4, is past the end, so opening finishes and
				// input unlocks.
				if (next_index == ManagerGlobaLFunc.NumLocalLang) next_index++;
				// if collection of buttons is not last then show another button
				if (next_index < ManagerGlobaLFunc.ListLangReadable.Count) {
					// main object of button
					ManagerPackOperation.QueueAppearDisappearSprite (ListBtnLanguage[next_index], 0.1f, 1, true, false, false, false);
					// text of button
					ManagerPackOperation.QueueAppearDisappearSprite (ListBtnLanguage[next_index].GetComponent<btn_select_lang_class>().ObjTextOnButton, 0.2f, 1, true, false, false, false);
					// image of flag					
					ManagerPackOperation.QueueAppearDisappearSprite (ListBtnLanguage[next_index].GetComponent<btn_select_lang_class>().SpRendFlagOnButton.gameObject, 0.2f, 1, true, false, false, false);
				}// otherwise allow mouse event and set flags to finish all related to open set of buttons
				else {
					//Unlock input
					ControlMouseEvents.UnLockMouseEvent (ControlMouseEvents.En_typeLockMouse.full);
					//Finish opening
					b_opened = true;
					b_opening = false;
					break;
				}
			}
		}
	}
	// Mouse down after open a set of buttons check is the mouse over the button (closing widget). If not hide it
	void LateUpdate(){
		// Any mouse-down while open that no language button claimed this frame closes the set.
		// This relies on the button press being handled before LateUpdate, and the flag is cleared
		// every frame.
		if (b_opened && ControlMouseEvents.GetMouseButtonState(ControlMouseEvents.En_typeStateMouseButton.down, 0) && !b_btn_pressed) {
			CloseSetOfLangButton();
		}
		b_btn_pressed = false;
	}
	// Callback function is calling after specific button has been hiding. If it is last button so close all widget
	public void CallBackOnBtnDisAppear(){
		// Only the first disappear callback after a close does anything; later ones return early.
		// It restores the Start layout while the buttons are hidden: indices below the selection
		// go to row i+1, indices above it stay at row i, and the selection keeps row 0.
		if (b_after_close_need_unlock) {
			b_closing = false;
			b_after_close_need_unlock = false;
			// rearrange the hidden buttons around the selected one
			for (int i = 0; i < ManagerGlobaLFunc.ListLangReadable.Count; i++) {
				var Pbtn_select_lang_class = ListBtnLanguage[i].GetComponent<btn_select_lang_class> ();
				// move some buttons down if new language setting is greater than cur setting and other buttons respectively up 
				if (Pbtn_select_lang_class.num_lang_in_xml != ManagerGlobaLFunc.NumLocalLang) {
					if (Pbtn_select_lang_class.num_lang_in_xml < ManagerGlobaLFunc.NumLocalLang) {
						Vector3 posButton = ObjTemplateBtnLanguage.transform.position;
						posButton.y -= (height_btn + def_delta_add_height_btn) * (i + 1);
						ListBtnLanguage [i].transform.position = posButton;
					}
					else {
						Vector3 posButton = ObjTemplateBtnLanguage.transform.position;
						posButton.y -= (height_btn + def_delta_add_height_btn) * (i);
						ListBtnLanguage [i].transform.position = posButton;
					}
				}
			}
			//Unlock input
			ControlMouseEvents.UnLockMouseEvent (ControlMouseEvents.En_typeLockMouse.full);
		}
	}
	#endregion
}
