/*
 * Registers itself on Awake. On its first Update it turns off the interface, miniplan, map and
 * diary cameras, starts the transition to ManagerGlobaLFunc.sceneNameAfterPersist, and then
 * disables the main camera.
 */
using UnityEngine;
using UnityEngine.SceneManagement;

public class unload_persist_scene : sceneTemplateClass {

	ManagerGlobaLFunc PMClobalFunc;
    bool bExit;

    // Use this for initialization
    void Awake () {
        ManagerGlobaLFunc.RegisterSceneOnLoad (this);
    }

    void Start () {
		this.PMClobalFunc = ManagerGlobaLFunc.Instance;
        bExit = false;
	}

	void Update () {
		// bExit lets this run on one frame only.
		if (!bExit) {
            bExit = true;
			ManagerGlobaLFunc.PInterfaceCamera.enabled = false;
			ManagerGlobaLFunc.PMiniplanCamera.enabled = false;

			ManagerGlobaLFunc.PMapCamera.enabled = false;
			ManagerGlobaLFunc.PDiaryCamera.enabled = false;
			this.PMClobalFunc.ExitCurrentSceneAndLoadNext (ManagerGlobaLFunc.sceneNameAfterPersist, true, false);
			Camera.main.enabled = false;
		}
	}

	public override bool HelpHintPressing() {
		return false;
	}
}
