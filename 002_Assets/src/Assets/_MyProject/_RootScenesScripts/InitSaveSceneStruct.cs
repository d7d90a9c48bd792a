/*
 * Builds the default save data for each scene. Awake hands this object to the global manager.
 * FormSetOfSavingScenes registers four scene names, and each InitSaveStruct method creates a fresh
 * struct for one scene and adds it to the current player's list.
 */
using UnityEngine;
using UnityEngine.SceneManagement;
using System.Collections.Generic;

public class InitSaveSceneStruct : MonoBehaviour 
{
	private ManagerGlobaLFunc PMClobalFunc;


	//Awake is always called before any Start functions
	void Awake()
	{
		PMClobalFunc = ManagerGlobaLFunc.Instance;
		PMClobalFunc.InitSettingSaveSystem (this);
	}


	public void FormSetOfSavingScenes()
	{
		// These names match the structName values set in the InitSaveStruct methods below.
		PMClobalFunc.AddSceneToSaveSystem ("throw_scene");
		PMClobalFunc.AddSceneToSaveSystem ("main_menu");
		PMClobalFunc.AddSceneToSaveSystem ("shop");
		PMClobalFunc.AddSceneToSaveSystem ("scene01");
	}
		

	public void InitSaveStruct_throw_scene()
	{
		StructThrowScenes PStruct = new StructThrowScenes ();
		PStruct.structName = "throw_scene";
		PStruct.sceneName = "video";

		// Default settings: volumes 0.3, nothing muted, win counters zero, double game enabled but
		// not active.
		PStruct.musicVolume = 0.3f;
		PStruct.soundVolume = 0.3f;
		PStruct.ambientVolume = 0.3f;
		PStruct.soundMuting = false;
		PStruct.musicMuting = false;
		PStruct.ambientMuting = false;
		PStruct.levelWin = 0;
		PStruct.doubleWin = 0;
		PStruct.gamingWin = 0;
		PStruct.b_in_double_game = false;
		PStruct.b_enable_double_game = true;

		// The fullscreen setting is copied from the screen state at the moment this runs.
		if (Screen.fullScreen == false) 
		{
			PStruct.fullScreen = false;
		} else 
		{
			PStruct.fullScreen = true;
		}

		PStruct.DifficultMode = 0;
		PStruct.CDiaryNumPages = string.Empty;
		// A new player starts at level 1, with no diary pages and an empty inventory list.
		PStruct.level = 1;
		PStruct.ListInvObjSave = new List<InvObjSaveClass>();

		PMClobalFunc.AddSaveStructToCurPlayerList (PStruct);
	}

	public void InitSaveStruct_shop()
	{
		StructSave_shop PStruct = new StructSave_shop ();
		PStruct.structName = "shop";
		PMClobalFunc.AddSaveStructToCurPlayerList (PStruct);
	}

	public void InitSaveStruct_main_menu()
	{
		StructSave_main_menu PStruct = new StructSave_main_menu ();
		PStruct.structName = "main_menu";
		PMClobalFunc.AddSaveStructToCurPlayerList (PStruct);
	}

	public void InitSaveStruct_scene01()
	{
		StructSave_scene01 PStruct = new StructSave_scene01 ();
		PStruct.structName = "scene01";
		PMClobalFunc.AddSaveStructToCurPlayerList (PStruct);
	}



}
