/*
 * Holds the main menu's shared state in static fields. Scene scripts register their GameObjects
 * and components through the SetReference methods, and the rest of the class then works on those
 * objects directly. InitMainMenuGlob must run after the white increment and decrement objects are
 * registered, because it fetches their scripts before creating the submenu lists.
 * PrepareForOpenSubMenu records the open submenu in CurOpenSubMenu, registers that submenu's
 * object list with ManagerRenderMenuClass under a name key, and asks it to open or close the
 * rendered menu. The delete-profile dialog is shown and hidden by switching its objects, colors
 * and opening/closing flags, and OnScale3dOpened sets the profile buttons once the profile submenu
 * is open.
 */
using UnityEngine;
using System;
using System.Collections.Generic;
using UnityEngine.SceneManagement;
using UnityEngine.Audio;

public static class MainMenuGlobClass {

    public static float DEF_time_hint_reload = 5f;

    /// <summary>
    /// The order must match BufNameSubMenu, because the enum's integer value indexes that array to
    /// get each submenu's dictionary key; for example, profile = 4 gives "profile".
    /// </summary>
    public enum En_typeSubMenu {empty, options, difficult, credits, profile, msg_found };

    /// <summary>
    /// InitMainMenuGlob resets these flags and the frame counter below to false and zero; nothing
    /// else in this class writes them.
    /// </summary>
    public static bool F_3d_scale_Increase_active = false;
    public static bool F_3d_scale_Decrease_active = false;


    public static int counterFrames_3d_scale = 0;
    
   	public const int count_frames_in_3d_scale = 36;

    /// <summary>
    /// Per-submenu object lists. InitMainMenuGlob replaces each of them except ListMsgFound with a
    /// new empty list, and PrepareForOpenSubMenu passes each one to ManagerRenderMenuClass as the
    /// objects for that submenu's key.
    /// </summary>
    public static List<GameObject> ListCredits; 
    public static List<GameObject> ListOptions;
    public static List<GameObject> ListDifficult;
    public static List<GameObject> ListProfile;
    public static List<GameObject> ListIncrease;
    public static List<GameObject> ListDecrease;
    public static List<GameObject> ListMsgFound;

    /// <summary>
    /// Row objects for the profile submenu. PrepareForOpenSubMenu indexes this list by player
    /// index, so it must hold at least as many entries as there are stored player names.
    /// </summary>
    public static List<GameObject> ListPlayersProfile;
    
    /// <summary>
    /// The const sizes BufYPosProfile at compile time. DEF_count_player_profile is a writable copy
    /// that OnScale3dOpened compares with the player count when it sets the new-profile button.
    /// </summary>
    const int DEF_count_player_profile_int = 6;
    public static int DEF_count_player_profile = DEF_count_player_profile_int;
    /// <summary>
    /// Row height for each player index, about 0.55 apart, from index 0 at 1.58183 at the top down
    /// to index 5 at -1.168169.
    /// </summary>
    public static float[] BufYPosProfile = new float [DEF_count_player_profile_int] {
        1.5818300f,
        1.0318310f,
        0.4818318f,
        -0.0681684f, 
        -0.6181686f, 
        -1.1681690f,
    };
    

    public static float delta_scale3d_y;
    public static float delta_scale3d_koef_y;

    public static GameObject PObjwhite_increment;
    public static GameObject PObjblack_decrement;
    public static GameObject PObjwhite_decrement;

    private static white_increment_menuClass Pwhite_increment_menuClass;
    private static white_decrement_menuClass Pwhite_decrement_menuClass;

    /// <summary>
    /// World-space bounds of the white increment sprite, read once at registration. Bounds is a
    /// struct, so later moves or scaling of the sprite leave this value unchanged.
    /// </summary>
    public static Bounds init_bound_white_increment;

    private static GameObject ObjBgDeleteProfile;
    private static GameObject ObjBtnOkDeleteProfile;
    private static GameObject ObjTitleBtnOkDeleteProfile;
    private static GameObject ObjBtnCancelDeleteProfile;
    private static GameObject ObjTitleBtnCancelDeleteProfile;
    private static GameObject ObjText1BgDeleteProfile;
	private static GameObject ObjText2BgDeleteProfile;

    public static bg_msg_delete_profile ScriptBgDeleteProfile;
    public static TextMesh SpTMeshText1BgDeleteProfile;
    public static TextMesh SpTMeshText2BgDeleteProfile;
    private static btn_ok_delete_profile ScriptBtnOkDeleteProfile;
    private static btn_cancel_delete_profile ScriptBtnCancelDeleteProfile;
    public static SpriteRenderer SpRendBgDeleteProfile;
    private static SpriteRenderer SpRendBtnOkDeleteProfile;
    private static TextMesh SpTMeshTitleBtnOkDeleteProfile;
    private static SpriteRenderer SpRendBtnCancelDeleteProfile;
    private static TextMesh SpTMeshTitleBtnCancelDeleteProfile;
    private static buttonfont_chang_img_behav ScCompChImgBehavBtnOkDeleteProfile;
    private static buttonfont_chang_img_behav ScCompChImgBehavBtnCancelDeleteProfile;

    public static gui_enter_player_name Pgui_enter_player_name;
    public static TextMesh TMeshHelloName;

    public static GameObject PObjBtnNewProfile;
    public static buttonfont_chang_img_behav PBtnDeleteMmProfileImgChBehav;
    public static buttonfont_chang_img_behav PBtnNewMmProfileImgChBehav;
    
    public static GameObject PBtnOptionsObj;
    public static Animator PAnimatorBtnOptionsObj;
    public static GameObject PBtnProfileObj;
    public static Animator PAnimatorBtnProfileObj;
    public static GameObject PBtnCreditsObj;
    public static Animator PAnimatorBtnCreditsObj;
    public static GameObject PBtnDifficultObj;
    public static Animator PAnimatorBtnDifficultObj;
    public static GameObject PBtnAchievementObj;
    public static Animator PAnimatorBtnAchievementObj;
    public static GameObject PBtnExitObj;
    public static Animator PAnimatorBtnExitObj;
    public static GameObject PBtnMoreLessObj;
    public static GameObject PParticleFlameObj;

    public static GameObject PFontBtnMenuTemplateObj;
    public static GameObject PFontArialTemplateObj;
    public static GameObject PFontGeorgiaTemplateObj;
    
    public static GameObject PText1_dfclt_submenu_mm;
    public static GameObject PText2_dfclt_submenu_mm;

    public static GameObject PCanvasEnterName;
    public static ui_enter_player_name Pui_enter_player_name;


    public static int count_play_color = 0;

    /// <summary>
    /// Caches the canvas and its ui_enter_player_name component. GetComponent yields null if the
    /// canvas has no such component.
    /// </summary>
    public static void SetReferenceCanvasEnterName(GameObject gObj){
        PCanvasEnterName = gObj;
        Pui_enter_player_name = PCanvasEnterName.GetComponent<ui_enter_player_name>();
    }
    public static void SetReferenceText2DfcltSubmenuMmObj(GameObject gObj){
        PText2_dfclt_submenu_mm = gObj;
    }
    public static void SetReferenceText1DfcltSubmenuMmObj(GameObject gObj){
        PText1_dfclt_submenu_mm = gObj;
    }
    public static void SetReferenceFontBtnMenuTeplateObj(GameObject gObj){
        PFontBtnMenuTemplateObj = gObj;
    }
    public static void SetReferenceFontArialTeplateObj(GameObject gObj){
        PFontArialTemplateObj = gObj;
    }
    public static void SetReferenceFontGeorgiaTeplateObj(GameObject gObj){
        PFontGeorgiaTemplateObj = gObj;
    }
    public static void SetReferenceBtnMoreLessObj(GameObject gObj){
        PBtnMoreLessObj = gObj;
    }
    /// <summary>
    /// Each button setter stores the object and its Animator in one call, so each pair always
    /// refers to the same GameObject.
    /// </summary>
    public static void SetReferenceBtnExitObj(GameObject gObj){
        PBtnExitObj = gObj;
        PAnimatorBtnExitObj = gObj.GetComponent<Animator>();
    }
    public static void SetReferenceBtnAchievementObj(GameObject gObj){
        PBtnAchievementObj = gObj;
        PAnimatorBtnAchievementObj = gObj.GetComponent<Animator>();
    }
    public static void SetReferenceBtnDifficultObj(GameObject gObj){
        PBtnDifficultObj = gObj;
        PAnimatorBtnDifficultObj = gObj.GetComponent<Animator>();
    }
    public static void SetReferenceBtnCreditsObj(GameObject gObj){
        PBtnCreditsObj = gObj;
        PAnimatorBtnCreditsObj = gObj.GetComponent<Animator>();
    }
    
    public static void SetReferenceBtnProfileObj(GameObject gObj){
        PBtnProfileObj = gObj;
        PAnimatorBtnProfileObj = gObj.GetComponent<Animator>();

    }
    public static void SetReferenceBtnOptionsObj(GameObject gObj){
        PBtnOptionsObj = gObj;
        PAnimatorBtnOptionsObj = gObj.GetComponent<Animator>();

    }
    /// <summary>
    /// Only the gui_enter_player_name component is kept; the dummy object itself is not stored.
    /// </summary>
    public static void SetReferenceEnterNameDummyObj(GameObject gObj){
        Pgui_enter_player_name = gObj.GetComponent<gui_enter_player_name>();
    }
    public static void SetReferenceBlackDecrement(GameObject gObj){
        PObjblack_decrement = gObj;
    }
    /// <summary>
    /// The bounds are read here, so the object must already carry a SpriteRenderer when it is
    /// registered.
    /// </summary>
    public static void SetReferenceWhiteIncrement(GameObject gObj){
        PObjwhite_increment = gObj;
        init_bound_white_increment = gObj.GetComponent<UnityEngine.SpriteRenderer>().bounds;
    }
    public static void SetReferenceWhiteDecrement(GameObject gObj){
        PObjwhite_decrement = gObj;
    }

    /// <summary>
    /// All dialog setters below must run before any Open or Close method. Those methods dereference
    /// every stored object and component without checks.
    /// </summary>
    public static void SetReference_bg_delete_profile(GameObject gObj){
        ObjBgDeleteProfile = gObj;
        ScriptBgDeleteProfile = ObjBgDeleteProfile.GetComponent<bg_msg_delete_profile>();
        SpRendBgDeleteProfile = ObjBgDeleteProfile.GetComponent<SpriteRenderer>();
    }
    
    /// <summary>
    /// Each text setter keeps the object, used for SetActive, and its TextMesh, used for the color
    /// changes in the open and close methods.
    /// </summary>
    public static void SetReference_text1bg_delete_profile(GameObject gObj){ObjText1BgDeleteProfile = gObj; SpTMeshText1BgDeleteProfile = gObj.GetComponent<TextMesh>();}
    public static void SetReference_text2bg_delete_profile(GameObject gObj){ ObjText2BgDeleteProfile = gObj; SpTMeshText2BgDeleteProfile = gObj.GetComponent<TextMesh>(); }
    
    /// <summary>
    /// Keeps the object, its flag script, its SpriteRenderer and its image-behaviour component, all
    /// four of which the open and close methods use.
    /// </summary>
    public static void SetReference_btnOkDeleteProfile(GameObject gObj){
        ObjBtnOkDeleteProfile = gObj;
        ScriptBtnOkDeleteProfile = ObjBtnOkDeleteProfile.GetComponent<btn_ok_delete_profile>();
        SpRendBtnOkDeleteProfile = ObjBtnOkDeleteProfile.GetComponent<SpriteRenderer>();
        ScCompChImgBehavBtnOkDeleteProfile = ObjBtnOkDeleteProfile.GetComponent<buttonfont_chang_img_behav>();
    }
    
    public static void SetReference_TitlebtnOkDeleteProfile(GameObject gObj){
        ObjTitleBtnOkDeleteProfile = gObj;
        SpTMeshTitleBtnOkDeleteProfile = gObj.GetComponent<TextMesh>();
    }
    
    public static void SetReference_btnCancelDeleteProfile(GameObject gObj){
        ObjBtnCancelDeleteProfile = gObj;
        ScriptBtnCancelDeleteProfile = ObjBtnCancelDeleteProfile.GetComponent<btn_cancel_delete_profile>();
        SpRendBtnCancelDeleteProfile = ObjBtnCancelDeleteProfile.GetComponent<SpriteRenderer>();
        ScCompChImgBehavBtnCancelDeleteProfile = ObjBtnCancelDeleteProfile.GetComponent<buttonfont_chang_img_behav>();
    }
    
    public static void SetReference_TitlebtnCancelDeleteProfile(GameObject gObj){
        ObjTitleBtnCancelDeleteProfile = gObj;
        SpTMeshTitleBtnCancelDeleteProfile = gObj.GetComponent<TextMesh>();
    }

    // ==============================================
    public static void SetReference_HelloName(GameObject gObj){
        TMeshHelloName = gObj.GetComponent<TextMesh>();
    }
    
    /// <summary>
    /// Only the image-behaviour component is kept. OnScale3dOpened passes true or false to its
    /// SetInActive depending on whether any player exists.
    /// </summary>
    public static void SetReference_BtnDeleteMmProfile(GameObject gObj){
        PBtnDeleteMmProfileImgChBehav = gObj.GetComponent<buttonfont_chang_img_behav>();
    }
    
    public static void SetReference_BtnNewMmProfile(GameObject gObj){
        PObjBtnNewProfile = gObj;
        PBtnNewMmProfileImgChBehav = gObj.GetComponent<buttonfont_chang_img_behav>();
    }

    /// <summary>
    /// Starts as empty. PrepareForOpenSubMenu ignores any request for the submenu already recorded
    /// here.
    /// </summary>
    public static En_typeSubMenu CurOpenSubMenu = En_typeSubMenu.empty;
    public static string[] BufNameSubMenu = new string[] {"empty", "options", "difficult", "credits", "profile", "msg_found" };
    
    /// <summary>
    /// When set, OnScale3dOpened simulates a click on the new-profile button instead of updating
    /// the profile buttons.
    /// </summary>
    public static bool F_need_create_new_player = false;
    /// <summary>
    /// PrepareForOpenSubMenu clears this whenever a submenu other than difficult is requested.
    /// </summary>
    public static bool F_run_game_ater_difficult = false;

    public static Vector3 CorrectionMenuPosV3 = Vector3.zero;
  
    /// <summary>
    /// Fetches the increment and decrement scripts first, so SetReferenceWhiteIncrement and
    /// SetReferenceWhiteDecrement must already have run. It then replaces the lists and resets the
    /// flags, the counter and the open submenu, so calling it again discards any objects collected
    /// earlier.
    /// </summary>
    public static void InitMainMenuGlob() {
        Pwhite_increment_menuClass = PObjwhite_increment.GetComponent<white_increment_menuClass>();
        Pwhite_decrement_menuClass = PObjwhite_decrement.GetComponent<white_decrement_menuClass>();

        ListCredits = new List<GameObject>();
        ListOptions = new List<GameObject>();
        ListDifficult = new List<GameObject>();
        ListProfile = new List<GameObject>();
        ListIncrease = new List<GameObject>();
        ListDecrease = new List<GameObject>();
        ListPlayersProfile = new List<GameObject>();


        F_3d_scale_Increase_active = false;
        F_3d_scale_Decrease_active = false;

        counterFrames_3d_scale = 0;

        CurOpenSubMenu = En_typeSubMenu.empty;
    }

    /// <summary>
    /// Shows the dialog with the same steps as OpenMsgDeleteProfile: every dialog object is
    /// activated, the three scripts get bOpening set and bClosing cleared, and every renderer and
    /// text mesh starts as white with alpha 0.
    /// </summary>
    public static void OpenMsgContinueSavedGame(){
        ObjBgDeleteProfile.SetActive(true);
        ObjBtnOkDeleteProfile.SetActive(true);
        ObjTitleBtnOkDeleteProfile.SetActive(true);
        ObjBtnCancelDeleteProfile.SetActive(true);
        ObjTitleBtnCancelDeleteProfile.SetActive(true);
        ObjText1BgDeleteProfile.SetActive(true);
        ObjText2BgDeleteProfile.SetActive(true);
        
        ScriptBgDeleteProfile.bOpening = true;
        ScriptBtnOkDeleteProfile.bOpening = true;
        ScriptBtnCancelDeleteProfile.bOpening = true;
        
        ScriptBgDeleteProfile.bClosing = false;
        ScriptBtnOkDeleteProfile.bClosing = false;
        ScriptBtnCancelDeleteProfile.bClosing = false;

        Color BufClr = Vector4.one;
        BufClr.a = 0.000f;
        SpRendBgDeleteProfile.color = BufClr;
        SpRendBtnOkDeleteProfile.color = BufClr;
        SpRendBtnCancelDeleteProfile.color = BufClr;
        SpTMeshTitleBtnOkDeleteProfile.color = BufClr;
        SpTMeshTitleBtnCancelDeleteProfile.color = BufClr;
        SpTMeshText1BgDeleteProfile.color = BufClr;
        SpTMeshText2BgDeleteProfile.color = BufClr;

        ScCompChImgBehavBtnOkDeleteProfile.SetInActive(false);
        ScCompChImgBehavBtnCancelDeleteProfile.SetInActive(false);

    }
   
    /// <summary>
    /// Activates all seven dialog objects, then sets bOpening and clears bClosing on the background
    /// and both buttons, so the two flags are never both true after this call.
    /// </summary>
    public static void OpenMsgDeleteProfile() {
        ObjBgDeleteProfile.SetActive(true);
        ObjBtnOkDeleteProfile.SetActive(true);
        ObjTitleBtnOkDeleteProfile.SetActive(true);
        ObjBtnCancelDeleteProfile.SetActive(true);
        ObjTitleBtnCancelDeleteProfile.SetActive(true);
        ObjText1BgDeleteProfile.SetActive(true);
        ObjText2BgDeleteProfile.SetActive(true);

        ScriptBgDeleteProfile.bOpening = true;
        ScriptBtnOkDeleteProfile.bOpening = true;
        ScriptBtnCancelDeleteProfile.bOpening = true;

        ScriptBgDeleteProfile.bClosing = false;
        ScriptBtnOkDeleteProfile.bClosing = false;
        ScriptBtnCancelDeleteProfile.bClosing = false;

        // Vector4.one converts to opaque white; setting alpha to zero gives (1,1,1,0), which makes
        // every part fully transparent at the start.
        Color BufClr = Vector4.one;
        BufClr.a = 0.000f;
        SpRendBgDeleteProfile.color = BufClr;
        SpRendBtnOkDeleteProfile.color = BufClr;
        SpRendBtnCancelDeleteProfile.color = BufClr;
        SpTMeshTitleBtnOkDeleteProfile.color = BufClr;
        SpTMeshTitleBtnCancelDeleteProfile.color = BufClr;
        SpTMeshText1BgDeleteProfile.color = BufClr;
        SpTMeshText2BgDeleteProfile.color = BufClr;

        // Both buttons receive SetInActive(false) when the dialog opens.
        ScCompChImgBehavBtnOkDeleteProfile.SetInActive(false);
        ScCompChImgBehavBtnCancelDeleteProfile.SetInActive(false);

    }

    /// <summary>
    /// Reverses the flags set by the open methods and sets every color back to opaque white
    /// (1,1,1,1). No object is deactivated here.
    /// </summary>
    public static void CloseMsgDeleteProfile() {
        ScriptBgDeleteProfile.bClosing = true;
        ScriptBtnOkDeleteProfile.bClosing = true;
        ScriptBtnCancelDeleteProfile.bClosing = true;

        ScriptBgDeleteProfile.bOpening = false;
        ScriptBtnOkDeleteProfile.bOpening = false;
        ScriptBtnCancelDeleteProfile.bOpening = false;

        Color BufClr = Vector4.one;
        SpRendBgDeleteProfile.color = BufClr;
        SpRendBtnOkDeleteProfile.color = BufClr;
        SpRendBtnCancelDeleteProfile.color = BufClr;
        SpTMeshTitleBtnOkDeleteProfile.color = BufClr;
        SpTMeshTitleBtnCancelDeleteProfile.color = BufClr;
        SpTMeshText1BgDeleteProfile.color = BufClr;
        SpTMeshText2BgDeleteProfile.color = BufClr;

        ScCompChImgBehavBtnOkDeleteProfile.SetInActive(false);
        ScCompChImgBehavBtnCancelDeleteProfile.SetInActive(false);

    }
    
    /// <summary>
    /// Switches the rendered submenu. It records the requested submenu and makes sure its object
    /// list is registered with ManagerRenderMenuClass. It then opens the render menu with that
    /// submenu's background, or closes the menu when the request is empty.
    /// </summary>
    public static void PrepareForOpenSubMenu(En_typeSubMenu OpeningSubMenu) {

        Vector3 CorrectionForLevelMenuV3 = Vector3.zero;
        
        // Requesting the submenu that is already open does nothing. This includes requesting empty
        // when nothing is open, in which case CloseRenderMenu is not called.
        if (OpeningSubMenu == CurOpenSubMenu) {
            return; 
        }
            
        string NameBgMenuObj = string.Empty;
        if (OpeningSubMenu != En_typeSubMenu.difficult) {
            F_run_game_ater_difficult = false;
        }

        switch (OpeningSubMenu) {
            case En_typeSubMenu.credits: {
                    CurOpenSubMenu = En_typeSubMenu.credits;
                    // The key is registered only on the first opening; later openings skip this
                    // call.
                    if (!ManagerRenderMenuClass.IsKeyAlreadyInDictionary( BufNameSubMenu[(int)En_typeSubMenu.credits])) {
                        ManagerRenderMenuClass.AddObjToDictionaryRendMenu(
                            BufNameSubMenu[(int)En_typeSubMenu.credits],
                            null,
                            ListCredits
                        );
                    }
                    NameBgMenuObj = "BgCreditsMenu";
                }
                break;
            case En_typeSubMenu.difficult: {
                    CurOpenSubMenu = En_typeSubMenu.difficult;
                    if (!ManagerRenderMenuClass.IsKeyAlreadyInDictionary( BufNameSubMenu[(int)En_typeSubMenu.difficult])) {
                        ManagerRenderMenuClass.AddObjToDictionaryRendMenu(
                            BufNameSubMenu[(int)En_typeSubMenu.difficult],
                            null,
                            ListDifficult
                        );
                    }
                    NameBgMenuObj = "BgDifficultMenu";
                }
                break;
            case En_typeSubMenu.options: {
                    CurOpenSubMenu = En_typeSubMenu.options;
                    if (!ManagerRenderMenuClass.IsKeyAlreadyInDictionary( BufNameSubMenu[(int)En_typeSubMenu.options])) {
                        ManagerRenderMenuClass.AddObjToDictionaryRendMenu(
                            BufNameSubMenu[(int)En_typeSubMenu.options],
                            null,
                            ListOptions
                        );
                    }
                    NameBgMenuObj = "BgOptionsMenu";
                    
                    // Outside the main_menu scene the options menu is shifted by (3.5, 0.25, 0);
                    // inside main_menu the offset stays zero.
                    String currentSceneName = SceneManager.GetActiveScene().name;
                    if (currentSceneName != "main_menu") {
                        CorrectionForLevelMenuV3 = new Vector3(3.5f, .25f, 0);
                    }

                }
                break;
            case En_typeSubMenu.profile: {
                    CurOpenSubMenu = En_typeSubMenu.profile;
                    if (!ManagerRenderMenuClass.IsKeyAlreadyInDictionary( BufNameSubMenu[(int)En_typeSubMenu.profile])) {
                        ManagerRenderMenuClass.AddObjToDictionaryRendMenu(
                            BufNameSubMenu[(int)En_typeSubMenu.profile],
                            null,
                            ListProfile
                        );
                    }

                    // Fills one visible row per stored player name, walking indices from 0 until
                    // GetPlayerNameByIndex returns an empty string.
                    ManagerGlobaLFunc Instance = ManagerGlobaLFunc.Instance;

                    int count = 0;
                    string NameByIndListPlayersProfile = Instance.GetPlayerNameByIndex(count);

                    string curName = Instance.GetCurrentPlayerName();

                    // count also indexes ListPlayersProfile and BufYPosProfile, so the names must
                    // run out by index 6 to stay within the six entries of BufYPosProfile.
                    while (String.Compare(NameByIndListPlayersProfile, string.Empty) != 0) {
                        player_mm_profileClass Script_player_mm_profile;

                        GameObject ObjArrIndex;
                        Vector3 BufPosV3;

                        ObjArrIndex = ListPlayersProfile[count];

                        Script_player_mm_profile = ObjArrIndex.GetComponent<player_mm_profileClass>();
                        
                        Script_player_mm_profile.compRender.enabled = true;
                        Script_player_mm_profile.compRenderText.enabled = true;
                        Script_player_mm_profile.compTextMesh.text = NameByIndListPlayersProfile;
                        Script_player_mm_profile.animatorComp.enabled = false;
                        Script_player_mm_profile.compScriptText.animatorComp.enabled = false;
                        
                        // Every row whose name compares equal to the current player name is marked
                        // selected; all other rows are marked unselected.
                        if (String.Compare(NameByIndListPlayersProfile, curName) == 0) {
                            Script_player_mm_profile.SetSelectedPlayerState(true);
                        }
                        else{
                            Script_player_mm_profile.SetSelectedPlayerState(false);
                        }

                        // Worked example: for count 2, the row's initial_position takes y =
                        // 0.4818318 and keeps the object's current x and z.
                        BufPosV3 = ListPlayersProfile[count].transform.position;
                        BufPosV3.y = BufYPosProfile[count];
                        Script_player_mm_profile.initial_position = BufPosV3;

                        // The text is moved to the same row height, and that position becomes the
                        // text script's initial position.
                        BufPosV3 = Script_player_mm_profile.compTransformText.position;
                        BufPosV3.y = BufYPosProfile[count]; 
                        Script_player_mm_profile.compTransformText.position = BufPosV3;
                        Script_player_mm_profile.compScriptText.initial_position = BufPosV3;

                        // The row object is then placed at the text's position one unit further
                        // along z, so its x also follows the text's x, and its BoxCollider2D is
                        // enabled.
                        BufPosV3.z = BufPosV3.z + 1;
                        ObjArrIndex.transform.position = BufPosV3;
                        ObjArrIndex.GetComponent<BoxCollider2D>().enabled = true;

                        ++count; 
                        NameByIndListPlayersProfile = Instance.GetPlayerNameByIndex(count);
                    }

                    NameBgMenuObj = "BgProfileMenu";
                }
                break;
            case En_typeSubMenu.msg_found: {
                    // Unlike the other submenus, this key is removed and re-added on every
                    // opening, so the list is rebuilt each time from ObjBgMsgFound and its current
                    // children.
                    CorrectionForLevelMenuV3 = Vector3.zero;
                    
                    CurOpenSubMenu = En_typeSubMenu.msg_found;
                    ManagerRenderMenuClass.RemoveKeyFromDictionaryRendMenu( BufNameSubMenu[(int)En_typeSubMenu.msg_found]);

                    ListMsgFound = new List<GameObject>();
                    ListMsgFound.Add(ManagerDialog.ObjBgMsgFound);

                    int count = 0;
                    // Only direct children are added; deeper descendants are not collected.
                    for (; count < ManagerDialog.ObjBgMsgFound.transform.childCount; ++count) {
                        ListMsgFound.Add(ManagerDialog.ObjBgMsgFound.transform.GetChild(count).gameObject);
                    }

                    ManagerRenderMenuClass.AddObjToDictionaryRendMenu(
                        BufNameSubMenu[(int)En_typeSubMenu.msg_found],
                        null,
                        ListMsgFound
                    );

                    NameBgMenuObj = "bg_msg_found";

                }
                break;
            // Any other request, including empty, clears the optmenu bit of the opened-interface
            // mask and leaves the background name empty, which makes the code below close the
            // render menu.
            default:
                {
                    ManagerGlobaLFunc.SetMaskOpenedInterface(false, En_maskInterface.optmenu);

                    CurOpenSubMenu = En_typeSubMenu.empty;
                    NameBgMenuObj = string.Empty;
                }
                break;
        }
        
        if (string.IsNullOrEmpty(NameBgMenuObj)) {
            ManagerRenderMenuClass.CloseRenderMenu();
        }
        else{
            
            RenderMenuParameters rendMenuPar = new RenderMenuParameters();

            rendMenuPar.offset_pos_v3 = CorrectionForLevelMenuV3;
            rendMenuPar.Name_bgMenuObj = NameBgMenuObj;
            

            rendMenuPar.Make_case_for_active = ManagerRenderMenuClass.En_condition_enable.if_rend_enable;
            rendMenuPar.countAllButtons = 0;
            rendMenuPar.BufObjButtons = null;
            // CurOpenSubMenu was set in the switch, so this is the same key that was registered
            // above.
            rendMenuPar.keyDictName = BufNameSubMenu[(int)CurOpenSubMenu];
            rendMenuPar.openType = ManagerRenderMenuClass.En_opening_type.horiz_bands;


            // openType was just set to horiz_bands, so the second branch runs and countDivParts
            // becomes 9.
            if ((int)rendMenuPar.openType == (int)ManagerRenderMenuClass.En_opening_type.single_circle_from_center) {
                rendMenuPar.countDivParts = 6;
            }
            else if (rendMenuPar.openType == ManagerRenderMenuClass.En_opening_type.horiz_bands) {
                rendMenuPar.countDivParts = 9;
            }
	
            rendMenuPar.sourceLayer = "Interface";
            rendMenuPar.CurOpenSubMenu = CurOpenSubMenu;

            ManagerRenderMenuClass.OpenRenderMenu(rendMenuPar);
        }

    }
    
    /// <summary>
    /// Acts only while the profile submenu is open. It either forwards a new-profile click when a
    /// new player must be created, or sets the delete and new buttons from the player count.
    /// </summary>
    public static void OnScale3dOpened() {

        ManagerGlobaLFunc ManagerGlobAClassScr = ManagerGlobaLFunc.Instance;

        if (CurOpenSubMenu == En_typeSubMenu.profile) {
			if (F_need_create_new_player) {
				buttonfont_chang_img_behav buttonfont_chang_img_behavScr = MainMenuGlobClass.PObjBtnNewProfile.GetComponent<buttonfont_chang_img_behav>();
				// SendMessage calls mOnMouseDown on every MonoBehaviour of the new-profile
				// button's GameObject, as if the button had been clicked.
				buttonfont_chang_img_behavScr.SendMessage("mOnMouseDown");
			}
			else {
				// SetInActive receives true when at least one player exists and false when there
				// are none.
				if (ManagerGlobAClassScr.GetPlayersCount() != 0) {
	                PBtnDeleteMmProfileImgChBehav.SetInActive(true);
	            }
	            else{
	                PBtnDeleteMmProfileImgChBehav.SetInActive(false);
	            }
	
		        // With six players (the DEF_count_player_profile default), the new button receives
		        // false; otherwise it receives true.
		        if (ManagerGlobAClassScr.GetPlayersCount() == DEF_count_player_profile) {
		            PBtnNewMmProfileImgChBehav.SetInActive(false);
		        }
		        else{
		            PBtnNewMmProfileImgChBehav.SetInActive(true);
		        }
	        }
        }
    }

}
