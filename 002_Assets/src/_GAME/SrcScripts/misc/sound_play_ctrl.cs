/*
 * Keeps this object, three particle prefab arrays and the "Text3dDescTemplate" object alive across
 * scene loads, and sets up the scene on every level load. On each load it gives the named cameras
 * Animators, picking the controller by projection and field of view, and gathers them into a
 * shared list. It also adjusts culling masks and moves the main-menu option objects between layers
 * depending on whether the scene is "main_menu". For sound, StartPlaying schedules a per-channel
 * callback by method name with Invoke, and StopPlaying cancels it. Coroutines lower background or
 * loop volume by 0.05 every 0.05 seconds until they stop the channel. The game is saved on quit.
 */
using System;
using System.IO;
using System.Collections;
using System.Collections.Generic;
using System.Text.RegularExpressions;
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.SceneManagement;

public class sound_play_ctrl : MonoBehaviour {
	public Font font_desc_inv;
	public GameObject[] BufPfFlyParticleFlyInv;
	public GameObject[] BufPfFlyParticleDoubleFlyInv;
	public GameObject[] BufTargetFlyParticleFlyInv;
	public GameObject PLockTrigger;

	/// <summary>
	/// Shared manager instance, assigned in both Awake and Start and used for loading, saving and
	/// scene transitions.
	/// </summary>
	ManagerGlobaLFunc PMClobalFunc;
	/// <summary>
	/// Makes MainMenuGlobClass.InitMainMenuGlob run only on the first level load this instance
	/// sees.
	/// </summary>
	bool b_at_first_init;
	RuntimeAnimatorController AnimCtrlRes;
	/// <summary>
	/// The three perspective-camera controllers are reloaded on every level load, from a per-scene
	/// folder when that folder holds any controller.
	/// </summary>
	RuntimeAnimatorController AnimCtrlResPersp_60;
	RuntimeAnimatorController AnimCtrlResPersp_13_9;
	RuntimeAnimatorController AnimCtrlResPersp_22_4;

	private void Awake() {
		int i;

		this.PMClobalFunc = ManagerGlobaLFunc.Instance;
		DontDestroyOnLoad(this.gameObject);
		DontDestroyOnLoad(GameObject.Find ("Text3dDescTemplate"));
		ManagerSound.InitSettingAudioSystem (this.gameObject);

		// Marking the prefab arrays persistent lets them outlive scene changes together with this
		// object.
		for (i = 0; i < this.BufPfFlyParticleFlyInv.Length; i++) {
			DontDestroyOnLoad(this.BufPfFlyParticleFlyInv[i]);
		}
		for (i = 0; i < this.BufPfFlyParticleDoubleFlyInv.Length; i++) {
			DontDestroyOnLoad(this.BufPfFlyParticleDoubleFlyInv[i]);
		}
		for (i = 0; i < this.BufTargetFlyParticleFlyInv.Length; i++) {
			DontDestroyOnLoad(this.BufTargetFlyParticleFlyInv[i]);
		}
		// The orthographic camera controller is loaded only once, unlike the perspective ones.
		this.AnimCtrlRes = Resources.Load("Animations/Camera/Animations/Main Camera", typeof(RuntimeAnimatorController)) as RuntimeAnimatorController;
		UserDefinedClass.InitDictInvNameToImage ();
		// Only adds each component when it is absent, so a main camera that already has them keeps
		// a single instance.
		if (Camera.main.gameObject.GetComponent<main_camera> () == null) {
			Camera.main.gameObject.AddComponent<main_camera> ();
		}
		if (Camera.main.gameObject.GetComponent<blink_active_objs_class> () == null) {
			Camera.main.gameObject.AddComponent<blink_active_objs_class> ();
		}
	}

	/// <summary>
	/// Unity calls this after each scene load, so everything below is redone per scene.
	/// </summary>
	void OnLevelWasLoaded() {
		Animator Animcam;
		string scene_curname;

		Debug.Log ("in OnLevelWasLoaded sound_play_ctrl");

		if (!b_at_first_init) {
			b_at_first_init = true;
			MainMenuGlobClass.InitMainMenuGlob ();
		}

		if (ManagerGlobaLFunc.ListCamerasMovingOnExitScene == null) {
			ManagerGlobaLFunc.ListCamerasMovingOnExitScene = new List<Camera>();
		}
		// The list is emptied rather than replaced, so every reference to it sees the new scene's
		// cameras.
		ManagerGlobaLFunc.ListCamerasMovingOnExitScene.RemoveRange (0, ManagerGlobaLFunc.ListCamerasMovingOnExitScene.Count);
		scene_curname = SceneManager.GetActiveScene().name;
		string AnimCtrlResPerspGroupIn = "Animations/Camera/" + scene_curname;
		// If the scene folder has any controller, all three are loaded from its subfolders; a path
		// not found there yields null rather than the shared default.
		if (Resources.LoadAll (AnimCtrlResPerspGroupIn, typeof(RuntimeAnimatorController)).Length > 0) {
			this.AnimCtrlResPersp_60 = Resources.Load("Animations/Camera/" + scene_curname + "/Animations_perspective_60/WaterCamera", typeof(RuntimeAnimatorController)) as RuntimeAnimatorController;
			this.AnimCtrlResPersp_13_9 = Resources.Load("Animations/Camera/" + scene_curname + "/Animations_perspective_13.9/SkyCamera", typeof(RuntimeAnimatorController)) as RuntimeAnimatorController;
			this.AnimCtrlResPersp_22_4 = Resources.Load("Animations/Camera/" + scene_curname + "/Animations_perspective_22.4/ParticlesCamera", typeof(RuntimeAnimatorController)) as RuntimeAnimatorController;
		} else {
			this.AnimCtrlResPersp_60 = Resources.Load("Animations/Camera/Animations_perspective_60/WaterCamera", typeof(RuntimeAnimatorController)) as RuntimeAnimatorController;
			this.AnimCtrlResPersp_13_9 = Resources.Load("Animations/Camera/Animations_perspective_13.9/SkyCamera", typeof(RuntimeAnimatorController)) as RuntimeAnimatorController;
			this.AnimCtrlResPersp_22_4 = Resources.Load("Animations/Camera/Animations_perspective_22.4/ParticlesCamera", typeof(RuntimeAnimatorController)) as RuntimeAnimatorController;
		}
		// Cleared so no camera from the previous scene is kept; it is set again only for an
		// orthographic camera named "Add_MainCamera".
		ManagerGlobaLFunc.PAddMainCamera = null;

		foreach (Camera curCam in Camera.allCameras) {
			// Only these named cameras and the main camera get Animators and join the list; the
			// extra layer below is applied to every camera.
			if (curCam.gameObject.name == "WaterCamera" || curCam.gameObject.name == "Add_MainCamera" || curCam.gameObject.name == "Add2_MainCamera" ||
				curCam.gameObject.name == "SkyCamera" || curCam.gameObject.name == "ParticleCamera" || curCam.gameObject.name == "ParticleSceneCamera" ||
				curCam.gameObject.name == "CharacterCamera" || Equals(curCam, Camera.main)) {
				// Orthographic cameras share AnimCtrlRes. Perspective cameras are matched by field
				// of view: 60, 13.9 or 22.4 within Mathf.Approximately. A perspective camera with
				// any other field of view gets no Animator but is still added to the list.
				if (curCam.orthographic == true) {
					ManagerGlobaLFunc.InitCameraAspectRatioOnStart (curCam);
					if (curCam.gameObject.name == "Add_MainCamera") {
						ManagerGlobaLFunc.PAddMainCamera = curCam;
					}
					Animcam = curCam.gameObject.GetComponent<Animator> ();
					// A camera that already has an Animator is left as is, and then neither
					// main_camera, blink_active_objs_class nor move_scene_camera is added.
					if (Animcam == null) {
						Animcam = curCam.gameObject.AddComponent<Animator> ();
						Animcam.runtimeAnimatorController = this.AnimCtrlRes;
						if (Equals(curCam, Camera.main)) {
							if (curCam.gameObject.GetComponent<main_camera> () == null) {
								curCam.gameObject.AddComponent<main_camera> ();
							}
							if (curCam.gameObject.GetComponent<blink_active_objs_class> () == null) {
								curCam.gameObject.AddComponent<blink_active_objs_class> ();
							}
						} else {
							curCam.gameObject.AddComponent<move_scene_camera> ();
						}
					}
				} else if (Mathf.Approximately(curCam.fieldOfView, 60f)) {
					Animcam = curCam.gameObject.GetComponent<Animator>();
					if (Animcam == null) {
						Animcam = curCam.gameObject.AddComponent<Animator>();
						Animcam.runtimeAnimatorController = this.AnimCtrlResPersp_60;
					}
				} else if (Mathf.Approximately(curCam.fieldOfView, 13.9f)) {
					Animcam = curCam.gameObject.GetComponent<Animator>();
					if (Animcam == null) {
						Animcam = curCam.gameObject.AddComponent<Animator>();
						Animcam.runtimeAnimatorController = this.AnimCtrlResPersp_13_9;
					}
				} else if (Mathf.Approximately(curCam.fieldOfView, 22.4f)) {
					Animcam = curCam.gameObject.GetComponent<Animator>();
					if (Animcam == null) {
						Animcam = curCam.gameObject.AddComponent<Animator>();
						Animcam.runtimeAnimatorController = this.AnimCtrlResPersp_22_4;
					}
				}

				ManagerGlobaLFunc.ListCamerasMovingOnExitScene.Add (curCam);
			}
			// Layer bits are OR-ed in, so cameras only gain layers here; a null or empty name adds
			// nothing.
			string st_add_layer_name = UserDefinedClass.GetAddVisibleLayersForCameras(curCam);
			if (!String.IsNullOrEmpty(st_add_layer_name)) {
				curCam.cullingMask |= 1 << LayerMask.NameToLayer (st_add_layer_name);
			}
		}
		// The main camera first loses this set of layers, then gains the next set. "Sky" appears
		// in both, and because the OR runs second it ends up visible.
		Camera.main.cullingMask &= ~((1 << LayerMask.NameToLayer("MiniPlan")) | (1 << LayerMask.NameToLayer("Interface")) | (1 << LayerMask.NameToLayer ("Diary")) |
									 (1 << LayerMask.NameToLayer ("Map")) | (1 << LayerMask.NameToLayer ("MenuOpt")) | (1 << LayerMask.NameToLayer ("Particles")) |
									 (1 << LayerMask.NameToLayer ("Sky")) | (1 << LayerMask.NameToLayer ("RendTexture_camera")) | (1 << LayerMask.NameToLayer ("Default")) |
									 (1 << LayerMask.NameToLayer ("Character")) | (1 << LayerMask.NameToLayer("AboveInterface")) | (1 << LayerMask.NameToLayer("Character2")));
		Camera.main.cullingMask |= ((1 << LayerMask.NameToLayer("Add_Main")) | (1 << LayerMask.NameToLayer("video_ms1")) | 
									(1 << LayerMask.NameToLayer("video_ms2")) | (1 << LayerMask.NameToLayer("video_ms3")) |
									(1 << LayerMask.NameToLayer("Ignore Raycast")) | (1 << LayerMask.NameToLayer("Water")) |
									(1 << LayerMask.NameToLayer("UI")) | (1 << LayerMask.NameToLayer("Sky")) |
									(1 << LayerMask.NameToLayer("Add2_Main")) | (1 << LayerMask.NameToLayer("TransparentFX")));

		// Runs after the camera setup above.
		ManagerMiniPlan.InitMiniPlansOnScenes ();
		InventoryGlobFuncClass.InitDetailPlansOnScene ();

		// In the main menu the option objects go on "Interface" with no position offset, and the
		// "Btn_opt_mm" button is hidden. In any other scene they go on "MenuOpt", are shifted by
		// (4, 0.5, 0), and the button is shown.
		if (ManagerGlobaLFunc.sceneCurName == "main_menu") {
			// Saved state is loaded only when arriving in the main menu straight from the
			// "persist" scene.
			if (ManagerGlobaLFunc.scenePrevName == "persist") {
				this.PMClobalFunc.LoadGameState ();
			}
			// These cameras are turned back on here after unload_persist_scene disables them
			// before leaving the persist scene.
			Camera.main.enabled = true;
			ManagerGlobaLFunc.PInterfaceCamera.enabled = true;
			ManagerGlobaLFunc.PMiniplanCamera.enabled = true;
			
			MainMenuGlobClass.CorrectionMenuPosV3 = Vector3.zero;
			foreach (GameObject objOption in MainMenuGlobClass.ListOptions) {
				objOption.layer = LayerMask.NameToLayer ("Interface");
				if (objOption.name == "Btn_opt_mm") {
					buttonfont_chang_img_behav ButtonBehav = objOption.GetComponent<buttonfont_chang_img_behav> ();
					ButtonBehav.SetInActive (false);

					objOption.GetComponent<SpriteRenderer> ().enabled = false;
					ButtonBehav.GetTitleTextObj ().GetComponent<MeshRenderer> ().enabled = false;
				}
			}
			MainMenuGlobClass.PObjwhite_increment.layer = LayerMask.NameToLayer ("Interface");
			MainMenuGlobClass.PObjblack_decrement.layer = LayerMask.NameToLayer ("Interface");
			MainMenuGlobClass.PObjwhite_decrement.layer = LayerMask.NameToLayer ("Interface");
		} else {
			MainMenuGlobClass.CorrectionMenuPosV3 = new Vector3(4f, 0.5f, 0);
			foreach (GameObject objOption in MainMenuGlobClass.ListOptions) {
				objOption.layer = LayerMask.NameToLayer ("MenuOpt");
				if (objOption.name == "Btn_opt_mm") {
					buttonfont_chang_img_behav ButtonBehav = objOption.GetComponent<buttonfont_chang_img_behav> ();
					ButtonBehav.SetInActive (true);

					objOption.GetComponent<SpriteRenderer> ().enabled = true;
					ButtonBehav.GetTitleTextObj ().GetComponent<MeshRenderer> ().enabled = true;
				}
			}
			MainMenuGlobClass.PObjwhite_increment.layer = LayerMask.NameToLayer ("MenuOpt");
			MainMenuGlobClass.PObjblack_decrement.layer = LayerMask.NameToLayer ("MenuOpt");
			MainMenuGlobClass.PObjwhite_decrement.layer = LayerMask.NameToLayer ("MenuOpt");
		}

		ControlMouseEvents.InitControlMouse (this.PLockTrigger);
		if (ManagerSound.stop_bg_reason == En_type_ending_bg.soft_stop) { // the scene left faded its music out: this scene's begins
			ManagerSound.StopAllEff_Ambient_Bg_Sound ();
			ManagerSound.CallBackEndPlayingBgAudio ();
		}
	}

	void Start() {
		this.PMClobalFunc = ManagerGlobaLFunc.Instance;
	}

	/// <summary>
	/// Polls once per frame until no miniplan is open (the query returns -1). Then it splits
	/// st_param on spaces, e.g. "level2 true false" gives the scene name and two flags. Text that
	/// is not "true" or "false" makes Boolean.Parse throw, and fewer than three parts throws an
	/// index error.
	/// </summary>
	IEnumerator ProcessExitCurrentSceneAndLoadNext(String st_param) {
		while (ManagerMiniPlan.GetOpenedMiniplanNumber () != -1) {
			yield return null;
		}
		string[] bufstr = Regex.Split(st_param, " ");
		this.PMClobalFunc.ExitCurrentSceneAndLoadNext (bufstr[0], Boolean.Parse(bufstr[1]), Boolean.Parse(bufstr[2]));
	}

	public void DelayedStartEffectEndOfMinigame(float speed_partic, Vector3 pos_v3) {
		StartCoroutine (DelayedStartEffectEndOfMinigameProcess (speed_partic, pos_v3));
	}
	IEnumerator DelayedStartEffectEndOfMinigameProcess(float speed_partic, Vector3 pos_v3) {
		// Waits 0.05 seconds before the end-of-minigame text is shown.
		yield return new WaitForSeconds (0.05f);
		ManagerDialog.PText3dEndOfMgClass.StartShowEndOfMg (speed_partic, pos_v3);
	}

	/// <summary>
	/// Invoke runs the named callback after timeLength seconds. Calling this twice for one channel
	/// leaves two pending calls. Channels without a case, such as 2 to 5, schedule nothing.
	/// </summary>
	public void StartPlaying(byte NumCh, float timeLength) {
		switch(NumCh) {
			case 0://bg-music
				Invoke("onEndPlayingCh0", timeLength);
				break;

			case 1://dialog manager
				// The dialog channel schedules its end callback only when no next dialog tag is
				// pending.
				if (String.IsNullOrEmpty (ManagerDialog.NextDlgTagToOpen)) {
					Invoke ("onEndPlayingCh1", timeLength);
				}
				break;
			case 6:
				Invoke("onEndPlayingCh6", timeLength);
				break;
			case 7:
				Invoke("onEndPlayingCh7", timeLength);
				break;
			case 8:
				Invoke("onEndPlayingCh8", timeLength);
				break;
			case 9:
				Invoke("onEndPlayingCh9", timeLength);
				break;
			case 10:
				Invoke("onEndPlayingCh10", timeLength);
				break;
		}
	}

	/// <summary>
	/// CancelInvoke removes every pending call for the channel. Only channels 0 and 1 can run their
	/// callback at once, when b_enble_clb is true.
	/// </summary>
	public void StopPlaying(byte NumCh, bool b_enble_clb) {
		switch (NumCh) {
		case 0://bg-music
			CancelInvoke("onEndPlayingCh0");
			if (b_enble_clb) {
				onEndPlayingCh0();
			}
			break;
		case 1://dialog manager
			CancelInvoke("onEndPlayingCh1");
			if (b_enble_clb) {
				onEndPlayingCh1();
			}
			break;
		case 6:
			CancelInvoke("onEndPlayingCh6");
			break;
		case 7:
			CancelInvoke("onEndPlayingCh7");
			break;
		case 8:
			CancelInvoke("onEndPlayingCh8");
			break;
		case 9:
			CancelInvoke("onEndPlayingCh9");
			break;
		case 10:
			CancelInvoke("onEndPlayingCh10");
			break;
		}
	}

	public void StopAllSoftStopping() {
		// Stops every coroutine on this component, including the scene-exit wait and the delayed
		// end-of-minigame effect, not only the fades.
		StopAllCoroutines();
	}

	public void StartSoftStoppingBgMusic() {
		// Started by name so onEndPlayingCh0 can stop it with StopCoroutine by name. The
		// loop-sound fade is started from an IEnumerator and can only be halted by
		// StopAllSoftStopping.
		StartCoroutine("ProcessSoftStoppingBgMusic");
	}

	/// <summary>
	/// Starting from volume 1.0, about twenty ticks of 0.05 seconds, roughly one second, bring the
	/// volume to 0.05 or below, and then channel 0 is stopped. The lowered volume is not restored
	/// here.
	/// </summary>
	IEnumerator ProcessSoftStoppingBgMusic() {
		do {
			yield return new WaitForSeconds(.05f);
			float vol = ManagerSound.GetVolumeBgMusic();
			if (vol > 0.05f) {
				vol -= 0.05f;
				ManagerSound.SetVolumeBgMusic(vol);
			} else {
				ManagerSound.StopSound(0);
				yield break;
			}
		} while (true);
	}

	public void StartSoftStoppingLoopSound(byte num_ch) {
		StartCoroutine(ProcessSoftStoppingSound(num_ch));
	}

	/// <summary>
	/// Reads and writes the single loop-sound volume whatever num_ch is; num_ch is used only to
	/// stop the sound at the end.
	/// </summary>
	IEnumerator ProcessSoftStoppingSound(byte num_ch) {
		do {
			yield return new WaitForSeconds(.05f);
			float vol = ManagerSound.GetVolumeLoopSounds();
			if (vol > 0.05f) {
				vol -= 0.05f;
				ManagerSound.SetVolumeLoopSounds(vol);
			} else {
				ManagerSound.StopSound(num_ch);
				yield break;
			}
		} while (true);
	}

	/// <summary>
	/// Halts any running background fade before reporting the end of the background track.
	/// </summary>
	void onEndPlayingCh0() {
		StopCoroutine("ProcessSoftStoppingBgMusic");
		ManagerSound.CallBackEndPlayingBgAudio();
	}

	void onEndPlayingCh1() {
		// Unlike StartPlaying, this check treats an empty tag as pending, so unmuting happens only
		// when the tag is null.
		if (ManagerDialog.NextDlgTagToOpen == null) {
			ManagerSound.MuteBgAndAllSoundsExceptDlg (false, 0);
		}
	}

	void onEndPlayingCh6() {
	}

	void onEndPlayingCh7() {
	}

	void onEndPlayingCh8() {
	}

	void onEndPlayingCh9() {
	}

	void onEndPlayingCh10() {
	}

	void OnApplicationQuit() {
		// A NullReferenceException during saving, for example when PMClobalFunc was never
		// assigned, is caught and ignored so quitting goes on.
		try {
			this.PMClobalFunc.saveGame();
		} catch (NullReferenceException) {

		}
	}
}
