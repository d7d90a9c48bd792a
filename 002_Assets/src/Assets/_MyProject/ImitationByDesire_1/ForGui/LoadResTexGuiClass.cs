/*
 * Keeps texture atlases for GUI buttons and cursors loaded across scene changes and hands them out
 * by number. On every scene load, OnLevelWasLoaded fetches through TPackManager the atlases that
 * belong only to the menu, video or shop scenes when that scene is active, and unloads them when
 * it is not. It also fetches a common set of interface, diary, map, cursor and double-game atlases
 * on every load. Awake registers the object with the global manager, keeps it alive between scenes
 * and runs the same loading for the first scene. getAtlasHandle maps a byte index to one of the
 * stored handles.
 */
using UnityEngine;
using UnityEngine.SceneManagement;


public class LoadResTexGuiClass : MonoBehaviour 
{
	private ManagerGlobaLFunc PMClobalFunc;

	/// <summary>
	/// Each field holds one handle from TPackManager.getAtlas; the scene-specific ones are null
	/// outside their scene, so their getAtlasHandle numbers return null there.
	/// </summary>
	private TPAtlas HAtlasMainMenuNonLang;
	private TPAtlas HAtlasSkipVideo;
	private TPAtlas HAtlasCloseMiniPlan;
	private TPAtlas HAtlasCursorUpExitAnim;
	private TPAtlas HAtlasCursorDownExitAnim;
	private TPAtlas HAtlasCursorLeftExitAnim;
	private TPAtlas HAtlasCursorRightExitAnim;
	private TPAtlas HAtlasCursorGearAnim;
	private TPAtlas HAtlasCursorTakeAnim;

	private TPAtlas HAtlasBtnMenuInv;
	private TPAtlas HAtlasBtnOptMMenu;
	private TPAtlas HAtlasBtnDiaryInv;
	private TPAtlas HAtlasBtnMapInv;
	private TPAtlas HAtlasArrowLeftDiary;
	private TPAtlas HAtlasArrowRightDiary;
	private TPAtlas HAtlasCloseMap;
	private TPAtlas HAtlasSkipHogInv;
	private TPAtlas HAtlasSkipMgInv;
	private TPAtlas HAtlasBtnEmptyMainScr;
	private TPAtlas HAtlasBtnEmptyMsg;
	private TPAtlas HAtlasBtnCloseOneMgMenu;
	private TPAtlas HAtlasBtnOneMgMenuIdle;
	private TPAtlas HAtlasBtnOneMgMenuGamed;
	private TPAtlas HAtlasBtnCloseAskDouble;
    private TPAtlas HAtlasBtnYes_NoAskDouble;
	private TPAtlas HAtlasBtnRedBlackTakeDouble;
	private TPAtlas HAtlasShopMenuPack;
	private TPAtlas HAtlasShopScenePack;
	private TPAtlas HAtlasShopRamkaSmall;


	//Awake is always called before any Start functions
	void Awake()
	{
		// This runs in Awake, which the engine calls before any Start, so the object passes itself
		// to the global manager before Start runs in any script.
		PMClobalFunc = ManagerGlobaLFunc.Instance;
		PMClobalFunc.SetReferenceLoadResTexGuiClass(this);

		// The object survives scene changes, so OnLevelWasLoaded fires on it after each load and
		// the stored handles stay in one place.
		DontDestroyOnLoad (gameObject);

		// The engine does not send OnLevelWasLoaded for the scene an object starts in, so calling
		// it here gives that first scene its atlases.
		OnLevelWasLoaded ();
	}


	void OnLevelWasLoaded()
	{
		// Each scene-specific group follows the same pattern: load it in its own scene, and unload
		// it elsewhere only if its field is still set.
		if (SceneManager.GetActiveScene().name == "main_menu") 
		{
			HAtlasBtnEmptyMainScr = TPackManager.getAtlas ("Images/Menu/mm_btn_scr_empty_set");
			HAtlasBtnEmptyMsg = TPackManager.getAtlas ("Images/Menu/msg_btn_set");
		} else 
		{
			// The null check makes the unload happen once, when the scene is left. For example,
			// main_menu to scene01 clears and unloads both menu sets, and a later scene01 to shop
			// finds the fields null and unloads nothing.
			if (HAtlasBtnEmptyMainScr != null) 
			{
				HAtlasBtnEmptyMainScr = null;
				TPackManager.unload ("Images/Menu/mm_btn_scr_empty_set");
			}
			if (HAtlasBtnEmptyMsg != null) 
			{
				HAtlasBtnEmptyMsg = null;
				TPackManager.unload ("Images/Menu/msg_btn_set");
			}
		}


		if (SceneManager.GetActiveScene().name == "video") 
		{
			HAtlasSkipVideo = TPackManager.getAtlas ("Images/Menu/skip_video_set");
		} else 
		{
			if (HAtlasSkipVideo != null) 
			{
				HAtlasSkipVideo = null;
				TPackManager.unload ("Images/Menu/skip_video_set");
			}
		}

		if (SceneManager.GetActiveScene().name == "shop") 
		{
			HAtlasShopMenuPack = TPackManager.getAtlas ("Images/Shop/shop_menu_pack_set");
			HAtlasShopRamkaSmall = TPackManager.getAtlas ("Images/Shop/shop_ramka_small_set");
			HAtlasShopScenePack = TPackManager.getAtlas ("Images/Shop/shop_scene_pack_set");
		} else 
		{
			if (HAtlasShopMenuPack != null) 
			{
				HAtlasShopMenuPack = null;
				TPackManager.unload ("Images/Shop/shop_menu_pack_set");
			}

			if (HAtlasShopRamkaSmall != null) 
			{
				HAtlasShopRamkaSmall = null;
				TPackManager.unload ("Images/Shop/shop_ramka_small_set");
			}

			if (HAtlasShopScenePack != null) 
			{
				HAtlasShopScenePack = null;
				TPackManager.unload ("Images/Shop/shop_scene_pack_set");
			}
		}



		// These atlases are fetched again on every scene load, whatever the scene, and this code
		// never unloads them.
		HAtlasMainMenuNonLang = TPackManager.getAtlas("Images/Menu/main_screen_nonlang_set");
		HAtlasCloseMiniPlan = TPackManager.getAtlas ("Images/MiniPlan/mp_close_set");

		HAtlasCursorUpExitAnim = TPackManager.getAtlas("Cursors/cursor_exit_up_anim_set");
		HAtlasCursorDownExitAnim = TPackManager.getAtlas("Cursors/cursor_exit_down_anim_set");
		HAtlasCursorLeftExitAnim = TPackManager.getAtlas("Cursors/cursor_exit_left_anim_set");
		HAtlasCursorRightExitAnim = TPackManager.getAtlas("Cursors/cursor_exit_right_anim_set");
		HAtlasCursorGearAnim = TPackManager.getAtlas("Cursors/cursor_gear_anim_set");
		HAtlasCursorTakeAnim = TPackManager.getAtlas("Cursors/cursor_take_anim_set");

		HAtlasBtnDiaryInv = TPackManager.getAtlas ("Images/Interface/inv_diary_set");
		HAtlasBtnMenuInv = TPackManager.getAtlas ("Images/Interface/inv_menu_set");
		HAtlasBtnMapInv = TPackManager.getAtlas ("Images/Interface/inv_map_set");
		HAtlasSkipMgInv = TPackManager.getAtlas ("Images/Interface/btn_skip_mg_set");
        HAtlasBtnOptMMenu = TPackManager.getAtlas("Images/Menu/opt_empty_mm_set");

		HAtlasArrowLeftDiary = TPackManager.getAtlas("Images/Diary/dr_arrow_left_set");
		HAtlasArrowRightDiary = TPackManager.getAtlas("Images/Diary/dr_arrow_right_set");
		HAtlasCloseMap = TPackManager.getAtlas("Images/Map/map_close_set");


		HAtlasBtnCloseOneMgMenu = TPackManager.getAtlas("Images/Scene12/RendMenu/close_onemg_level_mm_set");
		HAtlasBtnOneMgMenuIdle = TPackManager.getAtlas("Images/Scene12/RendMenu/Btn_level_onemg_mm_set");
		HAtlasBtnOneMgMenuGamed = TPackManager.getAtlas("Images/Scene12/RendMenu/Btn_gamed_level_onemg_mm_set");
		HAtlasBtnCloseAskDouble = TPackManager.getAtlas("Images/Double/AskDouble/close_ask_double_set");
		HAtlasBtnYes_NoAskDouble = TPackManager.getAtlas("Images/Double/AskDouble/yes_no_ask_double_set");
		HAtlasBtnRedBlackTakeDouble = TPackManager.getAtlas("Images/Double/take_double_set");
	}


	void Start () 
	{
		// By the time Start runs, Awake has already run OnLevelWasLoaded, so the cursor atlas
		// fields are set.
		ManagerCursor.LoadCursors();
	}

	/// <summary>
	/// The caller passes a fixed number instead of a name. Numbers 0, 2, 20, 21 and anything above
	/// 32 give null, and 22–23, 3 and 30–32 give null outside main_menu, video and shop
	/// respectively.
	/// </summary>
	public TPAtlas getAtlasHandle(byte numAtl)
	{
		switch(numAtl)
		{
		case 0 : return null;

		case 1 : return(HAtlasMainMenuNonLang);

		case 2 : return null;

		case 3 : return(HAtlasSkipVideo);

			//Mini plan
		case 4 : return(HAtlasCloseMiniPlan);
		case 5 : return(HAtlasCursorUpExitAnim);
		case 6 : return(HAtlasCursorGearAnim);
		case 7 : return(HAtlasCursorTakeAnim);

			//Inventory
		case 8 : return(HAtlasBtnMenuInv);
        case 9: return(HAtlasBtnOptMMenu);
		case 10 : return(HAtlasBtnDiaryInv);
		case 11 : return(HAtlasArrowLeftDiary);

		case 12 : return(HAtlasArrowRightDiary);
		case 13 : return(HAtlasBtnMapInv);
		case 14 : return(HAtlasCloseMap);
		case 15 : return(HAtlasSkipHogInv);
		case 16 : return(HAtlasSkipMgInv);
		case 17 : return(HAtlasCursorDownExitAnim);
		case 18 : return(HAtlasCursorLeftExitAnim);
		case 19 : return(HAtlasCursorRightExitAnim);
		case 20 : return(null);
		case 21 : return(null);
		case 22 : return(HAtlasBtnEmptyMainScr);
		case 23 : return(HAtlasBtnEmptyMsg);
		case 24 : return(HAtlasBtnCloseOneMgMenu);
		case 25 : return(HAtlasBtnOneMgMenuIdle);
		case 26 : return(HAtlasBtnOneMgMenuGamed);

		case 27 : return(HAtlasBtnCloseAskDouble);
		case 28 : return(HAtlasBtnYes_NoAskDouble);
		case 29 : return(HAtlasBtnRedBlackTakeDouble);
		case 30 : return(HAtlasShopMenuPack);
		case 31 : return(HAtlasShopRamkaSmall);
		case 32 : return(HAtlasShopScenePack);
			default  : return null;
			
		}
		
	}
}
