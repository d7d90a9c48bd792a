/*
 * Options-menu background that joins MainMenuGlobClass.ListOptions and survives scene loads. It
 * remembers its start position so SetInitialParameters can shift it by an offset.
 */
using UnityEngine;

public class BgOptionsMenuClass : MonoBehaviour, I3dScaleInitParam {
	private Vector3 initial_position;
	
	void Start() {
		MainMenuGlobClass.ListOptions.Add(this.gameObject);
		MonoBehaviour.DontDestroyOnLoad(this.gameObject);
		
		this.initial_position = this.transform.position;
		
		this.gameObject.SetActive(false);
	}
	
	public void SetInitialParameters(Vector3 CorrectV3) {
		this.transform.position = CorrectV3 + this.initial_position;
		this.transform.localScale = Vector3.one;
	}
	
	public Vector3 GetRenderInitialPosition() {
		return this.initial_position;
	}
	
	/// <summary>
	/// Passes the end-of-close notice on to ManagerGlobaLFunc.
	/// </summary>
	public void OnEndCloseRenderMenu() {
		ManagerGlobaLFunc.OnClosedMenuOptionsOnSceneHandler();
	}
}
