/*
 * A camera that persists across scenes and routes global mouse input. A right click returns the
 * attached interface object to its start. A left click closes whichever overlay is open when the
 * click lands outside it, checked in a fixed priority order. Each frame it also advances the
 * active pack animations and turns off the help particle once it has finished. Two coroutines
 * animate money: one polls pending gaming wins every frame, and the other moves a balance from one
 * display to another in ticks.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

public class interface_camera : MonoBehaviour {
	ManagerGlobaLFunc				PMClobalFunc;
	Dictionary<GameObject, Rect>	DictScrToTexture;
	ManagerHelp						PMHelpFunc;

	void Awake () {
		DontDestroyOnLoad(gameObject);

		ManagerGlobaLFunc.InitCameraAspectRatioOnStart(GetComponent<Camera>());
		PMClobalFunc = ManagerGlobaLFunc.Instance;
		PMClobalFunc.InitSettingInterfaceCamera(gameObject.GetComponent<Camera>());

		PMHelpFunc = ManagerHelp.Instance;

		DictScrToTexture = new Dictionary<GameObject, Rect>();
	}

	/// <summary>
	/// Keeps one capture area per object. Removing first avoids Dictionary.Add throwing on a
	/// duplicate key, so the latest area replaces the earlier one.
	/// </summary>
	public void StartMakeScreenAreaToTexture(GameObject Mesh3dObj, Rect scrArea) {
		if (DictScrToTexture.ContainsKey(Mesh3dObj)) {
			DictScrToTexture.Remove(Mesh3dObj);
		}
		DictScrToTexture.Add(Mesh3dObj, scrArea);
	}

	void Start() {
		StartCoroutine(GamePlayMoneyProcess());
	}

	/// <summary>
	/// Reads the given screen rectangle from the active render target into a new texture, with
	/// anti-aliasing switched off during the read. It restores the previous level before handing
	/// the texture to the manager callback.
	/// </summary>
	void ScreenAreaToTextureProcess(GameObject Obj3d, Rect scrArea) {
		Texture2D	PtxtTmp;
		int			bufAntiAliasingLevel;

		bufAntiAliasingLevel = QualitySettings.antiAliasing;
		QualitySettings.antiAliasing = 0;

		PtxtTmp = new Texture2D(Mathf.RoundToInt(scrArea.width), Mathf.RoundToInt(scrArea.height)
															, TextureFormat.ARGB32, false);
		PtxtTmp.ReadPixels(scrArea, 0, 0, false);
		PtxtTmp.Apply();

		QualitySettings.antiAliasing = bufAntiAliasingLevel;
		ManagerGlobaLFunc.OnCallBackScrTexture(PtxtTmp, Obj3d);
	}

	void Update() {
		Vector3			posV;
		RaycastHit2D	ray;
		SpriteRenderer	PSprRend;

		if (!ManagerGlobaLFunc.F_deactivate_right_mouse_click 
		&&	ControlMouseEvents.GetMouseButtonState(ControlMouseEvents.En_typeStateMouseButton.down, 1)) {
			IMouseAttaching PIMAttach = ManagerGlobaLFunc.GetScriptAttachedInterface();
			if (PIMAttach != null) {
				PIMAttach.ComeBackToInitPosition();
			}
		}//right mouse button	

		PSprRend = null;
		// Left click: only the first matching branch runs. The order is sub menu, dialog, detail
		// plan, minigame help, diary, then miniplan.
		if (ControlMouseEvents.GetMouseButtonState(ControlMouseEvents.En_typeStateMouseButton.down, 0)) {
			if (MainMenuGlobClass.CurOpenSubMenu != MainMenuGlobClass.En_typeSubMenu.empty) {
				if (ManagerGlobaLFunc.sceneCurName != "main_menu") {
					Vector3 clickedPosV = ManagerGlobaLFunc.PInterfaceCamera.ScreenToWorldPoint(Input.mousePosition);
					if (ManagerRenderMenuClass.bgMenuObj != null) {
						PSprRend = ManagerRenderMenuClass.bgMenuObj.GetComponent<SpriteRenderer>();
						if (PSprRend != null) {
							// Matching z to the sprite makes Bounds.Contains depend only on the
							// click's x and y.
							clickedPosV.z = PSprRend.bounds.center.z;
							bool is_in_smenu = PSprRend.bounds.Contains(clickedPosV);
							if (!is_in_smenu) {
								ManagerRenderMenuClass.bgMenuObj.GetComponent<subbg_for_rend_menu_class>().OnBeforeClosing();
								MainMenuGlobClass.PrepareForOpenSubMenu(MainMenuGlobClass.En_typeSubMenu.empty);
							}
						}
					}
				}
			} else if (!ManagerDialog.F_opening && !ManagerDialog.F_closing && ManagerDialog.F_opened) {
				// While a dialog is fully open and not animating, any left click advances to the
				// next queued dialog.
				ManagerDialog.OpenDialog(ManagerDialog.NextDlgTagToOpen);
			} else if (InventoryGlobFuncClass.F_DetailPlanOpened) {
				posV = gameObject.GetComponent<Camera>().ScreenToWorldPoint(Input.mousePosition);
				posV.z = InventoryGlobFuncClass.PBg_DetailPlus_plan.transform.position.z;

				bool isClickShowPlan = (InventoryGlobFuncClass.PBg_DetailPlus_plan.GetComponent<SpriteRenderer>().bounds.Contains(posV));
				bool isClickOnInventory = InventoryGlobFuncClass.IsPointClickOnInventory(posV);
				// The detail plan closes only when the click misses both the plan and the
				// inventory.
				if (!isClickShowPlan && !isClickOnInventory) {
					InventoryGlobFuncClass.CloseDetailPlanInvObj();
				}
			} else if (ManagerMinigame.F_mg_help_opened && !ManagerMinigame.F_mg_help_closing) {
				if (!ManagerMinigame.IfClickOnOpenMgHelp(Input.mousePosition)) {
					ManagerMinigame.CloseMgHelp();
				}
			} else if (ManagerDiary.F_diary_opened && !ManagerDiary.F_diary_closing && !ManagerDiary.F_diary_sliding) {
				if (!ManagerDiary.IfClickOnOpenDiary(Input.mousePosition)) {
					ManagerDiary.CloseDiary();
				}
			} else if (ManagerMiniPlan.GetOpenedMiniplanNumber() != -1 
					&& ManagerMiniPlan.mpFrameObj != null) {

				posV = gameObject.GetComponent<Camera>().ScreenToWorldPoint(Input.mousePosition);
				posV.z = ManagerMiniPlan.mpFrameObj.transform.position.z;

				if (!ManagerMiniPlan.mpFrameObj.GetComponent<Collider2D>().bounds.Contains(posV)) {
					// Bit mask that selects just the "Interface" layer for the 2D ray test.
					int layerMaskPlace = 1 << LayerMask.NameToLayer("Interface");
					Ray Pray = ManagerGlobaLFunc.PInterfaceCamera.ScreenPointToRay(Input.mousePosition);
					ray = Physics2D.GetRayIntersection(Pray, Mathf.Infinity, layerMaskPlace);

					// A click outside the miniplan frame closes it only if it hits no interface
					// collider and no inventory object is flying.
					if (ray.transform == null	&&	!InventoryGlobFuncClass.isAnyObjectFlying()) {
						ManagerMiniPlan.CloseMiniPlan(false);
					}
				}
			}
			// Runs on every left click, whichever branch above was taken.
			ManagerDialog.OnClickCloseRejection();
		}

		if (ManagerPackOperation.F_pack_scale_active) {
			ManagerPackOperation.ScalingPackObjects();
		}

		if (ManagerPackOperation.F_pack_alpha_active) {
			ManagerPackOperation.DisappearAppearPackObjects();
		}

		if (ManagerPackOperation.F_pack_pulse_active) {
			ManagerPackOperation.PulsePackObjects();
		}

		if (ManagerPackOperation.F_pack_ripple_active) {
			ManagerPackOperation.RipplePackObjects();
		}

		if (ManagerHelp.PHelpParticleMain != null) {
			if (ManagerHelp.PHelpParticleMain.activeSelf 
			&& !ManagerHelp.PHelpParticleMain.GetComponent<ParticleSystem>().IsAlive()) {
				ManagerHelp.PHelpParticleMain.SetActive(false);
			}
		}
	}

	public void StartFlowMoney() {
		StartCoroutine(FlowMoneyProcess());
	}

	IEnumerator FlowMoneyProcess() {
		while (true) {
			// Final tick: once the remaining amount is no more than one step, all of it moves at
			// once. For example, with from = 25 and step = 10, ticks give 15 and then 5; then 5 is
			// moved and from becomes 0.
			if (ManagerMoneyControl.ValueMoneyVisibleFrom <= ManagerMoneyControl.StepTickFlowMoney) {
				ManagerMoneyControl.b_flow_ending = true;
				ManagerMoneyControl.ValueMoneyVisibleTo += ManagerMoneyControl.ValueMoneyVisibleFrom;
				ManagerMoneyControl.ValueMoneyVisibleFrom = 0;

				ManagerMoneyControl.CurrentSourceFromTextMesh.text = ManagerMoneyControl.ValueMoneyVisibleFrom.ToString();
				ManagerMoneyControl.CurrentSourceToTextMesh.text = ManagerMoneyControl.ValueMoneyVisibleTo.ToString();

				// wait for some time because need to play last tick sound:
				yield return new WaitForSeconds(3.0f * ManagerMoneyControl.Def_TimeOneTickFlowMoney);
				ManagerMoneyControl.OnEndFlowMoney();

				break;
			}

			// A regular tick moves one step from the source to the destination, updates both texts
			// and waits the current tick time.
			ManagerMoneyControl.ValueMoneyVisibleTo += ManagerMoneyControl.StepTickFlowMoney;
			ManagerMoneyControl.ValueMoneyVisibleFrom -= ManagerMoneyControl.StepTickFlowMoney;

			ManagerMoneyControl.CurrentSourceFromTextMesh.text = ManagerMoneyControl.ValueMoneyVisibleFrom.ToString();
			ManagerMoneyControl.CurrentSourceToTextMesh.text = ManagerMoneyControl.ValueMoneyVisibleTo.ToString();

			yield return new WaitForSeconds(ManagerMoneyControl.curTimeOneTickFlowMoney);

			En_SourceMoneyFlow typeFrom;
			En_SourceMoneyFlow typeTo;
			ManagerMoneyControl.GetFlowMoneyInfo(out typeFrom, out typeTo);
			// The double tick sound plays only for flows whose destination is the total.
			if (typeTo == En_SourceMoneyFlow.total){
				ManagerSound.PlaySound("double_tick", 2);
			}
		}
	}

	/// <summary>
	/// Polls every frame for a pending gaming win that has not yet been applied.
	/// </summary>
	IEnumerator GamePlayMoneyProcess() {
		while (true) {
			int sum = ManagerMoneyControl.GetIntermediateGamingWinValue();
			if (sum != 0) {
				bool b_ending;

				// If a gaming-win to level-win flow is running and not ending, the sum is merged
				// into it. Otherwise the sum stays pending and is retried next frame.
				if (ManagerMoneyControl.IsFlowMoneyInProgress(out b_ending)) {
					if (!b_ending) {
						En_SourceMoneyFlow typeFrom;
						En_SourceMoneyFlow typeTo;
						ManagerMoneyControl.GetFlowMoneyInfo(out typeFrom, out typeTo);
						if (typeFrom == En_SourceMoneyFlow.gaming_win	&& typeTo == En_SourceMoneyFlow.level_win) {
							ManagerMoneyControl.UpdateCurrentMoneyFlow(sum);//add sum to 'from' value
							ManagerMoneyControl.ChangeGamingWinValue(sum);
							ManagerMoneyControl.RefreshVisibleGamingWinValue();	
							ManagerMoneyControl.SetIntermediateGamingWinValue(0);
						}
					}
				} else {
					// With no flow running, the win is applied, cleared from pending and a new
					// gaming-win to level-win flow is started.
					ManagerMoneyControl.ChangeGamingWinValue(sum);
					ManagerMoneyControl.RefreshVisibleGamingWinValue();
					ManagerMoneyControl.SetIntermediateGamingWinValue(0);
					ManagerMoneyControl.FlowMoney(En_SourceMoneyFlow.gaming_win, En_SourceMoneyFlow.level_win, null, null);
				}
			}

			yield return null;
		}
	}
}
